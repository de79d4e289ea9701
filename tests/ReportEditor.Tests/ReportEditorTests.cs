/*
 * Tests the report editor's helpers on their own: saving report JSON so unknown fields survive,
 * validator messages, sample values for filter placeholders, a line diff of JSON text, and finding
 * the console build. Each report test reads with ReportJsonStore.Settings and saves with
 * SerializeMerged against the original text, so edits in the model are merged over the original
 * fields. SqlSampleBinder returns a comment header followed by the query, and QueryLine picks the
 * last non-blank line for comparison.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ReportEditor_v2;
using Xunit;

namespace ReportEditor.Tests
{
    public class ReportJsonStoreTests
    {
        /// <summary>
        /// Owner, Hint and the filter's Legacy flag are the fields the checks expect to survive a
        /// save; Postgres is present so that its removal can be tested.
        /// </summary>
        private const string Original = @"{
  ""Name"": ""Продажи"",
  ""Owner"": ""склад"",
  ""Template"": [
    {
      ""QueryName"": ""Основной"",
      ""SQL"": ""SELECT 1"",
      ""Postgres"": ""SELECT 1"",
      ""Hint"": { ""Width"": 640 },
      ""Filters"": [ { ""Name"": ""Partner"", ""Type"": 100, ""Value"": ""AND P.ID IN (@Partner)"", ""Legacy"": true } ]
    }
  ]
}";

        [Fact]
        public void SaveKeepsUnknownFieldsAndWritesEdits()
        {
            // Opened as MainWindowViewModel.OpenReportFile reads a file.
            var report = JsonConvert.DeserializeObject<TemplateReport>(Original, ReportJsonStore.Settings);
            report.NameValue = "Продажи за период";
            report.Template[0].SQL = "SELECT 2";

            // The original text is passed along with the edited model, so fields the edit does not
            // touch are kept from it.
            var saved = JObject.Parse(ReportJsonStore.SerializeMerged(report, Original));

            Assert.Equal("Продажи за период", (string)saved["Name"]);
            Assert.Equal("склад", (string)saved["Owner"]);
            // Edited values replace the original ones, while Owner, Hint width 640 and Legacy true
            // come back from the original.
            Assert.Equal("SELECT 2", (string)saved["Template"][0]["SQL"]);
            Assert.Equal(640, (int)saved["Template"][0]["Hint"]["Width"]);
            Assert.True((bool)saved["Template"][0]["Filters"][0]["Legacy"]);
        }

        [Fact]
        public void RemovedPostgresTextLeavesTheFile()
        {
            var report = JsonConvert.DeserializeObject<TemplateReport>(Original, ReportJsonStore.Settings);
            report.Template[0].Postgres = null;

            var saved = JObject.Parse(ReportJsonStore.SerializeMerged(report, Original));

            // Setting Postgres to null removes the key from the saved file; the original text is
            // not kept.
            Assert.Null(saved["Template"][0]["Postgres"]);
        }

        [Fact]
        public void ColumnShownAgainIsSavedAsShown()
        {
            // IsHide is true in the original and set to false in the model, so the saved value
            // must follow the edit.
            const string original = @"{ ""Name"": ""Остатки"", ""Template"": [ { ""QueryName"": ""Основной"", ""SQL"": ""SELECT 1"", ""Columns"": [ { ""Name"": ""Cost"", ""IsHide"": true } ] } ] }";
            var report = JsonConvert.DeserializeObject<TemplateReport>(original, ReportJsonStore.Settings);
            report.Template[0].Columns[0].IsHide = false;

            var saved = JObject.Parse(ReportJsonStore.SerializeMerged(report, original));

            // The cast throws if the key is missing, so false must actually be written rather than
            // dropped like the null Postgres.
            Assert.False((bool)saved["Template"][0]["Columns"][0]["IsHide"]);
        }
    }

    public class ReportValidatorTests
    {
        [Fact]
        public void TemplateWithoutQueryIsAnError()
        {
            var report = new TemplateReport { NameValue = "Продажи" };
            report.Template = new TeltaRexBindingList<Template> { new Template { QueryNameValue = "Основной" } };

            var issues = ReportValidator.Validate(report);

            // A template with a query name but no SQL must give an Error that mentions "пустой
            // SQL".
            Assert.Contains(issues, i => i.Severity == "Error" && i.Message.Contains("пустой SQL"));
        }

        [Fact]
        public void PlaceholderWithoutFilterIsReported()
        {
            var report = new TemplateReport { NameValue = "Продажи" };
            // No filter list is set, so the {DateFrom} placeholder has no matching filter and must
            // be reported as a Warning.
            report.Template = new TeltaRexBindingList<Template>
            {
                new Template { QueryNameValue = "Основной", SQL = "SELECT * FROM T WHERE D >= {DateFrom}", Postgres = "SELECT 1" }
            };

            var issues = ReportValidator.Validate(report);

            Assert.Contains(issues, i => i.Severity == "Warning" && i.Message.Contains("{DateFrom}"));
        }
    }

    public class SqlSampleBinderTests
    {
        /// <summary>
        /// Two filters: a start date, and a partner filter with separate MSSQL and PostgreSQL
        /// texts.
        /// </summary>
        private static TeltaRexBindingList<TemplateFilters> Filters() => new TeltaRexBindingList<TemplateFilters>
        {
            new TemplateFilters { Name = "StartDate", Type = (int)EFilterType.StartDateType },
            new TemplateFilters
            {
                Name = "Partner",
                Type = (int)EFilterType.PartnerType,
                Value = "AND P.ID IN (@Partner)",
                ValuePostgres = "AND p.id = ANY(ARRAY[@Partner])"
            }
        };

        [Fact]
        public void PostgresQueryGetsSampleValues()
        {
            const string sql = "SELECT * FROM docs d JOIN partners p ON p.id = d.partner_id WHERE d.date >= '@StartDate' @Partner";

            var bound = SqlSampleBinder.Bind(sql, Filters(), postgres: true);

            // '@StartDate' is expected to become today minus 7 days in yyyy-MM-dd form, followed
            // by T00:00:00.
            var weekAgo = DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd");
            Assert.StartsWith("-- Sample filter values", bound);
            // @Partner is replaced by the filter's ValuePostgres, and the @Partner inside that
            // text becomes 1.
            Assert.Equal("SELECT * FROM docs d JOIN partners p ON p.id = d.partner_id WHERE d.date >= '" + weekAgo
                + "T00:00:00' AND p.id = ANY(ARRAY[1])", QueryLine(bound));
        }

        [Fact]
        public void MssqlQueryTakesMssqlFilterText()
        {
            var bound = SqlSampleBinder.Bind("SELECT * FROM Partners P WHERE 1 = 1 @Partner", Filters(), postgres: false);

            // With postgres false the Value text is used, so "AND P.ID IN (@Partner)" becomes "AND
            // P.ID IN (1)".
            Assert.Equal("SELECT * FROM Partners P WHERE 1 = 1 AND P.ID IN (1)", QueryLine(bound));
        }

        [Fact]
        public void LeftoverTokensAreGuessedByName()
        {
            // With no filters, tokens are filled by name: @GoodID becomes 1, @Comment becomes
            // 'demo', and the expected line ends at the comma where @Extra_S stood.
            var bound = SqlSampleBinder.Bind("SELECT @GoodID, @Comment, @Extra_S", null, postgres: true);

            Assert.Equal("SELECT 1, 'demo',", QueryLine(bound));
        }

        /// <summary>The bound query follows the comment header; these queries are one line.</summary>
        private static string QueryLine(string bound) => bound.Split('\n').Last(l => l.Trim().Length > 0).TrimEnd('\r');
    }

    public class JsonLineDiffTests
    {
        [Fact]
        public void ChangedLineCountsAsRemovedAndAdded()
        {
            // Both texts have three lines, and only the middle SQL line differs.
            var rows = JsonLineDiff.Compare("{\n  \"SQL\": \"SELECT 1\"\n}", "{\n  \"SQL\": \"SELECT 2\"\n}");

            // The expected counts are 2, 1 and 1, and the removed row keeps the old SQL line on
            // its Left side.
            Assert.Equal((2, 1, 1), JsonLineDiff.CountChanges(rows));
            Assert.Equal("  \"SQL\": \"SELECT 1\"", rows.Single(r => r.Kind == JsonLineDiff.Kind.Removed).Left);
        }
    }

    public class ConsoleLauncherTests
    {
        [Fact]
        public void FindsConsoleBuildOutputFromEditorFolder()
        {
            // Builds Console/Console/bin/Release/Console.exe under the test's base directory, and
            // the finder must return exactly that path.
            var root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Console");
            var exe = Path.Combine(root, "Console", "bin", "Release", "Console.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(exe));
            File.WriteAllText(exe, "");
            try
            {
                Assert.Equal(exe, ConsoleLauncher.FindConsoleExe());
            }
            finally
            {
                // The whole Console folder is deleted in finally, so no stray exe is left for
                // later runs.
                Directory.Delete(root, true);
            }
        }
    }
}
