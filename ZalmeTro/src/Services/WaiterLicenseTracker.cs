/*
 * Keeps an in-memory, process-wide table of devices that hold a waiter license, keyed by trimmed
 * device id with case ignored. TryLogin and TryHeartbeat first drop entries whose last activity is
 * older than ActiveTtl. They then refresh a known device, or admit a new one while the table is
 * below GetMaxDevices. Release removes an entry at once. Every access to the table goes under one
 * lock, and the table starts empty on each process start.
 */
using System;
using System.Collections.Generic;

namespace ZalmeTro.Services;

/// <summary>
/// Учёт устройств, занявших лицензию официанта.
/// </summary>
internal static class WaiterLicenseTracker
{
    private static readonly object Lock = new();

    private static readonly Dictionary<string, ActiveEntry> LicensedDevices = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>Время простоя до освобождения лицензии (закрытие вкладки без выхода).</summary>
    public static TimeSpan ActiveTtl { get; set; } = TimeSpan.FromMinutes(15);

    public static int GetMaxDevices() => 0;

    public static bool TryLogin(string deviceId)
    {
        if (string.IsNullOrWhiteSpace(deviceId))
            return false;
        string key = deviceId.Trim();

        // Expiry runs before the lookup, so a device idle past ActiveTtl is treated as new and
        // must fit under the limit again. Cleanup and lookup take the lock separately.
        CleanupExpired();

        lock (Lock)
        {
            if (LicensedDevices.TryGetValue(key, out ActiveEntry entry))
            {
                entry.LastSeenUtc = DateTime.UtcNow;
                return true;
            }

            // A known device is accepted even when the table is full. Only new devices count
            // against the limit.
            if (LicensedDevices.Count < GetMaxDevices())
            {
                LicensedDevices[key] = new ActiveEntry { LastSeenUtc = DateTime.UtcNow };
                return true;
            }

            return false;
        }
    }

    public static bool TryHeartbeat(string deviceId)
    {
        if (string.IsNullOrWhiteSpace(deviceId))
            return false;
        string key = deviceId.Trim();

        // Same steps as TryLogin: a heartbeat from a device that has expired re-admits it if there
        // is room.
        CleanupExpired();

        lock (Lock)
        {
            if (LicensedDevices.TryGetValue(key, out ActiveEntry entry))
            {
                entry.LastSeenUtc = DateTime.UtcNow;
                return true;
            }

            if (LicensedDevices.Count < GetMaxDevices())
            {
                LicensedDevices[key] = new ActiveEntry { LastSeenUtc = DateTime.UtcNow };
                return true;
            }

            return false;
        }
    }

    public static void Release(string deviceId)
    {
        if (string.IsNullOrWhiteSpace(deviceId))
            return;
        string key = deviceId.Trim();

        // Removing an unknown id does nothing, so calling Release twice causes no harm.
        lock (Lock)
            LicensedDevices.Remove(key);
    }

    private static void CleanupExpired()
    {
        // Example: with the 15-minute default, at 12:00 UTC every entry last seen before 11:45 is
        // removed.
        DateTime cutoff = DateTime.UtcNow - ActiveTtl;
        lock (Lock)
        {
            // Keys are collected first because removing from a Dictionary while enumerating it
            // throws.
            List<string> stale = new();
            foreach (KeyValuePair<string, ActiveEntry> pair in LicensedDevices)
            {
                if (pair.Value.LastSeenUtc < cutoff)
                    stale.Add(pair.Key);
            }

            foreach (string id in stale)
                LicensedDevices.Remove(id);
        }
    }

    private sealed class ActiveEntry
    {
        public DateTime LastSeenUtc { get; set; }
    }
}
