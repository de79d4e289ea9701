using System;
using System.Collections.Generic;
using System.Linq;
using LormeVan.BusinesLogic;

namespace ZalvaLio.SpecialMethods
{
    /// <summary>
    /// Column filtering and text matching shared by in-memory dictionary search and <see cref="GoodsSearchIndex"/>.
    /// </summary>
    public static class DictionaryColumnMatcher
    {
        /// <summary>
        /// Column names skipped by both the goods index and the in-memory search; lookups ignore
        /// case, so "id" and "ID" are both excluded.
        /// </summary>
        public static readonly HashSet<string> ExcludedColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "ID", "PrintName", "GroupID", "Status", "RoleID", "OrganizationID",
            "ObjectID", "Password", "TypeGoodFPID", "PriceGroupID", "VatGroupID",
            "VatValue", "VatGroupName", "TypeID", "IsService", "IsUsed", "IsWeight",
            "IsImage", "ImageData", "RecipeID", "Property", "VAT", "MenuGroupID",
            "Ratio", "RecipeInfo", "GroupName", "MinQuantity", "MeasureMain", "MeasureAdv"
        };

        public static bool ShouldSkipColumn(string column, ECodeDataType dictionaryType)
        {
            return column == "Code" && dictionaryType == ECodeDataType.BeerTaps;
        }

        /// <summary>
        /// Lowercases only the column value, so the search text must already be lowercase to match
        /// letters; the dictionary window lowercases it before the search.
        /// </summary>
        public static bool Matches(string columnValue, string textSearch, bool isFindMultipleWords)
        {
            // Empty or whitespace on either side never matches, so a blank cell cannot satisfy any
            // search.
            if (string.IsNullOrWhiteSpace(columnValue) || string.IsNullOrWhiteSpace(textSearch))
            {
                return false;
            }

            string normalizedValue = columnValue.ToLowerInvariant();
            if (isFindMultipleWords)
            {
                string[] words = textSearch.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // A single word falls through to the plain substring test, so multi-word mode only
                // changes behaviour with two or more words.
                if (words.Length > 1)
                {
                    // Every word must occur somewhere in the value, in any order, e.g. "cola zero"
                    // matches "zero sugar cola".
                    return Array.TrueForAll(words, word => normalizedValue.Contains(word));
                }
            }

            return normalizedValue.Contains(textSearch);
        }
    }
}
