/*
 * Decides whether a hot-key string is set, finds what already uses it, and resolves it to a good.
 * A key counts as empty when it is blank, "None", or ends in "+". A non-empty key is checked first
 * against a fixed reserved set, then against HotKeysManager if asked, and then against good
 * properties of the HotKey type. Both lookups read TeltaRexData.GoodProperties and
 * TeltaRexData.Goods, and a null collection gives no match.
 */
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.Components;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Проверка на пустоту комбинации, поиск товара по ГОРЯЧИЙ_КЛАВИШ property, проверка конфликтов.
    /// </summary>
    public static class GoodHotKeyHelper
    {
        /// <summary>
        /// Matching ignores case, so "ctrl+up" is treated the same as "Ctrl+Up".
        /// </summary>
        private static readonly HashSet<string> ReservedFrontHotKeys = new HashSet<string>(
            new[]
            {
                "Ctrl+Q","Ctrl+Up","Ctrl+Down","Ctrl+Left","Ctrl+Right",
                "Alt+Subtract","Alt+Add",
                "Ctrl+Alt+Shift+Q","Ctrl+Alt+R","Ctrl+Alt+T","Ctrl+Alt+S","Ctrl+Alt+L","Ctrl+Alt+Q",
                "Up","Down","PageUp","PageDown",
            }, StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A trailing "+" means a modifier with no key, so "Ctrl+Alt+" counts as empty and can
        /// never conflict or resolve to a good.
        /// </summary>
        public static bool IsEmpty(string hotKey)
            => string.IsNullOrWhiteSpace(hotKey)
               || hotKey.Equals("None", StringComparison.OrdinalIgnoreCase)
               || hotKey.EndsWith("+");

        /// <summary>
        /// Проверяет, не занята ли комбинация:
        /// — системными HotKeys (Q, P, H, запросить скидку, суша и т.д.);
        /// — фронтовыми действиями (Ctrl+Q, Ctrl+Up/Down/Left/Right, Alt+Subtract/Add и т.д.);
        /// — другими товарами (кроме excludeGoodId).
        /// conflictName возвращается локализованным.
        /// </summary>
        public static bool TryFindConflict(string hotKey, out string conflictName, int excludeGoodId = 0, bool checkSystemHotKeys = true)
        {
            conflictName = null;
            if (IsEmpty(hotKey))
                return false;

            // The checks run in order: reserved front keys, then system keys, then goods. The
            // first match wins and sets conflictName from its source.
            if (ReservedFrontHotKeys.Contains(hotKey))
            {
                conflictName = Resources.Lang.ЗарезервированоФронтом;
                return true;
            }

            // Passing false skips the HotKeysManager lookup, so only reserved keys and goods are
            // checked.
            if (checkSystemHotKeys)
            {
                var sys = HotKeysManager.FindByValue(hotKey);
                if (sys != null)
                {
                    conflictName = Resources.Translate_v2.Get(sys.Action);
                    return true;
                }
            }

            // The excludeGoodId filter lets a good keep its own key without conflicting with
            // itself. With the default 0 nothing is excluded, because only properties with GoodID
            // > 0 are considered.
            var conflictProperty = TeltaRexData.GoodProperties
                ?.FirstOrDefault(p => p.TypeID == (int)EPropertyType.HotKey
                                   && p.GoodID > 0
                                   && p.GoodID != excludeGoodId
                                   && !string.IsNullOrWhiteSpace(p.Value)
                                   && p.Value.Equals(hotKey, StringComparison.OrdinalIgnoreCase));

            if (conflictProperty == null)
                return false;

            // If the owning good is not found, or Goods is null, the name falls back to "ID: 7"
            // for GoodID 7.
            var conflictGood = TeltaRexData.Goods?.FirstOrDefault(g => g.ID == conflictProperty.GoodID);
            conflictName = conflictGood != null
                ? $"{conflictGood.DisplayName} (ID: {conflictGood.ID})"
                : $"ID: {conflictProperty.GoodID}";
            return true;
        }

        public static Good_v3 FindGoodByHotKey(string hotKey)
        {
            if (IsEmpty(hotKey)) return null;
            var property = TeltaRexData.GoodProperties
                ?.FirstOrDefault(p => p.TypeID == (int)EPropertyType.HotKey
                                   && p.GoodID > 0
                                   && !string.IsNullOrWhiteSpace(p.Value)
                                   && p.Value.Equals(hotKey, StringComparison.OrdinalIgnoreCase));
            if (property == null) return null;
            // Only the first matching property is used. If its good is hidden, the result is null
            // even when another good has the same key.
            return TeltaRexData.Goods?.FirstOrDefault(g => g.ID == property.GoodID && g.Status != (int)EDictionaryStatus.Hidden);
        }
    }
}
