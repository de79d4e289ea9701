namespace LormeVan.Plugins
{
    /// <summary>
    /// Плагин, регистрирующий свои повторяющиеся задачи Hangfire
    /// </summary>
    public interface IPluginHangfire
    {
        /// <summary>
        /// Регистрация повторяющихся задач плагина
        /// </summary>
        void RegisterRecurringJobs();
    }
}
