namespace CylaRen
{
    /// <summary>
    /// Строка таблицы марок (колонка Excise)
    /// </summary>
    public class h<T>
    {
        public h(T value)
        {
            Excise = value;
        }

        public T Excise { get; set; }
    }

    /// <summary>
    /// Тело запроса с одним идентификатором документа
    /// </summary>
    public class j<T>
    {
        public j(T id)
        {
            this.id = id;
        }

        public T id { get; set; }
    }
}
