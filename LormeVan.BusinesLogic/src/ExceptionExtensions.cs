using System;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Запись исключения в журнал вызовом ex.MessageLog(...)
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Запись ошибки в лог (как AppLogs.MessageLog(ex, message))
        /// </summary>
        public static string MessageLog(this Exception ex, string message = "")
        {
            return AppLogs.MessageLog(ex, message);
        }

        /// <summary>
        /// Запись сообщения в лог (как AppLogs.MessageLog(message, logStatus, activeMessage))
        /// </summary>
        public static string MessageLog(this string message, ELogStatus logStatus = ELogStatus.Information, bool activeMessage = false)
        {
            return AppLogs.MessageLog(message, logStatus, activeMessage);
        }
    }
}
