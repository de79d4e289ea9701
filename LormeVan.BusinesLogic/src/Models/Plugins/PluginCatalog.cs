/*
 * Describes the plugins on offer. The catalog wraps a list of items, and each build carries a
 * version, a download address and a SHA-256 hash. A row combines a plugin's builds with the chosen
 * build and its local install state.
 */
using System;
using System.Collections.Generic;

namespace LormeVan.BusinesLogic.Models.Plugins
{
    public class PluginCatalog
    {
        private List<PluginCatalogItem> plugins = new List<PluginCatalogItem>();
        public List<PluginCatalogItem> Plugins
        {
            get
            {
                return plugins;
            }
            set
            {
                plugins = value;
            }
        }
    }

    public class PluginBuild
    {
        public string Version { get; set; }
        public string Url { get; set; }
        public string Sha256 { get; set; }

        public override string ToString()
        {
            // Returns an empty string instead of null when no version is set, so any text built
            // from a build never receives null.
            return Version ?? string.Empty;
        }
    }

    public class PluginCatalogRow
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }

        public List<PluginBuild> Builds { get; set; } = new List<PluginBuild>();
        public PluginBuild SelectedBuild { get; set; }
        /// <summary>
        /// Null while no build is selected, and it follows whatever build is chosen later.
        /// </summary>
        public string Version { get { return SelectedBuild?.Version; } }

        public string LocalVersion { get; set; }
        public string Status { get; set; }
        public bool CanInstall { get; set; }

        public bool HasMultipleBuilds
        {
            // False for a null list as well as for a list with zero or one build.
            get { return Builds != null && Builds.Count > 1; }
        }
    }
}
