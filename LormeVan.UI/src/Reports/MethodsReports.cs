/*
 * Runs report SQL into a DataSet and rewrites filter fragments for report queries. ExecuteReport
 * runs the given query directly, while ExecuteReportPivot first runs a query whose single scalar
 * result is itself SQL text and then runs that text. Both load every result set into its own
 * table, named "Report", "Report2", "Report3" and so on. They never throw: any exception is logged
 * as critical with a visible message, and the caller keeps whatever the new DataSet holds by then.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Drawing;
using Krypton.Toolkit;
using Krypton.Navigator;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Preview;
using ClosedXML.Excel;
using Ookii.Dialogs.WinForms;
using Point = System.Drawing.Point;

namespace LormeVan.UI.Reports
{
    public partial class FReportPreview_v2 : ThemeForm
    {
    }

    public static class MethodsReports
    {
        public static void ExecuteReport(ref DataSet dsReport, string query, Dictionary<string, object> parameters = null)
        {
            try
            {
                // The caller's DataSet is replaced before any database work, so after a failure
                // the caller holds an empty or partly filled set, never its old data.
                dsReport = new DataSet();
                using (var ts = TransactionBuilder.TransactionSuppress())
                {
                    using (var connection = new QueryProvider())
                    {
                        using (var command = connection.CreateCommand(query, CommandType.Text, 600))
                        {
                            // A null parameters argument becomes an empty dictionary, so the
                            // command runs with no parameters.
                            foreach (var parameter in parameters ?? new Dictionary<string, object>())
                                command.AddParameter(parameter.Key, parameter.Value);
                            var reader = command.ExecuteReader();
                            var i = 1;
                            // DataTable.Load moves the reader to the next result set and closes it
                            // after the last one, so this loop adds one table per result set.
                            while (!reader.IsClosed)
                            {
                                var dt = new DataTable(i == 1 ? "Report" : $"Report{i}");
                                dt.Load(reader);
                                dsReport.Tables.Add(dt);
                                i++;
                            }
                            // Complete is reached only after every result set has loaded; an
                            // exception skips it.
                            ts.Complete();
                        }
                    }
                }

            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Не удается сформировать отчёт. Пожалуйста обратитесь к специалисту.", ELogStatus.Critical, activeMessage: true);
            }
        }

        public static void ExecuteReportPivot(ref DataSet dsReport, string query, Dictionary<string, object> parameters = null)
        {
            try
            {
                dsReport = new DataSet();
                using (var ts = TransactionBuilder.CreateReadUncommitted())
                {
                    using (var connection = new QueryProvider())
                    {
                        using (var command = connection.CreateCommand(query, CommandType.Text, 600))
                        {
                            foreach (var parameter in parameters ?? new Dictionary<string, object>())
                                command.AddParameter(parameter.Key, parameter.Value);
                            // The first column of the first row must hold the SQL text to run; a
                            // query that returns no rows gives null here.
                            var result = command.ExecuteScalar();
                            if (result == null)
                            {
                                AppLogs.MessageLog(new Exception("Не удалось выполнить запрос"), "Не удается сформировать отчёт. Пожалуйста обратитесь к специалисту.", ELogStatus.Critical, activeMessage: true);
                                // This early return leaves the DataSet empty and never completes
                                // the transaction scope.
                                return;
                            }

                            // The generated SQL runs on the same connection with no parameters, so
                            // any values must already be inside the text.
                            using (var commandSQL = connection.CreateCommand(result.ToString(), CommandType.Text, 600))
                            {
                                var reader = commandSQL.ExecuteReader();
                                var i = 1;
                                while (!reader.IsClosed)
                                {
                                    var dt = new DataTable(i == 1 ? "Report" : $"Report{i}");
                                    dt.Load(reader);
                                    dsReport.Tables.Add(dt);
                                    i++;
                                }

                                ts.Complete();
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Не удается сформировать отчёт. Пожалуйста обратитесь к специалисту.", ELogStatus.Critical, activeMessage: true);
            }
        }

        /// <summary>
        /// Replace whole, exact words in string
        /// </summary>
        /// <returns>Modified string</returns>
        public static string ReplaceWholeWord(this string original, string wordToFind, string replacement, RegexOptions regexOptions = RegexOptions.None)
        {
            // The backslash escapes the word's first character, and \b stops partial matches:
            // wordToFind "@Date" gives \@Date\b, which matches "@Date" but not "@DateTo".
            var pattern = string.Format(@"\{0}\b", wordToFind);
            return Regex.Replace(original, pattern, replacement, regexOptions);
        }

        public static string ReplaceWholeWord_Words(this string original, string wordToFind, string replacement, RegexOptions regexOptions = RegexOptions.None)
        {
            var replaces = new List<string>();
            // A leading "and" or "or" (case-insensitive, leading spaces ignored) is kept so it can
            // be put back in front of the rebuilt group.
            var strand = original.ToLower().TrimStart(' ').StartsWith("and") ? "and" : (original.ToLower().TrimStart(' ').StartsWith("or") ? "or" : string.Empty);

            // Strips the placeholder, "=", whole-word "like"/"in" and single quotes to leave the
            // column name: " and Name like '@p'" with "@p" and replacement "a,b" ends up, apart
            // from extra spaces, as "and (name like '%a%' OR name like '%b%')".
            var column = Regex.Replace(original.ToLower().Replace(wordToFind.ToLower(), string.Empty).Replace("=", string.Empty), @"\b(like|in)\b", string.Empty).TrimStart(' ').TrimEnd(' ').Replace("'", string.Empty);
            if (!string.IsNullOrWhiteSpace(strand))
            {
                column = Regex.Replace(column, "^" + strand, string.Empty);
            }

            foreach (var word in replacement.Split(','))
            {
                // Quotes inside each value are doubled so the SQL literal stays closed; values are
                // split on commas without trimming, so "a, b" searches for " b".
                replaces.Add(column + $" like '%{word.Replace("'", "''")}%'");
            }


            // With no leading "and" or "or", the result begins with a space before the
            // parenthesised group.
            return $"{strand} ({string.Join(" OR ", replaces)})";
        }
    }//static
}
