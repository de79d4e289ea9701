/*
 * Maps the eight ETrN title kinds to KND code prefixes, API type strings, display names and party
 * roles. DetectKind works out a kind from a type code or free text, first by KND prefix and then
 * by keywords, and DisplayName and PrimaryRole both go through it. DetectOurRole finds our party
 * by matching our subscriber id against the waybill's shipper, carrier and consignee ids.
 * IsIncomingRole is what sets EtrnOutDoc.OperType to incoming.
 */
using System.Linq;

namespace ZalleDor.Models
{
    /// <summary>
    /// Справочник документов ЭТрН. Префиксы КНД берём из подписей СП —
    /// безопасно для любых названий (не зависит от точных завершений «-выдача» и т.п.).
    /// </summary>
    public static class EtrnTitleCatalog
    {
        /// <summary>
        /// Unknown kinds return "", which makes ContainsKnd false for them.
        /// </summary>
        public static string KndPrefix(EtrnTitleKind kind)
        {
            switch (kind)
            {
                case EtrnTitleKind.T1:
                    return "1110339"; // Форма ТрН № 1 «Грузоотправитель» — подпись СП: 1110339v5_01_trnaclgrot
                case EtrnTitleKind.T2:
                    return "1110340"; // Форма ТрН № 2 «Перевозчик» (приём) — 1110340v5_01_trnaclpprin
                case EtrnTitleKind.T3:
                    return "1110341"; // Форма ТрН № 3 «Грузополучатель» — 1110341v5_01_trnaclgrpo
                case EtrnTitleKind.T4:
                    return "1110342"; // Форма ТрН № 4 «Перевозчик» (выдача) — 1110342v5_01_trnaclpvyn
                case EtrnTitleKind.T5:
                    return "1110345"; // Форма ТрН № 5 «Стоимость перевозки» — 1110345v5_01_trnaclpudper
                case EtrnTitleKind.T6:
                    return "1110346"; // Форма ТрН № 6 «Стоимость перевозки» — 1110346v5_01_trnaclpudgo
                case EtrnTitleKind.T7:
                    return "1110343"; // Форма ТрН № 7 «Переадресовка» — 1110343v5_01_trnaclpereadr
                case EtrnTitleKind.T8:
                    return "1110344"; // Форма ТрН № 8 «Эстафета» — 1110344v5_01_trnaclzamenav
                default:
                    return "";
            }
        }

        /// <summary>
        /// Blank input gives Unknown.
        /// </summary>
        public static EtrnTitleKind DetectKind(string titleTypeOrText)
        {
            if (string.IsNullOrWhiteSpace(titleTypeOrText))
                return EtrnTitleKind.Unknown;

            var s = titleTypeOrText.Trim();
            // KND prefixes are tried first and in T1 to T8 order, so a type code such as
            // "1110341v5.01" resolves to T3 before any keyword check.
            foreach (EtrnTitleKind kind in new[]
            {
                EtrnTitleKind.T1, EtrnTitleKind.T2, EtrnTitleKind.T3, EtrnTitleKind.T4,
                EtrnTitleKind.T5, EtrnTitleKind.T6, EtrnTitleKind.T7, EtrnTitleKind.T8
            })
            {
                if (ContainsKnd(s, kind)) return kind;
            }

            // The keyword checks run in order and the first match wins, so their order decides
            // overlaps.
            var lower = s.ToLowerInvariant();
            // This must come before the T1 rule. Otherwise "стоимость перевозки, грузоотправитель"
            // would match "грузоотправ" and become T1 instead of T6.
            if (lower.Contains("стоимость") && lower.Contains("грузоотправ")) return EtrnTitleKind.T6;
            if (lower.Contains("t1") || lower.Contains("грузоотправ") || lower.Contains("trnaclgrot")) return EtrnTitleKind.T1;
            if (lower.Contains("t2") || lower.Contains("прием") || lower.Contains("приём") || lower.Contains("trnaclpprin")) return EtrnTitleKind.T2;
            // The unloading keyword counts only without "выдач": "выдача на выгрузке" skips T3 and
            // reaches T4 on the next line.
            if (lower.Contains("t3") || lower.Contains("грузополуч") || lower.Contains("trnaclgrpo") || (lower.Contains("выгруз") && !lower.Contains("выдач"))) return EtrnTitleKind.T3;
            if (lower.Contains("t4") || lower.Contains("выдач") || lower.Contains("trnaclpvyn")) return EtrnTitleKind.T4;
            // Only texts without "грузоотправ" reach this line, so a cost text here means the
            // carrier's cost (T5).
            if (lower.Contains("t5") || lower.Contains("pudper") || (lower.Contains("стоимость") && lower.Contains("перевоз"))) return EtrnTitleKind.T5;
            if (lower.Contains("t6") || lower.Contains("pudgo")) return EtrnTitleKind.T6;
            if (lower.Contains("t7") || lower.Contains("pereadr") || lower.Contains("переадрес")) return EtrnTitleKind.T7;
            if (lower.Contains("t8") || lower.Contains("zamen") || lower.Contains("эстафет") || lower.Contains("замен")) return EtrnTitleKind.T8;

            return EtrnTitleKind.Unknown;
        }

