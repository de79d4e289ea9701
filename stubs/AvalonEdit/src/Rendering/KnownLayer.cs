// Stands in for AvalonEdit's ICSharpCode.AvalonEdit.Rendering.KnownLayer.
namespace ICSharpCode.AvalonEdit.Rendering
{
    public enum KnownLayer
    {
        Background,
        Selection,
        Text,
        Caret
    }
}
