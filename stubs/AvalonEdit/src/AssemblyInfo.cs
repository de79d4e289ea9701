// Stands in for AvalonEdit's XAML namespace mapping (xmlns "http://icsharpcode.net/sharpdevelop/avalonedit").
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit")]
[assembly: XmlnsPrefix("http://icsharpcode.net/sharpdevelop/avalonedit", "avalonedit")]
