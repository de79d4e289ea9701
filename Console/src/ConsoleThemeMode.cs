namespace Console
{
    /// <summary>
    /// Тема оформления: как в системе, светлая, тёмная. В файле ui.theme хранится числовое значение.
    /// </summary>
    public enum ConsoleThemeMode
    {
        System = 0,
        Light = 1,
        Dark = 2
    }
}
