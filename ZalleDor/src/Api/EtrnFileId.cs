/*
 * Builds an identifier from seven underscore-joined parts: a prefix, three participant segments, a
 * literal "0", the date as yyyyMMdd and a GUID. The participant segments come from a T1 file name
 * when CopyPartySegments finds them there; otherwise ParticipantId builds each one from an INN and
 * KPP pair. A blank prefix, an empty GUID and missing parties all get defaults, so Build still
 * returns a string when they are absent. EtrnFnsDate formats and parses dates in a single fixed
 * pattern.
 */
using System;
using ZalleDor.Models;

namespace ZalleDor.Api
{
    /// <summary>Идентификатор запроса ЭТрН: {префикс}_{участник1}_{участник2}_{участник3}_0_{дата}_{uid}</summary>
    internal static class EtrnFileId
    {
        public static string Build(string prefix, Guid uid, DateTime date,
            string t1FileId = null, EtrnT1FormData parties = null)
        {
            if (string.IsNullOrWhiteSpace(prefix))
            {
                prefix = "ON_TRNACLGROT";
            }

            if (uid == Guid.Empty)
            {
                // An empty GUID is replaced by a fresh one, so two calls with an empty uid give
                // different identifiers.
                uid = Guid.NewGuid();
            }

            // The invariant culture keeps the date digits and calendar the same whatever the
            // thread culture is.
            var d = date.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            // Идентификаторы участников берутся из имени файла Т1, если они там есть.
            var fromT1 = CopyPartySegments(t1FileId);
            if (fromT1 != null)
            {
                return string.Join("_", prefix, fromT1[0], fromT1[1], fromT1[2], "0", d, uid.ToString());
            }

            // With parties null, every INN and KPP is null, so each segment gets the default
            // digits from ParticipantId.
            var carrier = ParticipantId(parties?.CarrierInn, parties?.CarrierKpp);
            var sender = ParticipantId(parties?.GpInn, parties?.GpKpp);
            var recipient = ParticipantId(parties?.GoInn, parties?.GoKpp);
            return string.Join("_", prefix, carrier, sender, recipient, "0", d, uid.ToString());
        }

        /// <summary>Имя файла Т1: ON_..._TRNACLGROT_{УТрН}_{УТрАН}_{УТ}_{дата}_{uid}</summary>
        private static string[] CopyPartySegments(string t1FileId)
        {
            if (string.IsNullOrWhiteSpace(t1FileId))
            {
                return null;
            }

            var tokens = t1FileId.Trim().Split('_');
            // A name with fewer than six tokens is treated as having no participant segments.
            if (tokens.Length < 6)
            {
                return null;
            }

            int start = -1;
            for (int i = 0; i < tokens.Length; i++)
            {
                var token = tokens[i];
                // The first token that is at least 8 characters long, starts with '2' and has a
                // '-' after its first character marks where the segments begin. The two tokens
                // after it are taken without checking their form.
                if (token != null && token.Length >= 8 && token[0] == '2' && token.IndexOf('-') > 0)
                {
                    start = i;
                    break;
                }
            }

            // There must be two more tokens after the marker; otherwise Build falls back to the
            // party data.
            if (start < 0 || start + 2 >= tokens.Length)
            {
                return null;
            }

            // Empty tokens, such as those made by "__", are rejected here so that Build uses the
            // party data instead.
            if (string.IsNullOrWhiteSpace(tokens[start + 1]) || string.IsNullOrWhiteSpace(tokens[start + 2]))
            {
                return null;
            }

            return new[] { tokens[start], tokens[start + 1], tokens[start + 2] };
        }

        public static string ParticipantId(string inn, string kpp)
        {
            // An INN with no digits becomes ten zeros.
            var innDigits = Digits(inn) ?? "0000000000";
            // max 46: 2VO-{INN}-{KPP}
            var kppMax = 46 - "2VO-".Length - innDigits.Length - 1;
            // For a 10-digit INN, kppMax = 46 - 4 - 10 - 1 = 31, so a 9-digit KPP gets 22 zeros
            // added and the whole value is 46 characters long. With an INN of 41 digits or more,
            // the floor of 1 applies and the result is longer than 46.
            if (kppMax < 1)
            {
                kppMax = 1;
            }

            var kppDigits = Digits(kpp) ?? "";
            // The KPP is cut to kppMax digits or padded with '0' on the right, so its length is
            // always exactly kppMax.
            if (kppDigits.Length > kppMax)
            {
                kppDigits = kppDigits.Substring(0, kppMax);
            }
            else
            {
                kppDigits = kppDigits.PadRight(kppMax, '0');
            }

            return "2VO-" + innDigits + "-" + kppDigits;
        }

        private static string Digits(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            // Only the digits are kept, so "77-01" becomes "7701". A value with no digits gives
            // null, so the caller's default applies.
            var digits = Array.FindAll(value.ToCharArray(), char.IsDigit);
            return digits.Length > 0 ? new string(digits) : null;
        }
    }

    internal static class EtrnFnsDate
    {
        public const string Pattern = "dd.MM.yyyyTHH:mm:sszzz";

        public static string Format(DateTime dt)
        {
            return dt.ToString(Pattern, System.Globalization.CultureInfo.InvariantCulture);
        }

        public static DateTime? TryParse(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return null;
            }

            s = s.Trim();
            // The fixed pattern is tried first. When it matches, the zzz offset is applied and the
            // result is returned in local time.
            if (DateTime.TryParseExact(s, Pattern, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out var dt))
            {
                return dt;
            }

            // As a fallback, any invariant-culture date is accepted; RoundtripKind keeps a
            // trailing Z or offset, and a value carrying one is then converted to local time.
            if (DateTime.TryParse(s, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.RoundtripKind, out var dt2))
            {
                return dt2.Kind == DateTimeKind.Unspecified ? dt2 : dt2.ToLocalTime();
            }

            // Text that neither parse accepts gives null rather than an exception, just as blank
            // input does.
            return null;
        }
    }
}
