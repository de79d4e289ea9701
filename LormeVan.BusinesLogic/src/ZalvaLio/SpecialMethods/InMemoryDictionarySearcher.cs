/*
 * Search picks the in-memory collection for the dictionary type and tests each non-null row with
 * MatchesItem. Each matching row adds its ID to the result set. MatchesItem gets the requested
 * columns as readable public properties through GetProperties, which caches them per runtime type.
 * It then hands each column's text to DictionaryColumnMatcher.Matches and stops at the first
 * column that matches. A dictionary type not listed in GetItems yields no rows and so an empty
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LormeVan.BusinesLogic;

namespace ZalvaLio.SpecialMethods
{
    /// <summary>
    /// Column-scan search for non-Goods dictionaries over in-memory <see cref="TeltaRexData"/> collections.
    /// </summary>
    public static class InMemoryDictionarySearcher
    {
        /// <summary>
        /// Per-type cache of resolved column properties; access is serialized by locking on the
        /// cache itself.
        /// </summary>
        private static readonly Dictionary<Type, Dictionary<string, PropertyInfo>> PropertyCache =
            new Dictionary<Type, Dictionary<string, PropertyInfo>>();

        public static HashSet<int> Search(ECodeDataType dictionaryType, DictionarySearchOptions options)
        {
            // Null options throw before any collection is read.
            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }

            HashSet<int> foundIds = new HashSet<int>();
            // Only the six listed types return data; any other type gives an empty sequence, not
            // an error.
            IEnumerable<IDictionary_v2> items = GetItems(dictionaryType);

            foreach (IDictionary_v2 item in items)
            {
                // Null rows are skipped here because MatchesItem calls GetType on the item.
                if (item == null)
                {
                    continue;
                }

                if (MatchesItem(item, dictionaryType, options))
                {
                    // The set collapses duplicate IDs, e.g. two rows with ID 5 give one entry.
                    foundIds.Add(item.ID);
                }
            }

            return foundIds;
        }

        private static IEnumerable<IDictionary_v2> GetItems(ECodeDataType dictionaryType)
        {
            switch (dictionaryType)
            {
                case ECodeDataType.Tables:
                    return TeltaRexData.Tables;
                case ECodeDataType.Organizations:
                    return TeltaRexData.Organizations;
                case ECodeDataType.Users:
                    return TeltaRexData.Users;
                case ECodeDataType.Objects:
                    return TeltaRexData.Objects;
                case ECodeDataType.Partners:
                    return TeltaRexData.Partners;
                case ECodeDataType.BeerTaps:
                    return TeltaRexData.BeerTaps;
                default:
                    return Array.Empty<IDictionary_v2>();
            }
        }

        /// <summary>
        /// A row matches if any searchable column matches; excluded, skipped and unknown columns
        /// are ignored.
        /// </summary>
        private static bool MatchesItem(IDictionary_v2 item, ECodeDataType dictionaryType, DictionarySearchOptions options)
        {
            // Properties are resolved from the runtime type of each row, so different concrete
            // types in one collection get separate cache entries.
            Dictionary<string, PropertyInfo> properties = GetProperties(item.GetType(), options.Columns);

            foreach (string column in options.Columns)
            {
                // ShouldSkipColumn drops only the "Code" column, and only for BeerTaps.
                if (DictionaryColumnMatcher.ExcludedColumns.Contains(column)
                    || DictionaryColumnMatcher.ShouldSkipColumn(column, dictionaryType))
                {
                    continue;
                }

                // A requested column with no readable public property on this type is ignored, not
                // treated as a failure.
                if (!properties.TryGetValue(column, out PropertyInfo property))
                {
                    continue;
                }

                // Uses ToString of the value, so numbers and booleans are compared in their
                // current-culture text form.
                string columnValue = property.GetValue(item)?.ToString();
                // A null property value becomes a null string, which Matches rejects.
                if (DictionaryColumnMatcher.Matches(columnValue, options.TextSearch, options.IsFindMultipleWords))
                {
                    return true;
                }
            }

            // Reached when no column matched, including when Columns is empty.
            return false;
        }

        private static Dictionary<string, PropertyInfo> GetProperties(Type itemType, IReadOnlyList<string> columns)
        {
            // Hits and newly resolved properties are both cached; missing columns are not cached,
            // so they are looked up again on each row.
            lock (PropertyCache)
            {
                if (!PropertyCache.TryGetValue(itemType, out Dictionary<string, PropertyInfo> cache))
                {
                    cache = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
                    PropertyCache[itemType] = cache;
                }

                Dictionary<string, PropertyInfo> result = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
                foreach (string column in columns)
                {
                    if (cache.TryGetValue(column, out PropertyInfo cachedProperty))
                    {
                        result[column] = cachedProperty;
                        continue;
                    }

                    // With IgnoreCase, a type with two properties differing only in case makes
                    // GetProperty throw AmbiguousMatchException.
                    PropertyInfo property = itemType.GetProperty(
                        column,
                        BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);

                    if (property == null || !property.CanRead)
                    {
                        continue;
                    }

                    // The cache compares keys ignoring case, so "name" and "Name" share one entry.
                    cache[column] = property;
                    result[column] = property;
                }

                return result;
            }
        }
    }
}
