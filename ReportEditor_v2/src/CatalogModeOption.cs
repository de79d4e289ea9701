/*
 * Pairs a CatalogMode value with its display title; both are fixed at construction.
 */
namespace ReportEditor_v2
{
    public sealed class CatalogModeOption
    {
        public CatalogModeOption(CatalogMode mode, string title)
        {
            Mode = mode;
            Title = title;
        }

        public CatalogMode Mode { get; }

        public string Title { get; }
    }
}
