using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaLio.SpecialMethods
{
    /// <summary>
    /// Строит динамический фильтр в виде строки условий AND с учётом OR-группы для TypeID.
    /// Пример: AddOrGroup(["TypeID = 11","TypeID = 13"]).AddAnd("ID > 18").AddAnd("(*Напиток*)")
    /// → "(TypeID = 11 OR TypeID = 13) AND ID > 18 AND (*Напиток*)"
    /// </summary>
    public class DynamicFilterBuilder
    {
        /// <summary>
        /// Each entry is one complete condition; Build joins them with AND, so OR groups must
        /// already be parenthesised.
        /// </summary>
        private readonly List<string> _andParts = new List<string>();

        /// <summary>Добавляет условие через AND.</summary>
        public DynamicFilterBuilder AddAnd(string condition)
        {
            if (!string.IsNullOrWhiteSpace(condition))
                _andParts.Add(condition.Trim());
            return this;
        }

        /// <summary>Добавляет группу условий через OR (обёрнуто в скобки).</summary>
        public DynamicFilterBuilder AddOrGroup(IEnumerable<string> orConditions)
        {
            // Blank entries are dropped and the rest trimmed; a null sequence throws here, unlike
            // AddTypeIdFilter.
            List<string> valid = orConditions.Where(c => !string.IsNullOrWhiteSpace(c)).Select(c => c.Trim()).ToList();
            if (valid.Count == 0) return this;
            // A single condition needs no brackets, so ["TypeID = 11"] adds just "TypeID = 11".
            if (valid.Count == 1)
                _andParts.Add(valid[0]);
            else
                _andParts.Add("(" + string.Join(" OR ", valid) + ")");
            return this;
        }

        /// <summary>
        /// Добавляет OR-группу по TypeID.
        /// Если список пуст — добавляет "TypeID = -1" (нет результатов).
        /// </summary>
        public DynamicFilterBuilder AddTypeIdFilter(IEnumerable<int> typeIds)
        {
            List<int> ids = typeIds?.ToList() ?? new List<int>();
            // An empty or null list adds an always-false condition instead of no condition, so the
            // filter yields no rows rather than all of them.
            if (ids.Count == 0)
                return AddAnd("TypeID = -1");
            return AddOrGroup(ids.Select(id => $"TypeID = {id}"));
        }

        /// <summary>Добавляет фильтр поиска как AND с оборачиванием в скобки.</summary>
        public DynamicFilterBuilder AddSearch(string searchText)
        {
            if (string.IsNullOrWhiteSpace(searchText)) return this;
            // Brackets keep any OR inside the search text from binding with the other AND parts.
            return AddAnd("(" + searchText.Trim() + ")");
        }

        /// <summary>Заменяет весь фильтр одной строкой.</summary>
        public DynamicFilterBuilder ReplaceAll(string filter)
        {
            // Discards all earlier conditions, including TypeID groups; later Add calls append
            // after the replacement.
            _andParts.Clear();
            if (!string.IsNullOrWhiteSpace(filter))
                _andParts.Add(filter.Trim());
            return this;
        }

        /// <summary>Есть ли хоть одно условие.</summary>
        public bool HasConditions => _andParts.Count > 0;

        /// <summary>Собирает итоговую строку фильтра.</summary>
        public string Build()
        {
            // No conditions give an empty string, not "()", so callers can treat it as no filter.
            return _andParts.Count == 0 ? string.Empty : string.Join(" AND ", _andParts);
        }

        /// <summary>Очищает все условия.</summary>
        public DynamicFilterBuilder Clear()
        {
            _andParts.Clear();
            return this;
        }
    }
}
