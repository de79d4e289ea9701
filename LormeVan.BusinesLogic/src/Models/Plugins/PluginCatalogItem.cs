using System.Collections.Generic;

namespace LormeVan.BusinesLogic.Models.Plugins
{
    /// <summary>
    /// Плагин в catalog.json: одна сборка (Version, Url, Sha256) или список сборок Builds
    /// </summary>
    public class PluginCatalogItem
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public string Url { get; set; }
        public string Sha256 { get; set; }
        public List<PluginBuild> Builds { get; set; } = new List<PluginBuild>();
    }
}
