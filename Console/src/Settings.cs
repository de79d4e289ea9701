namespace Console
{
    /// <summary>
    /// Параметр файла настроек App.json (список пар имя - значение).
    /// </summary>
    public class Settings
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
