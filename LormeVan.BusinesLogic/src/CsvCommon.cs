using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Чтение файлов CSV для заполнения операции (штрихкод, штрихкод и количество, код и количество)
    /// </summary>
    public static class CsvCommon
    {
        /// <summary>
        /// Штрихкоды из первого столбца файла
        /// </summary>
        public static List<(string Barcode, decimal Quantity)> GetBarcode(string fileName)
        {
            return ReadRows(fileName).Select(r => (r[0], 1m)).ToList();
        }

        /// <summary>
        /// Штрихкод (1-й столбец) и количество (2-й столбец)
        /// </summary>
        public static List<(string Barcode, decimal Quantity)> GetBarcodeQuantity(string fileName)
        {
            return ReadRows(fileName).Select(r => (r[0], r.Length > 1 ? ToDecimal(r[1]) : 1m)).ToList();
        }

        /// <summary>
        /// Код товара (1-й столбец) и количество (2-й столбец); строки с нечисловым кодом пропускаются
        /// </summary>
        public static List<(int Code, decimal Quantity)> GetCodeQuantity(string fileName)
        {
            return ReadRows(fileName)
                .Where(r => int.TryParse(r[0], out _))
                .Select(r => (int.Parse(r[0]), r.Length > 1 ? ToDecimal(r[1]) : 1m))
                .ToList();
        }

        /// <summary>
        /// Непустые строки файла, разбитые по ';', ',' или табуляции
        /// </summary>
        private static IEnumerable<string[]> ReadRows(string fileName)
        {
            foreach (string line in File.ReadAllLines(fileName))
            {
                if (string.IsNullOrWhiteSpace(line))
                    continue;
                char separator = line.Contains(';') ? ';' : (line.Contains('\t') ? '\t' : ',');
                string[] row = line.Split(separator).Select(c => c.Trim().Trim('"')).ToArray();
                if (!string.IsNullOrEmpty(row[0]))
                    yield return row;
            }
        }

        private static decimal ToDecimal(string value)
        {
            return decimal.TryParse(value.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal result) ? result : 1m;
        }
    }
}
