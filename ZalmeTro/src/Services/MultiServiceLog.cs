/*
 * Writes service log messages through one NLog logger and configures NLog once per process before
 * first use. The static constructor and every Info call go through EnsureInitialized. It creates
 * the shared service folder and its Logs subfolder, loads NLog.config, and exposes the service
 * folder to that configuration as the PathApp variable.
 */
using System;
using System.IO;
using ZalmeTro.Models;
using NLog;
using NLog.Config;
using NLog.Layouts;
using IOPath = System.IO.Path;

namespace ZalmeTro.Services;

/// <summary>Лог сервиса в папке Services\MultiService общих данных приложения.</summary>
internal static class MultiServiceLog
{
    private static readonly NLog.Logger Log;
    private static readonly object InitLock = new();
    /// <summary>
    /// Set only after setup finishes. It is checked once without the lock as a fast path, and again
    /// inside the lock so that concurrent first callers run the setup only once.
    /// </summary>
    private static bool _initialized;

    static MultiServiceLog()
    {
        EnsureInitialized();
        Log = LogManager.GetLogger("LormeVan.Waiter");
    }

    public static void Info(string message)
    {
        EnsureInitialized();
        Log.Info(message);
    }

    private static void EnsureInitialized()
    {
        if (_initialized)
            return;
        lock (InitLock)
        {
            if (_initialized)
                return;
            string serviceFolder = IOPath.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "TeltaRex\\LormeVan\\Services\\MultiService");
            Directory.CreateDirectory(serviceFolder);
            Directory.CreateDirectory(IOPath.Combine(serviceFolder, "Logs"));
            // The application base directory is tried first, then the assembly's own directory. If
            // neither holds NLog.config, LogManager.Configuration is left as it was and PathApp is
            // not set.
            string configPath = IOPath.Combine(AppContext.BaseDirectory, "NLog.config");
            if (File.Exists(configPath))
            {
                LogManager.Configuration = new XmlLoggingConfiguration(configPath);
            }
            else
            {
                string dllDir = IOPath.GetDirectoryName(typeof(MultiServiceLog).Assembly.Location) ?? AppContext.BaseDirectory;
                configPath = IOPath.Combine(dllDir, "NLog.config");
                if (File.Exists(configPath))
                    LogManager.Configuration = new XmlLoggingConfiguration(configPath);
            }

            // Assigned after loading, so this PathApp value replaces any value of the same name
            // declared in the file.
            if (LogManager.Configuration != null)
                LogManager.Configuration.Variables["PathApp"] = new SimpleLayout(serviceFolder);
            _initialized = true;
        }
    }
}
