/*
 * Writes user-action records into the ApplicationLog table of the application database. The
 * formatting wrappers expand optional arguments and pass the text to AddRecord. AddRecord filters
 * by the LevelLogging switch list in CurrentSettings_v2, then picks PostgreSQL or SQL Server
 * insert text by DatabaseType. It binds the source, message, active user ID, status and machine
 * name, and runs the insert through a QueryProvider. Database failures are not thrown: they go to
 * the file log through AppLogs.MessageLog, and the call returns false. Filtered records return
 * true without writing anything.
 */
namespace LormeVan.BusinesLogic
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using LormeVan.Resources;
    /// <summary>
    /// Журнал действий пользователей в базе данных.
    /// </summary>
    public static class ApplicationLog
    {
        /// <summary>
        /// Добавить запись в лог о выполнении пользователем действия.
        /// </summary>
        /// <param name="message">Текст сообщения.</param>
        /// <returns>True - внесение прошло успешно, false - ошибка.</returns>
        public static bool AddWarning(string message, params object[] args)
        {
            // Formats only when arguments are given, so a message with literal braces and no
            // arguments is stored as is. With arguments, string.Format runs before AddRecord's try
            // block, so a bad format string throws to the caller.
            if (args == null || args.Length == 0)
            {
                return AddRecord(message, ELogStatus.Warning, "TeltaRex Commerce");
            }
            else
            {
                return AddRecord(string.Format(message, args), ELogStatus.Warning, "TeltaRex Commerce");
            }
        }

        /// <summary>
        /// Добавить запись в лог о выполнении пользователем действия.
        /// </summary>
        /// <param name="message">Текст сообщения.</param>
        /// <param name="args">Параметры форматирования сообщения.</param>
        /// <returns>True - внесение прошло успешно, false - ошибка.</returns>
        public static bool Add(string message, params object[] args)
        {
            // Follows the same formatting rule as AddWarning, but writes with Information status
            // and the default source string.
            if (args == null || args.Length == 0)
            {
                return AddRecord(message, ELogStatus.Information, "TeltaRex Commerce");
            }
            else
            {
                return AddRecord(string.Format(message, args), ELogStatus.Information, "TeltaRex Commerce");
            }
        }



        /// <summary>
        /// Добавить запись в лог о выполнении пользователем действия с указанным источником.
        /// </summary>
        /// <param name="message">Текст сообщения.</param>
        /// <param name="source">Источник сообщения</param>
        /// <param name="args">Параметры форматирования сообщения.</param>
        /// <returns>True - внесение прошло успешно, false - ошибка.</returns>
        public static bool AddWithSource(string message, string source, params object[] args)
        {
            // Works like Add, but the caller supplies the MessageSource column value instead of
            // the default.
            if (args == null || args.Length == 0)
            {
                return AddRecord(message, ELogStatus.Information, source);
            }
            else
            {
                return AddRecord(string.Format(message, args), ELogStatus.Information, source);
            }
        }

        /// <summary>
        /// Добавить запись в лог о выполнении пользователем действия.
        /// </summary>
        /// <param name="message">Текст сообщения.</param>
        /// <param name="LogStatus">Статус сообщения.</param>
        /// <param name="MessageSource">Источник сообщения.</param>
        /// <returns>True - внесение прошло успешно, false - ошибка.</returns>
        public static bool AddRecord(string message, ELogStatus LogStatus = ELogStatus.Information, string MessageSource = "TeltaRex Commerce")
        {
            // A null, empty or whitespace message writes nothing and still reports success.
            if (string.IsNullOrWhiteSpace(message))
            { 
                return true;
            }

            // LevelLogging is a comma-separated list of 0/1 switches indexed by the numeric value
            // of ELogStatus. levelID counts positions, and a 0 at the position equal to LogStatus
            // skips the write but returns true. For example, with "1,0,1" a status whose value is
            // 1 matches the second item, 0, and is dropped. A status past the end of the list is
            // always written. A non-numeric item makes Convert.ToInt32 throw outside the try
            // block.
            int levelID = 0;
            if (CurrentSettings_v2.LevelLogging != null)
                foreach (var item in CurrentSettings_v2.LevelLogging.Split(','))
                {
                    bool state = Convert.ToBoolean(Convert.ToInt32(item));

                    if (levelID == (int)LogStatus && !state)
                    {
                        return true;
                    }

                    levelID++;
                }

            try
            {
                string commandText = string.Empty;
                // The PostgreSQL text uses :name placeholders and NOW(), and takes the machine
                // name from the client. The SQL Server text uses @name placeholders and takes the
                // host name from HOST_NAME() and the time from GETDATE().
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    commandText = "INSERT INTO applicationlog (messagesource, message, userid, machinename, userrealtime, status) VALUES (:MessageSource, :Message, :UserID, :MachineName, NOW(), :Status)";
                }
                else
                {
                    commandText = @"INSERT INTO [dbo].[ApplicationLog] ([MessageSource], [Message], [UserID], [MachineName], [UserRealTime], [Status]) 
                    VALUES (@MessageSource, @Message, @UserID, HOST_NAME(), GETDATE(), @Status)";
                }
               

                // The provider and the command are disposed when their blocks end, including when
                // ExecuteNonQuery throws.
                using (QueryProvider providerLoc = new QueryProvider())
                {
                    using (IDbCommand commandLoc = providerLoc.CreateCommand(commandText))
                    {
                        commandLoc.AddParameter("MessageSource", MessageSource);
                        commandLoc.AddParameter("Message", message);
                        // A null ActiveUser throws NullReferenceException here, and the catch
                        // turns it into a false result.
                        commandLoc.AddParameter("UserID", CurrentSettings_v2.ActiveUser.ID);
                        commandLoc.AddParameter("Status", (int)LogStatus);
                        commandLoc.AddParameter("MachineName", Environment.MachineName);
                        commandLoc.ExecuteNonQuery();

                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                // Failures take the exception branch of AppLogs.MessageLog, so they are written at
                // Error level. No dialog is shown, except the database-damage messages that branch
                // shows regardless; the caller only sees false.
                AppLogs.MessageLog(exc, "Method [ApplicationLog.AddRecord]");
                return false;
            }
        }

        /// <summary>
        /// Добавить запись в лог о выполнении пользователем действия.
        /// </summary>
        /// <param name="activeMessage">Отображать сообщение.</param>
        /// <param name="Message">Текст сообщения.</param>
        /// <param name="LogStatus">Статус сообщения.</param>
        /// <param name="MessageSource">Источник сообщения.</param>
        /// <returns>True - внесение прошло успешно, false - ошибка.</returns>
        public static bool AddRecord(bool activeMessage = true, string Message = "", ELogStatus LogStatus = ELogStatus.Information, string MessageSource = "TeltaRex Commerce")
        {
            // Unlike the string overload, this one has no blank-message check, so an empty Message
            // is still inserted if its level is enabled. The level filter works the same way.
            int levelID = 0;
            if (CurrentSettings_v2.LevelLogging != null)
                foreach (var item in CurrentSettings_v2.LevelLogging.Split(','))
                {
                    bool state = Convert.ToBoolean(Convert.ToInt32(item));

                    if (levelID == (int)LogStatus && !state)
                    {
                        return true;
                    }

                    levelID++;
                }

            try
            {
                string commandText = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    commandText = "INSERT INTO applicationlog (messagesource, message, userid, machinename, userrealtime, status) VALUES (:MessageSource, :Message, :UserID, :MachineName, NOW(), :Status)";
                }
                else
                {
                    commandText = @"INSERT INTO [dbo].[ApplicationLog] ([MessageSource], [Message], [UserID], [MachineName], [UserRealTime], [Status]) 
                    VALUES (@MessageSource, @Message, @UserID, HOST_NAME(), GETDATE(), @Status)";
                }
               

                using (QueryProvider providerLoc = new QueryProvider())
                {
                    using (IDbCommand commandLoc = providerLoc.CreateCommand(commandText))
                    {
                        commandLoc.AddParameter("MessageSource", MessageSource);
                        commandLoc.AddParameter("Message", Message);
                        commandLoc.AddParameter("UserID", CurrentSettings_v2.ActiveUser.ID);
                        commandLoc.AddParameter("Status", (int)LogStatus);
                        commandLoc.AddParameter("MachineName", Environment.MachineName);
                        commandLoc.ExecuteNonQuery();

                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                // activeMessage is forwarded, so with the default true MessageLog may show a
                // dialog for the failure. The status argument has no effect there, because an
                // exception is passed.
                AppLogs.MessageLog(exc, string.Empty, ELogStatus.Critical, activeMessage);
                return false;
            }
        }
    }
}
