namespace LormeVan.Resources
{
    /// <summary>
    /// Перевод имён перечислений, настроек и колонок по ключу словаря <see cref="Lang"/>.
    /// </summary>
    public static class Translate_v2
    {
        /// <summary>
        /// Возвращает текст по ключу или сам ключ, если в словаре его нет.
        /// </summary>
        public static string Get(string key)
        {
            if (string.IsNullOrEmpty(key))
                return key;
            return Lang.ResourceManager.GetString(key, Lang.Culture) ?? key;
        }
    }
}
