// Stands in for AvalonEdit's ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.
namespace ICSharpCode.AvalonEdit.Highlighting
{
    public class HighlightingManager
    {
        public static HighlightingManager Instance { get; } = new HighlightingManager();
    }
}
