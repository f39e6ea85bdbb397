/*
 * Displays the add-on description during installation by loading the given stream, in WPF
 * XamlPackage format, into the viewer's document once at construction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;

namespace Installer
{
    /// <summary>
    /// Interaction logic for DiscriptionViewerControl.xaml
    /// </summary>
    public partial class DiscriptionViewerControl : UserControl
    {
        Stream stream;
        public DiscriptionViewerControl(Stream str)
        {
            InitializeComponent();
            stream = str;
            Load();
        }

        private void Load()
        {
            // An empty description stream leaves the viewer blank.
            if (stream.Length == 0)
            {
                return;
            }
            TextRange range = new TextRange(viewer.Document.ContentStart, viewer.Document.ContentEnd);
            range.Load(stream, DataFormats.XamlPackage);
        }
    }
}
