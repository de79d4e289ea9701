/*
 * Drives the launcher window: it lists the launch flags, locates the target executable, shows the
 * resulting command line, and either starts the program or saves a shortcut. Editing the path or
 * toggling a flag refreshes the path status, the enabled state of both action buttons, and the
 * preview. Both actions revalidate the path, save it to settings, and build arguments from the
 * same flag collection. The window also follows theme changes and sets the native title bar's dark
 * mode through the desktop window manager.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using Microsoft.Win32;

namespace UnoLauncher
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Attribute ids for DwmSetWindowAttribute; the second is tried only when the call with the
        /// first fails.
        /// </summary>
        private const int DwmwaUseImmersiveDarkMode = 20;
        private const int DwmwaUseImmersiveDarkModeBefore20H1 = 19;

        [System.Runtime.InteropServices.DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);

        /// <summary>
        /// One collection feeds the list, the preview and both actions, so the previewed command is
        /// the one launched.
        /// </summary>
        private readonly ObservableCollection<LaunchFlag> _flags;
        /// <summary>
        /// Loaded from settings and replaced only after the folder dialog returns OK.
        /// </summary>
        private string _shortcutDirectory;

        public MainWindow()
        {
            InitializeComponent();

            _flags = new ObservableCollection<LaunchFlag>(LaunchCatalog.CreateFlags());
            // Subscribing to each flag directly refreshes the preview on any IsSelected change,
            // including ones made through bindings.
            foreach (var flag in _flags)
                flag.PropertyChanged += Flag_PropertyChanged;

            FlagsList.ItemsSource = _flags;
            _shortcutDirectory = LauncherSettings.GetShortcutDirectory();

            ThemeManager.ThemeChanged += OnThemeChanged;

            var found = ExeLocator.TryFindTeltaRexShop();
            if (!string.IsNullOrEmpty(found))
                ExePathBox.Text = found;

            // These calls set the status, buttons and preview for the initial state, including
            // when nothing was found and the box is empty.
            RefreshPathStatus();
            RefreshPreview();
            RefreshShortcutFolderHint();
        }

        protected override void OnClosed(EventArgs e)
        {
            // ThemeChanged is a static event, so the window must unsubscribe or it stays
            // referenced and keeps receiving calls after closing.
            ThemeManager.ThemeChanged -= OnThemeChanged;
            base.OnClosed(e);
        }

        private void OnThemeChanged(object sender, bool isDark)
        {
            ApplyTitleBarTheme(isDark);
            // Status brushes are assigned from FindResource rather than bound, so they are fetched
            // again to pick up the new theme.
            RefreshPathStatus();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            // The native window handle exists only from this point, so the title bar colour is
            // first set here rather than in the constructor.
            base.OnSourceInitialized(e);
            ApplyTitleBarTheme(ThemeManager.IsAppsUseDarkTheme());
        }

        private void ApplyTitleBarTheme(bool dark)
        {
            try
            {
                var handle = new WindowInteropHelper(this).Handle;
                if (handle == IntPtr.Zero)
                    return;

                var value = dark ? 1 : 0;
                // A nonzero HRESULT with the first id triggers a retry with the older id; the
                // retry's result is ignored.
                if (DwmSetWindowAttribute(handle, DwmwaUseImmersiveDarkMode, ref value, sizeof(int)) != 0)
                    DwmSetWindowAttribute(handle, DwmwaUseImmersiveDarkModeBefore20H1, ref value, sizeof(int));
            }
            catch
            {
                // Тёмную шапку системы (Win10/11) не критично для запуска.
            }
        }

        private void Flag_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(LaunchFlag.IsSelected))
                RefreshPreview();
        }

        /// <summary>
        /// RefreshPreview rebuilds the text from the whole collection, so a call from here
        /// alongside Flag_PropertyChanged gives the same text.
        /// </summary>
        private void Flag_Changed(object sender, RoutedEventArgs e)
        {
            RefreshPreview();
        }

        private void ExePathBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            RefreshPathStatus();
            RefreshPreview();
        }

        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog
            {
                Title = "Выберите TeltaRexShop.exe",
                Filter = "TeltaRexShop|TeltaRexShop.exe|Программы (*.exe)|*.exe",
                FileName = "TeltaRexShop.exe",
                CheckFileExists = true
            };

            var current = ExePathBox.Text?.Trim();
            if (!string.IsNullOrEmpty(current))
            {
                try
                {
                    // GetDirectoryName can throw on illegal path characters, so this lookup sits
                    // in a try. The text only seeds the dialog's starting folder.
                    var dir = Path.GetDirectoryName(current);
                    if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                        dialog.InitialDirectory = dir;
                }
                catch
                {
                    // игнорируем неверный путь в поле
                }
            }

            if (dialog.ShowDialog(this) == true)
                ExePathBox.Text = dialog.FileName;
        }

        private void ShortcutFolderButton_Click(object sender, RoutedEventArgs e)
        {
            // The WinForms folder dialog is disposable, hence the using block. It opens on the
            // saved folder, or on the desktop when that folder is gone.
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog
            {
                Description = "Папка для ярлыка TeltaRex UNO",
                SelectedPath = Directory.Exists(_shortcutDirectory)
                    ? _shortcutDirectory
                    : Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                ShowNewFolderButton = true
            })
            {
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                // A cancelled dialog leaves both the field and the stored setting unchanged.
                _shortcutDirectory = dialog.SelectedPath;
                LauncherSettings.SaveShortcutDirectory(_shortcutDirectory);
                RefreshShortcutFolderHint();
            }
        }

        private void RunButton_Click(object sender, RoutedEventArgs e)
        {
            if (!TryGetValidatedExe(out var exePath))
                return;

            // Saved before launching, so the path is remembered even if Process.Start then fails.
            LauncherSettings.SaveExePath(exePath);

            try
            {
                var args = CommandLineBuilder.BuildArguments(_flags);
                var startInfo = new System.Diagnostics.ProcessStartInfo
                {
                    FileName = exePath,
                    Arguments = args,
                    WorkingDirectory = Path.GetDirectoryName(exePath) ?? string.Empty,
                    UseShellExecute = true
                };

                System.Diagnostics.Process.Start(startInfo);
                // The window closes only after a successful start; any exception keeps it open and
                // shows the message instead.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Не удалось запустить UNO:\n" + ex.Message,
                    "UNO Launcher", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void ShortcutButton_Click(object sender, RoutedEventArgs e)
        {
            if (!TryGetValidatedExe(out var exePath))
                return;

            LauncherSettings.SaveExePath(exePath);

            try
            {
                // Rechecked at click time because the folder may have been deleted after it was
                // chosen. The desktop fallback replaces the field but is not saved.
                if (!Directory.Exists(_shortcutDirectory))
                    _shortcutDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

                var shortcutPath = ShortcutService.GetShortcutPath(_shortcutDirectory);
                var args = CommandLineBuilder.BuildArguments(_flags);
                // Selected titles become the shortcut comment, joined with "; " after a prefix.
                // For example, two selected flags give the prefix, then title1; title2.
                var selectedTitles = _flags.Where(f => f.IsSelected).Select(f => f.Title).ToArray();

                // Комментарий ярлыка — на русском: он виден только пользователю.
                var description = selectedTitles.Length > 0
                    ? "UNO: " + string.Join("; ", selectedTitles)
                    : "TeltaRex UNO";

                ShortcutService.CreateShortcut(
                    shortcutPath,
                    exePath,
                    args,
                    Path.GetDirectoryName(exePath) ?? string.Empty,
                    description);

                MessageBox.Show(this, "Ярлык сохранён:\n" + shortcutPath,
                    "UNO Launcher", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Не удалось создать ярлык:\n" + ex.Message,
                    "UNO Launcher", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private bool TryGetValidatedExe(out string exePath)
        {
            // Validates again at click time because the file can disappear after RefreshPathStatus
            // enabled the button.
            exePath = ExePathBox.Text?.Trim() ?? string.Empty;

            if (!ExeLocator.IsValidExe(exePath))
            {
                MessageBox.Show(this,
                    "Укажите существующий файл TeltaRexShop.exe.",
                    "UNO Launcher", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles three states: empty text, an existing .exe, or anything else. Only an existing
        /// .exe enables the run and shortcut buttons.
        /// </summary>
        private void RefreshPathStatus()
        {
            var path = ExePathBox.Text?.Trim();
            if (string.IsNullOrWhiteSpace(path))
            {
                PathStatusText.Text = "Файл не найден — укажите путь вручную";
                PathStatusText.Foreground = (Brush)FindResource("MutedBrush");
                RunButton.IsEnabled = false;
                ShortcutButton.IsEnabled = false;
                return;
            }

            if (ExeLocator.IsValidExe(path))
            {
                PathStatusText.Text = "Файл найден";
                PathStatusText.Foreground = (Brush)FindResource("OkBrush");
                RunButton.IsEnabled = true;
                ShortcutButton.IsEnabled = true;
            }
            else
            {
                PathStatusText.Text = "Файл не найден";
                PathStatusText.Foreground = (Brush)FindResource("DangerBrush");
                RunButton.IsEnabled = false;
                ShortcutButton.IsEnabled = false;
            }
        }

        private void RefreshPreview()
        {
            var path = ExePathBox.Text?.Trim() ?? string.Empty;
            // An empty path makes the preview show the bare executable name.
            PreviewText.Text = CommandLineBuilder.BuildPreview(path, _flags);
        }

        private void RefreshShortcutFolderHint()
        {
            var desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // Compares full paths with trailing backslashes removed and case ignored. For example,
            // C:\A\Desktop\ and c:\a\desktop both count as the desktop.
            var isDesktop = string.Equals(
                Path.GetFullPath(_shortcutDirectory).TrimEnd('\\'),
                Path.GetFullPath(desktop).TrimEnd('\\'),
                StringComparison.OrdinalIgnoreCase);

            ShortcutFolderButton.Content = isDesktop
                ? "Папка ярлыка: рабочий стол"
                : "Папка ярлыка: " + _shortcutDirectory;
        }
    }
}
