/*
 * Checks a TemplateReport and returns its problems as ValidationIssue values tagged Error or
 * Warning, in the order found. Validate walks the report, then each template with its filters and
 * columns. It passes each template's set of filter names to CheckPlaceholders, which reports
 * {name} tokens in the SQL and filter texts that match no filter.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ReportEditor_v2
{
    /// <summary>
    /// Severity is a free string; this code only uses Error and Warning.
    /// </summary>
    public sealed class ValidationIssue
    {
        public ValidationIssue(string severity, string message)
        {
            Severity = severity;
            Message = message;
        }

        public string Severity { get; }
        public string Message { get; }
        public override string ToString() => $"[{Severity}] {Message}";
    }

    public static class ReportValidator
    {
        /// <summary>
        /// A null report or an empty Template list ends the check at once, so a report without
        /// templates yields at most the name error and the template error.
        /// </summary>
        public static List<ValidationIssue> Validate(TemplateReport report, bool includePlaceholders = true)
        {
            var res = new List<ValidationIssue>();
            if (report == null)
            {
                res.Add(new ValidationIssue("Error", "Нет отчёта."));
                return res;
            }
            if (string.IsNullOrWhiteSpace(report.NameValue))
                res.Add(new ValidationIssue("Error", "Пустое название отчёта (Name)."));

            if (report.Template == null || report.Template.Count == 0)
            {
                res.Add(new ValidationIssue("Error", "Нет ни одного шаблона (Template)."));
                return res;
            }

            // QueryName uniqueness ignores case, so Sales and SALES count as a duplicate. A blank
            // QueryName gets a warning, is not tracked, and is labelled by position, for example
            // #3 for the third template.
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < report.Template.Count; i++)
            {
                var t = report.Template[i];
                string label = string.IsNullOrWhiteSpace(t.QueryNameValue) ? $"#{i + 1}" : t.QueryNameValue;

                if (string.IsNullOrWhiteSpace(t.QueryNameValue))
                    res.Add(new ValidationIssue("Warning", $"Шаблон {label}: пустой QueryName."));
                else if (!seen.Add(t.QueryNameValue))
                    res.Add(new ValidationIssue("Error", $"Дублируется QueryName: «{t.QueryNameValue}»."));

                if (string.IsNullOrWhiteSpace(t.SQL))
                    res.Add(new ValidationIssue("Error", $"Шаблон «{label}»: пустой SQL."));

                if (!string.IsNullOrWhiteSpace(t.SQL) && string.IsNullOrWhiteSpace(t.Postgres))
                    res.Add(new ValidationIssue("Warning", $"Шаблон «{label}»: SQL заполнен, Postgres пуст."));

                // Filter names are gathered per template, ignoring case; CheckPlaceholders accepts
                // a placeholder only if some filter of the same template carries that name.
                var filterNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                if (t.Filters != null)
                {
                    foreach (var f in t.Filters)
                    {
                        if (string.IsNullOrWhiteSpace(f.Name))
                        {
                            res.Add(new ValidationIssue("Error", $"Шаблон «{label}»: фильтр без Name."));
                        }
                        else if (!filterNames.Add(f.Name))
                        {
                            res.Add(new ValidationIssue("Warning",
                                $"Шаблон «{label}»: дублируется фильтр «{f.Name}»."));
                        }
                        // Filters of Type 8 or 10 are exempt; any other filter warns only when
                        // Value, ValuePostgres and Query are all blank and ComboFilter is null or
                        // empty.
                        if (f.Type != 8 && f.Type != 10 &&
                            string.IsNullOrWhiteSpace(f.Value) &&
                            string.IsNullOrWhiteSpace(f.ValuePostgres))
                        {
                            if (f.ComboFilter == null || f.ComboFilter.Count == 0)
                            {
                                if (string.IsNullOrWhiteSpace(f.Query))
                                    res.Add(new ValidationIssue("Warning",
                                        $"Шаблон «{label}», фильтр «{f.Name}»: нет Value / ValuePostgres / Query / ComboFilter."));
                            }
                        }
                    }
                }

                if (t.Columns != null)
                    foreach (var c in t.Columns)
                        if (string.IsNullOrWhiteSpace(c.Name))
                            res.Add(new ValidationIssue("Error", $"Шаблон «{label}»: колонка без Name."));

                // Passing false skips the placeholder scan but keeps every other check.
                if (includePlaceholders)
                    CheckPlaceholders(res, label, t, filterNames);
            }
            return res;
        }

        /// <summary>
        /// Matches an identifier in single braces, such as {DateFrom}, capturing it without the
        /// braces; the name must start with a letter or underscore, so {1} does not match.
        /// </summary>
        private static readonly Regex PlaceholderRx = new Regex(@"\{([A-Za-z_][A-Za-z0-9_]*)\}", RegexOptions.Compiled);

        private static void CheckPlaceholders(List<ValidationIssue> issues, string templateLabel, Template t,
            HashSet<string> filterNames)
        {
            void ScanText(string text, string where)
            {
                if (string.IsNullOrEmpty(text)) return;
                // Each match warns separately, so a placeholder used three times with no filter
                // gives three warnings; the lookup ignores case, so {id} matches a filter named
                // Id.
                foreach (Match m in PlaceholderRx.Matches(text))
                {
                    string key = m.Groups[1].Value;
                    if (!filterNames.Contains(key))
                        issues.Add(new ValidationIssue("Warning",
                            $"Шаблон «{templateLabel}»: плейсхолдер {{{key}}} в {where} не совпадает ни с одним Filter.Name."));
                }
            }

            // SQL and Postgres are always scanned; filter Value, ValuePostgres and Query and each
            // ComboFilter entry's texts are checked against the same template-level names.
            ScanText(t.SQL, "SQL");
            ScanText(t.Postgres, "Postgres");
            if (t.Filters == null) return;
            foreach (var f in t.Filters)
            {
                ScanText(f.Value, $"фильтр «{f.Name}».Value");
                ScanText(f.ValuePostgres, $"фильтр «{f.Name}».ValuePostgres");
                ScanText(f.Query, $"фильтр «{f.Name}».Query");
                if (f.ComboFilter != null)
                    foreach (var c in f.ComboFilter)
                    {
                        ScanText(c.Value, $"ComboFilter «{c.Name}».Value");
                        ScanText(c.ValuePostgres, $"ComboFilter «{c.Name}».ValuePostgres");
                    }
            }
        }
    }
}
