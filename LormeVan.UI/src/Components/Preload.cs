using Krypton.Toolkit;

namespace LormeVan.UI
{
    /// <summary>
    /// Настройки оформления, заданные при запуске приложения
    /// </summary>
    public static class Preload
    {
        /// <summary>
        /// Палитра Krypton для форм
        /// </summary>
        public static PaletteMode Krypton_Pallete { get; set; } = PaletteMode.Global;
    }
}
