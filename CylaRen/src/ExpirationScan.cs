/*
 * Builds and stores a shelf-life snapshot: for each product group the walker yields, marking codes
 * are counted by expiry date into expired, within 7 days, within 30 days, 12 months or later, and
 * without a date. ExpirationScanner.Run hands IntroducedCisWalker.Walk a per-item callback that
 * resolves each code's date, updates its group's counters and lists codes that are expired or due
 * within 30 days. As each group is yielded, its totals and note are finished and its row is added.
 * Walker progress is relayed in the scanner's own type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Threading;
using LormeVan.BusinesLogic.API.ChestnyZnak;

// Снимок сроков годности: по товарным группам разнести коды маркировки
// по срокам годности.
//  - просроченные: срок раньше сегодняшнего дня;
//  - риск: срок в пределах 7 и 30 дней, отдельно считаются сроки от 12 месяцев;
//  - без срока: коды без распознанной даты считаются отдельно.

namespace CylaRen
{
    // Снимок сроков годности
    public class ExpirationSnapshot
    {
        public DateTime MeasuredAt { get; set; }
        public List<ExpirationGroupRow> Groups { get; set; } = new List<ExpirationGroupRow>();
        public List<ExpirationCodeRow> Codes { get; set; } = new List<ExpirationCodeRow>();

        /// <summary>
        /// Fails with a message on null or empty data, on JSON that yields null, and on any decode
        /// or parse exception. Explicit nulls for Groups or Codes are replaced by empty lists.
        /// </summary>
        public static bool TryLoad(byte[] data, out ExpirationSnapshot snapshot, out string error)
        {
            snapshot = null;
            error = null;
            if (data == null || data.Length == 0)
            {
                error = "В документе нет данных";
                return false;
            }
            try
            {
                var text = System.Text.Encoding.UTF8.GetString(data);
                snapshot = JsonConvert.DeserializeObject<ExpirationSnapshot>(text);
                if (snapshot == null)
                {
                    error = "Не удалось прочитать документ";
                    return false;
                }
                if (snapshot.Groups == null) snapshot.Groups = new List<ExpirationGroupRow>();
                if (snapshot.Codes == null) snapshot.Codes = new List<ExpirationCodeRow>();
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        // В файл документа — снимок целиком, без внешней обработки
        public byte[] ToFileData()
        {
            return System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this));
        }

    }

    // Группа + итоги по срокам
    public class ExpirationGroupRow
    {
        public string Code { get; set; }
        public string Title { get; set; }
        public int Total { get; set; }
        /// <summary>
        /// Codes counted in Within7 are also counted in Within30, so the two counts are cumulative
        /// rather than separate ranges.
        /// </summary>
        public int Expired { get; set; }
        public int Within7 { get; set; }
        public int Within30 { get; set; }
        public int Over12Months { get; set; }
        public int WithoutDate { get; set; }
        // Почему группа прочитана не до конца; пусто — группа прочитана вся.
        public string Note { get; set; }
        // Группа прочитана не полностью: итоги неполные.
        public bool Truncated { get; set; }

    }

    // Строка кода для просроченных и риска
    public class ExpirationCodeRow
    {
        public string ProductGroup { get; set; }
        public string Cis { get; set; }
        public string Gtin { get; set; }
        public string ExpirationDate { get; set; }
        // Корзина кода: expired — прошёл срок; d7 — в пределах 7 дней;
        // d30 — 8-30 дней.
        public string Bucket { get; set; }
    }

    // Прогресс одной товарной группы
    public class ExpirationProgress
    {
        /// <summary>
        /// All four values are copied unchanged from the walker's IntroducedCisProgress.
        /// </summary>
        public int Index { get; set; }
        public int Count { get; set; }
        public string Title { get; set; }
        public int Read { get; set; }
    }

    // Итог подсчёта — снимок целиком
    public class ExpirationScanResult
    {
        public bool Cancelled { get; set; }
        public ExpirationSnapshot Snapshot { get; set; }
    }

    // Механизм сканирования
    public static class ExpirationScanner
    {
        /// <summary>progress — сообщения о ходе</summary>
        public static ExpirationScanResult Run(
            ChZMethods methods,
            IProgress<ExpirationProgress> progress,
            CancellationToken token)
        {
            var snapshot = new ExpirationSnapshot { MeasuredAt = DateTime.Now };
            var rows = new Dictionary<string, ExpirationGroupRow>(StringComparer.Ordinal);
            // Progress<T> runs its handler through the synchronization context captured when it is
            // created here, so reports reach the caller's progress asynchronously. When the caller
            // passes no progress, the walker gets null.
            IProgress<IntroducedCisProgress> groupProgress = null;
            if (progress != null)
                groupProgress = new Progress<IntroducedCisProgress>(p => progress.Report(new ExpirationProgress
                {
                    Index = p.Index,
                    Count = p.Count,
                    Title = p.Title,
                    Read = p.Read
                }));

            // The callback creates a group's row on its first item, so until the loop body runs,
            // rows holds only groups that had at least one item.
            foreach (var group in IntroducedCisWalker.Walk(methods, ((group2, item) =>
                     {
                         ExpirationGroupRow row;
                         if (!rows.TryGetValue(group2.Code, out row))
                         {
                             row = new ExpirationGroupRow { Code = group2.Code, Title = group2.Title };
                             rows[group2.Code] = row;
                         }
                         CountItem(snapshot, row, group2.Code, item);
                     }), groupProgress, token))
            {
                ExpirationGroupRow row;
                // A group whose items never reached the callback gets a fresh row with all
                // counters at zero.
                if (!rows.TryGetValue(group.Code, out row))
                    row = new ExpirationGroupRow { Code = group.Code, Title = group.Title };
                // Total, Truncated and Note come from the walker and overwrite the row. FinishNote
                // then appends the count of codes without a date, so it must run after Note is
                // copied.
                row.Total = group.Total;
                row.Truncated = group.Truncated;
                row.Note = group.Note;
                FinishNote(row);
                snapshot.Groups.Add(row);
            }

            return new ExpirationScanResult { Snapshot = snapshot };
        }

        // Разнести код маркировки по корзинам сроков. Код без даты считается
        // «без срока». В снимок попадают только просроченные и риск (до 30 дней).
        private static void CountItem(ExpirationSnapshot snapshot, ExpirationGroupRow row,
            string groupCode, IntroducedCisItem item)
        {
            // With today as T: a date of T-1 counts as expired and is listed. Dates T and T+7
            // count in both Within7 and Within30 and are listed as d7. T+20 counts in Within30 and
            // is listed as d30. T+400 counts in Over12Months only and is not listed. No resolvable
            // date counts in WithoutDate.
            var date = ResolveExpiration(item);
            if (!date.HasValue)
            {
                row.WithoutDate++;
                return;
            }
            // DateTime.Today is read for each item, so items handled after midnight are compared
            // with the next day.
            var today = DateTime.Today;
            var day = date.Value;
            if (day < today)
            {
                row.Expired++;
                AddCode(snapshot, groupCode, item, day, "expired");
                return;
            }
            var in7 = day <= today.AddDays(7);
            var in30 = day <= today.AddDays(30);
            if (in7) row.Within7++;
            if (in30) row.Within30++;
            // The boundary is 12 calendar months ahead; codes at or past it are counted here but
            // never listed.
            if (day >= today.AddMonths(12)) row.Over12Months++;
            if (in30) AddCode(snapshot, groupCode, item, day, in7 ? "d7" : "d30");
        }

        private static void AddCode(ExpirationSnapshot snapshot, string groupCode,
            IntroducedCisItem item, DateTime day, string bucket)
        {
            snapshot.Codes.Add(new ExpirationCodeRow
            {
                ProductGroup = groupCode,
                Cis = item.Cis,
                Gtin = item.Gtin,
                ExpirationDate = day.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture),
                Bucket = bucket
            });
        }

        // Дополнить пометку группы числом кодов без срока.
        private static void FinishNote(ExpirationGroupRow row)
        {
            var notes = new List<string>();
            if (!string.IsNullOrWhiteSpace(row.Note))
                notes.Add(row.Note.Trim());
            if (row.WithoutDate > 0)
                notes.Add("Без срока: " + row.WithoutDate.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // For example, Note "X" with WithoutDate 3 becomes "X; Без срока: 3", and a blank note
            // with no dateless codes becomes null.
            row.Note = notes.Count == 0 ? null : string.Join("; ", notes);
        }

        // Дата истечения: из даты кода, иначе самая ранняя дата хранения.
        private static DateTime? ResolveExpiration(IntroducedCisItem item)
        {
            DateTime direct;
            // A parseable direct date wins even when storage windows exist. Otherwise the earliest
            // parseable storage date is used: null windows and unparseable dates are skipped, ties
            // keep the first, and no usable date gives null.
            if (TryCalendar(item.ExpirationDate, out direct))
                return direct;

            DateTime? earliest = null;
            if (item.Expiration != null)
            {
                foreach (var window in item.Expiration)
                {
                    DateTime day;
                    if (!TryCalendar(window?.expirationStorageDate, out day))
                        continue;
                    if (earliest.HasValue && day >= earliest.Value)
                        continue;
                    earliest = day;
                }
            }
            return earliest;
        }

        // Календарный разбор: берётся только дата «yyyy-MM-dd» (первые 10 символов).
        private static bool TryCalendar(string value, out DateTime day)
        {
            day = default(DateTime);
            if (string.IsNullOrWhiteSpace(value))
                return false;
            // Values of ten characters or more are cut to their first ten, so a date followed by a
            // time and an offset yields the date as written, with no time zone shift.
            if (DateTime.TryParseExact(value.Length >= 10 ? value.Substring(0, 10) : value, "yyyy-MM-dd",
                    System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out day))
                return true;
            // Запасной путь: дата с временем приводится к UTC, берётся день.
            DateTime utc;
            // Reached only when the first ten characters are not in yyyy-MM-dd form. A value
            // without a zone is assumed to be UTC, and a time just after midnight at a positive
            // offset lands on the previous day.
            if (DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out utc))
            {
                day = utc.Date;
                return true;
            }
            return false;
        }
    }

    public class ExpirationScanException : IntroducedCisException
    {
        public ExpirationScanException(string message) : base(message) { }
    }
}
