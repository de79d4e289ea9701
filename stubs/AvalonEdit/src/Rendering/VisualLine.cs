// Stands in for AvalonEdit's ICSharpCode.AvalonEdit.Rendering.VisualLine: one shown line of the TextBox.
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Rendering
{
    public sealed class VisualLine
    {
        internal VisualLine(DocumentLine firstDocumentLine, double visualTop, double height)
        {
            FirstDocumentLine = firstDocumentLine;
            VisualTop = visualTop;
            Height = height;
        }

        public DocumentLine FirstDocumentLine { get; }

        /// <summary>Top of the line from the start of the document, not from the viewport.</summary>
        public double VisualTop { get; }

        public double Height { get; }
    }
}
