using System;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Лог, который фиксируется через окно авторизации
    /// </summary>
    public class UserLog
    {
        /// <summary>
        /// Дата лога
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// Лог
        /// </summary>
        public string Log { get; set; }
        /// <summary>
        /// Полное имя компьютера
        /// </summary>
        public string MachineName { get; set; }
    }
}
