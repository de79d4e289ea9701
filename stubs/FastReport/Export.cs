// Stand-in for FastReport.Export (FastReport exports): every export writes the prepared report text.
using System.IO;
using System.Text;

namespace FastReport.Export
{
    /// <summary>Base of the exports: writes the prepared text of a report to a stream.</summary>
    public abstract class ExportBase : Base
    {
        public bool ShowProgress { get; set; } = true;

        internal virtual void Export(string text, Stream stream)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}

namespace FastReport.Export.Pdf
{
    public class PDFExport : ExportBase
    {
        public bool Compressed { get; set; } = true;
        public bool EmbeddingFonts { get; set; } = true;
    }
}

namespace FastReport.Export.Text
{
    /// <summary>Text export: the prepared text in the chosen encoding.</summary>
    public class TextExport : ExportBase
    {
        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public bool Frames { get; set; } = true;
        public bool TextFrames { get; set; }
        public bool PageBreaks { get; set; } = true;
        public float ScaleX { get; set; } = 1;

        internal override void Export(string text, Stream stream)
        {
            byte[] bytes = Encoding.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
