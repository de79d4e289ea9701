using System.Windows.Forms;
using FastReport;
using FastReport.Export.Text;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Просмотр подготовленного отчёта FastReport (вкладка или окно)
    /// </summary>
    public partial class FPreviewFastReport : ThemeForm
    {
        private readonly Report report;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="report">Отчёт</param>
        /// <param name="isDesign">Отчёт открыт для редактирования (ещё не подготовлен)</param>
        public FPreviewFastReport(Report report, bool isDesign)
        {
            InitializeComponent();
            this.report = report;
            report.Preview = preview;
            if (isDesign)
            {
                report.Prepare();
            }
            report.ShowPrepared();
        }

        /// <summary>
        /// Можно ли закрыть вкладку
        /// </summary>
        public bool CloseTab()
        {
            return true;
        }

        /// <summary>
        /// Сохранение подготовленного отчёта в файл
        /// </summary>
        public void SaveRep()
        {
            using (var dialog = new SaveFileDialog { Filter = "*.txt|*.txt", FileName = report.Name })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    report.Export(new TextExport(), dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Повторная подготовка и показ отчёта
        /// </summary>
        public void ShowRep()
        {
            report.Prepare();
            report.ShowPrepared();
        }
    }
}
