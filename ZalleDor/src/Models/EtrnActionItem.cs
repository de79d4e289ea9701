/*
 * Holds one available action on a title: its raw API text, a display label and the title type. The
 * label and type are derived through EtrnTitleCatalog.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ZalleDor.Models
{
    /// <summary>Строка действия по титулу.</summary>
    public class EtrnActionItem
    {
        public string Raw { get; set; } = "";
        public string Label { get; set; } = "";
        public string TitleType { get; set; } = "";

        /// <summary>
        /// Falls back to Raw when Label is blank.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrWhiteSpace(Label)) return Label;
            return Raw;
        }

        public static string DetectTitleType(string text)
        {
            var kind = EtrnTitleCatalog.DetectKind(text);
            return EtrnTitleCatalog.ToApiType(kind);
        }

        /// <summary>
        /// A catalog display name wins when it differs from the type itself. Otherwise keywords in
        /// the lower-cased raw text pick a label, tested in the order delete, sign, then
        /// put/create/update. For example, "delete_sign" gives the delete label because delete is
        /// tested first. Unmatched text is returned trimmed, and blank text gives "Действие".
        /// </summary>
        public static string HumanizeLabel(string raw, string titleType)
        {
            var name = EtrnTitleCatalog.DisplayName(titleType);
            if (!string.IsNullOrWhiteSpace(name) && name != titleType) return name;
            var l = (raw ?? "").ToLowerInvariant();
            if (l.Contains("delete") || l.Contains("удал")) return "Удалить черновик";
            if (l.Contains("sign"))
            {
                if (!string.IsNullOrWhiteSpace(titleType)) return "Подписать: " + titleType;
                return "Подписать титул";
            }
            if (l.Contains("put") || l.Contains("create") || l.Contains("update"))
            {
                if (!string.IsNullOrWhiteSpace(titleType)) return "Сохранить: " + titleType;
                return "Сохранить / обновить титул";
            }
            if (!string.IsNullOrWhiteSpace(raw)) return raw.Trim();
            return "Действие";
        }
    }
}
