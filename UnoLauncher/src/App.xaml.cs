/*
 * Keeps the application's theme in step with the Windows theme. It applies the theme once at
 * startup, reapplies it when a relevant system preference category changes, and detaches the
 * handler on exit.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Threading;

namespace UnoLauncher
{
    /// <summary>
    /// Логика взаимодействия для App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            ThemeManager.ApplySystemTheme();
            SystemEvents.UserPreferenceChanged += OnUserPreferenceChanged;
            base.OnStartup(e);
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // SystemEvents is static, so a handler left attached keeps this instance referenced
            // after exit.
            SystemEvents.UserPreferenceChanged -= OnUserPreferenceChanged;
            base.OnExit(e);
        }

        private void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            if (e.Category != UserPreferenceCategory.General
                && e.Category != UserPreferenceCategory.VisualStyle
                && e.Category != UserPreferenceCategory.Color)
            {
                return;
            }

            // BeginInvoke queues the reapply on the UI dispatcher instead of running it inside the
            // system event callback.
            Dispatcher.BeginInvoke(new Action(ThemeManager.ApplySystemTheme));
        }
    }
}
