/*
 * Shows the description editor owned by an Install object in a window and, whenever the window
 * closes, saves the edited text back into the description stream.
 */
using System.Windows;
using System.Windows.Controls;

namespace Installer
{
    /// <summary>
    /// Interaction logic for DescriptionEditor.xaml
    /// </summary>
    public partial class DescriptionEditor : Window
    {
        Install install;
        DiscriptionUserControl editor;
        public DescriptionEditor(Install inst)
        {
            InitializeComponent();
            install = inst;
            editor = install.DescriptionControl as DiscriptionUserControl;
            EditGrid.Children.Add(editor);
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            editor.WriteStream();
            // Detaching frees the editor from this grid, because a WPF element can have only one
            // parent and the same control is reused by later editor windows.
            EditGrid.Children.Clear();
        }
    }
}
