using System;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows;
using Localisation;

namespace Installer
{
    /// <summary>
    /// Interaction logic for InstallWindow.xaml
    /// </summary>
    public partial class InstallWindow : Window
    {
        private ResourceManager manager = new ResourceManager("Installer.Properties.Resources", typeof(Install).Assembly);
        Install install;
        public InstallWindow()
        {
            InitializeComponent();
            LanguageComboBox.ItemsSource = Local.GetLenguages();
            LanguageComboBox.SelectedIndex = 0;
            SetLabels(CultureInfo.CurrentUICulture);
        }

        private void SetLabels(CultureInfo culture)
        {
            Title = manager.GetString("Install_this", culture);
            NextButton.Content = manager.GetString("Next", culture);
            InstallButton.Content = manager.GetString("Install", culture);
            CloseButton.Content = manager.GetString("Close", culture);
        }
        //чтение Install.xml на выбранном языке
        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            Local language = new Local((Local.Language)LanguageComboBox.SelectedItem);
            CultureInfo culture = new CultureInfo(Local.GetFolder(language.CorrentLang));
            SetLabels(culture);
            try
            {
                install = new Install(language);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            NameBlock.Text = install.Name;
            FolderBlock.Text = manager.GetString("Install_Folder", culture) + ": " + Path.Combine(install.installFolder, install.FolderName);
            InstallContent.Content = install.DescriptionControl;
            NextButton.IsEnabled = false;
            InstallButton.IsEnabled = true;
        }
        //установка
        private void InstallButton_Click(object sender, RoutedEventArgs e)
        {
            InstallButton.IsEnabled = false;
            InstallContent.Content = install.GetInstalationConsole;
            try
            {
                install.StartInstalation();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
