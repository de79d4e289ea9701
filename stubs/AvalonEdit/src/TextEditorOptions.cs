// Stands in for AvalonEdit's ICSharpCode.AvalonEdit.TextEditorOptions: a plain TextBox makes no links, so the flags are only kept.
namespace ICSharpCode.AvalonEdit
{
    public class TextEditorOptions
    {
        public bool EnableHyperlinks { get; set; } = true;

        public bool EnableEmailHyperlinks { get; set; } = true;
    }
}
