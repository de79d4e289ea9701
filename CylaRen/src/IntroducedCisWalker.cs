/*
 * Counts the units in the introduced state for each product group and hands each one to a
 * callback, by paging a CIS search through ChZMethods. Walk goes group by group. ScanGroup splits
 * a group into chunks by moving an upper emission date bound. ReadChunk pages inside a chunk,
 * using the last row's emission date and sgtin as a cursor. A HashSet shared by all chunks of one
 * group makes each unit count once. A rejected token or no response aborts the whole walk, while
 * other failures end only the affected group with a note.
 */
using LormeVan.BusinesLogic.API.ChestnyZnak;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace CylaRen
{
    /// <summary>
    /// One result row per product group: Total counts distinct accepted units, Note carries error
    /// and/or truncation text, and Truncated marks a partial count.
    /// </summary>
    public class IntroducedGroupResult
    {
        public string Code { get; set; }
        public string Title { get; set; }
        public int Total { get; set; }
        public string Note { get; set; }
        public bool Truncated { get; set; }
    }

    public class IntroducedCisItem
    {
        public string Sgtin { get; set; }
        public string Cis { get; set; }
        public string Gtin { get; set; }
        public string ExpirationDate { get; set; }
        public string EmissionDate { get; set; }
        public List<IntroducedCisExpiration> Expiration { get; set; }
    }

    public class IntroducedCisExpiration
    {
        public string expirationStorageDate { get; set; }
    }

    /// <summary>
    /// Progress snapshot: Index is the 1-based position of the group among Count groups; Read is
    /// the group's running unit total, reported as 0 at group start and again after each page.
    /// </summary>
    public class IntroducedCisProgress
    {
        public int Index { get; set; }
        public int Count { get; set; }
        public string Title { get; set; }
        public int Read { get; set; }
    }

    /// <summary>
    /// Thrown for failures that must stop the whole walk rather than one group; Walk rethrows it
    /// unchanged.
    /// </summary>
    public class IntroducedCisException : Exception
    {
        public IntroducedCisException(string message) : base(message)
        {
        }
    }

    public static class IntroducedCisWalker
    {
        /// <summary>
        /// Rows requested per page; PageCap is the most rows one chunk reads before the date window
        /// is narrowed, so ten full pages fill a chunk.
        /// </summary>
        private const int PageSize = 1000;
        private const int PageCap = 10000;

        /// <summary>
        /// Returns one row per product group, in title order. Cancellation and
        /// IntroducedCisException propagate, and the rows gathered so far are lost. Any other
        /// exception becomes a row with the message as Note and Total 0.
        /// </summary>
        public static List<IntroducedGroupResult> Walk(ChZMethods methods, Action<IntroducedGroupResult, IntroducedCisItem> onUnit, IProgress<IntroducedCisProgress> progress, CancellationToken token)
        {
            var groups = ProductGroups();
            var results = new List<IntroducedGroupResult>(groups.Count);

            for (var i = 0; i < groups.Count; i++)
            {
                token.ThrowIfCancellationRequested();

                var group = groups[i];

                if (progress != null)
                {
                    progress.Report(new IntroducedCisProgress
                    {
                        Index = i + 1,
                        Count = groups.Count,
                        Title = group.Title,
                        Read = 0,
                    });
                }

                IntroducedGroupResult row;
                try
                {
                    row = ScanGroup(methods, group, i + 1, groups.Count, onUnit, progress, token);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (IntroducedCisException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    row = new IntroducedGroupResult { Code = group.Code, Title = group.Title, Note = ex.Message };
                }

                results.Add(row);
            }

            return results;
        }

        /// <summary>
        /// Reads a group in chunks of at most PageCap rows, moving the upper emission bound down to
        /// the oldest emission seen in the previous chunk. It stops on a failed, truncated or
        /// finished chunk.
        /// </summary>
        private static IntroducedGroupResult ScanGroup(ChZMethods methods, ProductGroupItem group, int index, int count, Action<IntroducedGroupResult, IntroducedCisItem> onUnit, IProgress<IntroducedCisProgress> progress, CancellationToken token)
        {
            var row = new IntroducedGroupResult { Code = group.Code, Title = group.Title };

            var seen = new HashSet<string>(StringComparer.Ordinal);
            string periodTo = null;
            // Stays true only when all 200 chunks ran without a break, and then the row is marked
            // truncated below; every break sets it false.
            var complete = true;

            for (var chunks = 0; chunks < 200; chunks++)
            {
                token.ThrowIfCancellationRequested();

                var chunk = ReadChunk(methods, row, seen, group, periodTo, index, count, onUnit, progress, token);

                if (chunk.Failed)
                {
                    row.Note = chunk.Note;
                    // A failure after some units were counted marks the count as partial; a
                    // failure before any unit leaves only the error note.
                    if (row.Total > 0)
                        row.Truncated = true;
                    complete = false;
                    break;
                }

                if (chunk.Truncated)
                {
                    row.Truncated = true;
                    complete = false;
                    break;
                }

                if (chunk.Done)
                {
                    complete = false;
                    break;
                }

                // The next chunk asks only for units emitted up to the oldest date read so far;
                // any unit returned again is dropped by the shared seen set.
                periodTo = chunk.OldestEmission;
            }

            if (complete)
                row.Truncated = true;

            FinishNote(row);
            return row;
        }

        /// <summary>
        /// Pages through one emission window and tells ScanGroup what to do next: Done when the
        /// list ended below the cap, OldestEmission to open an older window, Truncated when no
        /// further progress is possible, or Failed with a note.
        /// </summary>
        private static ChunkResult ReadChunk(ChZMethods methods, IntroducedGroupResult row, HashSet<string> seen, ProductGroupItem group, string periodTo, int index, int count, Action<IntroducedGroupResult, IntroducedCisItem> onUnit, IProgress<IntroducedCisProgress> progress, CancellationToken token)
        {
            var rows = 0;
            var chunkNew = 0;

            string cursorDate = null;
            string cursorSgtin = null;
            string lastPaging = null;

            string oldestEmission = null;
            // Start at the extremes so the first parsed emission sets both; seenEmission guards
            // newest because MinValue alone can't mark "nothing seen".
            var oldest = DateTime.MaxValue;
            var newest = DateTime.MinValue;
            var seenEmission = false;

            var listDone = false;
            var paged = true;

            // With PageSize 1000, the 10000-row cap is usually reached on the tenth page; the
            // 120-page limit matters only when pages come back short.
            for (var pages = 0; pages < 120 && rows < PageCap; pages++)
            {
                token.ThrowIfCancellationRequested();

                var response = Send(methods, BuildBody(group.Code, periodTo, cursorDate, cursorSgtin), token);

                // A 401, or a status of 0 from Send, makes every remaining group unreadable too,
                // so these throw and end the whole walk instead of failing one group.
                if (response.StatusCode == 401)
                    throw new IntroducedCisException("Токен ГИС МТ недействителен. Запросите токен и повторите.");

                if (response.StatusCode == 0)
                    throw new IntroducedCisException("Честный Знак не ответил. Документ не сохранён.");

                // Other statuses fail only this group, including retryable ones still failing
                // after Send's retries.
                if (response.StatusCode != 200)
                    return new ChunkResult { Failed = true, Note = FormatHttp(response) };

                var page = JsonConvert.DeserializeObject<CisPage>(response.Content) ?? new CisPage();

                // A body with an error message but no result list counts as a failure even under
                // status 200.
                if (page.result == null && !String.IsNullOrWhiteSpace(page.error_message))
                    return new ChunkResult { Failed = true, Note = page.error_message };

                var data = page.result ?? new List<CisRow>();

                // An empty page ends the list; the check after the loop then returns Done because
                // the cap wasn't reached.
                if (data.Count == 0)
                {
                    listDone = true;
                    break;
                }

                foreach (var item in data)
                {
                    rows++;

                    // Rows with a missing or unparseable emission date still count as units but
                    // don't move the oldest/newest bounds.
                    if (!String.IsNullOrEmpty(item.emissionDate) && TryEmission(item.emissionDate, out var moment))
                    {
                        if (moment < oldest)
                        {
                            oldest = moment;
                            oldestEmission = item.emissionDate;
                        }
                        if (!seenEmission || moment > newest)
                        {
                            newest = moment;
                            seenEmission = true;
                        }
                    }

                    // rows counts every returned row toward the cap, while chunkNew counts only
                    // units not seen before in this group.
                    AcceptUnit(row, seen, item, onUnit, ref chunkNew);
                }

                listDone = page.isLastPage;

                if (progress != null)
                {
                    progress.Report(new IntroducedCisProgress
                    {
                        Index = index,
                        Count = count,
                        Title = group.Title,
                        Read = row.Total,
                    });
                }

                var lastRow = data[data.Count - 1];
                // Cursor fingerprint "date|sgtin" of the last row; the same value as the previous
                // page means the cursor didn't advance.
                var paging = (lastRow.emissionDate ?? String.Empty) + "|" + (lastRow.sgtin ?? String.Empty);

                if (listDone || rows >= PageCap)
                {
                    paged = false;
                    break;
                }

                // Страница не сдвинулась или бегун нечем продолжить.
                if (paging == lastPaging || String.IsNullOrEmpty(lastRow.sgtin) || String.IsNullOrEmpty(lastRow.emissionDate))
                {
                    // When the cursor is stuck, narrow the window instead, but only if this chunk
                    // spans more than one emission moment and the bound would actually change;
                    // otherwise the group can't be read further.
                    if (!String.IsNullOrEmpty(oldestEmission) && seenEmission && newest > oldest
                        && periodTo != oldestEmission)
                    {
                        return new ChunkResult { OldestEmission = oldestEmission };
                    }

                    return new ChunkResult { Truncated = true };
                }

                lastPaging = paging;
                cursorDate = lastRow.emissionDate;
                cursorSgtin = lastRow.sgtin;
            }

            // capped means PageCap rows were read; endless means all 120 pages ran without the
            // list ending or the cap being hit.
            var capped = rows >= PageCap;
            var endless = paged && !listDone && !capped;

            if (endless)
                return new ChunkResult { Truncated = true };

            if (!capped)
                return new ChunkResult { Done = true };

            // If no capped row had a usable date, or all share one emission moment, a new bound
            // can't get past them, so stop as truncated.
            if (String.IsNullOrEmpty(oldestEmission) || (seenEmission && newest == oldest))
                return new ChunkResult { Truncated = true };

            // The bound didn't move and no new unit arrived, e.g. 10000 rows all already in seen
            // under the same bound; asking again would repeat the same rows.
            if (periodTo == oldestEmission && chunkNew == 0)
                return new ChunkResult { Truncated = !listDone, Done = listDone };

            return new ChunkResult { OldestEmission = oldestEmission };
        }

        private sealed class ChunkResult
        {
            public bool Done { get; set; }
            public bool Failed { get; set; }
            public bool Truncated { get; set; }
            public string Note { get; set; }
            public string OldestEmission { get; set; }
        }

        /// <summary>
        /// Counts a row when its package type is empty or "UNIT" in any case and its key, sgtin or
        /// else cis, is non-empty and not yet in seen for this group; rows with neither id are
        /// skipped.
        /// </summary>
        private static void AcceptUnit(IntroducedGroupResult row, HashSet<string> seen, CisRow item, Action<IntroducedGroupResult, IntroducedCisItem> onUnit, ref int chunkNew)
        {
            if (!String.IsNullOrEmpty(item.generalPackageType)
                && !item.generalPackageType.Equals("UNIT", StringComparison.OrdinalIgnoreCase))
                return;

            var key = !String.IsNullOrEmpty(item.sgtin) ? item.sgtin : item.cis;
            if (String.IsNullOrEmpty(key) || !seen.Add(key))
                return;

            chunkNew++;
            row.Total++;

            if (onUnit != null)
            {
                // The callback receives the group row with Total already incremented for this
                // unit.
                onUnit(row, new IntroducedCisItem
                {
                    Sgtin = item.sgtin,
                    Cis = item.cis,
                    Gtin = item.gtin,
                    ExpirationDate = item.expirationDate,
                    EmissionDate = item.emissionDate,
                    Expiration = item.expiration,
                });
            }
        }

        /// <summary>
        /// Joins the trimmed error note and the truncation text with "; ", e.g. an HTTP note plus
        /// the partial total, and sets Note to null when neither applies.
        /// </summary>
        private static void FinishNote(IntroducedGroupResult row)
        {
            var notes = new List<String>();
            if (!String.IsNullOrWhiteSpace(row.Note))
                notes.Add(row.Note.Trim());
            if (row.Truncated)
                notes.Add("Прочитано не до конца, в выборке " + row.Total.ToString(CultureInfo.InvariantCulture));

            row.Note = notes.Count == 0 ? null : String.Join("; ", notes);
        }

        /// <summary>
        /// Makes up to four attempts and retries only on 429, 500 and 503, waiting 1.5, 3, 4.5 and
        /// 6 seconds, 15 s in all. Any other status is returned after a 100 ms pause that spaces
        /// calls out. After the fourth retryable answer, that last response is returned.
        /// </summary>
        private static CisSearchResult Send(ChZMethods methods, string json, CancellationToken token)
        {
            CisSearchResult response = null;
            for (var retry = 0; retry < 4; retry++)
            {
                token.ThrowIfCancellationRequested();

                response = methods.SearchCises(json);

                if (response.StatusCode != 429 && response.StatusCode != 500 && response.StatusCode != 503)
                {
                    Thread.Sleep(100);
                    return response;
                }

                Thread.Sleep(1500 * (retry + 1));
            }

            return response ?? new CisSearchResult();
        }

        /// <summary>
        /// Builds "HTTP &lt;status&gt;" plus the service's error_message when the body parses, and
        /// only the status otherwise. A 403 whose message mentions a contract gets a fixed contract
        /// text instead.
        /// </summary>
        private static string FormatHttp(CisSearchResult response)
        {
            var reason = String.Empty;
            if (!String.IsNullOrWhiteSpace(response.Content))
            {
                try
                {
                    reason = JsonConvert.DeserializeObject<CisPage>(response.Content)?.error_message;
                }
                catch (JsonException)
                {
                    reason = null;
                }
            }

            if (response.StatusCode == 403 && !String.IsNullOrWhiteSpace(reason)
                && reason.IndexOf("договор", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return "HTTP 403: Отсутствует действующий договор";
            }

            return String.IsNullOrWhiteSpace(reason)
                ? "HTTP " + response.StatusCode.ToString(CultureInfo.InvariantCulture)
                : "HTTP " + response.StatusCode.ToString(CultureInfo.InvariantCulture) + ": " + reason.Trim();
        }

        /// <summary>
        /// Produces filter and pagination JSON: group code, INTRODUCED status and UNIT package
        /// type, plus an emission upper bound when periodTo is set. Cursor fields are added only
        /// when both date and sgtin are present, so the first page of each chunk has no cursor.
        /// </summary>
        private static string BuildBody(string code, string periodTo, string cursorDate, string cursorSgtin)
        {
            var filter = new Dictionary<string, Object>
            {
                ["productGroups"] = new[] { code },
                ["states"] = new[]
                {
                    new Dictionary<string, String> { ["status"] = "INTRODUCED" },
                },
                ["generalPackageTypes"] = new[] { "UNIT" },
            };

            if (!String.IsNullOrEmpty(periodTo))
            {
                filter["emissionDatePeriod"] = new Dictionary<string, String> { ["to"] = periodTo };
            }

            var pagination = new Dictionary<string, Object>
            {
                ["perPage"] = PageSize,
                ["direction"] = 0,
            };

            if (!String.IsNullOrEmpty(cursorDate) && !String.IsNullOrEmpty(cursorSgtin))
            {
                pagination["lastEmissionDate"] = cursorDate;
                pagination["sgtin"] = cursorSgtin;
            }

            return JsonConvert.SerializeObject(new Dictionary<string, Object>
            {
                ["filter"] = filter,
                ["pagination"] = pagination,
            });
        }

        private static bool TryEmission(string value, out DateTime moment)
        {
            // Values without a zone are taken as UTC and all results are converted to UTC, so
            // moments from different rows compare on one scale.
            return DateTime.TryParse(value, CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out moment);
        }

        /// <summary>
        /// One item per EnumTypeGood value: Code is the value name, and Title is its description
        /// followed by the name in parentheses; sorted by title in the current culture.
        /// </summary>
        private static List<ProductGroupItem> ProductGroups()
        {
            return Enum.GetValues(typeof(EnumTypeGood)).Cast<EnumTypeGood>()
                .Select(value => new ProductGroupItem
                {
                    Code = value.ToString(),
                    Title = DescriptionOf(value) + " (" + value + ")",
                })
                .OrderBy(item => item.Title, StringComparer.CurrentCulture)
                .ToList();
        }

        /// <summary>
        /// Falls back to the value name when the field, or a non-blank DescriptionAttribute on it,
        /// is missing.
        /// </summary>
        private static string DescriptionOf(Enum value)
        {
            var attr = value.GetType().GetField(value.ToString())
                ?.GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];

            return attr != null && attr.Length > 0 && !String.IsNullOrWhiteSpace(attr[0].Description)
                ? attr[0].Description : value.ToString();
        }

        private sealed class ProductGroupItem
        {
            public string Code { get; set; }
            public string Title { get; set; }
        }

        /// <summary>
        /// Shape of a search response; property names follow the JSON keys.
        /// </summary>
        private sealed class CisPage
        {
            public bool isLastPage { get; set; }
            public string error_message { get; set; }
            public List<CisRow> result { get; set; }
        }

        private sealed class CisRow
        {
            public string sgtin { get; set; }
            public string cis { get; set; }
            public string gtin { get; set; }
            public string generalPackageType { get; set; }
            public string expirationDate { get; set; }
            public string emissionDate { get; set; }
            public List<IntroducedCisExpiration> expiration { get; set; }
        }
    }
}
