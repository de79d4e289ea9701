/*
 * Flags SQL text as dangerous using keyword heuristics. Comments are removed first, then the text
 * is lowercased. Four checks then run in a fixed order, and the first one that matches decides the
 * result. The checks are: DROP, TRUNCATE or ALTER anywhere; a DELETE statement without WHERE; an
 * UPDATE statement without WHERE; then EXEC or EXECUTE. If none match, the result is not dangerous
 * and has no reason.
 */
using System.Text.RegularExpressions;

namespace Console
{
    public static class SafeSqlGuard
    {
        /// <summary>
        /// Result of Check; Reason is set only when IsDangerous is true.
        /// </summary>
        public sealed class CheckResult
        {
            public bool IsDangerous { get; set; }
            public string Reason { get; set; }
        }

        public static CheckResult Check(string sql)
        {
            // Allow if query is empty
            if (string.IsNullOrWhiteSpace(sql))
                return new CheckResult { IsDangerous = false };

            // Remove comments
            string cleaned = Regex.Replace(sql, @"--.*?$", "", RegexOptions.Multiline);
            cleaned = Regex.Replace(cleaned, @"/\*[\s\S]*?\*/", "", RegexOptions.Multiline);

            string lower = cleaned.ToLowerInvariant();

            bool HasWord(string text, string word)
            {
                return Regex.IsMatch(text, @"\b" + Regex.Escape(word) + @"\b", RegexOptions.IgnoreCase);
            }

            // Splits on semicolons that lie outside single-quoted literals. It returns true if any
            // piece matches the pattern but lacks the whole word WHERE. For example, 'delete from
            // a where id=1; delete from b' is true because of the second piece.
            bool AnyStatementWithoutWhere(string pattern)
            {
                foreach (string stmt in Regex.Split(lower, @";(?=(?:[^']*'[^']*')*[^']*$)"))
                    if (Regex.IsMatch(stmt, pattern, RegexOptions.IgnoreCase) && !HasWord(stmt, "where"))
                        return true;
                return false;
            }

            // Check for DDL operations that could cause damage
            if (HasWord(lower, "drop") ||
                HasWord(lower, "truncate") ||
                HasWord(lower, "alter"))
            {
                return new CheckResult
                {
                    IsDangerous = true,
                    Reason = "DDL (DROP/TRUNCATE/ALTER)"
                };
            }

            // Check for DELETE without WHERE
            if (AnyStatementWithoutWhere(@"(?<!\bon\s+)\bdelete\b\s+(?!(as|on)\b)(\bfrom\b\s+)?[\w\[""#@]"))
            {
                // The DELETE pattern skips ON DELETE (as in ON DELETE CASCADE) and DELETE followed
                // by AS or ON. It accepts both 'delete t' and 'delete from t'.
                return new CheckResult
                {
                    IsDangerous = true,
                    Reason = "DELETE без WHERE"
                };
            }

            // Check for UPDATE without WHERE
            if (AnyStatementWithoutWhere(@"\bupdate\b\s+\S+\s+\bset\b"))
            {
                return new CheckResult
                {
                    IsDangerous = true,
                    Reason = "UPDATE без WHERE"
                };
            }

            // Check for EXEC/EXECUTE which could execute dynamic code
            if (HasWord(lower, "exec") ||
                HasWord(lower, "execute"))
            {
                return new CheckResult
                {
                    IsDangerous = true,
                    Reason = "EXEC/EXECUTE"
                };
            }

            return new CheckResult { IsDangerous = false };
        }
    }
}
