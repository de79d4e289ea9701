using System.Data;
using ClosedXML.Excel;

namespace Console
{
    /// <summary>
    /// Экспорт таблицы результата в книгу Excel (.xlsx): один лист с заголовками столбцов.
    /// </summary>
    public static class XlsxExporter
    {
        public static void WriteXlsx(DataTable dt, string fileName)
        {
            using (var workbook = new XLWorkbook())
            {
                workbook.Worksheets.Add(dt, "Результат");
                workbook.SaveAs(fileName);
            }
        }
    }
}
