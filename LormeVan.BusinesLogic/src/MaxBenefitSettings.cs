using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Правила льготы MAX: скидка льготным категориям по дням, часам и группам товаров (общая настройка базы данных)
    /// </summary>
    public class MaxBenefitSettings
    {
        private const string ConfigKey = "MaxBenefit";
        private static MaxBenefitSettings current;

        /// <summary>
        /// Версия формата правил
        /// </summary>
        public int RulesVersion { get; set; }
        /// <summary>
        /// Правила
        /// </summary>
        public List<MaxBenefitRow> Rows { get; set; } = new List<MaxBenefitRow>();

        /// <summary>
        /// Загрузка правил из конфигурации
        /// </summary>
        /// <param name="isRefresh">Перечитать настройку; false - вернуть уже загруженную</param>
        public static MaxBenefitSettings Load(bool isRefresh = false)
        {
            if (current != null && !isRefresh)
                return current;

            // "NotConf" means the rules were never saved, so there is no benefit.
            string json = Configuration_v2.Get(ConfigKey, 0);
            current = (json == "NotConf" ? null : json.ToDeSerializeJson<MaxBenefitSettings>()) ?? new MaxBenefitSettings();

            return current;
        }

        /// <summary>
        /// Сохранение правил в конфигурацию
        /// </summary>
        public void Save()
        {
            Configuration_v2.AddUpdateCommon(ConfigKey, this.ToSerializeJson(Formatting.None));
            current = this;
        }

        /// <summary>
        /// Проверка правил перед сохранением
        /// </summary>
        /// <returns>Текст ошибки или пустая строка</returns>
        public string GetSaveError()
        {
            for (int i = 0; i < (Rows?.Count ?? 0); i++)
            {
                MaxBenefitRow row = Rows[i];
                if (row == null) continue;

                string number = "Правило " + (i + 1) + ": ";

                if (row.Percent <= 0 || row.Percent > 100)
                    return number + "скидка должна быть больше 0 и не больше 100%.";

                if (!MaxBenefitRow.TryParseTime(row.From, out TimeSpan from) || !MaxBenefitRow.TryParseTime(row.To, out TimeSpan to))
                    return number + "время указано неверно.";

                if (from >= to)
                    return number + "часы только внутри одних суток, начало раньше окончания.";
            }

            return string.Empty;
        }

        /// <summary>
        /// Есть ли правило, действующее сейчас хотя бы для одной из групп
        /// </summary>
        public bool HasOpenRule(DateTime date, IEnumerable<int> groupIds)
        {
            List<int> ids = groupIds?.ToList() ?? new List<int>();
            return (Rows ?? new List<MaxBenefitRow>()).Any(r => r != null && r.IsOpen(date) && ids.Any(r.IsGroupIncluded));
        }

        /// <summary>
        /// Процент скидки для группы товара: наибольший из подходящих правил, 0 - нет льготы
        /// </summary>
        public decimal MatchPercent(DateTime date, MaxBenefitFlags flags, int groupId)
        {
            if (flags == null)
                return 0;

            return (Rows ?? new List<MaxBenefitRow>())
                .Where(r => r != null && r.IsOpen(date) && r.IsGroupIncluded(groupId) && r.IsStatusConfirmed(flags))
                .Select(r => r.Percent)
                .DefaultIfEmpty(0)
                .Max();
        }

        /// <summary>
        /// Наименование льготной категории
        /// </summary>
        public static string StatusName(int status)
        {
            switch ((EMaxBenefitStatus)status)
            {
                case EMaxBenefitStatus.Pensioner:
                    return "Пенсионеры";
                case EMaxBenefitStatus.Student:
                    return "Студенты";
                case EMaxBenefitStatus.LargeFamily:
                    return "Многодетные";
                case EMaxBenefitStatus.Disabled:
                    return "Инвалиды";
                default:
                    return string.Empty;
            }
        }
    }

    /// <summary>
    /// Правило льготы MAX
    /// </summary>
    public class MaxBenefitRow
    {
        /// <summary>
        /// Льготная категория (EMaxBenefitStatus)
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// Процент скидки
        /// </summary>
        public decimal Percent { get; set; }
        /// <summary>
        /// Дни недели: 1 - понедельник ... 7 - воскресенье; пусто - каждый день
        /// </summary>
        public List<int> Days { get; set; } = new List<int>();
        /// <summary>
        /// Начало (HH:mm)
        /// </summary>
        public string From { get; set; }
        /// <summary>
        /// Окончание (HH:mm)
        /// </summary>
        public string To { get; set; }
        /// <summary>
        /// Товары, на которые действует правило
        /// </summary>
        public EMaxBenefitGoodsMode GoodsMode { get; set; }
        /// <summary>
        /// Группы товаров для GoodsMode
        /// </summary>
        public List<int> GroupIds { get; set; } = new List<int>();

        /// <summary>
        /// Действует ли правило в этот день недели и час
        /// </summary>
        public bool IsOpen(DateTime date)
        {
            if (Percent <= 0)
                return false;

            // DayOfWeek counts Sunday as 0, the rules count it as 7.
            int day = date.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)date.DayOfWeek;
            if (Days != null && Days.Count > 0 && !Days.Contains(day))
                return false;

            if (!TryParseTime(From, out TimeSpan from) || !TryParseTime(To, out TimeSpan to))
                return false;

            return date.TimeOfDay >= from && date.TimeOfDay < to;
        }

        /// <summary>
        /// Действует ли правило на группу товаров
        /// </summary>
        public bool IsGroupIncluded(int groupId)
        {
            bool isListed = GroupIds != null && GroupIds.Contains(groupId);

            switch (GoodsMode)
            {
                case EMaxBenefitGoodsMode.OnlyGroups:
                    return isListed;
                case EMaxBenefitGoodsMode.AllExceptGroups:
                    return !isListed;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Подтверждена ли через MAX категория правила
        /// </summary>
        public bool IsStatusConfirmed(MaxBenefitFlags flags)
        {
            switch ((EMaxBenefitStatus)Status)
            {
                case EMaxBenefitStatus.Pensioner:
                    return flags.Pensioner;
                case EMaxBenefitStatus.Student:
                    return flags.Student;
                case EMaxBenefitStatus.LargeFamily:
                    return flags.LargeFamily;
                case EMaxBenefitStatus.Disabled:
                    return flags.Disabled;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Разбор времени "HH:mm"
        /// </summary>
        public static bool TryParseTime(string value, out TimeSpan time)
        {
            return TimeSpan.TryParseExact((value ?? string.Empty).Trim(), new[] { @"hh\:mm", @"h\:mm" }, CultureInfo.InvariantCulture, out time);
        }
    }
}
