/*
 * Carries one dictionary search request from the caller to the searchers: the text, the columns to
 * scan, the option flags and a result cap. IsNumeric and NumericValue are derived from TextSearch
 * by ApplyNumericParsing, which DictionarySearchService.Search calls before every search.
 */
using System.Collections.Generic;
using System.Globalization;
using LormeVan.BusinesLogic;

namespace ZalvaLio.SpecialMethods
{
    public sealed class DictionarySearchOptions
    {
        public ECodeDataType DictionaryType { get; set; }
        public string TextSearch { get; set; } = string.Empty;
        public IReadOnlyList<string> Columns { get; set; } = System.Array.Empty<string>();
        public bool IsNumeric { get; set; }
        public decimal NumericValue { get; set; }
        public bool IsFindMultipleWords { get; set; }
        public bool IsBarcodesContains { get; set; }
        public bool IsFindAdvBarcodes { get; set; }
        public bool IsFindBarcodeAttributes { get; set; }
        public bool IsFindBarcodes { get; set; }
        public bool SearchByProperties { get; set; }
        public int FindCount { get; set; } = 1000;

        /// <summary>
        /// Parses with the current culture, allowing only a leading sign and a decimal point. In a
        /// comma-decimal culture "-12,5" gives true and -12.5, while " 12" or "1 000" give false.
        /// On failure TryParse leaves NumericValue at 0.
        /// </summary>
        public void ApplyNumericParsing()
        {
            IsNumeric = decimal.TryParse(
                TextSearch,
                NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                CultureInfo.CurrentCulture,
                out decimal numericValue);
            NumericValue = numericValue;
        }
    }
}
