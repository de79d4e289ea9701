using System.Data;
using System.Linq;
using System.Text;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Выгрузка таблицы в текст CSV (разделитель ';', первая строка - заголовки)
    /// </summary>
    public static class DataExport
    {
        /// <summary>
        /// Таблица в CSV; null, если таблицы нет
        /// </summary>
        /// <param name="table">Таблица</param>
        /// <param name="isQuoteAll">Брать в кавычки все значения (иначе только содержащие разделитель, кавычки или перевод строки)</param>
        public static string ToCsv(DataTable table, bool isQuoteAll)
        {
            if (table == null)
                return null;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join(";", table.Columns.Cast<DataColumn>().Select(c => Quote(c.Caption, isQuoteAll))));
            foreach (DataRow row in table.Rows)
            {
                sb.AppendLine(string.Join(";", row.ItemArray.Select(v => Quote(v?.ToString() ?? string.Empty, isQuoteAll))));
            }
            return sb.ToString();
        }

        private static string Quote(string value, bool isQuoteAll)
        {
            if (isQuoteAll || value.IndexOfAny(new[] { ';', '"', '\r', '\n' }) >= 0)
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }
    }
}
