// Stand-in for FastReport.Report (FastReport reporting engine): loads the .frx, registers data and renders it as plain text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Export;
using FastReport.Preview;

namespace FastReport
{
    /// <summary>Root of every report object: a component with a name.</summary>
    public class Base : Component
    {
        public string Name { get; set; } = string.Empty;
    }

    /// <summary>Report description stored in the .frx header.</summary>
    public class ReportInfo
    {
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string Author { get; set; } = string.Empty;
    }

    /// <summary>E-mail fields of a report (recipients, subject, body).</summary>
    public class EmailSettings
    {
        public string[] Recipients { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
    }

    /// <summary>Print options of a report.</summary>
    public class PrintSettings
    {
        public string Printer { get; set; } = string.Empty;
        public bool ShowDialog { get; set; } = true;
        public float PrintOnSheetWidth { get; set; }
    }

    /// <summary>Data dictionary of a report.</summary>
    public class Dictionary : Base
    {
        public List<DataSourceBase> DataSources { get; } = new List<DataSourceBase>();
    }

    public class PageBase : Base
    {
    }

    /// <summary>A report page with its paper settings.</summary>
    public class ReportPage : PageBase
    {
        public bool Landscape { get; set; }
        public float PaperWidth { get; set; } = 210;
        public float PaperHeight { get; set; } = 297;
        public float LeftMargin { get; set; } = 10;
        public float RightMargin { get; set; } = 10;
        public bool UnlimitedHeight { get; set; }
    }

    [Flags]
    public enum PreviewButtons
    {
        Print = 1,
        Save = 4,
        Email = 8,
        PageSetup = 128,
        Edit = 256,
        Navigator = 1024
    }

    /// <summary>A report: the template read from .frx, the registered data and the prepared text.</summary>
    public class Report : Base
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        private readonly StringBuilder prepared = new StringBuilder();
        private string fileName = string.Empty;

        public ReportInfo ReportInfo { get; private set; } = new ReportInfo();
        public EmailSettings EmailSettings { get; } = new EmailSettings();
        public PrintSettings PrintSettings { get; } = new PrintSettings();
        public Dictionary Dictionary { get; private set; } = new Dictionary();
        public List<PageBase> Pages { get; } = new List<PageBase>();

        /// <summary>Preview control that ShowPrepared fills instead of opening a window.</summary>
        public PreviewControl Preview { get; set; }

        public void Load(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                Load(stream);
            }
            this.fileName = fileName;
            if (string.IsNullOrEmpty(Name))
                Name = Path.GetFileNameWithoutExtension(fileName);
        }

        /// <summary>Reads the template; the prepared text is kept so that several templates can be prepared into one report.</summary>
        public void Load(Stream stream)
        {
            XElement root = XDocument.Load(stream).Root;
            ReportInfo = new ReportInfo
            {
                Name = (string)root.Attribute("ReportInfo.Name") ?? string.Empty,
                Description = (string)root.Attribute("ReportInfo.Description") ?? string.Empty,
                Author = (string)root.Attribute("ReportInfo.Author") ?? string.Empty
            };
            Name = (string)root.Attribute("Name") ?? string.Empty;
            fileName = string.Empty;
            parameters.Clear();
            Dictionary = new Dictionary();
            XElement dictionary = root.Element("Dictionary");
            if (dictionary != null)
            {
                foreach (XElement element in dictionary.Elements().Where(e => e.Name.LocalName.EndsWith("DataSource")))
                {
                    var source = new DataSourceBase { Name = (string)element.Attribute("Name") ?? string.Empty };
                    ReadComponent(source, element);
                    source.Columns.AddRange(ReadColumns(element));
                    Dictionary.DataSources.Add(source);
                }
            }
            Pages.Clear();
            foreach (XElement element in root.Elements("ReportPage"))
            {
                Pages.Add(new ReportPage
                {
                    Name = (string)element.Attribute("Name") ?? string.Empty,
                    Landscape = ReadBool(element, "Landscape", false),
                    PaperWidth = ReadFloat(element, "PaperWidth", 210),
                    PaperHeight = ReadFloat(element, "PaperHeight", 297),
                    LeftMargin = ReadFloat(element, "LeftMargin", 10),
                    RightMargin = ReadFloat(element, "RightMargin", 10),
                    UnlimitedHeight = ReadBool(element, "UnlimitedHeight", false)
                });
            }
        }

        public void RegisterData(DataSet data, string name)
        {
            RegisterData(data, name, false);
        }

        /// <summary>Registers every table of the data set as a data source named after the table.</summary>
        public void RegisterData(DataSet data, string name, bool enableAllTables)
        {
            foreach (DataTable table in data.Tables)
            {
                DataSourceBase source = Register(DataSourceBase.FromTable(table, table.TableName));
                if (enableAllTables)
                    source.Enabled = true;
            }
        }

        public void RegisterData(DataTable data, string name)
        {
            Register(DataSourceBase.FromTable(data, name));
        }

        public void RegisterData(IEnumerable data, string name)
        {
            Register(DataSourceBase.FromEnumerable(data, name));
        }

        public void SetParameterValue(string complexName, object value)
        {
            parameters[complexName] = value;
        }

        /// <summary>Renders the enabled data sources as text; with append the result is added to the text prepared before.</summary>
        public bool Prepare(bool append)
        {
            if (!append)
                prepared.Clear();
            else if (prepared.Length > 0)
                prepared.AppendLine().AppendLine(new string('=', 40)).AppendLine();
            prepared.Append(Render());
            return true;
        }

