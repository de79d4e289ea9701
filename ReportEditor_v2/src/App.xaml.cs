/*
 * Starts the application by hooking two global exception handlers that append crash details to a
 * log in the temp folder, then creates the main window. If a path is given as the first
 * command-line argument, it tries to open that report file, and only then shows the window.
 * UI-thread exceptions are logged, reported in a message box and marked handled. Exceptions that
 * reach the AppDomain handler are only logged.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Threading;

namespace ReportEditor_v2
{
    public partial class App : Application
    {
        private void OnStartup(object sender, StartupEventArgs e)
        {
            DispatcherUnhandledException += (_, args) =>
            {
                LogCrash("Dispatcher", args.Exception);
                MessageBox.Show(
                    $"Ошибка:\n{args.Exception.Message}\n\n" +
                    $"Подробности: %TEMP%\\ReportEditor_v2_crash.log",
                    "ReportEditor v2",
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                // Marking the exception handled stops WPF from terminating the application after
                // the message box is closed.
                args.Handled = true;
            };

            AppDomain.CurrentDomain.UnhandledException += (_, args) =>
            {
                // ExceptionObject is typed as object, so a value that is not an Exception becomes
                // null here and is logged as "(null)".
                LogCrash("AppDomain", args.ExceptionObject as Exception);
            };

            var window = new MainWindow();
            MainWindow = window;

            if (e.Args.Length > 0)
            {
                // Surrounding spaces are trimmed first and then double quotes, so an argument like
                // ` "report 1.json" ` becomes report 1.json, which GetFullPath then resolves
                // against the current directory.
                var path = e.Args[0].Trim().Trim('"');
                try
                {
                    var full = Path.GetFullPath(path);
                    // A path that does not exist is skipped silently. Only an exception, such as
                    // one from an invalid path, produces the warning below.
                    if (File.Exists(full))
                        window.TryOpenReportFile(full);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        $"Не удалось открыть файл из аргументов командной строки:\n{ex.Message}",
                        "ReportEditor v2",
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                }
            }

            window.Show();
        }

        private static void LogCrash(string source, Exception? ex)
        {
            // Any failure while writing the log is swallowed, so logging cannot throw out of the
            // exception handlers.
            try
            {
                var logPath = Path.Combine(Path.GetTempPath(), "ReportEditor_v2_crash.log");
                var sb = new StringBuilder();
                // The round-trip "O" timestamp and the source tag separate entries from the two
                // handlers in the shared log file.
                sb.AppendLine("==== " + DateTime.Now.ToString("O") + " / " + source + " ====");
                sb.AppendLine(ex?.ToString() ?? "(null)");
                sb.AppendLine();
                File.AppendAllText(logPath, sb.ToString());
            }
            catch { }
        }
    }
}
