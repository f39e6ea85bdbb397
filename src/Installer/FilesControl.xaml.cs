using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;

namespace Installer
{
    /// <summary>
    /// Interaction logic for FilesControl.xaml
    /// </summary>
    public partial class FilesControl : UserControl
    {
        private DirectoryInfo dir;
        private ResourceManager manager = new ResourceManager("Installer.Properties.Resources", Assembly.GetExecutingAssembly());

        private List<FileSystemInfo> copies = new List<FileSystemInfo>();
        /// <summary>
        /// Папка с файлами, определяющими плагин
        /// </summary>
        public DirectoryInfo Dir
        {
            get { return dir; }
            // Every assignment rebuilds the list from the folder's current contents. The value
            // must not be null, since the rebuild reads it directly.
            set { dir = value; FillCopies(); }
        }
        /// <summary>
        /// Конструктор - метод инициализации
        /// </summary>
        /// <param name="culture">язык интерфейса</param>
        public FilesControl(string culture)
        {
            InitializeComponent();

            // Sets the UI culture of the whole calling thread, not just this control, so the
            // GetString call below returns text for that language. An unknown culture name throws
            // here.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            DescBlock.Text = manager.GetString("Folders_Files");
        }

        /// <summary>
        /// Заполнение списока файлов
        /// </summary>
        private void FillCopies()
        {
            copies.Clear();
            // Only top-level entries are listed, with folders placed before files.
            copies.AddRange(dir.GetDirectories());
            copies.AddRange(dir.GetFiles());
            _List.ItemsSource = copies;
        }

        /// <summary>
        /// Файлы из списка файлов плагина, которые необходимо переместить
        /// </summary>
        /// <returns>Список файлов</returns>
        public List<FileInfo> GetSelFiles()
        {
          List<FileInfo> files = new List<FileInfo>();
          foreach (var item in _List.SelectedItems)
          {
              // The list mixes folders and files, so only files are taken here, in selection
              // order.
              if (item is FileInfo)
                  files.Add(item as FileInfo);
          }
            return files;
        }
        
        /// <summary>
        /// Папки из списка файлов плагина, которые необходимо переместить
        /// </summary>
        /// <returns>Список папок</returns>
        public List<DirectoryInfo> GetSelDirectories()
        {
            List<DirectoryInfo> folders = new List<DirectoryInfo>();
            foreach (var item in _List.SelectedItems)
            {
                if (item is DirectoryInfo)
                    folders.Add(item as DirectoryInfo);
            }
            return folders;
        }
    }
}