        public bool Prepare()
        {
            return Prepare(false);
        }

        public void Show()
        {
            Prepare();
            ShowPrepared();
        }

        public void ShowPrepared()
        {
            string title = string.IsNullOrEmpty(ReportInfo.Name) ? Name : ReportInfo.Name;
            if (Preview != null)
            {
                Preview.ShowText(this, prepared.ToString());
                return;
            }
            PreviewWindow.Show(title, prepared.ToString());
        }

        /// <summary>There is no designer: the window lists the data sources and columns of the template.</summary>
        public void Design()
        {
            var text = new StringBuilder();
            foreach (DataSourceBase source in Dictionary.DataSources)
            {
                text.AppendLine(source.Name + " (" + source.Alias + ")" + (source.Enabled ? string.Empty : " -"));
                AppendColumns(text, source.Columns, "    ");
            }
            PreviewWindow.Show(string.IsNullOrEmpty(fileName) ? Name : fileName, text.ToString());
        }

        /// <summary>Writes the prepared text to the spool file of the printer (temp folder FastReport\&lt;printer&gt;.txt).</summary>
        public void Print()
        {
            if (prepared.Length == 0)
                Prepare();
            string printer = string.IsNullOrEmpty(PrintSettings.Printer) ? "Default" : PrintSettings.Printer;
            foreach (char c in Path.GetInvalidFileNameChars())
                printer = printer.Replace(c, '_');
            string folder = Path.Combine(Path.GetTempPath(), "FastReport");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, printer + ".txt"), prepared.ToString() + Environment.NewLine, Encoding.UTF8);
        }

        public void Export(ExportBase export, string fileName)
        {
            using (var stream = File.Create(fileName))
            {
                Export(export, stream);
            }
        }

        public void Export(ExportBase export, Stream stream)
        {
            export.Export(prepared.ToString(), stream);
        }

        public void Clear()
        {
            parameters.Clear();
            prepared.Clear();
            Dictionary = new Dictionary();
            Pages.Clear();
            ReportInfo = new ReportInfo();
        }

        private DataSourceBase Register(DataSourceBase source)
        {
            DataSourceBase existing = Dictionary.DataSources.FirstOrDefault(x => x.Name == source.Name);
            if (existing != null)
            {
                source.Alias = existing.Alias;
                source.Enabled = existing.Enabled;
                Dictionary.DataSources[Dictionary.DataSources.IndexOf(existing)] = source;
            }
            else
            {
                Dictionary.DataSources.Add(source);
            }
            return source;
        }

        private string Render()
        {
            var text = new StringBuilder();
            string title = string.IsNullOrEmpty(ReportInfo.Name) ? Name : ReportInfo.Name;
            if (!string.IsNullOrEmpty(title))
                text.AppendLine(title).AppendLine();
            foreach (KeyValuePair<string, object> parameter in parameters)
                text.AppendLine(parameter.Key + ": " + Convert.ToString(parameter.Value, CultureInfo.CurrentCulture));
            if (parameters.Count > 0)
                text.AppendLine();
            foreach (DataSourceBase source in Dictionary.DataSources.Where(x => x.Enabled && x.Reference != null))
            {
                List<Column> columns = source.Columns.Where(x => x.Enabled && x.Columns.Count == 0).ToList();
                text.AppendLine("[" + source.Alias + "]");
                text.AppendLine(string.Join(" | ", columns.Select(x => x.Alias)));
                foreach (object row in source.Rows)
                    text.AppendLine(string.Join(" | ", columns.Select(x => Convert.ToString(x.GetValue(row), CultureInfo.CurrentCulture))));
                text.AppendLine();
            }
            return text.ToString();
        }

        private static void AppendColumns(StringBuilder text, List<Column> columns, string indent)
        {
            foreach (Column column in columns)
            {
                text.AppendLine(indent + column.Name + " (" + column.Alias + ")");
                AppendColumns(text, column.Columns, indent + "    ");
            }
        }

        private static void ReadComponent(DataComponentBase component, XElement element)
        {
            component.Alias = (string)element.Attribute("Alias");
            component.Enabled = ReadBool(element, "Enabled", true);
        }

        private static List<Column> ReadColumns(XElement element)
        {
            var columns = new List<Column>();
            foreach (XElement child in element.Elements("Column"))
            {
                var column = new Column { Name = (string)child.Attribute("Name") ?? string.Empty };
                ReadComponent(column, child);
                column.Columns.AddRange(ReadColumns(child));
                columns.Add(column);
            }
            return columns;
        }

        private static bool ReadBool(XElement element, string name, bool defaultValue)
        {
            string value = (string)element.Attribute(name);
            return value == null ? defaultValue : string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }

        private static float ReadFloat(XElement element, string name, float defaultValue)
        {
            string value = (string)element.Attribute(name);
            return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float result) ? result : defaultValue;
        }
    }

    /// <summary>Modal window that shows report text.</summary>
    internal static class PreviewWindow
    {
        public static void Show(string title, string text)
        {
            using (var form = new Form())
            {
                form.Text = title;
                form.Size = new System.Drawing.Size(800, 600);
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowInTaskbar = Utils.Config.PreviewSettings.ShowInTaskbar;
                form.Controls.Add(PreviewControl.CreateTextBox(text));
                form.ShowDialog();
            }
        }
    }
}
