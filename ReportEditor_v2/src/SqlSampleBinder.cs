/*
 * Turns a report query containing @Name placeholders and {Name} markers into text that can run as
 * is, by filling each with a plausible demo value. Bind handles the filters first. Each filter's
 * Select and GroupBy fill @Name_S and @Name_GB. Its Value fragment, or Postgres fragment, gets the
 * filter's sample element spliced in, or the bare element is used when there is no fragment.
 * Common {…} markers are filled next, and any @token still left is then guessed from its name.
 * Every substitution is recorded as a note, and the notes are prepended as SQL comment lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ReportEditor_v2;

/// <summary>
/// Подставляет правдоподобные значения вместо @tokens, чтобы запрос можно было выполнить в консоли.
/// </summary>
public static class SqlSampleBinder
{
    /// <summary>
    /// Blank or null input is returned unchanged, a null filter list is allowed, and filters with a
    /// blank Name are skipped. Order matters: a filter's own {Name} replacement runs before
    /// ReplaceCommonCurly, so the filter's element wins over the generic map value for a marker of
    /// the same name. Leftovers are guessed only after everything bound has been replaced.
    /// </summary>
    public static string Bind(string sql, IEnumerable<TemplateFilters> filters, bool postgres)
    {
        if (string.IsNullOrWhiteSpace(sql))
            return sql;

        var query = sql;
        var notes = new List<string>();

        if (filters != null)
        {
            foreach (var f in filters)
            {
                if (string.IsNullOrWhiteSpace(f.Name))
                    continue;

                var at = "@" + f.Name.Trim();
                var element = FakeElementValue(f, postgres);
                // For Postgres the Postgres fragment is preferred, with Value as the fallback when
                // it is blank; otherwise only Value is used.
                var direct = postgres
                    ? (string.IsNullOrWhiteSpace(f.ValuePostgres) ? f.Value : f.ValuePostgres)
                    : f.Value;

                // Either field being present triggers both replacements; a missing one becomes an
                // empty string, so its token vanishes from the query.
                if (!string.IsNullOrWhiteSpace(f.Select) || !string.IsNullOrWhiteSpace(f.GroupBy))
                {
                    query = ReplaceToken(query, at + "_S", f.Select ?? "");
                    query = ReplaceToken(query, at + "_GB", f.GroupBy ?? "");
                    notes.Add(at + "_S/_GB ← Select/GroupBy");
                }

                // Without a fragment, the element itself replaces @Name and {Name} in the query,
                // and the loop moves to the next filter.
                if (string.IsNullOrWhiteSpace(direct))
                {
                    query = ReplaceToken(query, at, element);
                    query = ReplaceToken(query, "{" + f.Name.Trim() + "}", element);
                    notes.Add(at + " ← " + Preview(element));
                    continue;
                }

                // With a fragment, the element is spliced into the fragment, common markers inside
                // it are filled, and the result replaces @Name. Example: fragment "AND p.ID =
                // @Partner" on a partner-type filter named Partner gets element "1", so @Partner
                // becomes "AND p.ID = 1".
                var bound = ReplaceToken(direct, at, element);
                bound = ReplaceToken(bound, "{" + f.Name.Trim() + "}", element);
                bound = ReplaceCommonCurly(bound, postgres);
                query = ReplaceToken(query, at, bound);
                notes.Add(at + " ← " + Preview(bound));
            }
        }

        query = ReplaceCommonCurly(query, postgres);
        query = ReplaceLeftoverAtTokens(query, postgres, notes);

        if (notes.Count == 0)
            return query;

        var sb = new StringBuilder();
        sb.AppendLine("-- Sample filter values (demo, not real DB data):");
        // At most 40 notes are listed; with 45 notes the header shows 40 lines and then one line
        // carrying the remaining count, 5.
        foreach (var note in notes.Take(40))
            sb.AppendLine("--   " + note);
        if (notes.Count > 40)
            sb.AppendLine($"--   … и ещё {notes.Count - 40}");
        sb.AppendLine();
        sb.Append(query.TrimEnd());
        sb.AppendLine();
        return sb.ToString();
    }

    /// <summary>
    /// Returns one raw, unquoted sample for a filter. The first combo entry wins when it has a
    /// Value; its Postgres value is used only when postgres is true and Value is blank. Otherwise
    /// the filter type decides, and types with no case fall back to name guessing without quotes.
    /// </summary>
    private static string FakeElementValue(TemplateFilters filter, bool postgres)
    {
        if (filter.ComboFilter is { Count: > 0 } combo)
        {
            var pick = combo[0];
            if (!string.IsNullOrWhiteSpace(pick.Value))
                return pick.Value;
            if (!string.IsNullOrWhiteSpace(pick.ValuePostgres) && postgres)
                return pick.ValuePostgres;
        }

        var type = (EFilterType)filter.Type;
        var today = DateTime.Today;
        var weekAgo = today.AddDays(-7);
        // One day forward minus one second is still today; in both date formats below the time
        // part comes from literal format text, not from the value.
        var endOfDay = today.AddDays(1).AddSeconds(-1);
        switch (type)
        {
            case EFilterType.StartDateType:
                return weekAgo.ToString("yyyy-MM-ddT00:00:00");
            case EFilterType.EndDateType:
                return endOfDay.ToString("yyyy-MM-ddT23:59:59");
            case EFilterType.StartTimeType:
                return "00:00:00";
            case EFilterType.EndTimeType:
                return "23:59:59";
            case EFilterType.Period:
                return weekAgo.ToString("yyyy-MM-dd");
            case EFilterType.Year:
                return today.Year.ToString();
            case EFilterType.TextBoxType:
            case EFilterType.ComboBoxTypeQuery:
                return "demo";
            case EFilterType.TextBoxNumericType:
            case EFilterType.NumericType:
            case EFilterType.TextBoxNumericEqualityType:
                return "1";
            case EFilterType.ComboBoxTypeOperType:
                return "2";
            case EFilterType.ComboBoxTypePayType:
                return "1";
            case EFilterType.PartnerType:
            case EFilterType.PartnersGroupsType:
            case EFilterType.GoodType:
            case EFilterType.GoodsGroupsType:
            case EFilterType.UserType:
            case EFilterType.UsersGroupsType:
            case EFilterType.ObjectType:
            case EFilterType.ObjectsGroupsType:
            case EFilterType.OrganizationType:
            case EFilterType.OrganizationsGroupsType:
            case EFilterType.TableType:
            case EFilterType.TablesGroupsType:
                return "1";
            case EFilterType.PartnerTypeOne:
            case EFilterType.GoodTypeOne:
            case EFilterType.UserTypeOne:
            case EFilterType.ObjectTypeOne:
            case EFilterType.OrganizationTypeOne:
            case EFilterType.TableTypeOne:
                return "1";
            default:
                return GuessByName(filter.Name, false);
        }
    }

    /// <summary>
    /// Ordered substring checks on the lowercased name, so the first matching rule wins:
    /// "PartnerDateFrom" yields a date because the date checks come before "partner". Dates and
    /// times are quoted, with apostrophes doubled, only when quoteStrings is true; the year and "1"
    /// are never quoted. date1 and date2 must match the whole name.
    /// </summary>
    private static string GuessByName(string? name, bool quoteStrings)
    {
        var n = (name ?? "").ToLowerInvariant();
        var today = DateTime.Today;

        string Field(string raw) => quoteStrings ? "'" + raw.Replace("'", "''") + "'" : raw;

        if (n.Contains("startdate") || n.Contains("datefrom") || n == "date1")
            return Field(today.AddDays(-7).ToString("yyyy-MM-ddT00:00:00"));
        if (n.Contains("enddate") || n.Contains("dateto") || n == "date2")
            return Field(today.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-ddT23:59:59"));
        if (n.Contains("time1") || n.Contains("starttime"))
            return Field("00:00:00");
        if (n.Contains("time2") || n.Contains("endtime"))
            return Field("23:59:59");
        if (n.Contains("year"))
            return today.Year.ToString();
        // Any name containing one of these fragments, such as "UserID" or "DocStatus", is treated
        // as numeric and gets 1.
        if (n.Contains("id") || n.Contains("code") || n.Contains("type") || n.Contains("group")
            || n.Contains("object") || n.Contains("partner") || n.Contains("good") || n.Contains("user")
            || n.Contains("org") || n.Contains("oper") || n.Contains("price") || n.Contains("doc")
            || n.Contains("pay") || n.Contains("table") || n.Contains("status"))
            return "1";
        return quoteStrings ? "'demo'" : "demo";
    }

    /// <summary>
    /// Fills a fixed set of {Key} markers: PeriodStart is seven days back and PeriodEnd is today,
    /// StartDate and EndDate are day-start and day-end date-times, and the ID keys get 1. Markers
    /// must match the key case exactly, because ReplaceToken matches case-sensitively.
    /// </summary>
    private static string ReplaceCommonCurly(string text, bool postgres)
    {
        var today = DateTime.Today;
        var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["PeriodStart"] = today.AddDays(-7).ToString("yyyy-MM-dd"),
            ["PeriodEnd"] = today.ToString("yyyy-MM-dd"),
            ["StartDate"] = today.AddDays(-7).ToString("yyyy-MM-ddT00:00:00"),
            ["EndDate"] = today.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-ddT23:59:59"),
            ["PartnerID"] = "1",
            ["GoodID"] = "1",
            ["ObjectID"] = "1",
            ["UserID"] = "1",
            ["OrganizationID"] = "1",
        };

        foreach (var kv in map)
            text = ReplaceToken(text, "{" + kv.Key + "}", kv.Value);

        return text;
    }

    /// <summary>
    /// The match list is taken from the query before any of these replacements. Names ending in _S
    /// or _GB are replaced with nothing. Any other name gets a quoted guess, and the done set makes
    /// each name guessed and noted once, since one ReplaceToken call already replaces every
    /// occurrence.
    /// </summary>
    private static string ReplaceLeftoverAtTokens(string query, bool postgres, List<string> notes)
    {
        var matches = Regex.Matches(query, @"@([A-Za-z_][A-Za-z0-9_]*)");
        var done = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (Match m in matches)
        {
            var key = m.Groups[1].Value;
            if (key.EndsWith("_S", StringComparison.OrdinalIgnoreCase) || key.EndsWith("_GB", StringComparison.OrdinalIgnoreCase))
            {
                query = ReplaceToken(query, "@" + key, "");
                if (done.Add(key))
                    notes.Add("@" + key + " ← (пусто)");
                continue;
            }
            if (!done.Add(key))
                continue;
            var guess = GuessByName(key, quoteStrings: true);
            query = ReplaceToken(query, "@" + key, guess);
            notes.Add("@" + key + " ← " + Preview(guess) + " (остаток)");
        }

        return query;
    }

    private static string ReplaceToken(string text, string token, string value)
    {
        if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(token))
            return text;
        var pattern = Regex.Escape(token) + @"(?![A-Za-z0-9_])";
        return Regex.Replace(text, pattern, value.Replace("$", "$$"), RegexOptions.CultureInvariant);
    }

    /// <summary>
    /// Collapses line breaks to spaces and caps the length at 60: a longer value keeps its first 57
    /// characters plus three dots.
    /// </summary>
    private static string Preview(string value)
    {
        var s = value.Replace("\r", " ").Replace("\n", " ").Trim();
        return s.Length <= 60 ? s : s.Substring(0, 57) + "...";
    }
}
