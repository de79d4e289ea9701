using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Файл настроек рабочего места (App.json) и горячие клавиши
    /// </summary>
    public static class AppSettings
    {
        /// <summary>
        /// Имя файла настроек в папке Paths.PathDataApp
        /// </summary>
        public static string configFile_v2 = "App.json";

        /// <summary>
        /// Загрузка настроек из файла в CurrentSettings_v2.All и в статические свойства CurrentSettings_v2
        /// </summary>
        /// <returns>Файл настроек существует</returns>
        public static bool IsConfigExists()
        {
            string pathConfig = Paths.PathDataApp + configFile_v2;
            bool isExists = File.Exists(pathConfig);

            // The file holds only Name and Value; a missing or unreadable file leaves the defaults.
            List<Setting> settings = isExists ? File.ReadAllText(pathConfig).ToDeSerializeJson<List<Setting>>() : null;
            settings = settings ?? new List<Setting>();

            // Type and Group are not stored in the file and come back from the defaults
            // catalogue; settings missing from the file are added with their default values.
            foreach (Setting setting in Setting.DefaultSettings)
            {
                Setting loaded = settings.FirstOrDefault(s => string.Equals(s.Name, setting.Name, StringComparison.OrdinalIgnoreCase));

                if (loaded == null)
                {
                    settings.Add(new Setting(setting.Sort, setting.Name, setting.Value, setting.Type, setting.Group));
                    continue;
                }

                loaded.Type = setting.Type;
                loaded.Group = setting.Group;
            }

            CurrentSettings_v2.All = settings;
            Setting.GetSort();

            foreach (Setting setting in CurrentSettings_v2.All)
            {
                GlobalCommon.SetStaticVariable(setting.Name, setting.Value);
            }

            return isExists;
        }

        /// <summary>
        /// Загрузка горячих клавиш
        /// </summary>
        /// <param name="isDefault">Стандартный набор вместо сохранённого</param>
        public static void GetHotKeys(bool isDefault)
        {
            HotKeysManager.Load(isDefault);
        }
    }
}
