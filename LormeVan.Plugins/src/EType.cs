namespace LormeVan.Plugins
{
    /// <summary>
    /// Часть программы, в которой работает плагин
    /// </summary>
    public enum EType
    {
        /// <summary>
        /// Бэк-офис
        /// </summary>
        BackOffice = 0,
    }
}
