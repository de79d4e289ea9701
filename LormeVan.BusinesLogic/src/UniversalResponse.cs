namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Универсальный ответ API
    /// </summary>
    public class UniversalResponse
    {
        /// <summary>
        /// Заголовок документа
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Заголовок
        /// </summary>
        public string Header { get; set; }
        /// <summary>
        /// Описание ответа
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Дополнительное описание
        /// </summary>
        public string Note { get; set; }
        /// <summary>
        /// Данные
        /// </summary>
        public object Data { get; set; }
        /// <summary>
        /// Результат работы
        /// </summary>
        public bool IsResult { get; set; }
        /// <summary>
        /// Код сообщения
        /// </summary>
        public int CustomCode { get; set; }
        /// <summary>
        /// Код состояния ответа сервера
        /// </summary>
        public EStatusCode StatusCode { get; set; }
    }
}
