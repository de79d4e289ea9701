// Stands in for AvalonEdit's ICSharpCode.AvalonEdit.Editing.TextArea: the TextBox laid over its TextView.
using System.Windows;
using System.Windows.Controls;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Rendering;

namespace ICSharpCode.AvalonEdit.Editing
{
    public sealed class TextArea : Grid
    {
        internal TextArea(TextBox box, TextDocument document)
        {
            // The TextBox is transparent, so what the TextView draws shows behind the text.
            Background = SystemColors.WindowBrush;
            TextView = new TextView(box, document);
            Children.Add(TextView);
            Children.Add(box);
        }

        public TextView TextView { get; }
    }
}
