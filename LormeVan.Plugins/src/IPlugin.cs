using LormeVan.BusinesLogic;

namespace LormeVan.Plugins
{
    /// <summary>
    /// Плагин, подключаемый через MEF из папки Plugins
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// Часть программы, для которой предназначен плагин
        /// </summary>
        EType Type { get; }
        /// <summary>
        /// Страна, для которой предназначен плагин (РесурсыМиДаз - для всех)
        /// </summary>
        COUNTRY Country { get; }
    }
}
