// Stands in for AvalonEdit's ICSharpCode.AvalonEdit.Document.TextDocument: the text of the editor's TextBox.
using System.Windows.Controls;

namespace ICSharpCode.AvalonEdit.Document
{
    public sealed class TextDocument
    {
        private readonly TextBox _box;

        internal TextDocument(TextBox box)
        {
            _box = box;
        }

        public string Text
        {
            get => _box.Text;
            set => _box.Text = value;
        }
    }
}
