using LormeVan.BusinesLogic;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace LormeVan.Modules.TelraTix
{
    /// <summary>
    /// Функционал по управлению автоскидом МегаХенд
    /// </summary>
    public class TelraTix
    {
        private static string telraTixDiscount;
        private static string telraTixMethodDiscount;
        private static int? telraTixMultiBonusPercent;
        private static int? telraTixCardBonusPercent;

        /// <summary>
        /// Текущая скидка магазина
        /// </summary>
        public static string TelraTixDiscount
        {
            get
            {
                // The value is cached only when a setter assigns it; reads from configuration are
                // not stored, so every call before that queries Configuration_v2 again.
                if (!string.IsNullOrWhiteSpace(telraTixDiscount))
                    return telraTixDiscount;

                string res = Configuration_v2.Get("TelraTixDiscount", 0);
                // Returns null for an unset value. GetDiscount then fails TryParse and keeps the
                // incoming discount.
                if (res.Equals("NotConf"))
                    return null;

                return res;
            }
            set { telraTixDiscount = value; }
        }


        /// <summary>
        /// Скидка для друких магазинов по времени работы МегаХенд, данные должны с Базы "Центральные настройки"
        /// </summary>
        public static string TelraTixMethodDiscount
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(telraTixMethodDiscount))
                    return telraTixMethodDiscount;

                string res = Configuration_v2.Get("TelraTixMethodDiscount", 0);
                if (res.Equals("NotConf"))
                    return string.Empty;

                return res;
            }
            set { telraTixMethodDiscount = value; }
        }


        /// <summary>
        /// Бонусный процент при оплате с разных счетов (по умолчанию 5%)
        /// </summary>
        public static int TelraTixMultiBonusPercent
        {
            get
            {
                if (telraTixMultiBonusPercent.HasValue)
                    return telraTixMultiBonusPercent.Value;

                int res = Configuration_v2.GetInt("TelraTixMultiBonusPercent");
                // A configured 0 cannot be told apart from a missing value, so it becomes the
                // default 5.
                telraTixMultiBonusPercent = res == 0 ? 5 : res;

                return telraTixMultiBonusPercent.Value;
            }
        }


        /// <summary>
        /// Бонусный процент при оплате с карты (по умолчанию 3%)
        /// </summary>
        public static int TelraTixCardBonusPercent
        {
            get
            {
                if (telraTixCardBonusPercent.HasValue)
                    return telraTixCardBonusPercent.Value;

                int res = Configuration_v2.GetInt("TelraTixCardBonusPercent");
                // A configured 0 is replaced by the default 3, for the same reason.
                telraTixCardBonusPercent = res == 0 ? 3 : res;

                return telraTixCardBonusPercent.Value;
            }
        }


        /// <summary>
        /// Возвращает размер скидки МегаХенд
        /// </summary>
        /// <param name="isInfo">Возвращать -1, если скидки остановлены</param>
        /// <param name="currentDiscount">Скидка по цепочке</param>
        /// <returns></returns>
        public static decimal GetDiscount(bool isInfo = false, decimal currentDiscount = 0)
        {
            if (!CurrentSettings_v2.IsSecondHand)
                return currentDiscount;

            // "-1" is the stopped marker set by StopDiscount. Only the info call sees -1; others
            // get the chain discount unchanged.
            if (TelraTixDiscount == "-1")
            {
                if (isInfo)
                    return -1;

                return currentDiscount;
            }

            DateTime discountDate;
            if (!DateTime.TryParse(TelraTixDiscount, out discountDate))
                return currentDiscount;

            // This is not cut to midnight, so the day count depends on the time of day. Math.Abs
            // makes a start date in the future count the same as a past one.
            TimeSpan dayInterval = DateTime.Now - discountDate;

            // This is a fixed ladder from 20 up to 95. Each step only raises the chain discount,
            // never lowers it; days 14 and above leave it as passed in.
            switch (Math.Abs(dayInterval.Days))
            {
                case 0:
                case 1:
                    currentDiscount = 20 >= currentDiscount ? 20 : currentDiscount;
                    break;
                case 2:
                case 3:
                    currentDiscount = 30 >= currentDiscount ? 30 : currentDiscount;
                    break;
                case 4:
                case 5:
                    currentDiscount = 40 >= currentDiscount ? 40 : currentDiscount;
                    break;
                case 6:
                case 7:
                    currentDiscount = 50 >= currentDiscount ? 50 : currentDiscount;
                    break;
                case 8:
                case 9:
                    currentDiscount = 60 >= currentDiscount ? 60 : currentDiscount;
                    break;
                case 10:
                    currentDiscount = 70 >= currentDiscount ? 70 : currentDiscount;
                    break;
                case 11:
                    currentDiscount = 80 >= currentDiscount ? 80 : currentDiscount;
                    break;
                case 12:
                    currentDiscount = 90 >= currentDiscount ? 90 : currentDiscount;
                    break;
                case 13:
                    currentDiscount = 95 >= currentDiscount ? 95 : currentDiscount;
                    break;
            }

            return currentDiscount;
        }

        /// <summary>
        /// Возвращает размер скидки МегаХенд
        /// </summary>
        /// <param name="day">Количество дней</param>
        /// <returns></returns>
        public static double GetDiscount(double day)
        {
            // Only whole numbers 0 to 13 match. Fractional days and values outside that range fall
            // to 0.
            switch (day)
            {
                case 0:
                case 1:
                    return 0;
                case 2:
                case 3:
                    return 10;
                case 4:
                    return 20;
                case 5:
                    return 30;
                case 6:
                case 7:
                    return 40;
                case 8:
                case 9:
                    return 50;
                case 10:
                    return 60;
                case 11:
                    return 70;
                case 12:
                    return 80;
                case 13:
                    return 90;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Останавливает действие автоматических скидок
        /// </summary>
        public static void StopDiscount(string dateDiscount)
        {
            if (!CurrentSettings_v2.IsSecondHand)
                return;

            // A blank or unconfigured date is stored as "-1", the marker that GetDiscount reads as
            // stopped markdowns. Because "-1" does not parse as a date, the method returns at the
            // next check.
            TelraTixDiscount = string.IsNullOrWhiteSpace(dateDiscount) || dateDiscount == "NotConf" ? "-1" : dateDiscount.ToString();

            DateTime discountDate;
            if (!DateTime.TryParse(TelraTixDiscount, out discountDate))
                return;

            DateTime nowData = DateTime.Now;
            TimeSpan dayInterval = nowData - discountDate;

            DisountItem item = new DisountItem();
            item.GetDiscountModel();

            // A new cycle starts once the day count reaches DayCycle. With the default
            // of 14, a start on the 1st rolls over on the 15th; if that day is missed, the
            // rollover happens at the next check.
            if (Math.Abs(dayInterval.Days) >= item.DayCycle)
            {
                Configuration_v2.AddUpdate("TelraTixDiscount", nowData.ToShortDateString());
                TelraTixDiscount = nowData.ToShortDateString();

                // Reloaded after the start date has been reset to today, so the new cycle's day 0
                // flags are read and then written back into the schedule setting.
                item.GetDiscountModel();
                var val = item.Serialize(item);

                TelraTixMethodDiscount = val;
                Configuration_v2.AddUpdate("TelraTixMethodDiscount", val);

                // Logged only when a new cycle has actually been started.
                ApplicationLog.AddRecord(AppLogs.MessageLog($"Выполнен автоматический запуск скидок МегаХенд", ELogStatus.Information, false), ELogStatus.Information, "TeltaRex Commerce");
            }
        }
    }

    #region Classes

    /// <summary>
    /// День скидки
    /// </summary>
    public class DayDiscount
    {
        /// <summary>
        /// День
        /// </summary>
        public int Day { get; set; }

        /// <summary>
        /// День в человечиском виде
        /// </summary>
        public string DayPlus1
        {
            get
            {
                DateTime startTelraTixData;
                // Shows the 1-based day number and its calendar date counted from the cycle start.
                // If the start date does not parse, today is used as the start.
                if (DateTime.TryParse(Modules.TelraTix.TelraTix.TelraTixDiscount, out startTelraTixData))
                    return $"{Day + 1} ({startTelraTixData.AddDays(Day).ToShortDateString()})";
                else
                    return $"{Day + 1} ({DateTime.Now.AddDays(Day).ToShortDateString()})";
            }
            set
            {
                // The computed string is assigned only to the local value, so setting this
                // property changes nothing; it exists so the property has a setter.
                DateTime startTelraTixData;
                if (DateTime.TryParse(Modules.TelraTix.TelraTix.TelraTixDiscount, out startTelraTixData))
                    value = $"{Day + 1} ({startTelraTixData.AddDays(Day).ToShortDateString()})";
                else
                    value = $"{Day + 1} ({DateTime.Now.AddDays(Day).ToShortDateString()})";
            }
        }

        /// <summary>
        /// Скидка
        /// </summary>
        public decimal Discount { get; set; }

        /// <summary>
        /// Признак цена за день (для зайцев)
        /// </summary>
        public bool IsPrice { get; set; }

        /// <summary>
        /// Признак т-Д-Рождения
        /// </summary>
        public bool IsHappyBirthday { get; set; }

        /// <summary>
        /// Признак нового цикла
        /// </summary>
        public bool IsNewCycle { get; set; }
    }

    /// <summary>
    /// Holds one markdown schedule, stored as JSON under the TelraTixMethodDiscount setting. Days in
    /// ListDiscount count from the cycle start at 0, and a day with no entry gives no discount.
    /// </summary>
    public class DisountItem
    {
        /// <summary>
        /// Цикл действия скидок МегаХенд
        /// </summary>
        public int DayCycle { get; set; } = 14;

        /// <summary>
        /// Текущая скидка
        /// </summary>
        public decimal CurrentDiscount { get; set; }

        /// <summary>
        /// Скидка за T-Д-Рождения
        /// </summary>
        public decimal HappyBirthdayDiscount { get; set; } = 10;

        /// <summary>
        /// Выполнять наложение дополнительной скидки, при любых условиях
        /// </summary>
        public bool IsAdditionalDiscount { get; set; }

        /// <summary>
        /// Признак т-Д-Рождения
        /// </summary>
        public bool IsHappyBirthday { get; set; }

        /// <summary>
        /// Признак нового цикла
        /// </summary>
        public bool IsNewCycle { get; set; }

        /// <summary>
        /// Признак цена за день
        /// </summary>
        public bool IsPriceDay { get; set; }

        /// <summary>
        /// Не брать в акцию
        /// </summary>
        public bool IsNotSale { get; set; }

        /// <summary>
        /// Цена за день
        /// </summary>
        public decimal PriceDay { get; set; }

        /// <summary>
        /// Список скидок
        /// </summary>
        public System.Collections.Generic.List<DayDiscount> ListDiscount { get; set; }

        /// <summary>
        /// Получить данные
        /// </summary>
        public void GetDiscountModel()
        {
            if (!Deserialize())
                return;

            DateTime discountDate;
            if (!DateTime.TryParse(Modules.TelraTix.TelraTix.TelraTixDiscount, out discountDate))
                discountDate = DateTime.Now;

            // Both dates are cut to midnight, so the day index counts calendar days and not
            // elapsed hours. For example, a start of 10th 18:00 read on 11th 09:00 gives day 1,
            // not day 0.
            discountDate = new DateTime(discountDate.Year, discountDate.Month, discountDate.Day, 0, 0, 0);

            TimeSpan dayInterval = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0) - discountDate;

            GetCurrentDiscount(dayInterval.Days);

            // The birthday bonus is added on top of the day's discount and capped at 100. For
            // example, 95 + 10 gives 100.
            CurrentDiscount = IsHappyBirthday ? (CurrentDiscount + HappyBirthdayDiscount) : CurrentDiscount;
            CurrentDiscount = CurrentDiscount > 100 ? 100 : CurrentDiscount;
        }

        /// <summary>
        /// Получить текущую скидку по дню
        /// </summary>
        /// <param name="day"></param>
        public void GetCurrentDiscount(int day)
        {
            // If several entries share the same Day, the first one wins.
            DayDiscount dayDiscountData = ListDiscount?.Where(x => x.Day == day).FirstOrDefault();
            decimal cDiscount = dayDiscountData == null ? decimal.Zero : dayDiscountData.Discount;
            bool isPrice = dayDiscountData != null && dayDiscountData.IsPrice;

            IsNewCycle = dayDiscountData != null && dayDiscountData.IsNewCycle;
            IsHappyBirthday = dayDiscountData != null && dayDiscountData.IsHappyBirthday;
            // Pushes the new-cycle flag into shared settings each time a day is looked up, so
            // looking up an item's day also overwrites it.
            CurrentSettings_v2.IsTelraTixNewCycle = IsNewCycle;

            // On a price day the list value is a price and not a percent, so it goes to PriceDay
            // and CurrentDiscount keeps its previous value.
            if (isPrice)
                PriceDay = cDiscount;
            else
                CurrentDiscount = cDiscount;

            IsPriceDay = isPrice;
        }

        /// <summary>
        /// Возвращает скидку для конретного товара
        /// </summary>
        /// <param name="expirDate"></param>
        /// <returns></returns>
        public decimal GetGoodDiscount(DateTime expirDate)
        {
            TimeSpan dayInterval = DateTime.Now - expirDate;

            int dayData = dayInterval.Days;
            // An item aged 0 to DayCycle days inclusive gets that day's entry. A future expiry
            // date or an older item gets zero, and a price day also gives zero percent.
            if (dayData >= 0 && dayData <= DayCycle)
            {
                GetCurrentDiscount(dayData);
                if (IsPriceDay)
                    return decimal.Zero;

                return CurrentDiscount;
            }
            else { return decimal.Zero; }
        }

        /// <summary>
        /// Десериализует настройки в DisountItem
        /// </summary>
        /// <returns></returns>
        public bool Deserialize()
        {
            try
            {
                // An empty or unconfigured schedule returns false, so the caller keeps its
                // defaults and computes nothing.
                if (string.IsNullOrWhiteSpace(Modules.TelraTix.TelraTix.TelraTixMethodDiscount))
                    return false;

                DisountItem disountItemResult = JsonConvert.DeserializeObject<DisountItem>(Modules.TelraTix.TelraTix.TelraTixMethodDiscount);

                // Only the schedule fields are copied. CurrentDiscount, PriceDay and the flags are
                // worked out afterwards from the chosen day.
                DayCycle = disountItemResult.DayCycle;
                IsPriceDay = disountItemResult.IsPriceDay;
                ListDiscount = disountItemResult.ListDiscount;
                IsAdditionalDiscount = disountItemResult.IsAdditionalDiscount;
                IsNotSale = disountItemResult.IsNotSale;
                HappyBirthdayDiscount = disountItemResult.HappyBirthdayDiscount;
            }
            catch (Exception exc)
            {
                AppLogs.MessageLog(exc, $"TelraTixDiscount Deserialize{exc.ToString()}", ELogStatus.Information, false, true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Сериализует DisountItem в строку
        /// </summary>
        /// <param name="mh"></param>
        /// <returns></returns>
        public string Serialize(DisountItem mh)
        {
            return JsonConvert.SerializeObject(mh, Formatting.Indented);
        }
    }

    #endregion Classes
}
