// Stands in for AvalonEdit's ICSharpCode.AvalonEdit.Highlighting.Xshd.HighlightingLoader: reads an .xshd file into a named definition.
using System.Xml;
using System.Xml.Linq;

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    public static class HighlightingLoader
    {
        public static IHighlightingDefinition Load(XmlReader reader, HighlightingManager resolver)
        {
            var root = XDocument.Load(reader).Root;
            if (root == null || root.Name.LocalName != "SyntaxDefinition")
                throw new XmlException("Не найден SyntaxDefinition в .xshd.");
            return new XshdDefinition((string)root.Attribute("name"));
        }

        private sealed class XshdDefinition : IHighlightingDefinition
        {
            public XshdDefinition(string name)
            {
                Name = name;
            }

            public string Name { get; }
        }
    }
}
