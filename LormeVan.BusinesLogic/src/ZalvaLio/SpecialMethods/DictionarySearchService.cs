/*
 * Turns a dictionary search request into a set of matching row IDs. Callers either pass loose
 * arguments, which CreateOptions folds into a DictionarySearchOptions, or pass the options
 * directly. Search then rejects blank text, derives the numeric fields from the text, and branches
 * on the dictionary type. Goods goes to the shared GoodsSearchIndex, which is built on first use,
 * and its result is capped by FindCount. Every other type goes to InMemoryDictionarySearcher.
 */
using System.Collections.Generic;
using System.Linq;
using LormeVan.BusinesLogic;

namespace ZalvaLio.SpecialMethods
{
    /// <summary>
    /// Entry point for dictionary text search. Goods uses <see cref="GoodsSearchIndex"/>;
    /// other dictionaries use in-memory row enumeration.
    /// </summary>
    public static class DictionarySearchService
    {
        public static DictionarySearchOptions CreateOptions(
            ECodeDataType dictionaryType,
            string textSearch,
            IEnumerable<string> columns,
            FormDictionary formDictionary,
            bool searchByProperties)
        {
            // With no window supplied, a default FormDictionary is used, so every search flag and
            // FindCount take that type's defaults.
            formDictionary ??= new FormDictionary();

            return new DictionarySearchOptions
            {
                DictionaryType = dictionaryType,
                TextSearch = textSearch ?? string.Empty,
                Columns = columns?.ToList() ?? new List<string>(),
                IsFindMultipleWords = formDictionary.IsFindMultipleWords,
                IsBarcodesContains = formDictionary.IsBarcodesContains,
                IsFindAdvBarcodes = formDictionary.IsFindAdvBarcodes,
                IsFindBarcodeAttributes = formDictionary.IsFindBarcodeAttributes,
                IsFindBarcodes = formDictionary.IsFindBarcodes,
                SearchByProperties = searchByProperties,
                FindCount = formDictionary.FindCount
            };
        }

        public static HashSet<int> Search(
            ECodeDataType dictionaryType,
            string textSearch,
            IEnumerable<string> columns,
            FormDictionary formDictionary,
            bool searchByProperties)
        {
            return Search(CreateOptions(dictionaryType, textSearch, columns, formDictionary, searchByProperties));
        }

        public static HashSet<int> Search(DictionarySearchOptions options)
        {
            // Whitespace-only text returns an empty set before the index is touched, so a blank
            // query never triggers a rebuild.
            if (options == null || string.IsNullOrWhiteSpace(options.TextSearch))
            {
                return new HashSet<int>();
            }

            // This overwrites any IsNumeric or NumericValue the caller set, and both branches
            // below read them.
            options.ApplyNumericParsing();

            if (options.DictionaryType == ECodeDataType.Goods)
            {
                // Current is the process-wide instance. EnsureReady builds it from TeltaRexData on
                // the first Goods search and rebuilds it on later searches while it holds no
                // goods.
                GoodsSearchIndex index = GoodsSearchIndex.Current;
                index.EnsureReady();
                GoodsSearchResult result = index.Search(options);
                return result.GetMatchedIds(options.FindCount, options.TextSearch);
            }

            return InMemoryDictionarySearcher.Search(options.DictionaryType, options);
        }
    }
}
