/*
 * Produces a line-by-line diff of two texts using the Myers shortest-edit-script search. Compare
 * splits both inputs into lines. Myers walks the edit graph, saving a snapshot of its
 * furthest-reaching array for each step. Backtrack replays those snapshots from the end to rebuild
 * the script, which Compare turns into rows. A changed line appears as one removed row and one
 * added row.
 */
using System;
using System.Collections.Generic;

namespace ReportEditor_v2
{
    /// <summary>
    /// Построчный diff двух JSON-текстов (алгоритм Майерса).
    /// Возвращает список строк, для каждой итоговой строки указан Kind.
    /// </summary>
    public static class JsonLineDiff
    {
        public enum Kind { Equal, Removed, Added }

        public sealed class Row
        {
            /// <summary>
            /// For Equal rows Left and Right hold the same text; for Removed only Left is set and
            /// for Added only Right, the other side being empty.
            /// </summary>
            public Kind Kind { get; set; }
            public string Left { get; set; } = string.Empty;
            public string Right { get; set; } = string.Empty;
        }

        /// <summary>Вычисляет построчное diff двух текстов. Для Replace показывает строки левого удаляются, правого добавляются (не intra-line).</summary>
        public static List<Row> Compare(string? original, string? updated)
        {
            var a = SplitLines(original);
            var b = SplitLines(updated);

            // Example: ["x","y"] against ["x","z"] finishes at d = 2 and gives Equal x, Removed y,
            // Added z.
            var edits = Myers(a, b);

            var rows = new List<Row>(edits.Count);
            foreach (var e in edits)
            {
                switch (e.Kind)
                {
                    case Kind.Equal:
                        rows.Add(new Row { Kind = Kind.Equal, Left = e.Text, Right = e.Text });
                        break;
                    case Kind.Removed:
                        rows.Add(new Row { Kind = Kind.Removed, Left = e.Text, Right = string.Empty });
                        break;
                    case Kind.Added:
                        rows.Add(new Row { Kind = Kind.Added, Left = string.Empty, Right = e.Text });
                        break;
                }
            }
            return rows;
        }

        public static (int total, int removed, int added) CountChanges(IReadOnlyList<Row> rows)
        {
            int removed = 0, added = 0;
            foreach (var r in rows)
            {
                if (r.Kind == Kind.Removed) removed++;
                else if (r.Kind == Kind.Added) added++;
            }
            // Example: one changed line yields one Removed and one Added row, so total is 2.
            return (removed + added, removed, added);
        }

        private static string[] SplitLines(string? text)
        {
            if (string.IsNullOrEmpty(text)) return Array.Empty<string>();
            // Нормализуем перевод строк в CRLF -> LF
            var normalized = text.Replace("\r\n", "\n").Replace('\r', '\n');
            return normalized.Split('\n');
        }

        private struct Edit
        {
            public Kind Kind;
            public string Text;
        }

        /// <summary>Strict Myers shortest-edit-script diff: returns Edit scripts (Equal/Removed/Added).</summary>
        private static List<Edit> Myers(string[] a, string[] b)
        {
            int n = a.Length, m = b.Length;
            // Diagonal k = x - y ranges over -max..max. v is indexed at max + k to keep indices
            // non-negative, and stores the furthest x reached on each diagonal.
            int max = n + m;
            if (max == 0) return new List<Edit>();

            int size = 2 * max + 1;
            int[] v = new int[size];

            var trace = new List<int[]>(max + 1);

            for (int d = 0; d <= max; d++)
            {
                // The snapshot taken at the start of round d holds the state after round d - 1,
                // which Backtrack needs to find each step's predecessor.
                var vSnap = new int[v.Length];
                Array.Copy(v, vSnap, v.Length);
                trace.Add(vSnap);

                for (int k = -d; k <= d; k += 2)
                {
                    int xStart;
                    // Step down (an insertion, x unchanged) from diagonal k + 1 at the lower edge
                    // or when it reached further; otherwise step right (a deletion) from k - 1.
                    if (k == -d || (k != d && v[max + k - 1] < v[max + k + 1]))
                        xStart = v[max + k + 1];
                    else
                        xStart = v[max + k - 1] + 1;
                    int yStart = xStart - k;
                    int x = xStart, y = yStart;
                    while (x < n && y < m && string.Equals(a[x], b[y], StringComparison.Ordinal))
                    { x++; y++; }
                    v[max + k] = x;
                    if (x >= n && y >= m)
                        return Backtrack(a, b, trace, d);
                }
            }

            var fallback = new List<Edit>(n + m);
            foreach (var s in a) fallback.Add(new Edit { Kind = Kind.Removed, Text = s });
            foreach (var s in b) fallback.Add(new Edit { Kind = Kind.Added, Text = s });
            return fallback;
        }

        private static List<Edit> Backtrack(string[] a, string[] b, List<int[]> trace, int dEnd)
        {
            var reversed = new List<Edit>();
            int x = a.Length, y = b.Length;
            // n equals the max offset used in Myers, so v[n + k] addresses the same diagonal as
            // v[max + k].
            int n = a.Length + b.Length;

            for (int d = dEnd; d > 0; d--)
            {
                int[] v = trace[d];
                int k = x - y;
                int prevK;
                if (k == -d || (k != d && v[n + k - 1] < v[n + k + 1]))
                    prevK = k + 1;
                else
                    prevK = k - 1;
                int prevX = v[n + prevK];
                int prevY = prevX - prevK;

                // Emits, in reverse, the equal lines of the diagonal run that ended this round.
                while (x > prevX && y > prevY)
                {
                    reversed.Add(new Edit { Kind = Kind.Equal, Text = a[x - 1] });
                    x--; y--;
                }

                // x did not move since the previous round, so this step inserted b[prevY];
                // otherwise it deleted a[prevX].
                if (x == prevX)
                {
                    reversed.Add(new Edit { Kind = Kind.Added, Text = b[prevY] });
                    y = prevY;
                }
                else
                {
                    reversed.Add(new Edit { Kind = Kind.Removed, Text = a[prevX] });
                    x = prevX;
                }
            }

            // What remains is the initial diagonal run from (0, 0), emitted as Equal lines.
            while (x > 0 && y > 0)
            { reversed.Add(new Edit { Kind = Kind.Equal, Text = a[x - 1] }); x--; y--; }
            while (x > 0) { reversed.Add(new Edit { Kind = Kind.Removed, Text = a[x - 1] }); x--; }
            while (y > 0) { reversed.Add(new Edit { Kind = Kind.Added, Text = b[y - 1] }); y--; }

            reversed.Reverse();
            return reversed;
        }
    }
}
