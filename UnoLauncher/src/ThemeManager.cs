using System;
using System.Windows;
using System.Windows.Media;
using Microsoft.Win32;

namespace UnoLauncher
{
    /// <summary>
    /// Светлая/тёмная тема Windows: кисти статуса в ресурсах приложения и событие смены темы.
    /// </summary>
    public static class ThemeManager
    {
        private const string PersonalizeKey = @"Software\Microsoft\Windows\CurrentVersion\Themes\Personalize";

        /// <summary>Аргумент — true, если включена тёмная тема.</summary>
        public static event EventHandler<bool> ThemeChanged;

        /// <summary>
        /// Puts MutedBrush, OkBrush and DangerBrush into the application resources (MainWindow
        /// reads them with FindResource) and raises ThemeChanged.
        /// </summary>
        public static void ApplySystemTheme()
        {
            var app = Application.Current;
            if (app == null)
                return;

            var dark = IsAppsUseDarkTheme();
            app.Resources["MutedBrush"] = Freeze(dark ? Color.FromRgb(160, 160, 160) : Color.FromRgb(108, 108, 108));
            app.Resources["OkBrush"] = Freeze(dark ? Color.FromRgb(108, 203, 95) : Color.FromRgb(16, 124, 16));
            app.Resources["DangerBrush"] = Freeze(dark ? Color.FromRgb(255, 153, 164) : Color.FromRgb(196, 43, 28));

            ThemeChanged?.Invoke(null, dark);
        }

        /// <summary>
        /// AppsUseLightTheme = 0 means dark; a missing key (older Windows) means light.
        /// </summary>
        public static bool IsAppsUseDarkTheme()
        {
            try
            {
                using (var key = Registry.CurrentUser.OpenSubKey(PersonalizeKey))
                {
                    return key?.GetValue("AppsUseLightTheme") is int value && value == 0;
                }
            }
            catch
            {
                return false;
            }
        }

        private static Brush Freeze(Color color)
        {
            var brush = new SolidColorBrush(color);
            brush.Freeze();
            return brush;
        }
    }
}
