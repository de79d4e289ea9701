/*
 * Stores two small integer settings as plain text files in the Paths.PathDataApp directory and
 * reads them back. Loads fall back to 0 when the file is absent, unreadable or holds an unaccepted
 * value. Saves create the directory first. Exceptions are logged through AppLogs.MessageLog and
 * not rethrown.
 */
using LormeVan.BusinesLogic;
using System;
using System.IO;

namespace CyviMex
{
    /// <summary>
    /// Merker, welche Ansicht die Küche zuletzt hatte und wie die Tische
    /// sortiert waren. Sie liegen im Datenverzeichnis.
    /// </summary>
    internal static class CookBoardFiles
    {
        private const string ViewFile = "CookMonitorView.txt";
        private const string SortFile = "CookMonitorSort.txt";

        public static int LoadView()
        {
            try
            {
                // The path is joined by plain concatenation, so PathDataApp must already end with
                // a separator.
                string path = Paths.PathDataApp + ViewFile;
                if (!File.Exists(path))
                    return 0;

                // Only 1 or 3 is accepted. For example " 3\n" trims to "3" and returns 3, while
                // "2" or "abc" falls through to 0.
                if (int.TryParse(File.ReadAllText(path).Trim(), out var view) && (view == 1 || view == 3))
                    return view;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "");
            }
            return 0;
        }

        public static void SaveView(int view)
        {
            try
            {
                string dir = Paths.PathDataApp;
                // WriteAllText does not create missing folders, so the directory is made first.
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                // The value is not checked here, so saving 2 succeeds but LoadView later reads it
                // back as 0.
                File.WriteAllText(dir + ViewFile, view.ToString());
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "");
            }
        }

        public static int LoadSort()
        {
            try
            {
                string path = Paths.PathDataApp + SortFile;
                if (!File.Exists(path))
                    return 0;
                // Only 1 or 2 is accepted; anything else returns 0.
                if (int.TryParse(File.ReadAllText(path).Trim(), out var sort) && (sort == 1 || sort == 2))
                    return sort;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "");
            }
            return 0;
        }

        public static void SaveSort(int sort)
        {
            try
            {
                string dir = Paths.PathDataApp;
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                // This overwrites the whole file with the unvalidated number.
                File.WriteAllText(dir + SortFile, sort.ToString());
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "");
            }
        }
    }
}
