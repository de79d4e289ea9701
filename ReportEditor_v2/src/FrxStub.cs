/*
 * Creates placeholder FastReports .frx files next to a report's JSON file for each template name
 * that has no file yet. CollectTargetNames gathers normalized names from the report's templates.
 * It adds the JSON file's own base name when the report, or a template without a name, is marked
 * as FastReports. EnsureForReport then writes the stub XML for each missing path and returns the
 * names of the files it created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ReportEditor_v2
{
    public static class FrxStub
    {
        /// <summary>
        /// {0} is the only format placeholder and receives the creation timestamp.
        /// </summary>
        private const string StubXml =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" +
            "<Report ScriptLanguage=\"CSharp\" ReportInfo.Created=\"{0}\" ReportInfo.CreatorVersion=\"2020.1.0.0\">\r\n" +
            "  <Dictionary/>\r\n" +
            "  <ReportPage Name=\"Page1\" PaperWidth=\"210\" PaperHeight=\"297\" RawPaperSize=\"9\">\r\n" +
            "    <ReportTitleBand Name=\"ReportTitle1\" Width=\"718.2\" Height=\"37.8\"/>\r\n" +
            "    <DataBand Name=\"Data1\" Top=\"41.58\" Width=\"718.2\" Height=\"37.8\"/>\r\n" +
            "    <PageFooterBand Name=\"PageFooter1\" Top=\"83.16\" Width=\"718.2\" Height=\"28.35\"/>\r\n" +
            "  </ReportPage>\r\n" +
            "</Report>\r\n";

        public static IReadOnlyList<string> EnsureForReport(TemplateReport report, string jsonPath)
        {
            if (report == null) throw new ArgumentNullException(nameof(report));
            if (string.IsNullOrWhiteSpace(jsonPath)) throw new ArgumentException("Путь JSON пустой.", nameof(jsonPath));

            // A bare file name gives an empty folder, so stubs are then written relative to the
            // current directory.
            string folder = Path.GetDirectoryName(jsonPath) ?? "";
            string jsonBase = Path.GetFileNameWithoutExtension(jsonPath);

            var targets = CollectTargetNames(report, jsonBase);
            var created = new List<string>();
            foreach (string name in targets)
            {
                string frxPath = Path.Combine(folder, name + ".frx");
                // Existing files are never overwritten, so repeated calls create only what is
                // still missing.
                if (File.Exists(frxPath)) continue;
                string xml = string.Format(StubXml, DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"));
                // Written as UTF-8 without a byte order mark.
                File.WriteAllText(frxPath, xml, new UTF8Encoding(false));
                created.Add(Path.GetFileName(frxPath));
            }
            return created;
        }

        private static IEnumerable<string> CollectTargetNames(TemplateReport report, string jsonBase)
        {
            // The set is case-insensitive, so "Sales" and "sales.frx" collapse into one target.
            var set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            bool needBase = false;

            if (report.IsFastReports) needBase = true;

            if (report.Template != null)
            {
                foreach (var t in report.Template)
                {
                    string? n = NormalizeFrxBaseName(t.FastReportsName);
                    if (!string.IsNullOrWhiteSpace(n)) set.Add(n!);
                    else if (t.IsFastReports) needBase = true;
                }
            }

            if (needBase && !string.IsNullOrWhiteSpace(jsonBase))
                set.Add(jsonBase);

            // Sorting gives a case-insensitive, repeatable creation order.
            return set.OrderBy(n => n, StringComparer.OrdinalIgnoreCase);
        }

        private static string? NormalizeFrxBaseName(string? name)
        {
            if (string.IsNullOrWhiteSpace(name)) return null;
            // Example: " Sales.FRX " trims to "Sales.FRX" and loses the suffix, giving "Sales"; a
            // name that was only ".frx" ends up null.
            string n = name.Trim();
            if (n.EndsWith(".frx", StringComparison.OrdinalIgnoreCase))
                n = n.Substring(0, n.Length - 4);
            return string.IsNullOrWhiteSpace(n) ? null : n;
        }
    }
}
