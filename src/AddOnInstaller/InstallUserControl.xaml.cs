/*
 * Acts as the installation log: each WriteLine call appends one wrapping TextBlock to a stack, so
 * messages pile up in call order and nothing is removed.
 */
using System.Windows;
using System.Windows.Controls;

namespace Installer
{
    /// <summary>
    /// Interaction logic for InstallUserControl.xaml
    /// </summary>
    public partial class InstallUserControl : UserControl
    {
        public InstallUserControl()
        {
            
            InitializeComponent();
        }
        
        public void WriteLine(string text)
        {
            TextBlock block = new TextBlock();
            block.Text = text;
            block.TextWrapping = TextWrapping.Wrap;
            InstallStack.Children.Add(block);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            
        }
    }
}
