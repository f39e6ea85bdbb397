/*
 * Lets the user review and edit one Revit add-in application entry. The constructor localizes the
 * labels and fills the controls from Addin. After that, focus-loss and click handlers write edits
 * straight back into that same Addin. Guid text is parsed before it is stored, and the check box
 * sets IsSelected, which callers read to learn whether this entry was ticked.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;

namespace Installer
{
    /// <summary>
    /// Interaction logic for AppUserControl.xaml
    /// </summary>
    public partial class AppUserControl : UserControl
    {
        private ResourceManager manager = new ResourceManager("Installer.Properties.Resources", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Данные о плагине
        /// </summary>
        public Autodesk.RevitAddIns.RevitAddInApplication Addin { get; private set; }
        /// <summary>
        /// Конструктор - метод инициализации
        /// </summary>
        /// <param name="app">Данные о плагине</param>
        /// <param name="culture">Язык интерфейса</param>
        public AppUserControl(Autodesk.RevitAddIns.RevitAddInApplication app, string culture)
        {
            Addin = app;
            InitializeComponent();

            // Must run before the GetString calls below, because ResourceManager picks resources
            // by the thread's current UI culture; it changes the culture for the whole UI thread,
            // and an unknown culture name throws.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);

            textBlockName.Text = manager.GetString("AppName");
            textBlockGuid.Text = manager.GetString("AppGuid");
            Refresh();
        }

        /// <summary>
        /// Генерация интерфейса выбора параметра
        /// </summary>
        private void Refresh()
        {
            AppNameCheckBox.Content = Addin.FullClassName;

            textBoxName.Text = Addin.Name;
            textBoxGuid.Text = Addin.AddInId.ToString();
        }
        //перезапись имени
        private void textBoxName_LostFocus(object sender, RoutedEventArgs e) 
        {
            // Edits reach Addin only when the box loses focus, not while typing.
            Addin.Name = textBoxName.Text;
        }
        //проверка и перезапись Guid
        private void textBoxGuid_LostFocus(object sender, RoutedEventArgs e) 
        {
            Guid newGuid;
            try
            {
                // Accepts forms such as 32 hex digits with or without hyphens or braces; any other
                // text throws and lands in the catch.
                newGuid = new Guid(textBoxGuid.Text);
            }
            catch
            {
                MessageBox.Show("Неверный формат Guid", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);

                // Addin keeps its old Guid in both branches: if focus returns to the box, the bad
                // text stays for correction; otherwise a fresh random Guid replaces the text but
                // is not yet stored.
                if (textBoxGuid.Focus()) return;

                textBoxGuid.Text = Guid.NewGuid().ToString();
                return;
            }

            Addin.AddInId = newGuid;
        }
        //генерация нового Guid
        private void NewGuidButton_Click(object sender, RoutedEventArgs e)
        {
            Addin.AddInId = Guid.NewGuid();
            textBoxGuid.Text = Addin.AddInId.ToString();
        }
        //перезапись Guid
        private void textBoxGuid_LostFocus_1(object sender, RoutedEventArgs e) 
        {
         Guid newGuid;
            try
            {
                newGuid = new Guid(textBoxGuid.Text);
            }
            catch
            {
                MessageBox.Show("Неверный формат Guid", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);

                // Unlike the handler above, this one never replaces the text, and Addin still
                // keeps its old Guid.
                textBoxGuid.Focus();
                return;
            }

            Addin.AddInId = newGuid;

        }
        /// <summary>
        /// true - плагин активен
        /// </summary>
        public bool IsSelected
        { get; private set; }

        private void AppNameCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // IsChecked is nullable, so an indeterminate (null) state counts as not selected.
            if (AppNameCheckBox.IsChecked == true)
            {
                IsSelected = true;
            }
            else
            {
                IsSelected = false;
            }
        }
    }
}
