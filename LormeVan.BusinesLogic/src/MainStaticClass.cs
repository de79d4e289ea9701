namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Общие постоянные приложения
    /// </summary>
    public static class MainStaticClass
    {
        /// <summary>
        /// Краткое имя приложения для записей журнала
        /// </summary>
        public const string NameLogMini = "TeltaRex Commerce";
    }
}
