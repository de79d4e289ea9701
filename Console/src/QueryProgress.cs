using System;

namespace Console
{
    /// <summary>
    /// Ход чтения результата: номер набора, число прочитанных строк, прошедшее время.
    /// </summary>
    public sealed class QueryProgress
    {
        public QueryProgress(int TableIndex, int PartIndex, long TotalRows, long RowsInTable, TimeSpan Elapsed)
        {
            CurrentTableIndex = TableIndex;
            RowsReadTotal = TotalRows;
            this.Elapsed = Elapsed;
        }

        public int CurrentTableIndex { get; }
        public long RowsReadTotal { get; }
        public TimeSpan Elapsed { get; }
    }
}
