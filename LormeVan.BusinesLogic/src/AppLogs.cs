namespace LormeVan.BusinesLogic
{
    using System;

    using System.Windows.Forms;
    using NLog;
    using LormeVan.Resources;
    using NLog.Layouts;

    /// <summary>
    /// Основной класс для работы с журналом приложения.
    /// </summary>
    public static class AppLogs
    {
        /// <summary>
        /// Single NLog logger shared by all static members.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();




        /// <summary>
        /// Запись информационного сообщения в лог приложения. Комплексный метод, значительно упрощающий журнал ошибок, так как соблюдается единообразие 
        /// оформления ошибок. Представляет из себя два метода: стандарт.net-ошибка и описательный текст.
        /// </summary>
        /// <param name="ex">Класс исключения</param>
        /// <param name="message">Текстовое описание ошибки</param>
        /// <param name="logStatus">Статус ошибки (информация, внимание или критика)</param>
        /// <param name="activeMessage">Вывод окна с ошибкой или только вывод в лог</param>
        /// <param name="IsSendMailException">Отправить уведомление.</param>
        /// <returns>Текстовое отображение ошибки.</returns>
        public static string MessageLog(Exception ex = null, string message = "", ELogStatus logStatus = ELogStatus.Information, bool activeMessage = false, bool IsSendMailException = true)
        {

            // Sets the PathApp layout variable on every call, so the log targets resolve under the
            // program's data folder, where FLogViewer and FSendHelp read the log. Configuration
            // must be loaded, or this line throws.
            string pathApp = Paths.PathDataApp;
            LogManager.Configuration.Variables["PathApp"] = pathApp;
            // When an exception is given, logStatus is ignored and the entry is always written at
            // Error level. TargetSite can be null for some exceptions; the method name is then empty.
            if (ex != null)
            {
                logger.Error("Метод:" + (ex.TargetSite != null ? ex.TargetSite.Name : string.Empty) + "\nСообщение: " + ex.Message + "\n" + message);

                // These SQL error numbers are connection failures. With SendMailErrorLog set to 1,
                // only a connection-lost dialog is shown, and an empty string is returned instead
                // of the message.
                if (CurrentSettings_v2.SendMailErrorLog == 1 && ex is System.Data.SqlClient.SqlException)
                {
                    switch ((ex as System.Data.SqlClient.SqlException).Number)
                    {
                        case -1:
                        case 2:
                        case 40:
                        case 53:
                        case 121:
                        case 17142:
                            if (activeMessage)
                            {
                                MessageBox.Show("Нет связи с SQL сервером. Дальнейшая корректная работа не возможна. Проверьте соединение.", Lang.Внимание, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            return string.Empty;
                    }
                }

                // Database-corruption dialogs are shown even when activeMessage is false.
                if (ex.Message.Contains("DBCC CHECKDB"))
                {
                    MessageBox.Show("Обнаружено повреждение базы данных, возможна потеря данных, настоятельно рекомендуем остановить работу и незамедлительно обратиться к специалисту.", Lang.Внимание, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

                if (ex.Message.Contains("SQL Server detected a logical consistency-based I/O error: torn page"))
                {
                    MessageBox.Show("Обнаружено повреждение базы данных, возможна потеря данных, настоятельно рекомендуем остановить работу и обратиться к специалисту.", Lang.Внимание, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

                if (activeMessage)
                {
                    // The disk-full case includes the exception text in the dialog. Otherwise only
                    // the caller's message is shown.
                    if (ex.Message.Contains("Недостаточно места на диске"))
                    {
                        MessageBox.Show(ex.Message + "\n" + message, Lang.Внимание, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        MessageBox.Show(message, Lang.Внимание, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }

                return message;
            }



            // Without an exception, the level picks both the dialog icon and the NLog method. A
            // status outside these three cases shows and logs nothing.
            switch (logStatus)
            {
                case ELogStatus.Information:

                    if (activeMessage)
                    {
                        MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }


                    logger.Info(Lang.Уведомление + ": " + message);
                    break;
                case ELogStatus.Warning:

                    if (activeMessage)
                    {
                        MessageBox.Show(message, Lang.Внимание, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }


                    logger.Warn(Lang.Уведомление + ": " + message);
                    break;
                case ELogStatus.Critical:

                    if (activeMessage)
                    {
                        MessageBox.Show(message, Lang.Внимание, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }


                    logger.Error(Lang.Ошибка + ": \n" + message);
                    break;
            }

            return message;
        }


        /// <summary>
        /// Запись информационного сообщения в лог приложения
        /// </summary>
        /// <param name="message">Описание ошибки.</param>
        /// <param name="logStatus">Статус ошибки (информация, внимание или критика)</param>
        /// <param name="activeMessage">Вывод окна с ошибкой или только вывод в лог</param>
        /// <returns>Текстовое отображение ошибки.</returns>
        public static string MessageLog(
            string message,
            ELogStatus logStatus = ELogStatus.Information,
            bool activeMessage = false)
        {
            // Null or whitespace messages are returned unchanged and are neither logged nor shown.
            if (string.IsNullOrWhiteSpace(message))
            {
                return message;
            }

            string pathApp = Paths.PathDataApp;
            LogManager.Configuration.Variables["PathApp"] = pathApp;

            switch (logStatus)
            {
                case ELogStatus.Information:

                    if (activeMessage)
                    {
                        // ShowInfo logs the message itself, so this path writes the same text
                        // twice.
                        ShowInfo(message);
                    }


                    logger.Info(message);
                    break;
                case ELogStatus.Warning:

                    if (activeMessage)
                    {
                        // ShowWarning also logs, so this path writes a duplicate entry as well.
                        ShowWarning(message);
                    }


                    logger.Warn(message);
                    break;
                case ELogStatus.Critical:

                    if (activeMessage)
                    {
                        MessageBox.Show(message, Lang.Внимание, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }


                    logger.Error(message);
                    break;
            }

            return message;
        }

        /// <summary>
        /// Запись лога уровня информации.
        /// </summary>
        /// <param name="message">Текст сообщения.</param>
        public static void Info(string message)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                return;
            }

            LogManager.Configuration.Variables["PathApp"] = Paths.PathDataApp;
            logger.Info(message);
        }


        /// <summary>
        /// Запись лога уровня информации.
        /// </summary>
        /// <param name="message">Текст сообщения.</param>
        /// <param name="args">Входые параметры сообщения.</param>
        public static void Info(string message, params object[] args)
        {
            // string.Format runs only when args are given, so messages without args may contain
            // literal braces.
            if (args == null || args.Length == 0)
            {
                Info(message);
            }
            else
            {
                Info(string.Format(message, args));
            }
        }

        /// <summary>
        /// Запись лога уровня информации с выводом сообщения.
        /// </summary>
        /// <param name="message">Текст сообщения.</param>
        /// <param name="args">Входые параметры сообщения.</param>
        public static void ShowInfo(string message, params object[] args)
        {
            // A blank message is not logged, but an empty dialog is still shown.
            string text = message;

            if (args == null || args.Length == 0)
            {
                Info(text);
                MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                text = string.Format(message, args);
                Info(text);
                MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Запись лога уровня предупреждения.
        /// </summary>
        /// <param name="message">Текст сообщения.</param>
        public static void Warning(string message)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                return;
            }

            LogManager.Configuration.Variables["PathApp"] = Paths.PathDataApp;
            logger.Warn(message);
        }


        /// <summary>
        /// Запись лога уровня предупреждения.
        /// </summary>
        /// <param name="message">Текст сообщения.</param>
        /// <param name="args">Входые параметры сообщения.</param>
        public static void Warning(string message, params object[] args)
        {
            if (args == null || args.Length == 0)
            {
                Warning(message);
            }
            else
            {
                Warning(string.Format(message, args));
            }
        }

        /// <summary>
        /// Запись лога уровня предупреждения с выводом сообщения.
        /// </summary>
        /// <param name="message">Текст сообщения.</param>
        /// <param name="args">Входые параметры сообщения.</param>
        public static void ShowWarning(string message, params object[] args)
        {
            string text = message;

            if (args == null || args.Length == 0)
            {
                Warning(text);
                MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                text = string.Format(message, args);
                Warning(text);
                MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
