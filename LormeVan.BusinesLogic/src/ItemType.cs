/*
 * Builds the fixed option lists used to fill choices: each static method returns a new List of
 * ItemType records, so a caller can change its copy without affecting later calls. Most lists put
 * an enum value in ID and display text in Name, taken from Lang properties, Translate_v2.Get or
 * literal Russian strings. TaxTypes and FiscalTypes also put a code string in Value. MarkTypes
 * differs: it keys items by Value and leaves ID at 0, and its contents depend on
 * CurrentSettings_v2.Country. Apart from that setting, the class keeps no state between calls.
 */
#region Using

using LormeVan.Resources;
using System;
using System.Collections.Generic;
using static System.String;

#endregion

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Тип
    /// </summary>
    public class ItemType
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Системное наименование
        /// </summary>
        public string Name { get; set; } = Empty;

        /// <summary>
        /// Отображаемое наименование
        /// </summary>
        public string DisplayName { get; set; } = Empty;

        /// <summary>
        /// Печатное наименование
        /// </summary>
        public string PrintName { get; set; } = Empty;

        /// <summary>
        /// Значение
        /// </summary>
        public string Value { get; set; } = Empty;

        /// <summary>
        /// Конструктор
        /// </summary>
        public ItemType()
        {
        }

        /// <summary>
        /// Sets only ID and Name; DisplayName, PrintName and Value stay empty unless an object
        /// initializer fills them, as TaxTypes and FiscalTypes do for Value.
        /// </summary>
        public ItemType(int id, string name)
        {
            ID = id;
            Name = name;
        }

        /// <summary>
        /// Список типов оплаты
        /// </summary>
        /// <returns>Список оплаты</returns>
        public static List<ItemType> GetPayTypes()
        {
            // Id 0, the no-binding entry, comes first, ahead of the ECodeTypePay values. The other
            // names are looked up by the enum member's name as text, so renaming a member changes
            // the key passed to Translate_v2.Get.
            return new List<ItemType>
            {
                new ItemType(0, Lang.БезПривязки),
                new ItemType((int) ECodeTypePay.Cash, Translate_v2.Get(ECodeTypePay.Cash.ToString())),
                new ItemType((int) ECodeTypePay.CreditCard, Translate_v2.Get(ECodeTypePay.CreditCard.ToString())),
                new ItemType((int)ECodeTypePay.PayQR, Translate_v2.Get(ECodeTypePay.PayQR.ToString()))
            };
        }

        /// <summary>
        /// Признак знака платежа
        /// </summary>
        /// <returns>Список сигн</returns>
        public static List<ItemType> GetSignPay()
        {
            // The ids are signs, -1 for the first entry and 1 for the second; there is no 0 entry,
            // so a stored 0 matches neither.
            return new List<ItemType>
            {
                new ItemType(-1, Lang.Расход),
                new ItemType(1, Lang.Purchase),
            };
        }

        /// <summary>
        /// Признак состояния объекта
        /// </summary>
        /// <returns>Список</returns>
        public static List<ItemType> GetStatus(bool isAll = true)
        {
            // States 0 and 1 are always present, whatever isAll is.
            List<ItemType> states = new List<ItemType>
            {
                new ItemType(0, Lang.Скрытый),
                new ItemType(1, Lang.Доступен),
            };

            // Id 2 is only offered when isAll is true; the short list leaves out the favourites
            // state.
            if (isAll)
                states.Add(new ItemType(2, Lang.ВИзбранном));

            // The result has two items when isAll is false and three when it is true.
            return states;
        }

        /// <summary>
        /// Возвращает список маркированных товаров различных стран
        /// </summary>
        public static List<ItemType> MarkTypes()
        {
            // Starts as null; a country not handled by the switch returns it unchanged.
            List<ItemType> states = null;

            // Countries not listed here get null, not an empty list, so callers must handle null.
            switch ((COUNTRY)CurrentSettings_v2.Country)
            {
                // Russia and Kazakhstan fall through to the same eleven-item list.
                case COUNTRY.Россия:
                case COUNTRY.Казахстан:
                    // These items use object initializers, so ID stays 0 for every entry and the
                    // sub-type number lives in Value as text. This is the same text form that
                    // GoodProperty_v3.GoodType holds, for example "0" for EGoodSubType.None, so a
                    // lookup must match on Value, not ID. The last two names are literals rather
                    // than Lang properties.
                    states = new List<ItemType>
                    {
                        new ItemType {Value = ((int)EGoodSubType.None).ToString(), Name = Lang.НеИспользуется},
                        new ItemType {Value = ((int)EGoodSubType.Alсohol).ToString(), Name = Lang.Алкоголь},
                        new ItemType {Value = ((int)EGoodSubType.Beer).ToString(), Name = Lang.Пиво},
                        new ItemType {Value = ((int)EGoodSubType.DraftBeer).ToString(), Name = Lang.DraftBeer},
                        new ItemType {Value = ((int)EGoodSubType.DraftNonAlcohol).ToString(), Name = Lang.DraftNonAlcohol},
                        new ItemType {Value = ((int)EGoodSubType.Tabacco).ToString(), Name = Lang.Табак},
                        new ItemType {Value = ((int)EGoodSubType.Shoes).ToString(), Name = Lang.Обувь},
                        new ItemType {Value = ((int)EGoodSubType.Common).ToString(), Name = Lang.ОбщийОдеждаЛекарства},
                        new ItemType {Value = ((int)EGoodSubType.Jewelry).ToString(), Name = Lang.Jewelry},
                        new ItemType {Value = ((int)EGoodSubType.Veterinary).ToString(), Name = "Ветпрепарат"},
                        new ItemType {Value = ((int)EGoodSubType.VeterinaryRecipe).ToString(), Name = "Ветпрепарат (рецепт)"}
                    };
                    break;
                // Belarus gets only None and Common; the Common entry is named with Lang.Общий
                // rather than the longer name used in the Russia list.
                case COUNTRY.Беларусь:
                    // Each country branch builds its own list, so changing one list does not
                    // change the others even where their contents match.
                    states = new List<ItemType>
                    {
                        new ItemType
                        {
                            Value = ((int)EGoodSubType.None).ToString(),
                            Name = Lang.НеИспользуется
                        },
                        new ItemType
                        {
                            Value = ((int)EGoodSubType.Common).ToString(),
                            Name = Lang.Общий
                        }
                    };
                    break;
                // Uzbekistan builds the same two entries as Belarus in a separate list.
                case COUNTRY.Узбекистан:
                    states = new List<ItemType>
                    {
                        new ItemType
                        {
                            Value = ((int)EGoodSubType.None).ToString(),
                            Name = Lang.НеИспользуется
                        },
                        new ItemType
                        {
                            Value = ((int)EGoodSubType.Common).ToString(),
                            Name = Lang.Общий
                        }
                    };
                    break;
            }

            // Returns the chosen list or null, so callers must check before binding or iterating.
            return states;
        }

        /// <summary>
        /// Список типов товаров
        /// </summary>
        public static List<ItemType> GetGoodTypes()
        {
            // Ids are EGoodType values; the order here is the order shown to the user, not a sort
            // by id.
            return new List<ItemType>
            {
                new ItemType((int)EGoodType.GoodBase, Lang.Товар),
                new ItemType((int)EGoodType.GoodWithAttributes, Lang.ТоварCХарактеристиками),
                new ItemType((int)EGoodType.Service, Lang.Услуга),
                new ItemType((int)EGoodType.Recipe, Lang.Рецепт),
                new ItemType((int)EGoodType.Set, Lang.Набор),
                new ItemType((int)EGoodType.Subscription, Lang.Абонемент),
                new ItemType((int)EGoodType.Rate, Lang.Тариф),
                new ItemType((int)EGoodType.Certificate, Lang.Сертификат),
            };
        }

        /// <summary>
        /// Список типов партнёров
        /// </summary>
        public static List<ItemType> GetPartnerTypes()
        {
            // Ids are EPartnerType values, with Universal placed first.
            return new List<ItemType>
            {
                new ItemType((int)EPartnerType.Universal, Lang.Универсальный),
                new ItemType((int)EPartnerType.Client, Lang.Клиент),
                new ItemType((int)EPartnerType.Supplier, Lang.Поставщик),
                new ItemType((int)EPartnerType.Producer, Lang.Производитель)
            };
        }

        /// <summary>
        /// Список типов атрибутов товаров
        /// </summary>
        public static List<ItemType> GetAttibuteTypes()
        {
            // Ids are EAttributeType values; Common sits second to last, before ShelfLife, in the
            // order given here.
            return new List<ItemType>
            {
                new ItemType((int)EAttributeType.Size, Lang.Размер),
                new ItemType((int)EAttributeType.Weight, Lang.Весовой),
                new ItemType((int)EAttributeType.Gift, Lang.Подарочный),
                new ItemType((int)EAttributeType.CCD, Lang.ГТД),
                new ItemType((int)EAttributeType.Common, Lang.Общий),
                new ItemType((int)EAttributeType.ShelfLife, Lang.СрокиГодности)
            };
        }

        /// <summary>
        /// Список типов налогооблажения (Россия)
        /// </summary>
        /// <returns>Список типов</returns>
        public static List<ItemType> TaxTypes()
        {
            // ID is the ETaxSystem value, Name is a literal abbreviation, and Value is a
            // two-character zero-padded code such as "01" or "08". Because Value is text, a
            // comparison must use the padded string, for example "08", not "8".
            // GoodProperty_v3.TaxSystem defaults to ETaxSystem.Patent, the last entry here.
            return new List<ItemType>
            {
                new ItemType((int)ETaxSystem.GeneralTaxation, "ОСН"){ Value = "01"},
                new ItemType((int)ETaxSystem.SimplifiedTaxation, "УСН/АУСН доход"){Value = "02"},
                new ItemType((int)ETaxSystem.SimplifiedTaxation2, "УСН/AУСН доход-расход"){Value = "04"},
                new ItemType((int)ETaxSystem.Imputation, "ЕНВД"){Value = "08"},
                new ItemType((int)ETaxSystem.FixedAgriculturalTax, "ЕСН"){Value = "16"},
                new ItemType((int)ETaxSystem.Patent, "Патент"){Value = "32"},
            };
        }

        /// <summary>
        /// ЛИСТ ТИПОВ ШАБЛОНОВ
        /// </summary>
        /// <returns>ЛИСТ ТИПОВ</returns>
        public static List<ItemType> GetReceiptTemplateTypes()
        {
            // Names are literals and Value is left empty, so these items can be told apart only by
            // ID.
            return new List<ItemType>
            {
                new ItemType ((int)EReceiptTemplateType.Common, "Общий"),
                new ItemType ((int)EReceiptTemplateType.NotFiscal, "Нефискальный"),
                new ItemType ((int)EReceiptTemplateType.Service, "Служебный"),
                new ItemType ((int)EReceiptTemplateType.Fixation, "Фиксация (Кухня)"),
                new ItemType ((int)EReceiptTemplateType.GoodReceipt, "Товарный чек"),
                new ItemType ((int)EReceiptTemplateType.PreReceipt, "Пречек"),
            };
        }

        /// <summary>
        /// Список типов
        /// </summary>
        /// <returns>Список типов</returns>
        public static List<ItemType> FiscalTypes()
        {
            // Every entry pairs the EFiscalPrintTypeID value in ID with a code string in Value,
            // from short abbreviations such as "Т" to full phrases such as "ТОРГОВЫЙ СБОР".
            // GoodProperty_v3.GoodFPID defaults to EFiscalPrintTypeID.Good, which is the first
            // entry, so a new good lines up with the top of this list.
            return new List<ItemType>
            {
                new ItemType((int)EFiscalPrintTypeID.Good, "Товар"){ Value = "Т"},
                new ItemType((int)EFiscalPrintTypeID.ExcisableGood, "Подакцизный товар"){Value = "АТ"},
                new ItemType((int)EFiscalPrintTypeID.Work, "Работа"){Value = "Р"},
                new ItemType((int)EFiscalPrintTypeID.Service, "Услуга"){Value = "У"},
                new ItemType((int)EFiscalPrintTypeID.StakeOfGambling, "Ставка азартной игры"){Value = "СА"},
                new ItemType((int)EFiscalPrintTypeID.WinningGame, "Выигрыш азартной игры"){Value = "ВА"},
                new ItemType((int)EFiscalPrintTypeID.LotteryTicket, "Лотерейный билет"){Value = "СЛ"},
                new ItemType((int)EFiscalPrintTypeID.LotteryWinning, "Выигрыш лотереи"){Value = "ВЛ"},
                new ItemType((int)EFiscalPrintTypeID.RID, "Предоставление РИД"){Value = "РИД"},
                new ItemType((int)EFiscalPrintTypeID.Payment, "Платеж"){Value = "П"},
                new ItemType((int)EFiscalPrintTypeID.AgentFee, "Агентское вознаграждение"){Value = "АВ"},
                new ItemType((int)EFiscalPrintTypeID.Payout, "Выплата"){Value = "В"},
                new ItemType((int)EFiscalPrintTypeID.OtherPiece, "Иной предмет расчета"){Value = "ИПР"},
                new ItemType((int)EFiscalPrintTypeID.PropertyRight, "Передача имущественных прав"){Value = "ИМУЩЕСТВЕННОЕ ПРАВО"},
                new ItemType((int)EFiscalPrintTypeID.NonOperatingIncome, "Внереализационный доход"){Value = "ВНЕРЕАЛИЗАЦИОННЫЙ ДОХОД"},
                new ItemType((int)EFiscalPrintTypeID.OtherPayments, "Иной платеж или взнос"){Value = "ИНЫЕ ПЛАТЕЖИ И ВЗНОСЫ"},
                new ItemType((int)EFiscalPrintTypeID.TradingFee, "Уплаченный торговый сбор"){Value = "ТОРГОВЫЙ СБОР"},
                new ItemType((int)EFiscalPrintTypeID.HealthResortFee, "Курортный сбор"){Value = "КУРОРТНЫЙ СБОР"},
                new ItemType((int)EFiscalPrintTypeID.Deposit, "Залог"){Value = "ЗАЛОГ"},
                new ItemType((int)EFiscalPrintTypeID.Consumption, "Расход"){Value = "РАСХОД"},
                new ItemType((int)EFiscalPrintTypeID.ContributionPS_IP, "Взнос на ОПС ИП"){Value = "ВЗНОСЫ НА ОПС ИП"},
                new ItemType((int)EFiscalPrintTypeID.ContributionPS, "Взнос на ОПС"){Value = "ВЗНОСЫ НА ОПС"},
                new ItemType((int)EFiscalPrintTypeID.ContributionMS_IP, "Взнос на ОМС ИП"){Value = "ВЗНОСЫ НА ОМС ИП"},
                new ItemType((int)EFiscalPrintTypeID.ContributionMS, "Взнос на ОМС"){Value = "ВЗНОСЫ НА ОМС"},
                new ItemType((int)EFiscalPrintTypeID.ContributionSS, "Взнос на ОСС"){Value = "ВЗНОСЫ НА ОСС"},
                new ItemType((int)EFiscalPrintTypeID.CasinoPayment, "Платёж казино"){Value = "ПК"},
                new ItemType((int)EFiscalPrintTypeID.DC, "Выдачы денежных средств БПА"){Value = "ВЫДАЧА ДС"},
                new ItemType((int)EFiscalPrintTypeID.ExciseWithoutMarkingCode, "Подакцизный без кода маркировки"){Value = "АТНМ"},
                new ItemType((int)EFiscalPrintTypeID.ExciseWithMarkingCode, "Подакцизный с кодом маркировки"){Value = "АТМ"},
                new ItemType((int)EFiscalPrintTypeID.MarkedWithoutMarkingCode, "Маркированый товар без кода маркировки"){Value = "ТНМ"},
                new ItemType((int)EFiscalPrintTypeID.MarkedWithMarkingCode, "Маркированый товар с кодом маркировки"){Value = "ТМ"}
            };
        }
    }
}
