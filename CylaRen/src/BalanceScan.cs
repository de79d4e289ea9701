/*
 * Builds and stores a balance snapshot: for each product group the walker yields, it counts
 * marking codes per GTIN and keeps the group's total and its note about incomplete reading.
 * BalanceScanner.Run passes IntroducedCisWalker.Walk a callback that fills a nested dictionary as
 * items arrive. It then turns each yielded group into a group row plus item rows sorted by count.
 * The snapshot is saved as UTF-8 JSON by ToFileData and read back by TryLoad.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Threading;
using LormeVan.BusinesLogic.API.ChestnyZnak;

// Снимок остатков: по товарным группам просуммировать количество
// кодов маркировки по GTIN.

namespace CylaRen
{
    //снимок остатков

    public class BalanceSnapshot
    {
        public DateTime MeasuredAt { get; set; }
        public List<BalanceGroupRow> Groups { get; set; } = new List<BalanceGroupRow>();
        public List<BalanceItemRow> Items { get; set; } = new List<BalanceItemRow>();

        /// <summary>
        /// Returns false with a message in three cases: null or empty input, JSON that deserializes
        /// to null (such as the literal null), and any exception from decoding or deserializing. In
        /// the last case the exception's message becomes the error.
        /// </summary>
        public static bool TryLoad(byte[] data, out BalanceSnapshot snapshot, out string error)
        {
            snapshot = null;
            error = null;
            if (data == null || data.Length == 0)
            {
                error = "В документе нет данных";
                return false;
            }
            try
            {
                var text = System.Text.Encoding.UTF8.GetString(data);
                snapshot = JsonConvert.DeserializeObject<BalanceSnapshot>(text);
                if (snapshot == null)
                {
                    error = "Не удалось прочитать документ";
                    return false;
                }
                // JSON that sets Groups or Items to null explicitly overwrites the initializers.
                // Both are restored to empty lists so callers can enumerate them without null
                // checks.
                if (snapshot.Groups == null) snapshot.Groups = new List<BalanceGroupRow>();
                if (snapshot.Items == null) snapshot.Items = new List<BalanceItemRow>();
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        // В файл документа — снимок целиком, без внешней обработки.
        public byte[] ToFileData()
        {
            return System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this));
        }

        // Есть ли у групп пометки о неполном чтении.
        public bool HasRemarks()
        {
            // Only Note is checked, so a group with Truncated set but a blank Note does not count
            // as a remark.
            return Groups != null && Groups.Any(row2 => !string.IsNullOrWhiteSpace(row2.Note));
        }

    }

    public class BalanceGroupRow
    {
        public string Code { get; set; }
        public string Title { get; set; }
        public int Total { get; set; }
        // Почему группа прочитана не до конца; пусто — группа прочитана вся.
        public string Note { get; set; }
        // Группа прочитана не полностью: сумма по записям неполная.
        public bool Truncated { get; set; }
    }

    // Строка снимка: товарная группа, GTIN и количество кодов маркировки.
    public class BalanceItemRow
    {
        public string ProductGroup { get; set; }
        public string Gtin { get; set; }
        public int Quantity { get; set; }
    }

    // Итог подсчёта: снимок остатков целиком.
    public class BalanceScanResult
    {
        public BalanceSnapshot Snapshot { get; set; }
    }

    public static class BalanceScanner
    {
        public static BalanceScanResult Run(
            ChZMethods methods,
            CancellationToken token)
        {
            // The timestamp is taken once, before reading begins, and uses local time.
            var snapshot = new BalanceSnapshot { MeasuredAt = DateTime.Now };
            // Группа — gtin — количество; gtin в записи может отсутствовать,
            // тогда группируем под пустым ключом.
            var counts = new Dictionary<string, Dictionary<string, int>>(StringComparer.Ordinal);

            // The callback runs once per item and increments the count for that item's GTIN within
            // its group, creating the inner dictionary on the group's first item. Blank or missing
            // GTINs are counted under the empty key, and other GTINs are trimmed, so " X " and "X"
            // share one count.
            foreach (var group in IntroducedCisWalker.Walk(methods, ((group2, item) =>
                     {
                         Dictionary<string, int> byGtin;
                         if (!counts.TryGetValue(group2.Code, out byGtin))
                         {
                             byGtin = new Dictionary<string, int>(StringComparer.Ordinal);
                             counts[group2.Code] = byGtin;
                         }
                         string gtin = string.IsNullOrWhiteSpace(item.Gtin) ? string.Empty : item.Gtin.Trim();
                         int current;
                         if (byGtin.TryGetValue(gtin, out current))
                             byGtin[gtin] = current + 1;
                         else
                             byGtin[gtin] = 1;
                     }), null, token))
            {
                // Total, Note and Truncated are copied from the walker's group, so Total is not
                // computed from the item quantities.
                snapshot.Groups.Add(new BalanceGroupRow
                {
                    Code = group.Code,
                    Title = group.Title,
                    Total = group.Total,
                    Note = group.Note,
                    Truncated = group.Truncated
                });

                Dictionary<string, int> byGtin2;
                // A group whose items the callback never saw gets its group row but no item rows.
                if (!counts.TryGetValue(group.Code, out byGtin2))
                    continue;
                // Rows are ordered by quantity descending, with ties broken by GTIN in ordinal
                // order; counts A=3, B=5, C=3 come out as B, A, C.
                foreach (var gtin in byGtin2.OrderByDescending(x => x.Value).ThenBy(x => x.Key, StringComparer.Ordinal))
                {
                    snapshot.Items.Add(new BalanceItemRow
                    {
                        ProductGroup = group.Code,
                        Gtin = gtin.Key,
                        Quantity = gtin.Value
                    });
                }
            }

            return new BalanceScanResult { Snapshot = snapshot };
        }
    }
}
