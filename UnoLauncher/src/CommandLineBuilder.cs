/*
 * Turns the selected launch flags into an argument string and a display preview. The preview
 * reuses the same argument string that launching and shortcuts use, so the two cannot drift apart.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnoLauncher
{
    public static class CommandLineBuilder
    {
        /// <summary>Аргументы для TeltaRexShop.exe, только латиница, слэш и имя без пробелов.</summary>
        public static string BuildArguments(IEnumerable<LaunchFlag> flags)
        {
            // Each selected flag becomes a slash-prefixed token in collection order. For example,
            // selected flags A and B give "/A /B", and no selection gives an empty string.
            var parts = flags
                .Where(f => f.IsSelected)
                .Select(f => "/" + f.Argument);

            return string.Join(" ", parts);
        }

        /// <summary>Строка для показа пользователю: путь в кавычках (если есть пробелы) + аргументы.</summary>
        public static string BuildPreview(string exePath, IEnumerable<LaunchFlag> flags)
        {
            var args = BuildArguments(flags);
            var quoted = QuoteIfNeeded(exePath);
            return string.IsNullOrWhiteSpace(args) ? quoted : quoted + " " + args;
        }

        public static string QuoteIfNeeded(string path)
        {
            // A blank path falls back to the bare executable name, so the preview never starts
            // empty.
            if (string.IsNullOrWhiteSpace(path))
                return "TeltaRexShop.exe";

            if (path.IndexOfAny(new[] { ' ', '\t' }) >= 0)
                return "\"" + path + "\"";

            return path;
        }
    }
}
