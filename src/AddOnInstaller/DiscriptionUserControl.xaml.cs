/*
 * Edits an add-on description as rich text kept in a caller-supplied stream in WPF XamlPackage
 * format. The content is read once when the control is built and written back only when
 * WriteStream is called.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;

namespace Installer
{
    /// <summary>
    /// Interaction logic for DiscriptionUserControl.xaml
    /// </summary>
    public partial class DiscriptionUserControl : UserControl
    {
        Stream memStream;
        public DiscriptionUserControl(Stream stream)
        {
            InitializeComponent();
            memStream = stream;
            LoadStream();
        }
        
        private void LoadStream()
        {
            TextRange range = new TextRange(EditorRichTextBox.Document.ContentStart, EditorRichTextBox.Document.ContentEnd);
            // An empty stream, such as a newly created description file, is not loaded and leaves
            // the editor blank.
            if (memStream.Length > 0)
            {
                range.Load(memStream, DataFormats.XamlPackage);
            }
        }
        
        
        public void WriteStream()
        {
            TextRange range = new TextRange(EditorRichTextBox.Document.ContentStart, EditorRichTextBox.Document.ContentEnd);
            // Truncating first keeps a shorter new description from leaving bytes of a longer old
            // one at the end of the stream.
            memStream.SetLength(0);
            range.Save(memStream, DataFormats.XamlPackage);
        }
    }
}
