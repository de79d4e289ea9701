namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Элемент справочника (товар, партнёр, объект, организация, пользователь, стол, кран)
    /// </summary>
    public interface IDictionary_v2
    {
        /// <summary>
        /// Внутренний ID
        /// </summary>
        int ID { get; }
        /// <summary>
        /// Наименование
        /// </summary>
        string DisplayName { get; }
        /// <summary>
        /// Группа справочника
        /// </summary>
        int GroupID { get; }
        /// <summary>
        /// Состояние записи
        /// </summary>
        int Status { get; set; }
        /// <summary>
        /// Отмечен в списке
        /// </summary>
        bool IsChecked { get; }

        void BeginEdit();
        void CancelEdit();
        void EndEdit();
        /// <summary>
        /// Сохранение состояния записи в базе
        /// </summary>
        bool UpdateStatus();
    }
}
