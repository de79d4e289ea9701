/*
 * Answers Goods searches from a snapshot of TeltaRexData held in memory. Rebuild copies every
 * good's readable simple properties into lowercased text per ID. It also fills exact-match maps
 * from main, extra and attribute barcodes, and joins each good's property values into one string.
 * Search walks the requested columns, then adds barcode and property matches into a
 * GoodsSearchResult. GetMatchedIds caps and merges those sets. One lock guards all of the index's
 * collections, so a rebuild and a search never interleave. Index texts are lowercased, so letters
 * match only when the search text is lowercase too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LormeVan.BusinesLogic;

namespace ZalvaLio.SpecialMethods
{
    /// <summary>
    /// Holds the three kinds of hits separately because GetMatchedIds caps them differently.
    /// </summary>
    public sealed class GoodsSearchResult
    {
        public HashSet<int> ColumnMatchIds { get; } = new HashSet<int>();
        public HashSet<int> BarcodeMatchIds { get; } = new HashSet<int>();
        public HashSet<int> PropertyMatchIds { get; } = new HashSet<int>();

        /// <summary>
        /// Caps property hits first, then barcode plus property hits, and leaves column hits
        /// uncapped. With findCount 1000, 1500 property IDs are cut to 1000. Adding 50 barcode IDs
        /// gives 1050, which is cut to 1000 again. Barcode IDs come first, so the last 50 property
        /// IDs are the ones dropped. HashSet order is unspecified, so which property IDs survive is
        /// not defined. Each cut is logged.
        /// </summary>
        public HashSet<int> GetMatchedIds(int findCount, string textSearchForLog)
        {
            List<int> propertyIds = PropertyMatchIds.ToList();
            if (propertyIds.Count > findCount)
            {
                AppLogs.MessageLog(
                    $"Выполнен поиск по значению [{textSearchForLog}]. Результаты поиска обрезаны до {findCount} позиций (найденное количество позиций [{propertyIds.Count}])",
                    ELogStatus.Information);
                propertyIds = propertyIds.Take(findCount).ToList();
            }

            // An ID found both by barcode and by property is counted twice here, which can trigger
            // the cap before the union below removes the duplicate.
            List<int> barcodeIds = new List<int>(BarcodeMatchIds.Count + propertyIds.Count);
            barcodeIds.AddRange(BarcodeMatchIds);
            barcodeIds.AddRange(propertyIds);

            if (barcodeIds.Count > findCount)
            {
                AppLogs.MessageLog(
                    $"Выполнен поиск по значению [{textSearchForLog}]. Результаты поиска обрезаны до {findCount} позиций (найденное количество позиций [{barcodeIds.Count}])",
                    ELogStatus.Information);
                barcodeIds = barcodeIds.Take(findCount).ToList();
            }

            // Column matches enter the result in full, so the returned set can exceed findCount.
            HashSet<int> combined = new HashSet<int>(ColumnMatchIds);
            foreach (int id in barcodeIds)
            {
                combined.Add(id);
            }

            return combined;
        }
    }

    /// <summary>
    /// Query-optimized index for Goods dictionary search: per-column, barcode, and property match sets.
    /// </summary>
    public sealed class GoodsSearchIndex
    {
        /// <summary>
        /// Lazy builds the instance once per process on first access to Current. It only reflects
        /// over Good_v3 and does not load any data.
        /// </summary>
        private static readonly Lazy<GoodsSearchIndex> Instance = new Lazy<GoodsSearchIndex>(() => new GoodsSearchIndex());

        /// <summary>
        /// Properties whose TypeID is in this set are left out of the property text.
        /// </summary>
        private static readonly HashSet<int> ExcludedPropertyTypes = new HashSet<int>
        {
            22, 10, 18, 19, 13, 15, 23, 20, 14, 9, 8
        };

        /// <summary>
        /// Maps a good ID to its column texts. The inner map ignores case, so a column named
        /// "barcode" finds the "Barcode" text.
        /// </summary>
        private readonly Dictionary<int, Dictionary<string, string>> _columnTexts = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>
        /// Keys are lowercased barcodes, and each maps to every good ID carrying that barcode, so
        /// shared barcodes return several goods.
        /// </summary>
        private readonly Dictionary<string, HashSet<int>> _mainBarcodeExactIndex = new Dictionary<string, HashSet<int>>(StringComparer.Ordinal);
        private readonly Dictionary<string, HashSet<int>> _advBarcodeExactIndex = new Dictionary<string, HashSet<int>>(StringComparer.Ordinal);
        private readonly Dictionary<string, HashSet<int>> _attributeBarcodeExactIndex = new Dictionary<string, HashSet<int>>(StringComparer.Ordinal);
        /// <summary>
        /// Maps a good ID to its property values, lowercased and joined with single spaces.
        /// </summary>
        private readonly Dictionary<int, string> _propertiesText = new Dictionary<int, string>();
        private readonly Dictionary<string, System.Reflection.PropertyInfo> _goodProperties;
        private readonly object _syncRoot = new object();
        /// <summary>
        /// Written only under _syncRoot; it becomes true only when at least one good was indexed.
        /// </summary>
        private bool _isReady;

        /// <summary>
        /// Picks the public readable properties of simple types not listed in ExcludedColumns,
        /// keyed ignoring case. Only these become searchable columns.
        /// </summary>
        private GoodsSearchIndex()
        {
            _goodProperties = typeof(Good_v3)
                .GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .Where(p => p.CanRead
                    && !DictionaryColumnMatcher.ExcludedColumns.Contains(p.Name)
                    && IsIndexablePropertyType(p.PropertyType))
                .ToDictionary(p => p.Name, p => p, StringComparer.OrdinalIgnoreCase);
        }

        public static GoodsSearchIndex Current => Instance.Value;

        public bool IsReady
        {
            get
            {
                lock (_syncRoot)
                {
                    return _isReady;
                }
            }
        }

        /// <summary>
        /// The check and the rebuild take the lock separately, so two first callers can both
        /// rebuild. Rebuild clears before filling, so the result is the same either way.
        /// </summary>
        public void EnsureReady()
        {
            if (IsReady)
            {
                return;
            }

            Rebuild();
        }

        /// <summary>
        /// Clears and refills every collection under one lock, so a concurrent Search waits and
        /// never sees a partial index. Goods are indexed first; barcodes, attributes and properties
        /// only add keyed entries.
        /// </summary>
        public void Rebuild()
        {
            lock (_syncRoot)
            {
                _columnTexts.Clear();
                _mainBarcodeExactIndex.Clear();
                _advBarcodeExactIndex.Clear();
                _attributeBarcodeExactIndex.Clear();
                _propertiesText.Clear();
                _isReady = false;

                foreach (Good_v3 good in TeltaRexData.Goods)
                {
                    IndexGood(good);
                }

                IndexBarcodes(TeltaRexData.Barcodes);
                IndexAttributeBarcodes(TeltaRexData.Attributes);
                IndexProperties(TeltaRexData.GoodProperties);
                // An empty goods list leaves the index not ready, so Search returns nothing and
                // EnsureReady rebuilds on the next call.
                _isReady = _columnTexts.Count > 0;
            }
        }

        public GoodsSearchResult Search(DictionarySearchOptions options)
        {
            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }

            lock (_syncRoot)
            {
                if (!_isReady)
                {
                    return new GoodsSearchResult();
                }

                GoodsSearchResult result = new GoodsSearchResult();
                string textSearch = options.TextSearch ?? string.Empty;
                // A comma is swapped for a dot so that, for example, "12,5" can equal column text
                // "12.5" in IsNumericMatch's last string comparison.
                string normalizedNumericText = textSearch.Replace(',', '.');

                foreach (string column in options.Columns)
                {
                    if (DictionaryColumnMatcher.ExcludedColumns.Contains(column))
                    {
                        continue;
                    }

                    // The column names are compared case-sensitively here, so a differently cased
                    // "Barcode" or "PriceIn" falls to the default text search.
                    switch (column)
                    {
                        case "PriceIn":
                        case "PriceOut":
                        case "Quantity":
                            // Numeric columns are searched only for numeric text whose
                            // current-culture string is at most 8 characters long; longer values
                            // skip these columns.
                            if (!options.IsNumeric || options.NumericValue.ToString(System.Globalization.CultureInfo.CurrentCulture).Length > 8)
                            {
                                continue;
                            }

                            foreach (int id in SearchNumericColumn(column, options.NumericValue, normalizedNumericText))
                            {
                                result.ColumnMatchIds.Add(id);
                            }

                            continue;
                        case "Barcode":
                            AddBarcodeColumnMatches(result, textSearch, options);
                            continue;
                        default:
                            // Long numeric text with barcode search on skips plain text columns,
                            // so that search is left to the barcode paths.
                            if (options.IsNumeric
                                && options.NumericValue.ToString(System.Globalization.CultureInfo.CurrentCulture).Length > 8
                                && options.IsFindBarcodes)
                            {
                                continue;
                            }

                            foreach (int id in SearchColumnContains(column, textSearch, options.IsFindMultipleWords))
                            {
                                result.ColumnMatchIds.Add(id);
                            }

                            continue;
                    }
                }

                // Extra and attribute barcodes, and properties, are searched once per call
                // whatever columns were requested.
                AddBarcodeMatches(result, textSearch, options);
                AddPropertyMatches(result, textSearch, options);

                return result;
            }
        }

        private void IndexGood(Good_v3 good)
        {
            Dictionary<string, string> texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (System.Reflection.PropertyInfo property in _goodProperties.Values)
            {
                object rawValue = property.GetValue(good);
                // Values are turned to text by ToString, so decimals follow the current culture
                // and bools become "true" or "false" after lowercasing.
                string normalized = rawValue?.ToString();
                if (string.IsNullOrWhiteSpace(normalized))
                {
                    continue;
                }

                string lower = normalized.ToLowerInvariant();
                texts[property.Name] = lower;

                // The main barcode also goes into the exact map, so an exact search avoids
                // scanning every good.
                if (property.Name.Equals("Barcode", StringComparison.OrdinalIgnoreCase))
                {
                    AddExactMatch(_mainBarcodeExactIndex, lower, good.ID);
                }
            }

            // A repeated good ID replaces the earlier texts, but barcode entries added for both
            // copies remain.
            _columnTexts[good.ID] = texts;
        }

        private void IndexBarcodes(IEnumerable<GoodBarcode> barcodes)
        {
            foreach (GoodBarcode barcode in barcodes)
            {
                if (string.IsNullOrWhiteSpace(barcode.Barcode))
                {
                    continue;
                }

                AddExactMatch(_advBarcodeExactIndex, barcode.Barcode.ToLowerInvariant(), barcode.GoodID);
            }
        }

        private void IndexAttributeBarcodes(IEnumerable<GoodAttribute_v3> attributes)
        {
            foreach (GoodAttribute_v3 attribute in attributes)
            {
                if (string.IsNullOrWhiteSpace(attribute.Barcode))
                {
                    continue;
                }

                AddExactMatch(_attributeBarcodeExactIndex, attribute.Barcode.ToLowerInvariant(), attribute.GoodID);
            }
        }

        /// <summary>
        /// Values are joined per good, so a search can match across two values: "red" and "wine"
        /// give "red wine ", trimmed to "red wine", which contains "d w".
        /// </summary>
        private void IndexProperties(IEnumerable<GoodProperty_v3> properties)
        {
            Dictionary<int, StringBuilder> builders = new Dictionary<int, StringBuilder>();

            foreach (GoodProperty_v3 property in properties)
            {
                if (ExcludedPropertyTypes.Contains(property.TypeID) || string.IsNullOrWhiteSpace(property.Value))
                {
                    continue;
                }

                if (!builders.TryGetValue(property.GoodID, out StringBuilder builder))
                {
                    builder = new StringBuilder();
                    builders[property.GoodID] = builder;
                }

                builder.Append(property.Value.ToLowerInvariant());
                builder.Append(' ');
            }

            foreach (KeyValuePair<int, StringBuilder> kvp in builders)
            {
                string value = kvp.Value.ToString().Trim();
                if (!string.IsNullOrWhiteSpace(value))
                {
                    _propertiesText[kvp.Key] = value;
                }
            }
        }

        private static void AddExactMatch(Dictionary<string, HashSet<int>> exactIndex, string value, int goodId)
        {
            if (!exactIndex.TryGetValue(value, out HashSet<int> ids))
            {
                ids = new HashSet<int>();
                exactIndex[value] = ids;
            }

            ids.Add(goodId);
        }

        /// <summary>
        /// Scans every indexed good; goods with no text for the column are skipped.
        /// </summary>
        private HashSet<int> SearchNumericColumn(string column, decimal numericValue, string numericText)
        {
            HashSet<int> result = new HashSet<int>();
            foreach (KeyValuePair<int, Dictionary<string, string>> entry in _columnTexts)
            {
                if (!entry.Value.TryGetValue(column, out string columnText))
                {
                    continue;
                }

                if (IsNumericMatch(columnText, numericValue, numericText))
                {
                    result.Add(entry.Key);
                }
            }

            return result;
        }

        /// <summary>
        /// Three tests in order; the first that succeeds wins. Decimal equality ignores scale, so
        /// 12.50 equals 12.5.
        /// </summary>
        private static bool IsNumericMatch(string columnText, decimal numericValue, string numericText)
        {
            // The invariant parse forbids thousands separators, so "1,250" is not read as 1250
            // here. In a comma-decimal culture, "12,50" fails this parse and is handled by the
            // next one.
            if (decimal.TryParse(columnText, System.Globalization.NumberStyles.Any & ~System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out decimal invariantValue)
                && invariantValue == numericValue)
            {
                return true;
            }

            if (decimal.TryParse(columnText, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out decimal currentValue)
                && currentValue == numericValue)
            {
                return true;
            }

            // The last test compares the raw text with the search text after the comma was
            // replaced by a dot.
            return columnText == numericText;
        }

        /// <summary>
        /// Matches a substring of the lowercased column text. With several words, all of them must
        /// appear in any order: "cola 0.5" matches "coca-cola 0.5l".
        /// </summary>
        private HashSet<int> SearchColumnContains(string column, string textSearch, bool isFindMultipleWords)
        {
            HashSet<int> result = new HashSet<int>();
            if (string.IsNullOrWhiteSpace(textSearch))
            {
                return result;
            }

            string[] words = null;
            if (isFindMultipleWords)
            {
                // A single word after splitting falls back to matching the whole search text,
                // spaces included.
                words = textSearch.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length <= 1)
                {
                    words = null;
                }
            }

            foreach (KeyValuePair<int, Dictionary<string, string>> entry in _columnTexts)
            {
                if (!entry.Value.TryGetValue(column, out string columnText))
                {
                    continue;
                }

                if (words != null)
                {
                    if (words.All(columnText.Contains))
                    {
                        result.Add(entry.Key);
                    }
                }
                else if (columnText.Contains(textSearch))
                {
                    result.Add(entry.Key);
                }
            }

            return result;
        }

        /// <summary>
        /// In contains mode any substring of the main barcode matches. Otherwise only exact matches
        /// count, and only for numeric text of at least 8 characters. Hits count as column matches,
        /// so GetMatchedIds does not cap them.
        /// </summary>
        private void AddBarcodeColumnMatches(GoodsSearchResult result, string textSearch, DictionarySearchOptions options)
        {
            if (options.IsBarcodesContains)
            {
                foreach (int id in SearchColumnContains("Barcode", textSearch, options.IsFindMultipleWords))
                {
                    result.ColumnMatchIds.Add(id);
                }

                return;
            }

            // Uses the raw text length, so "-1234567" passes; the lookup below is ordinal against
            // lowercased keys.
            if (!options.IsNumeric || textSearch.Length < 8)
            {
                return;
            }

            AddExactBarcodeMatches(result.ColumnMatchIds, _mainBarcodeExactIndex, textSearch);
        }

        /// <summary>
        /// Applies the same contains-or-exact rule as the main barcode to extra and attribute
        /// barcodes, each behind its own flag. Hits go to BarcodeMatchIds, so they are capped.
        /// </summary>
        private void AddBarcodeMatches(GoodsSearchResult result, string textSearch, DictionarySearchOptions options)
        {
            if (options.IsBarcodesContains)
            {
                if (options.IsFindAdvBarcodes)
                {
                    AddContainsBarcodeMatches(result, _advBarcodeExactIndex, textSearch);
                }

                if (options.IsFindBarcodeAttributes)
                {
                    AddContainsBarcodeMatches(result, _attributeBarcodeExactIndex, textSearch);
                }

                return;
            }

            if (!options.IsNumeric || textSearch.Length < 8)
            {
                return;
            }

            if (options.IsFindAdvBarcodes)
            {
                AddExactBarcodeMatches(result.BarcodeMatchIds, _advBarcodeExactIndex, textSearch);
            }

            if (options.IsFindBarcodeAttributes)
            {
                AddExactBarcodeMatches(result.BarcodeMatchIds, _attributeBarcodeExactIndex, textSearch);
            }
        }

        /// <summary>
        /// Scans every key of the exact map for a substring, so its cost grows with the number of
        /// distinct barcodes.
        /// </summary>
        private static void AddContainsBarcodeMatches(
            GoodsSearchResult result,
            Dictionary<string, HashSet<int>> exactIndex,
            string textSearch)
        {
            foreach (KeyValuePair<string, HashSet<int>> kvp in exactIndex)
            {
                if (!kvp.Key.Contains(textSearch))
                {
                    continue;
                }

                foreach (int id in kvp.Value)
                {
                    result.BarcodeMatchIds.Add(id);
                }
            }
        }

        /// <summary>
        /// Adds the IDs sharing the exact key; absent keys add nothing.
        /// </summary>
        private static void AddExactBarcodeMatches(HashSet<int> target, Dictionary<string, HashSet<int>> exactIndex, string textSearch)
        {
            if (!exactIndex.TryGetValue(textSearch, out HashSet<int> ids))
            {
                return;
            }

            foreach (int id in ids)
            {
                target.Add(id);
            }
        }

        /// <summary>
        /// Runs only when property search is enabled; substring match over the joined text.
        /// </summary>
        private void AddPropertyMatches(GoodsSearchResult result, string textSearch, DictionarySearchOptions options)
        {
            if (!options.SearchByProperties || string.IsNullOrWhiteSpace(textSearch))
            {
                return;
            }

            foreach (KeyValuePair<int, string> entry in _propertiesText)
            {
                if (entry.Value.Contains(textSearch))
                {
                    result.PropertyMatchIds.Add(entry.Key);
                }
            }
        }

        /// <summary>
        /// Unwraps Nullable types, so an int? property is indexed like an int.
        /// </summary>
        private static bool IsIndexablePropertyType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type == typeof(string)
                || type == typeof(decimal)
                || type == typeof(int)
                || type == typeof(long)
                || type == typeof(double)
                || type == typeof(float)
                || type == typeof(bool);
        }
    }
}
