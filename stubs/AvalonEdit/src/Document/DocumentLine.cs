// Stands in for AvalonEdit's ICSharpCode.AvalonEdit.Document.DocumentLine: a line of the document by its number.
namespace ICSharpCode.AvalonEdit.Document
{
    public sealed class DocumentLine
    {
        internal DocumentLine(int lineNumber)
        {
            LineNumber = lineNumber;
        }

        /// <summary>1-based.</summary>
        public int LineNumber { get; }
    }
}
