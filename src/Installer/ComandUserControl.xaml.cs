/*
 * Lets the user review and edit one Revit add-in command entry: button text, descriptions, Guid
 * and availability class. The constructor localizes the labels and fills the controls from Addin;
 * afterwards each focus-loss, click or selection handler writes its control's value straight back
 * into that same Addin. The availability combo box is bound to a private list of types that
 * callers fill through the Aviability setter. The check box drives IsSelected, which callers read
 * to learn whether this command was ticked.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Globalization;

namespace Installer
{
    /// <summary>
    /// Interaction logic for ComandUserControl.xaml
    /// </summary>
    public partial class ComandUserControl : UserControl
    {
        /// <summary>
        /// Looks up label strings by key in the thread's current UI culture at the time of each
        /// GetString call.
        /// </summary>
        private ResourceManager manager = new ResourceManager("Installer.Properties.Resources", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Kept as one instance for the life of the control, so the combo box binding set in
        /// Refresh stays valid when Aviability replaces its contents.
        /// </summary>
        private List<Type> aviabilityTypes = new List<Type>();

        /// <summary>
        /// Данные о плагине
        /// </summary>
        public Autodesk.RevitAddIns.RevitAddInCommand Addin { get; private set; }
        /// <summary>
        /// Конструктор - метод инициализации
        /// </summary>
        /// <param name="command">Данные о плагине</param>
        /// <param name="culture">язык интерфейса</param>
        public ComandUserControl(Autodesk.RevitAddIns.RevitAddInCommand command, string culture)
        {
            Addin = command;
            InitializeComponent();

            // Must come before the GetString calls so the labels come from this culture's
            // resources; it affects the whole UI thread, and an unknown culture name throws.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            // IsSelected is still false at this point, so the check box starts unchecked.
            ComandNameCheckBox.IsChecked = IsSelected;
            textBlockName.Text = manager.GetString("CommandName");
            textBlockDescription.Text = manager.GetString("CommandDescription");
            textBlockLongDescription.Text = manager.GetString("LongDescription");
            textBlockAviability.Text = manager.GetString("AviabilityInteface");
            textBlockGuid.Text = manager.GetString("ComGuid");
            Refresh();
        }

        /// <summary>
        /// Генерация интерфейса выбора параметра
        /// </summary>
        private void Refresh()
        {
            ComandNameCheckBox.Content = Addin.FullClassName;

            textBoxName.Text = Addin.Text;
            // Bound to the list itself, not a copy, so later Aviability updates show up without
            // rebinding.
            ComboBoxAviability.ItemsSource=aviabilityTypes;
            textBoxGuid.Text = Addin.AddInId.ToString();
            textBoxDescription.Text = Addin.Description;
            textBoxLongDescription.Text = Addin.LongDescription;
            
        }
        /// <summary>
        /// Доступные уровни доступности плагина
        /// </summary>
        public List<Type> Aviability
        { set 
            {
                // Replaces the contents in place; a null value throws after the old items have
                // already been cleared.
                aviabilityTypes.Clear();
                foreach (var item in value)
                {
                    aviabilityTypes.Add(item);
                }
                // List<T> raises no change notifications, so the combo box picks up the new items
                // only through this explicit refresh.
                ComboBoxAviability.Items.Refresh();
            }
        }
        //генерация нового Guid
        private void NewGuidButton_Click(object sender, RoutedEventArgs e) 
        {
            Addin.AddInId = Guid.NewGuid();
            textBoxGuid.Text = Addin.AddInId.ToString();

        }
        //перезапись описания
        private void textBoxLongDescription_LostFocus(object sender, RoutedEventArgs e) 
        {
            Addin.LongDescription = textBoxLongDescription.Text;
        }
        //проверка и перезапись Guid
        private void textBoxGuid_LostFocus(object sender, RoutedEventArgs e) 
        {
            Guid newGuid;
            try
            {
                newGuid = new Guid(textBoxGuid.Text);
            }
            catch
            {
                MessageBox.Show("Неверный формат Guid", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);

                // Addin keeps its old Guid in both branches: if focus returns to the box, the bad
                // text stays for correction; otherwise a fresh random Guid replaces the text but
                // is not yet stored.
                if(textBoxGuid.Focus()) return;

                textBoxGuid.Text = Guid.NewGuid().ToString();
                return; 
            }

            Addin.AddInId = newGuid;
        }
        //настройка класса допустимости выполнения плагина при работе в зависимости от объеков в базе данных
        private void ComboBoxAviability_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Type value = ComboBoxAviability.SelectedItem as Type;
            // FullName gives the namespace-qualified type name, which is the form stored as the
            // availability class.
            Addin.AvailabilityClassName=value.FullName;
            
        }
        //перезапись длинного описания
        private void textBoxLongDescription_LostFocus_1(object sender, RoutedEventArgs e) 
        {
            Addin.LongDescription = textBoxLongDescription.Text;
        }
        //перезапись описания
        private void textBoxDescription_LostFocus(object sender, RoutedEventArgs e) 
        {
            Addin.Description = textBoxDescription.Text;
        }
        //перезапись имени кнопки
        private void textBoxName_LostFocus(object sender, RoutedEventArgs e) 
        {
            Addin.Text = textBoxName.Text;
        }
        /// <summary>
        /// true - команда активна
        /// </summary>
        public bool IsSelected
        { get; private set; }

        private void ComandNameCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // IsChecked is nullable, so an indeterminate (null) state counts as not selected.
            if (ComandNameCheckBox.IsChecked == true)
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
