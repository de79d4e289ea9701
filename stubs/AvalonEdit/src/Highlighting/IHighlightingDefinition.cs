// Stands in for AvalonEdit's ICSharpCode.AvalonEdit.Highlighting.IHighlightingDefinition.
namespace ICSharpCode.AvalonEdit.Highlighting
{
    public interface IHighlightingDefinition
    {
        string Name { get; }
    }
}
