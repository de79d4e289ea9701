using System;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Console
{
    /// <summary>
    /// Тексты системных запросов и выполнение запросов для выбранного типа сервера.
    /// </summary>
    public interface ISystemQuery
    {
        /// <summary>
        /// Семь наборов: таблицы, столбцы, триггеры, представления, процедуры, табличные и скалярные функции.
        /// </summary>
        string AllObjectsDB { get; }
        string VersionServer { get; }
        string LanguageServer { get; }
        string AllDataBases { get; }
        string CheckMI { get; }
        string GetSystemText(string value);

        DataTable ExecuteDataTable(string query);
        DataSet ExecuteDataSet(string query);
        Task<DataSet> ExecuteDataSetStreamingAsync(string query, CancellationToken cancellationToken, IProgress<QueryProgress>? progress, IProgress<string>? messages);
        BindingSource ExecuteBindingSource(string query, out string AllRow, bool isStatusText = false);
        string ExecuteScalarString(string query);
        int ExecuteNonQuery(string query);
        bool TestConnection();
    }
}
