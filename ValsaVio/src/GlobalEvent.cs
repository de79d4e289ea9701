/*
 * Static hub: UpdateProgress raises ProgressTextChanged for subscribers, and isSeriousMode makes
 * FProcessView show its plain loader.
 */
using System;

namespace LormeVan
{
    public static class GlobalEvent
    {
        public static event Action<string> ProgressTextChanged;

        public static bool isSeriousMode;

        public static void UpdateProgress(string message)
        {
            ProgressTextChanged?.Invoke(message);
        }
    }
}
