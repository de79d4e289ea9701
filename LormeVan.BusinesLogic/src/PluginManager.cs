/*
 * Loads plugins by scanning the plugins folder for DLLs and composing them with MEF into the
 * Plugins list. LoadPlugins can be called again: it empties the list and disposes the previous
 * container, then builds a new one from only those assemblies that export the IPlugin contract.
 * GetBack then filters the loaded plugins for the back office.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.IO;
using System.Linq;
using LormeVan.Plugins;

namespace LormeVan.BusinesLogic
{
    public class PluginManager
    {
        /// <summary>
        /// Cleared at the start of each LoadPlugins call and filled by ComposeParts.
        /// </summary>
        [ImportMany(typeof(IPlugin))]
        public List<IPlugin> Plugins { get; } = new List<IPlugin>();

        /// <summary>
        /// Container from the latest load, disposed when the next load starts.
        /// </summary>
        private CompositionContainer _container;


        public void LoadPlugins()
        {
            try
            {
                Plugins.Clear();
                _container?.Dispose();
                _container = null;

                var validCatalogs = new List<ComposablePartCatalog>();

                foreach (var file in Directory.GetFiles(Paths.GetPathPlugins, "*.dll"))
                {
                    try
                    {
                        var catalog = new AssemblyCatalog(file);
                        // An assembly is kept only if some part exports the IPlugin contract by
                        // full type name; other assemblies are skipped without a log entry.
                        if (catalog.Parts.Any(part =>
                                part.ExportDefinitions.Any(export => export.ContractName == typeof(IPlugin).FullName)))
                        {
                            validCatalogs.Add(catalog);
                        }
                    }
                    catch (System.Reflection.ReflectionTypeLoadException ex)
                    {
                        // A type load failure is logged per file and does not stop the scan of the
                        // remaining files.
                        AppLogs.MessageLog(ex, $"Плагин {Path.GetFileName(file)} не загружен (несовместимая версия).",
                            ELogStatus.Information);
                    }
                    catch (Exception ex)
                    {
                        AppLogs.MessageLog(ex, $"Ошибка при загрузке {Path.GetFileName(file)}", ELogStatus.Information);
                    }
                }

                var aggregateCatalog = new AggregateCatalog(validCatalogs);
                _container = new CompositionContainer(aggregateCatalog);
                // Composition fills Plugins from all kept assemblies in one step.
                _container.ComposeParts(this);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Ошибка загрузки плагинов", ELogStatus.Information);
            }
        }

        public List<IPlugin> GetBack()
        {
            // Keeps back-office plugins whose country is either COUNTRY.РесурсыМиДаз or the
            // country in the current settings.
            return Plugins.Where(p => p.Type == EType.BackOffice && (p.Country == COUNTRY.РесурсыМиДаз || p.Country == (COUNTRY)CurrentSettings_v2.Country)).ToList();
        }
    }
}