        /// <summary>
        /// Unknown gives "".
        /// </summary>
        public static string ToApiType(EtrnTitleKind kind)
        {
            switch (kind)
            {
                case EtrnTitleKind.T1: return "1110339v5.01";
                case EtrnTitleKind.T2: return "1110340v5.01";
                case EtrnTitleKind.T3: return "1110341v5.01";
                case EtrnTitleKind.T4: return "1110342v5.01";
                case EtrnTitleKind.T5: return "1110345v5.01";
                case EtrnTitleKind.T6: return "1110346v5.01";
                case EtrnTitleKind.T7: return "1110343v5.01";
                case EtrnTitleKind.T8: return "1110344v5.01";
                default: return "";
            }
        }

        /// <summary>
        /// Plain case-insensitive substring test; a blank text or an empty prefix gives false.
        /// </summary>
        public static bool ContainsKnd(string text, EtrnTitleKind kind)
        {
            var prefix = KndPrefix(kind);
            return !string.IsNullOrEmpty(prefix) && !string.IsNullOrWhiteSpace(text) &&
                   text.IndexOf(prefix, System.StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Unrecognised titles are shown as given; null gives "".
        /// </summary>
        public static string DisplayName(string titleType)
        {
            switch (DetectKind(titleType))
            {
                case EtrnTitleKind.T1: return "T1 — Грузоотправитель (погрузка)";
                case EtrnTitleKind.T2: return "T2 — Перевозчик (приём на погрузке)";
                case EtrnTitleKind.T3: return "T3 — Грузополучатель (выгрузка)";
                case EtrnTitleKind.T4: return "T4 — Перевозчик (выдача на выгрузке)";
                case EtrnTitleKind.T5: return "T5 — Стоимость (перевозчик)";
                case EtrnTitleKind.T6: return "T6 — Стоимость (грузоотправитель)";
                case EtrnTitleKind.T7: return "T7 — Переадресовка";
                case EtrnTitleKind.T8: return "T8 — Эстафета (замена ТС/водителя)";
                default: return titleType ?? "";
            }
        }

        /// <summary>
        /// Gives the party that fills each title: T1 and T6 the shipper, T3 the consignee, and the
        /// rest the carrier.
        /// </summary>
        public static EtrnPartyRole PrimaryRole(string titleType)
        {
            switch (DetectKind(titleType))
            {
                case EtrnTitleKind.T1:
                case EtrnTitleKind.T6:
                    return EtrnPartyRole.Shipper;
                case EtrnTitleKind.T3:
                    return EtrnPartyRole.Consignee;
                case EtrnTitleKind.T2:
                case EtrnTitleKind.T4:
                case EtrnTitleKind.T5:
                case EtrnTitleKind.T7:
                case EtrnTitleKind.T8:
                    return EtrnPartyRole.Carrier;
                default:
                    return EtrnPartyRole.Unknown;
            }
        }

        public static string RoleText(EtrnPartyRole role)
        {
            switch (role)
            {
                case EtrnPartyRole.Shipper: return "Грузоотправитель";
                case EtrnPartyRole.Carrier: return "Перевозчик";
                case EtrnPartyRole.Consignee: return "Грузополучатель";
                case EtrnPartyRole.LocalDraft: return "Черновик";
                default: return "—";
            }
        }

        /// <summary>
        /// LocalDraft, Shipper and Unknown are not incoming; Unknown is not outgoing either.
        /// </summary>
        public static bool IsIncomingRole(EtrnPartyRole role)
        {
            return role == EtrnPartyRole.Carrier || role == EtrnPartyRole.Consignee;
        }

        public static bool IsOutgoingRole(EtrnPartyRole role)
        {
            return role == EtrnPartyRole.Shipper || role == EtrnPartyRole.LocalDraft;
        }

        /// <summary>
        /// The draft flag is checked before anything else. Otherwise, without a positive subscriber
        /// id or platform info, the result is Unknown. The shipper, carrier and consignee ids are
        /// compared in that order, so if one id holds several parts the first match wins.
        /// </summary>
        public static EtrnPartyRole DetectOurRole(long? ourSubscriberId, EtrnInfo info, bool isLocalDraftWithoutPlatform)
        {
            if (isLocalDraftWithoutPlatform)
                return EtrnPartyRole.LocalDraft;

            if (!ourSubscriberId.HasValue || ourSubscriberId.Value <= 0 || info == null)
                return EtrnPartyRole.Unknown;

            var uid = ourSubscriberId.Value;
            if (info.shipperId == uid)
                return EtrnPartyRole.Shipper;
            if (info.carrierId == uid)
                return EtrnPartyRole.Carrier;
            if (info.consigneeId == uid)
                return EtrnPartyRole.Consignee;

            return EtrnPartyRole.Unknown;
        }
    }
}
