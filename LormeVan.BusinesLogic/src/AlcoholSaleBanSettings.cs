using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Запрет продажи алкоголя по датам (общая настройка базы данных)
    /// </summary>
    public class AlcoholSaleBanSettings
    {
        private const string ConfigKey = "AlcoholSaleBan";
        private static AlcoholSaleBanSettings current;

        /// <summary>
        /// Блокировать продажи в фронте
        /// </summary>
        public bool Enabled { get; set; }
        /// <summary>
        /// Блокировать весь алкоголь (алкоголь, пиво, разливное пиво)
        /// </summary>
        public bool BlockAlcohol { get; set; }
        /// <summary>
        /// Заблокированные группы товаров
        /// </summary>
        public List<int> GroupIds { get; set; } = new List<int>();
        /// <summary>
        /// Периоды запрета
        /// </summary>
        public List<AlcoholSaleBanRange> Ranges { get; set; } = new List<AlcoholSaleBanRange>();

        /// <summary>
        /// Загрузка настроек из конфигурации
        /// </summary>
        /// <param name="isRefresh">Перечитать настройку; false - вернуть уже загруженную</param>
        public static AlcoholSaleBanSettings Load(bool isRefresh)
        {
            if (current != null && !isRefresh)
                return current;

            // "NotConf" means the settings were never saved, so nothing is banned.
            string json = Configuration_v2.Get(ConfigKey, 0);
            current = (json == "NotConf" ? null : json.ToDeSerializeJson<AlcoholSaleBanSettings>()) ?? new AlcoholSaleBanSettings();

            return current;
        }

        /// <summary>
        /// Сохранение настроек в конфигурацию
        /// </summary>
        public void Save()
        {
            Configuration_v2.AddUpdateCommon(ConfigKey, this.ToSerializeJson(Formatting.None));
            current = this;
        }

        /// <summary>
        /// Действует ли запрет в указанный день
        /// </summary>
        /// <param name="date">День продажи</param>
        /// <param name="range">Период запрета, в который попал день</param>
        public bool IsActiveToday(DateTime date, out AlcoholSaleBanRange range)
        {
            range = null;
            if (!Enabled || Ranges == null)
                return false;

            range = Ranges.FirstOrDefault(r => r != null && r.Contains(date));
            return range != null;
        }

        /// <summary>
        /// Попадает ли товар под запрет: по виду (алкоголь) или по группе
        /// </summary>
        public bool IsGoodBlocked(int groupId, EGoodSubType goodSubType)
        {
            if (BlockAlcohol && (goodSubType == EGoodSubType.Alсohol || goodSubType == EGoodSubType.Beer || goodSubType == EGoodSubType.DraftBeer))
                return true;

            return GroupIds != null && GroupIds.Contains(groupId);
        }
    }

    /// <summary>
    /// Период запрета без года: день и месяц в виде "dd.MM"
    /// </summary>
    public class AlcoholSaleBanRange
    {
        /// <summary>
        /// Начало периода (dd.MM)
        /// </summary>
        public string From { get; set; }
        /// <summary>
        /// Окончание периода (dd.MM)
        /// </summary>
        public string To { get; set; }

        /// <summary>
        /// Обе даты заданы верно
        /// </summary>
        public bool IsValid()
        {
            return TryParse(From, out _, out _) && TryParse(To, out _, out _);
        }

        /// <summary>
        /// Попадает ли день в период. Период, у которого начало позже окончания, переходит через Новый год.
        /// </summary>
        public bool Contains(DateTime date)
        {
            if (!TryParse(From, out int fromMonth, out int fromDay) || !TryParse(To, out int toMonth, out int toDay))
                return false;

            int from = fromMonth * 100 + fromDay;
            int to = toMonth * 100 + toDay;
            int day = date.Month * 100 + date.Day;

            return from <= to ? day >= from && day <= to : day >= from || day <= to;
        }

        public string DisplayFrom() => From;

        public string DisplayTo() => To;

        /// <summary>
        /// Разбор строки "dd.MM"
        /// </summary>
        public static bool TryParse(string value, out int month, out int day)
        {
            month = 0;
            day = 0;

            // 2000 is a leap year, so 29.02 is accepted.
            if (!DateTime.TryParseExact((value ?? string.Empty).Trim() + ".2000", "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
                return false;

            month = date.Month;
            day = date.Day;
            return true;
        }

        /// <summary>
        /// День и месяц даты в виде "dd.MM"
        /// </summary>
        public static string FromDate(DateTime date)
        {
            return date.ToString("dd.MM", CultureInfo.InvariantCulture);
        }
    }
}
