using System;
using System.Data;
using System.Drawing;
using Krypton.Toolkit;

namespace Console
{
    /// <summary>
    /// Узел таблицы в дереве структуры: столбцы и триггеры загружаются при первом раскрытии.
    /// </summary>
    public class DbTableNodeTag
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Loaded { get; set; }
    }

    /// <summary>
    /// Кнопки "Выполняется…" и "Стоп" страницы результата; прежний Tag страницы сохраняется.
    /// </summary>
    public class QueryGridUiTag
    {
        public object PrevTag { get; set; }
        public ButtonSpecAny RunningSpec { get; set; }
        public ButtonSpecAny StopSpec { get; set; }
    }

    /// <summary>
    /// Состояние быстрого фильтра грида: исходная таблица и заголовок страницы.
    /// </summary>
    public class GridFilterState
    {
        public DataTable OriginalTable { get; set; }
        public string OriginalPageText { get; set; }
        public string FilterText { get; set; }
    }

    /// <summary>
    /// Формат копирования и экспорта грида.
    /// </summary>
    public enum GridCopyFormat
    {
        Tsv,
        Csv,
        Json,
        ExcelXlsx,
        ExcelXlsHtml
    }

    /// <summary>
    /// Сохранённые цвета выделения грида и признак того, что выделение скрыто.
    /// </summary>
    public class GridSelectionUiState
    {
        public Color SelectionBack { get; set; }
        public Color SelectionFore { get; set; }
        public Color RowHeaderSelectionBack { get; set; }
        public Color AltSelectionBack { get; set; }
        public Color AltSelectionFore { get; set; }
        public bool SelectionMasked { get; set; }
    }

    /// <summary>
    /// Запись истории выполненных запросов.
    /// </summary>
    public class QueryExecutionRecord
    {
        public DateTime StartedAt { get; set; }
        public TimeSpan Elapsed { get; set; }
        public string DataSource { get; set; }
        public string Database { get; set; }
        public string QueryPreview { get; set; }
        public string FullQuery { get; set; }
        public string Status { get; set; }
        public string Error { get; set; }
        public int Tables { get; set; }
        public int Rows { get; set; }
    }
}
