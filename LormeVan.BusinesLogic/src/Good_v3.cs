/*
 * Keeps one catalog good: its scalar columns live in a private DictionaryStruct, prices come from
 * the shared TeltaRexData price index, and a backup copy of the struct supports BeginEdit,
 * CancelEdit and EndEdit. The static Find method turns typed or scanned text into an Item by
 * trying, in order, a free price, an excise mark, a weight barcode, then code, article, barcode
 * and name, and lastly property values. Add and Update save the good and its child lists inside
 * one transaction scope, and each saved row is also added to, changed in or removed from the
 * in-memory TeltaRexData lists. The Base methods at the end hold the SQL, with a PostgreSQL or SQL
 * Server text chosen by CurrentSettings_v2.DatabaseType. Update reads backupData for its image
 * check and change log, so BeginEdit (or BackupImage) should come before the edits and EndEdit
 * after Update.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Transactions;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LormeVan.BusinesLogic
{
    using BusinesLogic.Components;
    using BusinesLogic.Goods;
    using Dapper;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Class of the goods.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class Good_v3 : IDictionary_v2, ICloneable, INotifyPropertyChanged
    {
        #region События

        /// <summary>
        /// Событие "Изменено свойство"
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion События

        #region Свойства

        /// <summary>
        /// Имя таблицы
        /// </summary>
        private const string TableName = "Goods";

        /// <summary>
        /// Признак наличия отредактированной цены
        /// </summary>
        public bool isOtherPrice;

        /// <summary>
        /// Приходная цена
        /// </summary>
        private decimal priceIn;

        /// <summary>
        /// Продажная цена
        /// </summary>
        private decimal? priceOut;

        /// <summary>
        /// Идентификатор ценовой группы по умолчанию
        /// </summary>
        private static int priceGroupId = 2;

        /// <summary>
        /// Свойства товара
        /// </summary>
        [Display(Name = "Свойства")]
        private GoodProperty_v3 property;

        /// <summary>
        /// Список цен товара.
        /// </summary>
        private List<Price_v3> prices;

        #endregion Свойства

        #region Свойства доступа

        /// <summary>
        /// Идентификатор (ID)
        /// </summary>
        public int ID
        {
            // Every scalar column of the good is kept in currentData rather than in separate
            // fields, so CancelEdit restoring the struct also rolls back the ID. InsertBase writes
            // the new database key here.
            get { return currentData.id; }
            set { currentData.id = value; }
        }

        /// <summary>
        /// Код
        /// </summary>
        [Display(Name = "Код")]
        public string Code
        {
            // Find compares this code without regard to case, and Add fills an empty code from
            // GetMaxCode before inserting.
            get { return currentData.code; }
            set { currentData.code = value; }
        }

        /// <summary>
        /// Код товара как целочисленное значение
        /// </summary>
        public int CodeNumber => ConvertString.ToInt(Code, true);

        /// <summary>
        /// Артикул
        /// </summary>
        [Display(Name = "Артикул")]
        public string Article
        {
            // Find matches the article without regard to case, after the code and before the
            // barcode.
            get { return currentData.article; }
            set { currentData.article = value; }
        }

        /// <summary>
        /// Имя (наименование)
        /// </summary>
        [Display(Name = "Имя")]
        public virtual string DisplayName
        {
            // The setter also updates PrintName while the print name still follows the display
            // name. Example: display "Milk" and print "Milk", set to "Milk 1L": both change. With
            // print "Milk (label)", only the display name changes.
            get { return currentData.displayName; }
            set
            {
                // Both old values are taken before the overwrite, because the check below compares
                // against the previous state, not the new one.
                string oldDisplayName = currentData.displayName;
                string oldPrintName = currentData.printName;

                currentData.displayName = value;

                // A print name that differs from the old display name and is not blank counts as
                // edited by hand and is left alone.
                if (oldDisplayName != oldPrintName && !string.IsNullOrWhiteSpace(oldPrintName))
                    return;

                // Reached when the print name was blank or equal to the old display name.
                currentData.printName = value;
            }
        }

        /// <summary>
        /// Имя для печати и отчетов
        /// </summary>
        [Display(Name = "Имя для печати")]
        public virtual string PrintName
        {
            get { return currentData.printName; }
            set { currentData.printName = value; }
        }

        /// <summary>
        /// Имя для кнопки (клавиатура ТСД и сенсорная панель)
        /// </summary>
        [Display(Name = "Имя для кнопки")]
        public string ButtonName
        {
            // Null is stored and returned as an empty string, so Add and Update can call Trim on
            // ButtonName without a null check.
            get { return currentData.buttonName ?? string.Empty; }
            set { currentData.buttonName = value ?? string.Empty; }
        }

        /// <summary>
        /// Имя товара в ТСД/сенсорной панеле
        /// </summary>
        public string ButtonText
        {
            get
            {
                // A blank button name falls back to DisplayName, so a button always shows some
                // text for a named good.
                return string.IsNullOrWhiteSpace(ButtonName) ? DisplayName : ButtonName;
            }
        }

        /// <summary>
        /// Описание
        /// </summary>
        [Display(Name = "Описание")]
        public string Description
        {
            // Find does not search the description.
            get { return currentData.description; }
            set { currentData.description = value; }
        }

        /// <summary>
        /// Штрихкод (EAN-13)
        /// </summary>
        [Display(Name = "Штрихкод")]
        public string Barcode
        {
            // Find compares this barcode exactly and case-sensitively. For weight goods its weight
            // branch looks here for the first seven scanned characters followed by "w", which is
            // the shape produced by GetBarcodeWeight.
            get { return currentData.barcode; }
            set { currentData.barcode = value; }
        }

        /// <summary>
        /// Весовой штрихкод (EAN-13)
        /// </summary>
        [Display(Name = "Весовой штрихкод")]
        public string BarcodeWeight
        {
            // CodeWeight prefers this value over Barcode, and GetBarcodeWeightBase reads this
            // column to pick the next free number.
            get { return currentData.barcodeWeight; }
            set { currentData.barcodeWeight = value; }
        }

        /// <summary>
        /// Основная единица измерения
        /// </summary>
        [Display(Name = "Основная единица измерения")]
        public virtual string MeasureMain
        {
            // The constructor sets "шт."; IsMeasureWeight decides from this value whether the unit
            // counts as a weight unit.
            get { return currentData.measureMain; }
            set { currentData.measureMain = value; }
        }

        /// <summary>
        /// Дополнительная единица измерения
        /// </summary>
        [Display(Name = "Дополнительная единица измерения")]
        public string MeasureAdv
        {
            get { return currentData.measureAdv; }
            set { currentData.measureAdv = value; }
        }

        /// <summary>
        /// Коэффициент
        /// </summary>
        [Display(Name = "Коэффициент")]
        public decimal Ratio
        {
            // The constructor sets 1. FindExcise copies this ratio into the item for box marks
            // that have no ratio of their own.
            get { return currentData.ratio; }
            set { currentData.ratio = value; }
        }

        /// <summary>
        /// Дробное количество
        /// </summary>
        [Display(Name = "Дробное количество")]
        public bool IsWeight
        {
            // The constructor sets true, and InsertBase and UpdateBase write it as the integer 1
            // or 0.
            get { return currentData.isWeight; }
            set { currentData.isWeight = value; }
        }

        /// <summary>
        /// ID Группы НДС
        /// </summary>
        [Display(Name = "ID группы НДС")]
        public int VatGroupID
        {
            // Add and Update replace an ID with no matching VAT entry by the first VAT entry
            // before saving.
            get { return currentData.vatGroupId; }
            set { currentData.vatGroupId = value; }
        }

        /// <summary>
        /// ID типа товаров
        /// </summary>
        [Display(Name = "ID типа товара")]
        public int TypeID
        {
            get { return currentData.typeId; }
            set { currentData.typeId = value; }
        }

        /// <summary>
        /// ID группы
        /// </summary>
        [Display(Name = "Группа (ID)")]
        public int GroupID
        {
            // The constructor puts every new good into group 1. GroupName looks the name up from
            // this ID.
            get { return currentData.groupId; }
            set { currentData.groupId = value; }
        }

        /// <summary>
        /// ID группы товаров (то же, что GroupID)
        /// </summary>
        public int GoodsGroupID => GroupID;

        /// <summary>
        /// Теги
        /// </summary>
        [Display(Name = "Теги")]
        public string Tags
        {
            get { return currentData.tags; }
            set { currentData.tags = value; }
        }

        /// <summary>
        /// Наценка (если = 0% то берется из группы)
        /// </summary>
        [Display(Name = "Наценка")]
        public decimal Margin
        {
            get { return currentData.margin; }
            set { currentData.margin = value; }
        }

        /// <summary>
        /// Статус
        /// </summary>
        [Display(Name = "Статус")]
        public int Status
        {
            // The constructor sets 1; Find skips any good whose status equals
            // EDictionaryStatus.Hidden.
            get { return currentData.status; }
            set { currentData.status = value; }
        }

        /// <summary>
        /// Изображение
        /// </summary>
        [Display(Name = "Изображение")]
        public byte[] ImageData
        {
            // Add fills a missing image with a default one; Update compares this array's length
            // with backupData.imageData to decide whether to write it again.
            get { return currentData.imageData; }
            set { currentData.imageData = value; }
        }

        /// <summary>
        /// ID рецепта
        /// </summary>
        public int RecipeID { get; set; }

        /// <summary>
        /// Признак является ли текущий товар услугой.
        /// </summary>
        /// <remarks>Если да, то при добавлении его операцию, от него не будет рассчитываться остаток.</remarks>
        public bool IsService => false;

        /// <summary>
        /// Признак выбран пользователем для операции какой-либо.
        /// </summary>
        /// <remarks>Свойство необходимо для отметки товара для определённой модальной операции.</remarks>
        public bool IsChecked { get; set; }

        /// <summary>
        /// Признак, добавлено ли изображение
        /// </summary>
        public bool IsImage { get; set; }

        /// <summary>
        /// Количество
        /// </summary>
        [Display(Name = "Количество")]
        public decimal Quantity { get; set; }

        /// <summary>
        /// Минимальное количество товара.
        /// </summary>
        [Display(Name = " Минимальное количество товара")]
        public decimal MinQuantity { get; set; }

        /// <summary>
        /// Приходная цена (в зависимости от установок текущего объекта)
        /// </summary>
        [Display(Name = "Приходная цена")]
        public decimal PriceIn
        {
            // Reads the purchase price from TeltaRexData.PriceIndex under price group 1, the group
            // the price history query also reads from the pricein column. The field set through
            // the setter is used when isOtherPrice is true or the index has no entry.
            get
            {
                // An edited price takes precedence over the index.
                if (isOtherPrice)
                    return priceIn;

                // A Recipe reads the price of its ingredient, so the key is ComponentID and not
                // the recipe row's ID.
                if (this is Recipe recipe)
                {
                    // With no entry for (ComponentID, 1), the stored field is returned.
                    return TeltaRexData.PriceIndex.TryGetValue((recipe.ComponentID, 1), out decimal x) ? x : priceIn;
                }

                // Example: ID 15 with index entry (15, 1) = 40.00 returns 40.00; with no such
                // entry the setter's value is returned.
                return TeltaRexData.PriceIndex.TryGetValue((ID, 1), out decimal y) ? y : priceIn;
            }
            // The setter only stores the value; the getter shows it only when isOtherPrice is true
            // or the index has no entry.
            set { priceIn = value; }
        }

        /// <summary>
        /// Продажная цена в зависимости от ценовой группы
        /// </summary>
        [Display(Name = "Продажная цена в зависимости от ценовой группы")]
        public decimal PriceOut
        {
            // Reads the sale price for the static priceGroupId, which GetAll sets and all
            // instances share.
            get
            {
                // With an edited price, a price that was never set reads as 0.
                if (isOtherPrice)
                {
                    // default of decimal here is 0.
                    return priceOut ?? default;
                }

                // TryGetValue leaves c at 0 on a miss, so a good without a price in the current
                // group shows 0 and not the edited field.
                TeltaRexData.PriceIndex.TryGetValue((ID, priceGroupId), out decimal c);
                return c;
            }
            // The setter only matters while isOtherPrice is true.
            set => priceOut = value;
        }

        /// <summary>
        /// Свойства товара
        /// </summary>
        [XmlIgnore]
        public GoodProperty_v3 Property
        {
            // Created on first read and kept, so later reads return the same object. Clone calls
            // this getter and so forces the load.
            get
            {
                // A null set through the setter makes the next read build a fresh object.
                if (property == null)
                {
                    // A good not yet saved (ID 0) gets an empty property set; a saved one is
                    // loaded by its ID.
                    property = ID == 0 ? new GoodProperty_v3() : new GoodProperty_v3(ID);

                    return property;
                }

                return property;
            }

            // CopySimple assigns a new empty object here so the copy no longer shares the source
            // good's properties.
            set => property = value;
        }

        /// <summary>
        /// Список цен товара.
        /// </summary>
        [Display(Name = "Цены")]
        public List<Price_v3> Prices
        {
            // Each read builds a new list with one entry per price group that is not removed, and
            // stores it in the prices field. Add and Update save prices only when that field is
            // not null, so they save prices only if this getter was read before the call.
            get
            {
                // The previous list is dropped, so changes must be made to the list returned by
                // the latest read.
                prices = new List<Price_v3>();
                // ToList takes a snapshot of the price groups before the loop.
                foreach (var priceGroup in TeltaRexData.PriceGroups.Where(pg => pg.Status != (byte)EStatus.Removed).ToList())
                {
                    // An unsaved good has no prices yet, so each entry carries only the group name
                    // and ID.
                    if (ID == 0)
                    {
                        // No GoodID is set here; Add passes the new ID to Price_v3.ChangePrice
                        // itself.
                        prices.Add(new Price_v3
                        {
                            Name = priceGroup.Name,
                            PriceGroupID = priceGroup.ID,
                        });
                    }
                    else
                    {
                        // At most one price per good and group is expected; if there are more, the
                        // first match is used.
                        Price_v3 price = TeltaRexData.Prices.FirstOrDefault(p => p.GoodID == ID && p.PriceGroupID == priceGroup.ID);

                        // A saved good with no price in this group gets an entry without an ID, so
                        // it can still be edited and saved.
                        if (price == null)
                        {
                            prices.Add(new Price_v3
                            {
                                GoodID = ID,
                                Name = priceGroup.Name,
                                PriceGroupID = priceGroup.ID,
                            });
                        }
                        else
                        {
                            // The entry is a new object holding the stored price, so edits to it
                            // do not change the cached TeltaRexData.Prices row until Update saves
                            // them.
                            prices.Add(new Price_v3
                            {
                                ID = price.ID,
                                GoodID = ID,
                                Name = priceGroup.Name,
                                PriceGroupID = priceGroup.ID,
                                Price = price.Price,
                            });
                        }
                    }
                }

                // The returned list is the same object as the prices field that Add and Update
                // iterate.
                return prices;
            }
        }

        /// <summary>
        /// Свойства товара в массиве (PropertyID=GoodID && TypeID не равен 0)
        /// </summary>
        [Display(Name = "Свойства (лист)")]
        [XmlIgnore]
        public List<GoodProperty_v3> Properties { get; set; }

        /// <summary>
        /// Штрихкода (PropertyID=GoodID && TypeID равен 0)
        /// </summary>
        [Display(Name = "Штрихкода")]
        public List<GoodBarcode> Barcodes { get; set; }

        /// <summary>
        /// Аналоги
        /// </summary>
        [Display(Name = "Аналоги")]
        [XmlIgnore]
        public List<GoodAnalog> Analogs { get; set; }

        /// <summary>
        /// Модификаторы
        /// </summary>
        [Display(Name = "Модификаторы")]
        [XmlIgnore]
        public List<GoodModifier> Modifiers { get; set; }

        /// <summary>
        /// Характеристики товара (ID = GoodID)
        /// </summary>
        [Display(Name = "Характеристики (лист)")]
        [XmlIgnore]
        public List<GoodAttribute_v3> Attributes { get; set; }

        /// <summary>
        /// Минимальные количества товара для объектов (Подразделений).
        /// </summary>
        [Display(Name = "Минимальные количества по объектам")]
        public List<MinQuantity> MinQuantities { get; set; }

        /// <summary>
        /// Идентификаторы групп в меню.
        /// </summary>
        [Display(Name = "Идентификатор из меню группы")]
        public List<int> MenuGroupID { get; set; } = new List<int>();

        /// <summary>
        /// НДС.
        /// </summary>
        [Display(Name = "НДС")]
        public VAT VAT { get; set; } = new VAT();

        /// <summary>
        /// Ингредиенты (Рецепт).
        /// </summary>       
        [Display(Name = "Ингредиенты")]
        public List<Recipe> Components { get; set; }

        /// <summary>
        /// Информация о рецепте.
        /// </summary>
        [Display(Name = "Информация о рецепте")]
        public RecipeInfo RecipeInfo { get; set; } = new RecipeInfo();

        /// <summary>
        /// Алкогольные свойства
        /// </summary>
        [Display(Name = "Алко свойства")]
        [XmlIgnore]
        public List<GoodAlcohol> Alcohols { get; set; }

        /// <summary>
        /// Группа
        /// </summary>
        [Display(Name = "Название группы")]
        public string GroupName
        {
            // Looks up the group name in TeltaRexData.GoodsGroups and returns an empty string when
            // there is no match.
            get
            {
                // Group 0 is taken as "no group" and skips the lookup.
                if (GroupID == 0)
                    return string.Empty;

                // A group ID that is not in the cached groups also gives an empty string.
                var tempGroup = TeltaRexData.GoodsGroups.FirstOrDefault(g => g.ID == GroupID);
                return tempGroup?.Name ?? string.Empty;
            }
        }

        /// <summary>
        /// Является ли основная единица измерения весовой.
        /// </summary>
        public bool IsMeasureWeight
        {
            get
            {
                // Blank or null units are never weight units.
                if (string.IsNullOrWhiteSpace(MeasureMain))
                    return false;

                // Lower-casing and trimming dots makes "Кг." and "кг" compare equal.
                var mainMeasure = MeasureMain.ToLower().Trim('.');
                // Only these six spellings count; other spellings return false.
                return mainMeasure == "кг" || mainMeasure == "г" || mainMeasure == "т" || mainMeasure == "грамм" || mainMeasure == "килограмм" || mainMeasure == "тонна";
            }
        }

        /// <summary>
        /// Код товара из весового штрихкода.
        /// </summary>
        public string CodeWeight
        {
            // Pulls the product code out of a weight barcode and returns an empty string when the
            // barcode lacks a weight prefix.
            get
            {
                // BarcodeWeight wins; Barcode is used only when BarcodeWeight is blank.
                var barcode = string.IsNullOrWhiteSpace(BarcodeWeight) ? Barcode : BarcodeWeight;
                // SafeSubstring(barcode, 2, 5) takes the five characters after the two-character
                // prefix, and the integer conversion drops leading zeros. Example:
                // "2200042ww.wwwc" gives "00042", returned as "42".
                return !Validations.IsWeightPrefix(barcode)
                    ? string.Empty
                    : ConvertString.ToInt(ConvertString.SafeSubstring(barcode, 2, 5), false).ToString();
            }
        }

        #endregion Свойства доступа

        #region Поля

        /// <summary>
        /// Транзакция
        /// </summary>
        private bool inTxn = false;

        #endregion Поля

        #region Поля для транзакции

        /// <summary>
        /// Данные для отката
        /// </summary>
        private DictionaryStruct currentData, backupData;

        /// <summary>
        /// Структура данных товара
        /// </summary>
        private struct DictionaryStruct
        {
            /// <summary>
            /// Being a struct, DictionaryStruct is copied field by field on assignment, which is
            /// how backupData gets a separate copy. The imageData array inside is still shared by
            /// reference.
            /// </summary>
            internal int id;
            internal string code;
            internal string article;
            internal string displayName;
            internal string printName;
            internal string buttonName;
            internal string description;
            internal string barcode;
            internal string barcodeWeight;
            internal string measureMain;
            internal string measureAdv;
            internal decimal ratio;
            internal bool isWeight;
            internal int vatGroupId;
            internal int typeId;
            internal int groupId;
            internal string tags;
            internal decimal margin;
            internal int status;
            /// <summary>
            /// imageData is never loaded by GetAllBase; Update's image check and BackupImage use
            /// it.
            /// </summary>
            internal byte[] imageData;
        }

        #endregion Поля для транзакции

        #region Методы

        /// <summary>
        /// Начало транзакции
        /// </summary>
        public void BeginEdit()
        {
            // Calls made while an edit is open do nothing, so the first snapshot is kept until
            // EndEdit or CancelEdit.
            if (!inTxn)
            {
                // Clone copies the struct by value and also clones Property, which loads Property
                // if it was not loaded yet.
                var backup = (Good_v3)Clone();
                // Only the struct is kept; prices, child lists, Property and the auto-properties
                // are not part of the snapshot.
                backupData = backup.currentData;
                inTxn = true;
            }
        }

        /// <summary>
        /// Отмена транзакции
        /// </summary>
        public void CancelEdit()
        {
            if (inTxn)
            {
                // Restores only the struct fields. Quantity, price fields, Property and the child
                // lists keep their edited values.
                currentData = backupData;
                inTxn = false;
            }
        }

        /// <summary>
        /// Подтверждение транзакции
        /// </summary>
        public void EndEdit()
        {
            if (inTxn)
            {
                // After EndEdit the backup holds default values, so an Update called later logs
                // empty "before" values and treats any image as new.
                backupData = new DictionaryStruct();
                inTxn = false;
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public Good_v3()
        {
            // Defaults for a new good: empty strings instead of nulls so the trims in Add do not
            // fail, unit "шт.", ratio 1, type 1, group 1, status 1, and a VAT chosen from the
            // country setting.
            currentData = new DictionaryStruct
            {
                id = 0,
                code = string.Empty,
                article = string.Empty,
                displayName = string.Empty,
                printName = string.Empty,
                buttonName = string.Empty,
                description = string.Empty,
                barcode = string.Empty,
                barcodeWeight = string.Empty,
                measureMain = "шт.",
                measureAdv = "шт.",
                ratio = 1,
                isWeight = true,
                vatGroupId = GetDefaultVat(),
                typeId = 1,
                groupId = 1,
                tags = string.Empty,
                status = 1,
                imageData = null,
            };
        }

        /// <summary>
        /// Перегрузка метода показа
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A new good returns an empty string here, not null, because the constructor sets
            // displayName to string.Empty.
            return DisplayName;
        }

        /// <summary>
        /// Метод - определение значения по умолчанию для НДС
        /// </summary>
        /// <returns></returns>
        private int GetDefaultVat()
        {
            // The country setting is read each time a good is constructed, so changing the setting
            // affects only goods created later.
            switch ((COUNTRY)CurrentSettings_v2.Country)
            {
                case COUNTRY.Россия:
                    return (int)VATCODE.TAX18;
                case COUNTRY.Казахстан:
                    return (int)VATCODE.TAX12;
                default:
                    return (int)VATCODE.NONTAX;
            }
        }

        /// <summary>
        /// Получение по ID (схоже с NPoco)
        /// </summary>
        public static bool Get(int goodId, out Good_v3 good)
        {
            // Returns false when no good with this ID is cached or listed.
            good = Get(goodId);
            return good != null;
        }

        /// <summary>
        /// Получение по ID (схоже с NPoco)
        /// </summary>
        public static Good_v3 Get(int goodId)
        {
            // The cache is checked first; a hit returns the same instance that was cached, without
            // checking Goods again.
            if (TeltaRexData.GoodsCache.TryGetValue(goodId, out Good_v3 value))
                return value;

            // A linear search of the loaded list, used only on a cache miss.
            value = TeltaRexData.Goods.FirstOrDefault(g => g.ID == goodId);
            // Misses are not cached, so a missing ID is searched for again on each call.
            if (value == null)
                return null;

            // Only found goods are cached; the cache holds the same reference as the Goods list.
            TeltaRexData.GoodsCache.Add(goodId, value);
            return value;
        }


        /// <summary>
        /// Метод - получение уникального штрихкода
        /// </summary>
        /// <returns></returns>
        public static int GetUniqueNumber_v2()
        {
            // The instance is created only to reach the instance method; no state of it is used by
            // the query.
            return new Good_v3().GetUniqueNumberBase_v2();
        }

        /// <summary>
        /// Метод - получение уникального штрихкода
        /// </summary>
        /// <returns></returns>
        public static int GetUniqueNumber()
        {
            // The result is one more than the largest number in the prefixed barcodes of goods and
            // attributes, or 1 when none exist or the query fails.
            return new Good_v3().GetUniqueNumberBase();
        }

        /// <summary>
        /// Метод - получение % числа для характеристики
        /// </summary>
        /// <returns></returns>
        public static int GetUniqueNumberAttribute()
        {
            // Returns -1 instead of a number when the query fails.
            return new Good_v3().GetUniqueNumberAttributeBase();
        }

        /// <summary>
        /// Метод - получение максимального кода для справочника без группирования
        /// </summary>
        /// <returns>Строковое представление числа.</returns>
        public string GetMaxCode()
        {
            // Uses group 0, so the maximum is taken without grouping by group.
            return Dictionarу.GetMaxCodeBase_v2(TableName, 0);
        }

        /// <summary>
        /// Метод - получение максимального кода с учетом группы
        /// </summary>
        /// <returns>Строковое представление числа.</returns>
        public string GetMaxCodeSpecial(int groupId = 0)
        {
            // Passes the given group to the shared dictionary helper; groupId 0 gives the same
            // call as GetMaxCode.
            return Dictionarу.GetMaxCodeBase_v2(TableName, groupId);
        }

        /// <summary>
        /// Метод - получение максимального кода для весового штрихкода
        /// </summary>
        /// <returns></returns>
        public string GetMaxCodeIsWeight()
        {
            // Returns "1" when no weight good has a numeric code yet or the query fails.
            return GetMaxCodeIsWeightBase();
        }

        /// <summary>
        /// Метод - поиск товара
        /// </summary>
        public static bool Find(OperationData opData, out Item item, string textSearch)
        {
            // Messages are collected here and shown in the finally block, so every return path,
            // true or false, reports a non-empty message when the setting asks for it.
            string message = string.Empty;

            try
            {
                // item is assigned before any branch, so callers always receive an object, even on
                // a false result.
                item = new Item();

                // Clears a refusal left from an earlier search; the flag is tested again after
                // FindExcise.
                if (opData != null)
                    opData.UsedMarkRejected = false;

                // The order of the terms is the search priority: a code match wins over an
                // article, barcode or name match.
                string[] searchTerms = { "Code", "Article", "Barcode", "DisplayName" };

                // Цена
                if (textSearch.StartsWith("=") && textSearch.Length >= 2)
                {
                    // A leading "=" means a free price: "=125.50" sells the good with code "1" at
                    // 125.50.
                    textSearch = ConvertString.ChangeSeparator(textSearch);
                    // Text that does not parse after the "=" returns false without a message.
                    if (!decimal.TryParse(textSearch.Substring(1), out decimal priceTemp))
                        return false;

                    // The free-price item is always the good with code "1"; if it is hidden or
                    // missing the search fails.
                    item.Good = TeltaRexData.Goods.FirstOrDefault(g => g.Code == "1" && g.Status != (int)EDictionaryStatus.Hidden);

                    if (item.Good == null)
                    {
                        message = "Товар не найден.";
                        return false;
                    }

                    // Quantity is left unset here; only the price comes from the typed text.
                    item.PriceOut = priceTemp;
                    return true;
                }

                // Marks are tried before anything else, so a mark string is never looked up as a
                // code or barcode.
                if (FindExcise(opData, textSearch, item, out message))
                    return true;

                // When the user declined a used mark, the search stops so the same text is not
                // matched by the lookups below.
                if (opData != null && opData.UsedMarkRejected)
                    return false;

                // Весовой штрихкод
                if (Validations.IsWeightPrefix(textSearch))
                {
                    // The first seven characters (prefix plus five code digits) must occur in
                    // Barcode followed by "w", or anywhere in BarcodeWeight. Example:
                    // "2200042012345" looks for "2200042w" in Barcode or "2200042" in
                    // BarcodeWeight.
                    item.Good = TeltaRexData.Goods.FirstOrDefault(
                        g => g.Status != (int)EDictionaryStatus.Hidden &&
                        (g.Barcode.Contains(textSearch.Substring(0, 7) + "w")
                        || g.BarcodeWeight.Contains(textSearch.Substring(0, 7))));

                    if (item.Good != null)
                    {
                        // Takes the characters after the first seven and drops the last one. For
                        // 13 characters that is five digits: "2200042012345" gives "01234".
                        int lenghtQuantity = textSearch.Length - 8;

                        // A failed parse leaves quantity at 0, which is still passed on.
                        decimal.TryParse(textSearch.Substring(7, lenghtQuantity), out decimal quantity);

                        // The raw digit value is turned into the item quantity by
                        // GlobalCommon.GetWeightQuantity for this good.
                        item.Quantity = GlobalCommon.GetWeightQuantity(item.Good, quantity);
                        // Marks the quantity as coming from the barcode, so it is not taken as the
                        // default.
                        item.IsManualQuantity = true;

                        return true;
                    }
                }

                // Inside the switch, continue moves on to the next term, while return ends the
                // whole search.
                foreach (string term in searchTerms)
                {
                    IEnumerable<Good_v3> goods;

                    switch (term)
                    {
                        case "Code":
                            // ToList never returns null, so only the empty check matters. Codes
                            // match without regard to case and hidden goods are excluded.
                            goods = TeltaRexData.Goods.Where(g => g.Status != (int)EDictionaryStatus.Hidden && g.Code.ToUpper() == textSearch.ToUpper()).ToList();
                            if (goods == null || !goods.Any())
                                continue;

                            // More than one match sets IsOpenDictionary and returns true with
                            // item.Good left null, so the caller must let the user choose.
                            if (goods.Count() > 1)
                            {
                                item.IsOpenDictionary = true;
                                return true;
                            }

                            // Exactly one match is returned directly.
                            item.Good = goods.FirstOrDefault();
                            return true;
                        case "Article":
                            // Same rules as the code search, applied to the article.
                            goods = TeltaRexData.Goods.Where(g => g.Status != (int)EDictionaryStatus.Hidden && g.Article.ToUpper() == textSearch.ToUpper()).ToList();
                            if (goods == null || !goods.Any())
                                continue;

                            if (goods.Count() > 1)
                            {
                                item.IsOpenDictionary = true;
                                return true;
                            }

                            item.Good = goods.FirstOrDefault();
                            return true;
                        case "Barcode":
                            {
                                // The main barcode is matched exactly and case-sensitively; the
                                // extra barcode table is tried only when this gives nothing.
                                goods = TeltaRexData.Goods.Where(g => g.Status != (int)EDictionaryStatus.Hidden && g.Barcode == textSearch).ToList();
                                // Remains 0 unless an extra barcode tied to an attribute is found.
                                int tempAttributeId = 0;

                                if (goods == null || !goods.Any())
                                {
                                    // Extra barcodes match without regard to case and only when a
                                    // visible good with that ID is loaded, which is why the Get
                                    // call below finds the good.
                                    var barcodes = TeltaRexData.Barcodes.Where(b => b.Barcode.ToUpper() == textSearch.ToUpper()
                                        && TeltaRexData.Goods.Any(g => g.Status != (int)EDictionaryStatus.Hidden && g.ID == b.GoodID)).ToList(); ;

                                    if (barcodes == null || !barcodes.Any())
                                        continue;

                                    // With FirstSelectGood on, the first of several matches is
                                    // taken instead of asking the user.
                                    if (barcodes.Count() > 1 && !CurrentSettings_v2.FirstSelectGood)
                                    {
                                        item.IsOpenDictionary = true;
                                        return true;
                                    }

                                    // Good, attribute, ratio and measure are all taken from the
                                    // first matching extra barcode.
                                    var goodId = barcodes.FirstOrDefault().GoodID;
                                    tempAttributeId = barcodes.FirstOrDefault().AttributeID;
                                    // The returned bool is ignored; the filter above already
                                    // ensured the good exists in the loaded list.
                                    Get(goodId, out Good_v3 tempGood);
                                    // The barcode's ratio becomes the item quantity, for example 6
                                    // for a six-pack barcode.
                                    item.Quantity = barcodes.FirstOrDefault().Ratio;
                                    // A ratio of exactly 1 is turned into 0; any other ratio, such
                                    // as 6, is kept.
                                    item.Quantity = item.Quantity == 1 ? 0 : item.Quantity;
                                    item.Measure = barcodes.FirstOrDefault().Measure;
                                    goods = new List<Good_v3> { tempGood };
                                }

                                // After the extra-barcode path the list holds one good, so only
                                // several main-barcode matches reach this choice.
                                if (goods.Count() > 1 && !CurrentSettings_v2.FirstSelectGood)
                                {
                                    item.IsOpenDictionary = true;
                                    return true;
                                }

                                // Both queries already filter out hidden goods; this check still
                                // logs and refuses a hidden result.
                                var tempForStatus = goods.FirstOrDefault();
                                if (tempForStatus.Status == (int)EDictionaryStatus.Hidden)
                                {
                                    AppLogs.MessageLog($"Найденный товар [{tempForStatus.DisplayName}] " +
                                        $"имеет статус скрытый. Выбор невозможен.", ELogStatus.Information,
                                        false);
                                    return false;
                                }

                                item.Good = tempForStatus;

                                // A barcode linked to an attribute also selects that attribute for
                                // the item.
                                if (tempAttributeId != 0)
                                {
                                    var attribute = TeltaRexData.Attributes.FirstOrDefault(a => a.ID == tempAttributeId);

                                    // If the attribute is missing from the cache, the search fails
                                    // even though the good itself was found.
                                    if (attribute == null)
                                        return false;

                                    item.Attribute = attribute;
                                }

                                return true;
                            }
                        default:
                            // The name must match in full, without regard to case; partial names
                            // are not found here.
                            goods = TeltaRexData.Goods.Where(g => g.Status != (int)EDictionaryStatus.Hidden && g.DisplayName.ToUpper() == textSearch.ToUpper()).ToList();
                            if (goods == null || !goods.Any())
                                continue;

                            if (goods.Count() > 1)
                            {
                                item.IsOpenDictionary = true;
                                return true;
                            }

                            item.Good = goods.FirstOrDefault();
                            return true;
                    }
                }

                // Searching property values is optional and runs only after all four terms found
                // nothing.
                if (CurrentSettings_v2.SearchByProperties)
                {
                    // Unlike the term searches, this is a substring match: "red" finds a property
                    // value "Dark Red".
                    var goodProperties = TeltaRexData.GoodProperties.Where(b => b.Value.ToUpper().Contains(textSearch.ToUpper()) && TeltaRexData.Goods.Any(g => g.Status != (int)EDictionaryStatus.Hidden && g.ID == b.GoodID)).ToList();

                    if (goodProperties == null || !goodProperties.Any())
                    {
                        message = Resources.Lang.ТоварНеНайден;
                        return false;
                    }

                    // Several matching properties open the choice unless FirstSelectGood is on.
                    if (goodProperties.Count() > 1 && !CurrentSettings_v2.FirstSelectGood)
                    {
                        item.IsOpenDictionary = true;
                        return true;
                    }

                    // With FirstSelectGood on, the good of the first matching property is
                    // returned, even if other properties point to other goods.
                    int goodId = goodProperties.FirstOrDefault().GoodID;

                    item.Good = Get(goodId);
                    return true;
                }

                // A message set earlier, such as the Caps Lock warning from FindExcise, is kept in
                // place of the general not-found text.
                message = string.IsNullOrWhiteSpace(message) ? Resources.Lang.ТоварНеНайден : message;
                return false;
            }
            finally
            {
                // The message is sent only with an OperationData and when MessageNotFindGood is
                // set to ShowMessage; it runs for true results too.
                if (!string.IsNullOrWhiteSpace(message)
                    && opData != null
                    && CurrentSettings_v2.MessageNotFindGood == (int)EOptionForNotFindGood.ShowMessage)
                    opData.SetResponse(message, (int)EResponseCodeDevice.MessageInfo);
            }
        }

        /// <summary>
        /// Поиск по маркам.
        /// </summary>
        /// <param name="opData"></param>
        /// <param name="textSearch"></param>
        /// <param name="item"></param>
        private static bool FindExcise(OperationData opData, string textSearch, Item item, out string message)
        {
            // Returns true only when the text is a recognised mark and a good for it was found
            // (and, for a used mark, confirmed).
            message = string.Empty;

            var country = (COUNTRY)CurrentSettings_v2.Country;
            // Only countries whose enum value is 0, 1 or 2, plus Узбекистан, go on. The unsigned
            // cast also sends negative values to the early return.
            if ((uint)country > 2 && country != COUNTRY.Узбекистан)
                return false;

            // Mark handling needs OperationData for its prompts, so without it marks are not
            // looked up at all.
            if (opData == null)
                return false;

            // Blank text cannot be a mark; the caller then goes on with the other lookups.
            if (string.IsNullOrWhiteSpace(textSearch))
                return false;

            // Расшифровка Excis
            var mark = MarkProduction.ToMarkType(textSearch, out long GTIN);
            // Text that MarkProduction does not recognise is left to the other lookups.
            if (mark.MarkCodeType == EMarkCodeType.None)
                return false;

            // From here on the parsed mark value replaces the raw text, both for lookups and in
            // messages.
            textSearch = mark.Value;

            // Checked only after the text is recognised as a mark; the message set here is shown
            // by Find's finally block.
            if (Control.IsKeyLocked(Keys.CapsLock))
            {
                message = "Нажата клавиша CAPS LOCK. Считанная марка не корректна.";
                return false;
            }

            // Used only by the ExciseOld branch.
            string tempValue = string.Empty;
            switch (mark.MarkCodeType)
            {
                case EMarkCodeType.Mark:
                case EMarkCodeType.MarkBox:
                case EMarkCodeType.Common:
                case EMarkCodeType.MarkShoes:
                case EMarkCodeType.MarkShoesFull:
                    // The GTIN from the mark must equal a main barcode exactly; only if none
                    // matches are the extra barcodes without an attribute searched.
                    item.Good = TeltaRexData.Goods.FirstOrDefault(x => x.Barcode == GTIN.ToString() && x.Status != (int)EDictionaryStatus.Hidden);
                    if (item.Good == null)
                    {
                        // The extra barcode only needs to contain the GTIN, so a longer stored
                        // barcode still matches.
                        var barcode = TeltaRexData.Barcodes.FirstOrDefault(b => b.AttributeID == 0 && b.Barcode.Contains(GTIN.ToString()));

                        if (barcode != null)
                            item.Good = TeltaRexData.Goods.FirstOrDefault(g => g.ID == barcode.GoodID && g.Status != (int)EDictionaryStatus.Hidden);
                    }
                    break;
                case EMarkCodeType.Excise:
                    // Get returns null when the ID from the excise table is not a loaded good,
                    // which ends in the not-found message below.
                    int goodId = Excises.GetGoodIDByExcise(textSearch);
                    item.Good = Get(goodId);
                    break;
                case EMarkCodeType.ExciseOld:
                    // The alcohol code is taken out of the old-style mark and looked up in the
                    // cached alcohol properties.
                    tempValue = MarkProduction.GetAlcoholCode(textSearch);
                    var alcohol = TeltaRexData.Alcohols.FirstOrDefault(a => a.AlcoCode.Equals(tempValue));
                    item.Good = alcohol == null ? null : Get(alcohol.GoodID);
                    break;
                // Jewelry marks leave item.Good null, so they always end with the not-found
                // message.
                case EMarkCodeType.Jewelry:
                    break;
            }

            // The message is also written to the application log as a warning.
            if (item.Good == null)
            {
                message = $"Товар с аккцизной маркой [{textSearch}] не найден в базе.";
                ApplicationLog.AddRecord(message, ELogStatus.Warning, "TeltaRex Commerce");
                return false;
            }

            // Проверка использованности марки в операциях
            if (Excises.CheckExcise(textSearch))
            {
                // A mark already used in operations needs confirmation; a refusal returns false
                // with an empty message, and the refusal flag may be set for Find.
                if (!ConfirmUsedMark(opData, textSearch))
                    return false;
            }

            // For weight goods, unless SendMarkGoodWeightInFP is on, the good is returned without
            // item.Mark or a ratio from the mark.
            if (item.Good.IsMeasureWeight && !CurrentSettings_v2.SendMarkGoodWeightInFP)
                return true;

            // A barcode row equal to the GTIN, without an attribute, supplies the ratio, for
            // example 10 for a box barcode.
            var tempGoodBarcode = TeltaRexData.Barcodes.FirstOrDefault(b => b.GoodID == item.Good.ID
                     && b.AttributeID == 0 && b.Barcode.Equals(GTIN.ToString()));

            if (tempGoodBarcode != null)
            {
                item.Ratio = tempGoodBarcode.Ratio;
            }

            // A box mark whose ratio was not set from a barcode (still 1) uses the good's own
            // Ratio.
            if (mark.MarkCodeType == EMarkCodeType.MarkBox && item.Ratio == 1)
                item.Ratio = item.Good.Ratio;

            // The mark is attached only on this path, tied to the good's ID and the parsed mark
            // type.
            item.Mark = new ItemMark(item.Good.ID, mark.MarkCodeType, textSearch) { ShortValue = mark.ShortValue };
            return true;
        }

        /// <summary>
        /// Подтверждение операции с использованной маркой.
        /// </summary>
        private static bool ConfirmUsedMark(OperationData opData, string textSearch)
        {
            // Without the access rule, a single yes/no question decides.
            if (!opData.ApplyAddUsedMarkAccess)
                return AskUsedMark(opData, textSearch);

            // The access setting chooses between refusing, asking and then requesting access, or
            // asking only.
            switch (Excises.GetAddUsedMarkAccess())
            {
                // Refusal sets UsedMarkRejected so Find stops, and shows and logs why.
                case EAddUsedMark.Forbidden:
                    opData.UsedMarkRejected = true;
                    opData.SetResponse(Resources.Lang.ДобавлениеМаркиУчаствовавшейВОперацияхЗапрещено, (int)EResponseCodeDevice.MessageInfo);
                    ApplicationLog.AddRecord($"Запрещено добавление марки {textSearch}: марка уже участвовала в операциях.", ELogStatus.Warning, "TeltaRex Commerce");
                    return false;
                // Two steps: the user must answer yes, and then the "AddUsedMark" access request
                // must also pass.
                case EAddUsedMark.AllowedWithAccess:
                    // A false result from SetResponse is taken as a "no".
                    if (!opData.SetResponse(Resources.Lang.ДаннаяМаркаАкцизУжеУчаствовалаВОперацияхЖелаетеДобавить, (int)EResponseCodeDevice.MessageQuestion))
                    {
                        opData.UsedMarkRejected = true;
                        return false;
                    }

                    // Passing the question is not enough; failing the access request also sets the
                    // refusal flag.
                    if (!opData.SetResponse("AddUsedMark", (int)EResponseCodeDevice.RequestAccess))
                    {
                        opData.UsedMarkRejected = true;
                        return false;
                    }

                    ApplicationLog.AddRecord($"Пользователь подтвердил добавление марки {textSearch} в операцию.", ELogStatus.Warning, "TeltaRex Commerce");
                    return true;
                // Any other setting value falls back to the plain question.
                default:
                    return AskUsedMark(opData, textSearch);
            }
        }

        /// <summary>
        /// Подтверждение операции с использованной маркой.
        /// </summary>
        private static bool AskUsedMark(OperationData opData, string textSearch)
        {
            // A "no" sets UsedMarkRejected; a "yes" is logged with the mark value.
            if (!opData.SetResponse(Resources.Lang.ДаннаяМаркаАкцизУжеУчаствовалаВОперацияхЖелаетеДобавить, (int)EResponseCodeDevice.MessageQuestion))
            {
                opData.UsedMarkRejected = true;
                return false;
            }

            ApplicationLog.AddRecord($"Пользователь подтвердил добавление марки {textSearch} в операцию.", ELogStatus.Warning, "TeltaRex Commerce");
            return true;
        }

        /// <summary>
        /// Метод - копирование данных
        /// </summary>
        public void Copy()
        {
            // ID is kept, so the recipe query below still finds the source good's components.
            Code = string.Empty;
            Barcode = string.Empty;

            // Получаем компоненты и очищаем ID
            if (TypeID == (int)EGoodType.Recipe)
            {
                // Получаем рецепт
                Components = (from r in TeltaRexData.Recipes where r.ID == ID select r).ToList().GetDeepClone();
                // Clearing each component's ID detaches the cloned rows from the source recipe, so
                // Add and Update treat them as new.
                foreach (var c in Components)
                {
                    c.ID = 0;
                }
            }
        }

        /// <summary>
        /// Метод - создает копию товара с очищением кода, штрих-кода, свойств. 
        /// </summary>
        public void CopySimple()
        {
            // Получаем компоненты и очищаем ID
            if (TypeID == (int)EGoodType.Recipe)
            {
                // Получаем рецепт
                Components = (from r in TeltaRexData.Recipes where r.ID == ID select r).ToList().GetDeepClone();
                // The components must be read while ID still holds the source good's ID, before
                // the reset below.
                foreach (var c in Components)
                {
                    c.ID = 0;
                }
            }

            // A zero ID makes the Property getter and Add treat this object as a new good.
            ID = 0;
            Code = string.Empty;
            Barcode = string.Empty;
            // With Properties null, Add writes no property rows for the copy.
            Properties = null;
            // A fresh empty object, so property values of the source good are not carried over.
            Property = new GoodProperty_v3();
            ImageData = null;
        }

        /// <summary>
        /// Метод - существуют ли операции с данным товаром (характеристикой) в других рецептах
        /// </summary>
        /// <returns></returns>
        public bool IsExistOperations(int attributeId = 0)
        {
            // A read error counts as "operations exist", so callers behave as if the good were in
            // use.
            return GetGoodOperationBase(attributeId);
        }

        /// <summary>
        /// Метод - получение списка всех товаров.
        /// </summary>
        /// <returns>Коллекция.</returns>
        public static bool GetAll(int priceGroupId, List<GoodStore> stores = null)
        {
            // The static price group is set before loading, and PriceOut of every good then reads
            // this group.
            Good_v3.priceGroupId = priceGroupId;
            return GetAllBase(stores);
        }

        /// <summary>
        /// Метод - получение истории цен товара
        /// </summary>
        /// <returns></returns>
        public bool GetHistoryPrices(out List<HistoryPrices> result, DateTime dateTimeStart, DateTime dateTimeEnd, int objectID, bool isDtStart, bool isDtEnd, int priceGroup)
        {
            // A new list is created on each call, so an earlier result is never appended to.
            result = new List<HistoryPrices>();
            return GetHistoryPricesBase(result, dateTimeStart, dateTimeEnd, objectID, isDtStart, isDtEnd, priceGroup);
        }

        /// <summary>
        /// Метод - получение баланса по товару
        /// </summary>
        /// <param name="result"></param>
        /// <param name="dateTimeStart"></param>
        /// <param name="dateTimeEnd"></param>
        /// <param name="objectID">Идентификатор объекта</param>
        /// <param name="isDtStart">Признак использования начальной даты периода (true - использовать, false - не использовать)</param>
        /// <param name="isDtEnd">Признак использования конечной даты периода (true - использовать, false - не использовать)</param>
        /// <param name="curObjectName">Текущее имя объекта.</param>
        /// <param name="operType">Тип операции. Необходим для получения таблицы по выбранному типу операции. (-1 - вывод таблицы без учета типа 101 - Переоценка.)</param>
        /// <returns></returns>
        public bool GetBalance(out List<GoodBalance> result, DateTime dateTimeStart, DateTime dateTimeEnd, int objectID, bool isDtStart, bool isDtEnd, string curObjectName, int operType)
        {
            result = new List<GoodBalance>();
            return GetBalanceBase(result, dateTimeStart, dateTimeEnd, objectID, isDtStart, isDtEnd, curObjectName, operType);
        }

        /// <summary>
        /// Метод - получение остатка по товару на текущую дату
        /// </summary>
        /// <param name="objectId">Идентификатор объекта</param>
        /// <param name="dateTimeEnd">Дата</param>
        /// <returns>Количество</returns>
        public decimal GetQuantityDate(DateTime dateTimeEnd, int objectId)
        {
            return GetQuantityDateBase(dateTimeEnd, objectId);
        }

        /// <summary>
        /// Метод - наполнение компонентов
        /// </summary>
        public void FillComponents()
        {
            // Only recipe goods have components; for other types Components is left unchanged.
            if (TypeID != (int)EGoodType.Recipe)
                return;

            // The query runs when enumerated in the loop below, against TeltaRexData.Recipes as it
            // is then.
            var recipes = from r in TeltaRexData.Recipes where r.ID == ID select r;
            Components = new List<Recipe>();
            foreach (var r in recipes)
            {
                Get(r.ComponentID, out Good_v3 tempGood);

                // The component good is turned into a Recipe by a JSON round trip, which copies
                // every property the two types share.
                var tempRecipe = JsonConvert.DeserializeObject<Recipe>(JsonConvert.SerializeObject(tempGood, Formatting.Indented));
                tempRecipe.RecipeID = ID;
                // RecipeID, ComponentID and Quantity come from the recipe row, not from the copied
                // good.
                tempRecipe.ComponentID = r.ComponentID;
                tempRecipe.Quantity = r.Quantity;

                Components.Add(tempRecipe);
                // Nested recipes fill their own components, so a recipe inside a recipe is
                // expanded as well.
                tempRecipe.FillComponents();
            }
        }

        /// <summary>
        /// Сохранить изображение того же блока данных 
        /// </summary>
        public void BackupImage()
        {
            // After this, Update sees the current image as unchanged and does not write it again.
            backupData.imageData = ImageData;
        }

        /// <summary>
        /// Метод - получение картинки
        /// </summary>
        public Bitmap GetImage(int attributeId = 0)
        {
            try
            {
                // A blank setting means images are kept as database blobs.
                string directoryPath = CurrentSettings_v2.ToSetting("PathDirectoryImages");

                // Запись по старому варианту - BLOB
                if (string.IsNullOrWhiteSpace(directoryPath))
                {
                    GetImageBase(out var oldBitmap, attributeId);
                    return oldBitmap;
                }

                // Запись по новом варианту - PNG в папку
                var directory = new DirectoryInfo(directoryPath);
                // A configured folder that does not exist also falls back to the database.
                if (!directory.Exists)
                {
                    GetImageBase(out var oldBitmap, attributeId);
                    return oldBitmap;
                }

                // Files are named "{ID}_{attributeId}.png", e.g. "15_0.png" for the good itself
                // and "15_7.png" for attribute 7.
                var fileInfo = new FileInfo($"{directoryPath}\\{ID}_{attributeId}.png");
                // A missing file falls back to the database blob, which may still exist from blob
                // storage.
                if (!fileInfo.Exists)
                {
                    GetImageBase(out var defaultBitmap, attributeId);
                    return defaultBitmap;
                }

                using (FileStream file = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    // The whole file is read into memory so the file can be closed when the using
                    // block ends.
                    var bytes = new byte[file.Length];
                    file.Read(bytes, 0, bytes.Length);
                    // The MemoryStream is not disposed, because a Bitmap created from a stream
                    // needs that stream while it is used.
                    return (Bitmap)Image.FromStream(new MemoryStream(bytes));
                }
            }
            catch (Exception ex)
            {
                // Any error is logged and gives null, the same result as a good without an image.
                ex.MessageLog("Method [Good_v3.ReadImage]");
                return null;
            }
        }

        /// <summary>
        /// Метод - добавление/обновление изображения
        /// </summary>
        public bool AddUpdateImage(int attributeId = 0, byte[] imageData = null)
        {
            // A null argument means "use this good's ImageData". Calls such as
            // AddUpdateImage(a.ID, a.ImageData) bind to this overload, with the attribute ID
            // first.
            imageData = imageData == null ? ImageData : imageData;
            return AddUpdateImage(imageData, attributeId);
        }

        /// <summary>
        /// Метод - добавление/обновление изображения
        /// </summary>        
        private bool AddUpdateImage(byte[] imageData, int attributeId = 0, string fileName = "")
        {
            try
            {
                // Nothing to save counts as success.
                if (imageData == null)
                    return true;

                // Storage is chosen the same way as in GetImage: blank setting or missing folder
                // means the database.
                string directoryPath = CurrentSettings_v2.ToSetting("PathDirectoryImages");

                // Запись по старому варианту - BLOB
                if (string.IsNullOrWhiteSpace(directoryPath))
                    return AddUpdateImageBase(imageData, attributeId, fileName); 

                // Запись по новому варианту - PNG в папку
                var directory = new DirectoryInfo(directoryPath);
                // Each call re-reads the setting and re-checks the folder, so switching storage
                // needs no restart.
                if (!directory.Exists)
                    return AddUpdateImageBase(imageData, attributeId, fileName);

                // Any image format the bytes decode to is saved as PNG under
                // "{ID}_{attributeId}.png", replacing an existing file.
                var imageTemp = Image.FromStream(new MemoryStream(imageData));
                imageTemp.Save($"{directoryPath}\\{ID}_{attributeId}.png", System.Drawing.Imaging.ImageFormat.Png);

                return true;
            }
            catch (Exception ex)
            {
                ex.MessageLog();
                return false;
            }
        }

        /// <summary>
        /// Метод - удаление изображения
        /// </summary>
        public bool RemoveImage(int attributeId = 0)
        {
            // An unsaved good has no image rows, so nothing is attempted.
            if (ID == 0)
                return false;

            // Returns false when no database row was deleted.
            if (!RemoveImageBase(attributeId))
                return false;

            // The log names the attribute ID for attribute images and the good's ID otherwise.
            if (attributeId != 0)
                ApplicationLog.AddRecord($"Удалено изображение для характеристики с ID:[{attributeId}]", ELogStatus.Information, "TeltaRex Commerce");
            else
                ApplicationLog.AddRecord($"Удалено изображение для товара с ID:[{ID}]", ELogStatus.Information, "TeltaRex Commerce");

            return true;
        }

        /// <summary>
        /// Метод - добавление данных
        /// </summary>
        public bool Add()
        {
            // A display name equal, after lower-casing, to the ДжекВоробей resource is replaced by
            // the КапитанДжекВоробей resource before saving.
            DisplayName = DisplayName.ToLower() == Resources.Lang.ДжекВоробей ? Resources.Lang.КапитанДжекВоробей : DisplayName;

            // Если нет изображения, то задать дефолтное
            if (ImageData == null)
            {
                // Every good added through this overload gets an image, built by GoodImage from
                // its display name when none was set.
                ImageData = new GoodImage().GetDefaultImage(DisplayName);
            }

            // The Справочник resource names where the change came from in the log.
            return Add(Resources.Lang.Справочник);
        }

        /// <summary>
        /// Метод - добавление данных
        /// </summary>
        public bool Add(string changedFrom)
        {
            // All writes below share this scope; a return before txn.Complete() leaves it
            // uncompleted. Rows already added to the in-memory TeltaRexData lists stay there.
            using (var txn = TransactionBuilder.CreateReadUncommitted())
            {
                // An empty code gets the next maximum code, so a new good always has a code.
                Code = string.IsNullOrWhiteSpace(Code) ? GetMaxCode() : Code;

                // Убираем лишние переводы на новые строки
                DisplayName = DisplayName.Trim('\n', '\r');
                // DisplayName is trimmed first because its setter may copy the trimmed value into
                // PrintName; only line breaks at the ends are removed, not spaces.
                PrintName = PrintName.Trim('\n', '\r');
                ButtonName = ButtonName.Trim('\n', '\r');

                // Данные для группы НДС
                VAT = TeltaRexData.VATs.FirstOrDefault(v => v.ID == VatGroupID);
                // A VAT ID not in the list is replaced by the first VAT entry; the next line
                // writes that ID back so the saved row points to an existing VAT.
                VAT = VAT ?? TeltaRexData.VATs.FirstOrDefault();
                // VAT and VatGroupID are kept in step before InsertBase reads VatGroupID.
                VatGroupID = VAT.ID;

                // InsertBase sets ID; every child row below is written under this new ID.
                if (!InsertBase())
                    return false;

                // Добавление изображения
                if (ImageData != null && ImageData.Length > 0)
                {
                    // The image is written only now because its file name or row needs the new ID.
                    if (!AddUpdateImage())
                        return false;

                    IsImage = true;
                }

                // Добавление цен
                if (prices != null)
                {
                    // The prices field is non-null only if the Prices getter was read, which is
                    // what makes this block run.
                    DataTable priceChageTable = null;
                    OperationData operDataPriceChange = null;
                    // With PriceChangeOperation on, one price-change document is built for all
                    // prices of the new good.
                    if (CurrentSettings_v2.PriceChangeOperation) // Операции писать
                    {
                        operDataPriceChange = new OperationData
                        {
                            CurrentDoc = Operations.MaxDocNumber(0, (int)ECodeOperationType.PriceChange),
                            TypeOperation = (int)ECodeOperationType.PriceChange,
                            CurrentDocDate = DateTime.Now,
                        };

                        // Fills priceChageTable with the table layout the rows are added to.
                        MethodsOperations priceChangeMeth = new MethodsOperations();
                        priceChangeMeth.GetDataTableOperations(ref priceChageTable);
                    }

                    // Перебор цен
                    foreach (var price in prices)
                    {
                        // Only positive prices produce a document row, each with old price 0
                        // because the good is new.
                        if (price.Price > 0)
                        {
                            // The row object is built whenever the price is positive but is used
                            // only when the setting is on.
                            OperationPriceChange priceChange = new OperationPriceChange(ID)
                            {
                                PriceGroupId = price.PriceGroupID,
                                OldPrice = 0,
                                NewPrice = price.Price,
                            };

                            // Rows are added to the table here and saved all at once after the
                            // loop.
                            if (CurrentSettings_v2.PriceChangeOperation)
                            {
                                OperationPriceChange.Add(priceChageTable, operDataPriceChange, priceChange);
                            }
                        }

                        // Every group's price is written, zero prices included, with the group
                        // name passed along.
                        Price_v3.ChangePrice(ID, price.Price, price.PriceGroupID, name: price.Name);
                    }

                    if (CurrentSettings_v2.PriceChangeOperation)
                    {
                        // The whole table becomes one operation document.
                        Operations.NewOperation(priceChageTable);
                    }
                }

                // Добавление свойств
                if (Properties != null)
                {
                    // Property rows are written with this good's new ID and values taken from the
                    // Property object.
                    foreach (var p in Properties)
                    {
                        p.GoodID = ID;

                        // Most cases copy a value from Property only when it differs from a
                        // default (GoodFPID 1, TaxSystem 6, AntiqueWhite, the Verdana font, Black,
                        // 0); otherwise p.Value stays as given. RatePrepayment, Template, AskAge
                        // and HotKey skip the row entirely when unset.
                        switch ((EPropertyType)p.TypeID)
                        {
                            case EPropertyType.GoodType:
                                p.Value = Property.GoodType;
                                break;
                            case EPropertyType.GoodFPID:
                                // Example: GoodFPID 3 stores "3"; GoodFPID 1 leaves p.Value as it
                                // came.
                                if (Property.GoodFPID != 1)
                                    p.Value = Property.GoodFPID.ToString();
                                break;
                            case EPropertyType.NotPrintGood:
                                if (Property.NotPrintGood)
                                    p.Value = Property.NotPrintGood.ToString();
                                break;
                            case EPropertyType.TaxSystem:
                                if (Property.TaxSystem != 6)
                                    p.Value = Property.TaxSystem.ToString();
                                break;
                            case EPropertyType.ButtonColor:
                                if (Property.ButtonColor != Color.AntiqueWhite)
                                    p.Value = Property.ButtonColor.ToArgb().ToString();
                                break;
                            case EPropertyType.ButtonFont:
                                // Fonts are compared through their FontConverter strings, against
                                // Verdana 8.25 pt with character set 204.
                                string tempString = new FontConverter().ConvertToString(Property.ButtonFont);
                                if (tempString != new FontConverter().ConvertToString(new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204))))
                                    p.Value = tempString;
                                break;
                            case EPropertyType.ButtonFontColor:
                                if (Property.ButtonFontColor != Color.Black)
                                    p.Value = Property.ButtonFontColor.ToArgb().ToString();
                                break;
                            case EPropertyType.Organization:
                                if (Property.Organization != 0)
                                    p.Value = Property.Organization.ToString();
                                break;
                            case EPropertyType.AttachFile:
                                p.Value = Property.AttachFile;
                                break;
                            case EPropertyType.GUID:
                                // GUID goes the other way: the row's value is copied into
                                // Property.
                                Property.GUID = p.Value;
                                break;
                            case EPropertyType.Partner:
                                if (Property.PartnerId != 0)
                                    p.Value = Property.PartnerId.ToString();
                                break;
                            case EPropertyType.RatePrepayment:
                                // continue skips p.Add, so no row is written for a false flag.
                                if (!Property.RatePrepayment)
                                    continue;

                                p.Value = Property.RatePrepayment.ToString();
                                break;
                            case EPropertyType.Template:
                                if (!Property.Template)
                                    continue;

                                p.Value = Property.Template.ToString();
                                break;
                            case EPropertyType.AskAge:
                                if (!Property.AskAge)
                                    continue;

                                p.Value = Property.AskAge.ToString();
                                break;
                            case EPropertyType.HotKey:
                                if (string.IsNullOrWhiteSpace(Property.HotKey))
                                    continue;

                                p.Value = Property.HotKey;
                                break;
                            case EPropertyType.CodeUnique:
                                p.Value = Property.CodeUnique;
                                break;
                        }

                        // The cache is updated only after the row was saved.
                        if (!p.Add())
                        {
                            return false;
                        }
                        else
                        {
                            TeltaRexData.GoodProperties.Add(p);
                        }
                    }
                }

                // Добавление штрихкодов
                if (Barcodes != null)
                {
                    foreach (var b in Barcodes)
                    {
                        // Blank barcodes are skipped instead of saved as empty rows.
                        if (string.IsNullOrWhiteSpace(b.Barcode))
                            continue;

                        b.GoodID = ID;
                        if (!b.Add())
                        {
                            return false;
                        }
                        else
                        {
                            TeltaRexData.Barcodes.Add(b);
                        }
                    }
                }

                // Добавление аналогов
                if (Analogs != null)
                {
                    foreach (var a in Analogs)
                    {
                        // An analog ID of 0 marks an empty entry and is skipped.
                        if (a.AnalogID == 0)
                            continue;

                        a.GoodID = ID;
                        if (!a.Add())
                            return false;

                        // The reverse link is also written, so both goods list each other: good 10
                        // with analog 20 stores (10, 20) and (20, 10).
                        GoodAnalog analog = new GoodAnalog(a.AnalogID, a.GoodID);
                        if (!analog.Add(a.AnalogID, a.GoodID))
                            return false;

                        TeltaRexData.Analogs.Add(a);
                        TeltaRexData.Analogs.Add(analog);
                    }
                }

                // Добавление модификаторов
                if (Modifiers != null)
                {
                    foreach (var m in Modifiers)
                    {
                        // A modifier ID of 0 marks an empty entry.
                        if (m.ModifierID == 0)
                            continue;

                        m.GoodID = ID;
                        if (!m.Add())
                            return false;

                        TeltaRexData.Modifiers.Add(m);
                    }
                }

                // Добавление компонентов
                if (Components != null)
                {
                    foreach (var c in Components)
                    {
                        // A component with ComponentID 0 names no ingredient and is skipped.
                        if (c.ComponentID == 0)
                            continue;

                        // A Recipe row's ID holds the owning good's ID; ComponentID holds the
                        // ingredient.
                        c.ID = ID;
                        if (!c.Add())
                            return false;

                        TeltaRexData.Recipes.Add(c);
                    }
                }

                // Добавляем информацию о рецепте
                RecipeInfo.RecipeID = ID;
                // RecipeInfo is saved only for recipe goods, though its RecipeID is set in all
                // cases.
                if (TypeID == (int)EGoodType.Recipe && !RecipeInfo.AddUpdate())
                    return false;

                // Добавление характеристику
                if (Attributes != null)
                {
                    // Attributes are saved one by one, each followed by its own image.
                    foreach (var a in Attributes)
                    {
                        a.GoodID = ID;
                        if (!a.Add("Справочник"))
                            return false;

                        // The attribute's ID exists only after a.Add, so its image is written
                        // afterwards under that ID.
                        if (a.ImageData != null && a.ImageData.Length > 0)
                        {
                            AddUpdateImage(a.ID, a.ImageData);
                        }

                        TeltaRexData.Attributes.Add(a);
                    }
                }

                // Добавляем минимальные колличества товара.
                if (MinQuantities != null)
                {
                    // AddUpdate is used for minimum quantities; they are not added to any
                    // in-memory list.
                    foreach (var a in MinQuantities)
                    {
                        a.GoodID = ID;
                        if (!a.AddUpdate())
                            return false;
                    }
                }

                // Добавляем алкогольные свойства
                if (Alcohols != null && Alcohols.Any())
                {
                    // Skipped for a null or empty list.
                    foreach (var a in Alcohols)
                    {
                        a.GoodID = ID;
                        if (!a.Add())
                            return false;

                        TeltaRexData.Alcohols.Add(a);
                    }
                }

                // Reached only when every step above succeeded.
                txn.Complete();
            }

            // The good appears in the loaded list only after the scope completed.
            TeltaRexData.Goods.Add(this);

            // The log records the source, new ID, code and display name.
            ApplicationLog.Add(Resources.Lang.СозданТоварCIDКодИмя, changedFrom, ID, Code, DisplayName);
            return true;
        }

        /// <summary>
        /// Метод - обновление данных
        /// </summary>
        public bool Update()
        {
            return Update(Resources.Lang.Справочник);
        }

        /// <summary>
        /// Метод - обновление данных
        /// </summary>
        public bool Update(string changedFrom)
        {
            // The same scope rules as in Add apply: any return false leaves it uncompleted, while
            // cache changes already made stay.
            using (var txn = TransactionBuilder.CreateReadUncommitted())
            {
                // Убираем лишние переводы на новые строки
                DisplayName = DisplayName.Trim('\n', '\r');
                PrintName = PrintName.Trim('\n', '\r');
                ButtonName = ButtonName.Trim('\n', '\r');

                // Same VAT fallback as in Add: an unknown ID becomes the first VAT entry.
                VAT = TeltaRexData.VATs.FirstOrDefault(v => v.ID == VatGroupID);
                VAT = VAT ?? TeltaRexData.VATs.FirstOrDefault();
                VatGroupID = VAT.ID;

                // The main row is written first; child rows follow only if it changed at least one
                // row.
                if (!UpdateBase())
                    return false;

                // The image is written when there was no backup image or the length differs. Two
                // images of equal length, e.g. 2048 bytes each, count as unchanged.
                if (ImageData != null && (backupData.imageData == null || backupData.imageData.Length != ImageData.Length))
                {
                    if (!AddUpdateImage())
                        return false;

                    ApplicationLog.Add(Resources.Lang.ОбновленоДобавленоИзображениеДляТовараID, DisplayName, ID);
                    IsImage = true;
                }

                // Обновление цен
                if (prices != null)
                {
                    // The helper exists only when PriceChangeOperation is on; objectId 0 is
                    // passed.
                    OperationHelper operHelper = CurrentSettings_v2.PriceChangeOperation ? 
                        new OperationHelper().Init(ECodeOperationType.PriceChange, objectId: 0) 
                        : null;

                    // Перебор цен
                    foreach (var price in prices)
                    {
                        // The cached price is the "before" value; a missing price counts as 0.
                        var oldPrice = TeltaRexData.Prices.FirstOrDefault(
                            p => p.GoodID == ID && p.PriceGroupID == price.PriceGroupID);

                        // Example: cached 100, new 120: a row from 100 to 120 is added and the
                        // price is written. New price 100: nothing happens.
                        decimal priceOld = oldPrice == null ? 0 : oldPrice.Price;

                        // Unchanged prices are neither logged nor written.
                        if (priceOld != price.Price)
                        {
                            if (operHelper != null)
                            {
                                // The note ends with "ЦГ:" and the group ID; GetHistoryPricesBase
                                // later reads the group back from the text after "ЦГ".
                                operHelper.AddRowPriceChange(new Operation { Good = this }, 
                                    price.PriceGroupID, priceOld, price.Price, note: $"Из товара, ЦГ:{price.PriceGroupID}");
                            }

                            // Цену необходимо менять даже если товар новый
                            Price_v3.ChangePrice(ID, price.Price, price.PriceGroupID);
                        }
                    }

                    // All changed prices are saved as one document; with no helper this does
                    // nothing.
                    operHelper?.Save();
                }

                if (Properties != null)
                {
                    foreach (var p in Properties)
                    {
                        // Only property types that already have a row for this good are updated;
                        // new types in the list are not inserted by Update.
                        var oldProperty = TeltaRexData.GoodProperties.FirstOrDefault(
                            pr => pr.GoodID == ID && pr.TypeID == p.TypeID);

                        if (oldProperty != null)
                        {
                            p.GoodID = ID;

                            // Each case skips the write when the old value is blank and the new
                            // one is the default, or when both are equal; otherwise p.Value is set
                            // from Property.
                            switch ((EPropertyType)p.TypeID)
                            {
                                case EPropertyType.GoodType:
                                    // Example: stored "" and GoodType empty, or both "A": no
                                    // write. Stored "A" and GoodType "B": writes "B".
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && string.IsNullOrWhiteSpace(Property.GoodType)
                                       || oldProperty.Value == Property.GoodType.ToString())
                                        continue;

                                    p.Value = Property.GoodType;
                                    break;
                                case EPropertyType.GoodFPID:
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && Property.GoodFPID == 1
                                        || oldProperty.Value == Property.GoodFPID.ToString())
                                        continue;

                                    p.Value = Property.GoodFPID.ToString();
                                    break;
                                case EPropertyType.NotPrintGood:
                                    // Stored blank and flag false, or stored text equal to the
                                    // flag's ToString: no write.
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && !Property.NotPrintGood)
                                        continue;

                                    if (oldProperty.Value == Property.NotPrintGood.ToString())
                                        continue;

                                    p.Value = Property.NotPrintGood.ToString();
                                    break;
                                case EPropertyType.TaxSystem:
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && Property.TaxSystem == 6
                                        || oldProperty.Value == Property.TaxSystem.ToString())
                                        continue;

                                    p.Value = Property.TaxSystem.ToString();
                                    break;
                                case EPropertyType.ButtonColor:
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && Property.ButtonColor == Color.AntiqueWhite
                                        || oldProperty.Value == Property.ButtonColor.ToArgb().ToString())
                                        continue;

                                    p.Value = Property.ButtonColor.ToArgb().ToString();
                                    break;
                                case EPropertyType.ButtonFont:
                                    // Despite its name, strOldProp holds the current font of
                                    // Property as text.
                                    string strOldProp = new FontConverter().ConvertToString(Property.ButtonFont);
                                    string strDefaultProp = new FontConverter().ConvertToString(new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204)));

                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && strOldProp == strDefaultProp
                                        || oldProperty.Value == strOldProp)
                                        continue;

                                    p.Value = strOldProp;
                                    break;
                                case EPropertyType.ButtonFontColor:
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && Property.ButtonFontColor == Color.Black
                                        || oldProperty.Value == Property.ButtonFontColor.ToArgb().ToString())
                                        continue;

                                    p.Value = Property.ButtonFontColor.ToArgb().ToString();
                                    break;
                                case EPropertyType.Organization:
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && Property.Organization == 0
                                        || oldProperty.Value == Property.Organization.ToString())
                                        continue;

                                    p.Value = Property.Organization.ToString();
                                    break;
                                case EPropertyType.AttachFile:
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && string.IsNullOrWhiteSpace(Property.AttachFile)
                                        || oldProperty.Value == Property.AttachFile.ToString())
                                        continue;

                                    p.Value = Property.AttachFile;
                                    break;
                                case EPropertyType.GUID:
                                    // GUID and CodeUnique compare the row's own value and copy it
                                    // into Property, instead of the other way round.
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && string.IsNullOrWhiteSpace(p.Value)
                                        || oldProperty.Value == p.Value)
                                        continue;

                                    Property.GUID = p.Value;
                                    break;
                                case EPropertyType.Partner:
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && Property.PartnerId == 0
                                        || oldProperty.Value == Property.PartnerId.ToString())
                                        continue;

                                    p.Value = Property.PartnerId.ToString();
                                    break;
                                case EPropertyType.RatePrepayment:
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && !Property.RatePrepayment
                                        || oldProperty.Value == Property.RatePrepayment.ToString())
                                        continue;

                                    p.Value = Property.RatePrepayment.ToString();
                                    break;
                                case EPropertyType.Template:
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && !Property.Template
                                        || oldProperty.Value == Property.Template.ToString())
                                        continue;

                                    p.Value = Property.Template.ToString();
                                    break;
                                case EPropertyType.AskAge:
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && !Property.AskAge
                                        || oldProperty.Value == Property.AskAge.ToString())
                                        continue;

                                    p.Value = Property.AskAge.ToString();
                                    break;
                                case EPropertyType.HotKey:
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && string.IsNullOrWhiteSpace(Property.HotKey)
                                        || oldProperty.Value == Property.HotKey)
                                        continue;

                                    p.Value = Property.HotKey ?? string.Empty;
                                    break;
                                case EPropertyType.CodeUnique:
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && string.IsNullOrWhiteSpace(p.Value)
                                        || oldProperty.Value == p.Value)
                                        continue;

                                    Property.CodeUnique = p.Value;
                                    break;
                                // Other property types keep the value from the list and are
                                // written only when it changed.
                                default:
                                    if (string.IsNullOrWhiteSpace(oldProperty.Value) && string.IsNullOrWhiteSpace(p.Value)
                                        || oldProperty.Value == p.Value)
                                        continue;

                                    break;
                            }

                            // After a write the old value is logged and the cached row is set to
                            // the new value.
                            if (!p.Update())
                            {
                                return false;
                            }
                            else
                            {
                                ApplicationLog.AddRecord($"Свойство до редакции [{oldProperty.TypeID}: {oldProperty.Value}] " +
                                    $"для товара [{DisplayName}(ID: {ID})]", ELogStatus.Information, "TeltaRex Commerce");
                                // Keeps TeltaRexData.GoodProperties in step with the database.
                                oldProperty.Value = p.Value;
                            }
                        }
                    }
                }

                // Удаление/добавление штрихкодов
                if (Barcodes != null)
                {
                    // Cached barcodes of this good that have no attribute and are missing from
                    // Barcodes (by ID) are deleted from both the database and the cache.
                    foreach (var b in TeltaRexData.Barcodes.Where(b => b.GoodID == ID && b.AttributeID == 0).ToList())
                    {
                        if (Barcodes.FirstOrDefault(br => br.ID == b.ID) == null)
                        {
                            if (!b.Remove())
                                return false;

                            TeltaRexData.Barcodes.Remove(b);
                        }
                    }

                    foreach (var b in Barcodes)
                    {
                        // An existing barcode cleared to blank means delete.
                        if (b.ID > 0 && string.IsNullOrWhiteSpace(b.Barcode)) // Удаляем при условии не заполенного штрихкода
                        {
                            if (!b.Remove())
                                return false;

                            var tempBarcode = TeltaRexData.Barcodes.FirstOrDefault(br => br.ID == b.ID);
                            TeltaRexData.Barcodes.Remove(tempBarcode);
                        }
                        else if (b.ID == 0)
                        {
                            // Не обновляем пустой штрихкод
                            if (string.IsNullOrWhiteSpace(b.Barcode))
                                continue;

                            // A new barcode (ID 0) gets this good's ID and is inserted, then
                            // cached.
                            b.GoodID = ID;
                            if (!b.Add())
                                return false;

                            TeltaRexData.Barcodes.Add(b);
                        }
                        else
                        {
                            // Existing barcodes are always written, changed or not, and the cached
                            // row then takes the new barcode, measure and ratio.
                            var oldBarcode = TeltaRexData.Barcodes.FirstOrDefault(br => br.ID == b.ID);

                            // The old row is passed so the update can compare against it.
                            if (!b.Update(oldBarcode))
                                return false;

                            oldBarcode.Barcode = b.Barcode;
                            oldBarcode.Measure = b.Measure;
                            oldBarcode.Ratio = b.Ratio;
                        }
                    }
                }

                // Удаление/добавление аналогов
                if (Analogs != null)
                {
                    // Analogs of this good missing from the new list are deleted together with
                    // their reverse link.
                    foreach (var a in TeltaRexData.Analogs.Where(a => a.GoodID == ID).ToList())
                    {
                        if (Analogs.FirstOrDefault(an => an.AnalogID == a.AnalogID) == null)
                        {
                            if (!a.Remove(a.GoodID, a.AnalogID))
                                return false;

                            // The reverse link is the row with GoodID and AnalogID swapped; if
                            // none is found, only the forward link is removed.
                            var corresponding = TeltaRexData.Analogs.FirstOrDefault(an => an.GoodID == a.AnalogID && an.AnalogID == a.GoodID && an != a);
                            if (corresponding != null)
                                if (!corresponding.Remove(corresponding.GoodID, corresponding.AnalogID))
                                    return false;

                            TeltaRexData.Analogs.Remove(a);
                            TeltaRexData.Analogs.Remove(corresponding);
                        }
                    }

                    // New analogs are the entries with GoodID 0; both directions are written, as
                    // in Add.
                    foreach (var a in Analogs.Where(a => a.GoodID == 0 && a.AnalogID != 0))
                    {
                        a.GoodID = ID;
                        if (!a.Add())
                            return false;

                        GoodAnalog analog = new GoodAnalog(a.AnalogID, a.GoodID);
                        if (!analog.Add(a.AnalogID, a.GoodID))
                            return false;

                        TeltaRexData.Analogs.Add(a);
                        TeltaRexData.Analogs.Add(analog);
                    }
                }

                // Удаление/добавление модификаторов
                if (Modifiers != null)
                {
                    // Existing modifiers are written only when their quantity changed; those
                    // missing from the list are deleted.
                    foreach (var a in TeltaRexData.Modifiers.Where(a => a.GoodID == ID).ToList())
                    {
                        var modifierTemp = Modifiers.FirstOrDefault(an => an.ModifierID == a.ModifierID);
                        if (modifierTemp != null)
                        {
                            // Example: cached quantity 1, new 2: update and store 2 in the cache.
                            // Equal quantities: no write.
                            if (a.Quantity != modifierTemp.Quantity)
                            {
                                if (!modifierTemp.Update())
                                    return false;

                                a.Quantity = modifierTemp.Quantity;
                            }
                        }
                        else
                        {
                            // The removal uses the cached row, which carries the IDs of the stored
                            // modifier.
                            if (!a.Remove())
                                return false;

                            TeltaRexData.Modifiers.Remove(a);
                        }
                    }

                    // New modifiers are the entries with GoodID 0 and a ModifierID.
                    foreach (var a in Modifiers.Where(a => a.GoodID == 0 && a.ModifierID != 0))
                    {
                        a.GoodID = ID;
                        if (!a.Add())
                            return false;

                        TeltaRexData.Modifiers.Add(a);
                    }
                }

                if (Components != null)
                {
                    // Stored components of this recipe are matched to the new list by ingredient
                    // ID.
                    var oldComponents = TeltaRexData.Recipes.Where(a => a.ID == ID).ToList();
                    foreach (var o in oldComponents)
                    {
                        var newComponent = Components.FirstOrDefault(b => b.ComponentID == o.ComponentID);
                        if (newComponent != null)
                        {
                            // A new entry without an ID gets the owning good's ID so its update
                            // targets this recipe's row.
                            if (newComponent.ID == 0)
                                newComponent.ID = o.ID;

                            // Only these seven values are compared; a change in any of them writes
                            // the row and copies them into the cache.
                            if (o.Quantity != newComponent.Quantity
                                    || o.Fats != newComponent.Fats
                                    || o.Calories != newComponent.Calories
                                    || o.Carbohydrates != newComponent.Carbohydrates
                                    || o.ColdLoss != newComponent.ColdLoss
                                    || o.HotLoss != newComponent.HotLoss
                                    || o.Proteins != newComponent.Proteins)
                            {
                                if (!newComponent.Update())
                                    return false;

                                o.Quantity = newComponent.Quantity;
                                o.Fats = newComponent.Fats;
                                o.Calories = newComponent.Calories;
                                o.Carbohydrates = newComponent.Carbohydrates;
                                o.ColdLoss = newComponent.ColdLoss;
                                o.HotLoss = newComponent.HotLoss;
                                o.Proteins = newComponent.Proteins;
                            }
                        }
                        else
                        {
                            if (!o.Remove())
                                return false;

                            TeltaRexData.Recipes.Remove(o);
                        }
                    }

                    foreach (var c in Components)
                    {
                        // A component is inserted only when it has no ID, names an ingredient, and
                        // that ingredient is not already stored for this recipe.
                        if (c.ID == 0 && c.ComponentID != 0 && !oldComponents.Any(r => r.ComponentID == c.ComponentID))
                        {
                            c.ID = ID;
                            if (!c.Add())
                                return false;

                            TeltaRexData.Recipes.Add(c);
                        }
                    }

                    // RecipeInfo is saved only inside this block, so an Update with Components
                    // null does not save it.
                    RecipeInfo.RecipeID = ID;
                    if (TypeID == (int)EGoodType.Recipe && !RecipeInfo.AddUpdate())
                        return false;
                }

                if (Attributes != null)
                {
                    // Stored attributes are matched by ID; matches are always written, and those
                    // missing from the list are deleted.
                    var oldAttributes = TeltaRexData.Attributes.Where(a => a.GoodID == ID).ToList();
                    foreach (var o in oldAttributes)
                    {
                        var a = Attributes.FirstOrDefault(b => b.ID == o.ID);
                        if (a != null)
                        {
                            if (!a.Update())
                                return false;

                            o.Value = a.Value;
                            o.Measure = a.Measure;
                            o.Barcode = a.Barcode;
                            o.ExpirationDate = a.ExpirationDate;
                            o.Grouping = a.Grouping;

                            // An attribute image is rewritten only when the stored one is null or
                            // differs in length.
                            if (a.ImageData != null && (o.ImageData == null || o.ImageData.Length != a.ImageData.Length))
                                AddUpdateImage(a.ID, a.ImageData);
                        }
                        else
                        {
                            // Deleting the attribute removes its row; its cached entry goes as
                            // well.
                            if (!o.Remove())
                                return false;

                            TeltaRexData.Attributes.Remove(o);
                        }
                    }

                    // Attributes with ID 0 are new and are inserted with their images, as in Add.
                    foreach (var a in Attributes) // Добавление
                    {
                        if (a.ID == 0)
                        {
                            a.GoodID = ID;
                            if (!a.Add("Справочник"))
                                return false;

                            if (a.ImageData != null && a.ImageData.Length > 0)
                            {
                                AddUpdateImage(a.ID, a.ImageData);
                            }

                            TeltaRexData.Attributes.Add(a);
                        }
                    }
                }

                // Minimum quantities are written through AddUpdate every time, changed or not.
                if (MinQuantities != null)
                {
                    foreach (var a in MinQuantities)
                    {
                        a.GoodID = ID;
                        if (!a.AddUpdate())
                            return false;
                    }
                }

                if (Alcohols != null)
                {
                    // Alcohol rows are matched by AlcoCode, not by ID.
                    var oldAlcos = TeltaRexData.Alcohols.Where(a => a.GoodID == ID).ToList();
                    foreach (var o in oldAlcos)
                    {
                        var a = Alcohols.FirstOrDefault(b => b.AlcoCode == o.AlcoCode);
                        if (a != null)
                        {
                            // A changed row is written and logged with its old and new values,
                            // then the cache is updated field by field.
                            if (!GlobalCommon.CompareObjects(o, a))
                            {
                                if (!a.Update())
                                    return false;

                                ApplicationLog.AddRecord(string.Format(Resources.Lang.ИзмененыДанныеАлкокодаДанныеДоИзменения,
                                    o.CodeAP, a.CodeAP, o.Capacity, o.Volume, o.Producer, o.Importer), ELogStatus.Information, "TeltaRex Commerce");

                                o.CodeAP = a.CodeAP;
                                o.Capacity = a.Capacity;
                                o.Volume = a.Volume;
                                o.Producer = a.Producer;
                                o.Importer = a.Importer;
                            }
                        }
                        else
                        {
                            if (!o.Remove())
                                return false;

                            TeltaRexData.Alcohols.Remove(o);
                        }
                    }

                    foreach (var a in Alcohols)
                    {
                        // New alcohol rows are those with GoodID 0 and a non-blank code.
                        if (a.GoodID == 0 && !string.IsNullOrWhiteSpace(a.AlcoCode))
                        {
                            a.GoodID = ID;
                            if (!a.Add())
                                return false;

                            TeltaRexData.Alcohols.Add(a);
                        }
                    }
                }

                // Only when every write above succeeded.
                txn.Complete();
            }

            // Составляем строку по изменениям
            StringBuilder allChanges = new StringBuilder();
            // The log lists the values held in backupData, i.e. those from BeginEdit, or defaults
            // after EndEdit.
            allChanges.AppendLine(Resources.Lang.ДанныеДоРедакции);
            // The struct fields are internal, so NonPublic is needed to list them by reflection.
            foreach (var field in backupData.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
            {
                // Compared in upper case, "imageData" equals "IMAGEDATA", so the image bytes are
                // never logged.
                if (field.Name.ToUpper() == nameof(ImageData).ToUpper())
                    continue;

                allChanges.Append(field.Name);
                allChanges.Append(": \"");
                // A null value goes to the Append(object) overload, which appends nothing, so the
                // line reads name: "".
                allChanges.Append(field.GetValue(backupData) == null ? field.GetValue(backupData) : field.GetValue(backupData).ToString());
                allChanges.AppendLine("\"");
            }

            // Two entries are written: the edit record with source, ID and name, then the list of
            // before values.
            ApplicationLog.Add(Resources.Lang.РедакцияТовараID, changedFrom, ID, DisplayName);
            ApplicationLog.Add(allChanges.ToString());
            return true;
        }

        /// <summary>
        /// Метод - обновление статуса
        /// </summary>
        public bool UpdateStatus()
        {
            // A call with no arguments binds to this overload, passing group 0 and no isOneRecord.
            return Dictionarу.UpdateStatusBase_v2(TableName, ID, Status, 0);
        }

        /// <summary>
        /// Метод - обновление статуса
        /// </summary>

        public bool UpdateStatus(int groupId = 0, bool isOneRecord = true)
        {
            // The record and group choice is left to the shared dictionary helper.
            return Dictionarу.UpdateStatusBase_v2(TableName, ID, Status, groupId, isOneRecord);
        }

        /// <summary>
        /// Метод - обновление главного штрихкода
        /// </summary>
        /// <param name="groupId">Идентификатор группы</param>
        /// <returns></returns>
        public bool UpdateBarcodeMain(int groupId = 0)
        {
            // The database is changed directly; cached goods keep their old barcodes until the
            // next load.
            return UpdateBarcodeMainBase(groupId);
        }

        /// <summary>
        /// Метод - обновление группы налогов
        /// </summary>
        /// <param name="groupId">Идентификатор группы</param>
        /// <returns></returns>
        public bool UpdateVatGroup(int vatGroupId, int groupId = 0)
        {
            return UpdateVatGroupBase(vatGroupId, groupId);
        }

        /// <summary>
        /// Метод - обновление типа номенклатуры товара
        /// </summary>
        /// <param name="eGoodType"></param>
        /// <returns></returns>
        public bool UpdateGoodType(EGoodType eGoodType)
        {
            return UpdateGoodTypeBase(eGoodType);
        }

        /// <summary>
        /// Метод - обновление единицы измерения
        /// </summary>
        /// <param name="groupId">Идентификатор группы</param>
        /// <returns></returns>
        public bool UpdateMeasure(string measure, int groupId = 0, bool isMeasureAdv = false)
        {
            return UpdateMeasureBase(measure, groupId, isMeasureAdv);
        }

        /// <summary>
        /// Метод - обновление коэффициента
        /// </summary>
        /// <param name="ratio">Коэффициент</param>
        /// <param name="groupId">Идентификатор группы</param>
        /// <returns></returns>
        public bool UpdateRatio(decimal ratio, int groupId = 0)
        {
            return UpdateRatioBase(ratio, groupId);
        }

        /// <summary>
        /// Метод - удаление данных
        /// </summary>
        public bool Remove()
        {
            // RemoveBase deletes nothing while the good is used in operations, recipes or orders,
            // and then a warning is shown.
            bool isSuccess = RemoveBase();
            if (!isSuccess)
            {
                AppLogs.MessageLog("Товар участвует в операциях или является ингредиентом рецепта удаление не возможно!", ELogStatus.Warning, true);
                return false;
            }

            // Properties, barcodes and prices of the good are removed from the caches only; their
            // database rows are not touched here.
            TeltaRexData.GoodProperties.RemoveAll(g => g.GoodID == ID);
            TeltaRexData.Barcodes.RemoveAll(g => g.GoodID == ID);
            TeltaRexData.Prices.RemoveAll(g => g.GoodID == ID);
            TeltaRexData.Goods.Remove(this);

            // Removed from both the filtered view and its underlying list, so a filter change does
            // not bring it back.
            TeltaRexData.Goods.OriginalList.Remove(this);

            ApplicationLog.AddRecord($"Товар [{DisplayName}] удален!", ELogStatus.Information, "TeltaRex Commerce");
            return true;
        }

        /// <summary>
        /// Метод - клонирования (клонирует только базовые данные без свойств Prices и Property!)
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies the struct by value but shares lists, arrays and the prices
            // field with the original.
            var good = (Good_v3)MemberwiseClone();
            // Property is cloned so that edits to the copy's properties do not reach the original.
            good.Property = (GoodProperty_v3)Property.Clone();
            return good;
        }

        /// <summary>
        /// Метод - вызывает оповещение об изменении выбранного свойства
        /// </summary>
        /// <param name="propertyName">Имя изменяемого свойства</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // Raised only when a caller uses this method; the property setters in this type never
            // call it.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Методы 

        #region Базовые методы

        /// <summary>
        /// Метод - получение списка всех товаров
        /// </summary>
        /// <returns></returns>
        private static bool GetAllBase(List<GoodStore> stores = null)
        {
            try
            {
                // Dapper maps the columns to the properties by name, whose setters write into
                // currentData. Image data is not read; only the count of image rows is.
                string text = @"SELECT 
                        g.id, 
                        g.code, 
                        g.article, 
                        g.displayname, 
                        g.printname, 
                        g.buttonname, 
                        g.description, 
                        g.barcode, 
                        g.barcodeweight, 
                        g.measuremain, 
                        g.measureadv, 
                        g.ratio, 
                        COALESCE(g.isweight, 1) AS isweight, 
                        g.vatgroupid, 
                        g.groupid, 
                        typeid, 
                        status, 
                        tags, 
                        margin, 
                        (SELECT COUNT(gi.goodid) FROM goodsimages gi WHERE g.id = gi.goodid) AS isimage 
                        FROM goods g ORDER BY g.id";

                using (var provider = new QueryProvider())
                {
                    // Both lists are emptied before the query, so if it throws they stay empty
                    // until the next successful load.
                    TeltaRexData.Goods.Clear();
                    TeltaRexData.Goods.OriginalList.Clear();
                    // A timeout of 0 lets the command run without a time limit.
                    IEnumerable<Good_v3> newList = provider.Connection.Query<Good_v3>(text, commandTimeout: 0);

                    List<GoodStore> matchedStore = null;
                    // An explicit stock list takes precedence over the cached TeltaRexData.Store.
                    if (stores != null)
                        matchedStore = stores;
                    else if (TeltaRexData.Store.Count > 0)
                        matchedStore = TeltaRexData.Store;

                    if (matchedStore != null)
                    {
                        // Each good gets the sum of its stock rows; goods without rows get 0 and
                        // are kept.
                        newList = newList.GroupJoin(matchedStore, d => d.ID, s => s.GoodID,
                            (d, s) =>
                            {
                                d.Quantity = s.Sum(x => x.Quantity);
                                return d;
                            }
                        );
                    }

                    if (TeltaRexData.VATs.Count > 0)
                    {
                        // An inner join: while VATs are loaded, goods whose VatGroupID has no VAT
                        // entry are dropped from the result.
                        newList = newList.Join(TeltaRexData.VATs, g => g.VatGroupID, s => s.ID,
                            (g, s) =>
                            {
                                g.VAT = s;
                                return g;
                            }
                        );
                    }

                    if (matchedStore != null)
                    {
                        // Minimum quantities are read for the object of the first stock row, or
                        // object 0 when the list is empty.
                        int storeID = matchedStore.Any() ? matchedStore.FirstOrDefault().ObjectID : 0;
                        BusinesLogic.MinQuantity.GetAllMinQuantities(out List<MinQuantity> minQuantitiesNew, storeID);

                        if (minQuantitiesNew != null)
                        {
                            newList = newList.GroupJoin(minQuantitiesNew, d => d.ID, s => s.GoodID,
                                (d, s) =>
                                {
                                    // Goods without a minimum quantity row get 0.
                                    d.MinQuantity = s.FirstOrDefault()?.Quantity ?? 0;
                                    return d;
                                }
                            );
                        }
                    }

                    // The deferred query runs here, and the new list object replaces
                    // TeltaRexData.Goods.
                    TeltaRexData.Goods = new FilteredBindingList<Good_v3>(newList.ToList());

                    return true;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.GetAllBase]");
                return false;
            }
        }

        /// <summary>
        /// Метод - получение максимального кода весового штрихкода
        /// </summary>
        private string GetMaxCodeIsWeightBase()
        {
            // "1" is returned when the query fails.
            string resultCode = "1";

            try
            {
                string query = string.Empty;
                // Only goods with a 'w' in the barcode and a purely numeric code under ten
                // characters count. Example: codes "5" and "17" give "18"; none give "1".
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = @"SELECT COALESCE(MAX(CAST(code AS INTEGER)) + 1, 1) 
                        FROM goods 
                        WHERE barcode LIKE '%w%' AND code ~ '^[0-9]+$' AND LENGTH(code) < 10";
                else
                    query = @"SELECT ISNULL(MAX(CAST([Code] AS INT)) + 1, 1) 
                        FROM [Goods] 
                        WHERE [Barcode] LIKE '%w%' AND IsNumeric([Code])=1 AND LEN([Code]) < 10 AND [Code] NOT LIKE '%[^0-9]%'";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    // The COALESCE or ISNULL always yields a value, so ExecuteScalar returns no
                    // null here.
                    resultCode = command.ExecuteScalar().ToString();

                    return resultCode;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.GetMaxCodeIsWeightBase]");
                // Errors are logged, and the default "1" is returned.
                return resultCode;
            }
        }

        /// <summary>
        /// Метод - получение весового штрихкода
        /// </summary>        
        public string GetBarcodeWeight()
        {
            int tempInt = GetBarcodeWeightBase();
            // The prefix, the next number padded to five digits, and "ww.wwwc". Example: prefix
            // "22" and next number 43 give "2200043ww.wwwc", whose first seven characters Find's
            // weight search looks for.
            return string.Format("{0}{1:d5}ww.wwwc", CurrentSettings_v2.PrefixWeightMain, tempInt);
        }

        /// <summary>
        /// Метод - получение картинки
        /// </summary>
        private void GetImageBase(out Bitmap goodImage, int attributeId)
        {
            goodImage = null;
            try
            {
                string query = string.Empty;
                // PostgreSQL uses ':' placeholders and SQL Server '@'; the same two parameters are
                // bound for both.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = @"SELECT imagedata FROM goodsimages WHERE goodid = :GoodID AND attributeid = :AttributeID";
                else
                    query = @"SELECT [ImageData] FROM [GoodsImages] WHERE [GoodID]=@GoodID AND [AttributeID]=@AttributeID";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query, CommandType.Text, 120))
                {
                    command.AddParameter("@GoodID", ID);
                    command.AddParameter("@AttributeID", attributeId);
                    byte[] imageTemp = (byte[])command.ExecuteScalar();

                    // No row means no image; goodImage stays null.
                    if (imageTemp == null)
                        return;

                    // The stream is left open because the Bitmap reads from it while it is used.
                    MemoryStream mStream = new MemoryStream(imageTemp);
                    goodImage = new Bitmap(mStream);
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.GetImageBase]");
            }
        }

        /// <summary>
        /// Метод - добавление/обновление изображения
        /// </summary>        
        private bool AddUpdateImageBase(byte[] imageData, int attributeId = 0, string fileName = "")
        {
            try
            {
                if (imageData == null) return true;

                string query = string.Empty;

                // With no file name, a random GUID with ".jpg" is stored as the name.
                if (string.IsNullOrWhiteSpace(fileName))
                    fileName = $"{Guid.NewGuid()}.jpg";

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = @"SELECT id FROM goodsimages WHERE goodid = :GoodID AND attributeid = :AttributeID";
                else
                    query = @"SELECT ID FROM [GoodsImages] WHERE [GoodID]=@GoodID AND [AttributeID]=@AttributeID";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query, CommandType.Text, 120))
                {
                    command.AddParameter("GoodID", ID);
                    command.AddParameter("AttributeID", attributeId);
                    // An existing row for this good and attribute is updated; otherwise a new row
                    // is inserted, so each pair has at most one row.
                    if (command.ExecuteScalar() != null)
                    {
                        // Обновляем
                        if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                            query = @"UPDATE goodsimages SET filename = :FileName, imagedata = :ImageData 
                                    WHERE goodid = :GoodID AND attributeid = :AttributeID";
                        else
                            query = @"UPDATE [GoodsImages] SET [FileName]=@FileName, [ImageData]=@ImageData 
                                    WHERE [GoodID]=@GoodID AND [AttributeID]=@AttributeID";

                        using (var commandAdd = provider.CreateCommand(query, CommandType.Text, 120))
                        {
                            commandAdd.AddParameter("GoodID", ID);
                            commandAdd.AddParameter("FileName", fileName);
                            commandAdd.AddParameter("ImageData", imageData);
                            commandAdd.AddParameter("AttributeID", attributeId);

                            // True only when the update changed a row.
                            return commandAdd.ExecuteNonQuery() > 0;
                        }
                    }
                    else
                    {
                        // Добавляем
                        if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                            query = @"INSERT INTO goodsimages (goodid, attributeid, filename, imagedata) 
                                      VALUES (:GoodID, :AttributeID, :FileName, :ImageData)";
                        else
                            query = @"INSERT INTO [GoodsImages] ([GoodID], [AttributeID], [FileName], [ImageData]) 
                                      VALUES (@GoodID, @AttributeID, @FileName, @ImageData)";

                        using (var commandAdd = provider.CreateCommand(query, CommandType.Text, 120))
                        {
                            commandAdd.AddParameter("GoodID", ID);
                            commandAdd.AddParameter("FileName", fileName);
                            commandAdd.AddParameter("ImageData", imageData);
                            commandAdd.AddParameter("AttributeID", attributeId);

                            return commandAdd.ExecuteNonQuery() > 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.AddUpdateImageBase]");
                return false;
            }
        }

        /// <summary>
        /// Метод - удаление изображения
        /// </summary>
        /// <returns></returns>
        private bool RemoveImageBase(int attributeId)
        {
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = @"DELETE FROM goodsimages 
                            WHERE goodid = :GoodID AND attributeid = :AttributeID";
                else
                    query = @"DELETE FROM [GoodsImages] 
                            WHERE [GoodID] = @GoodID AND [AttributeID] = @AttributeID";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    command.AddParameter("@GoodID", ID);
                    command.AddParameter("@AttributeID", attributeId);

                    // True only when a row was deleted; no file in the image folder is touched.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.RemoveImageBase]");
                return false;
            }
        }

        /// <summary>
        /// Метод - удаление данных
        /// </summary>
        /// <returns></returns>
        private bool RemoveBase()
        {
            try
            {
                string query = string.Empty;
                // The NOT IN conditions stop the delete while the good appears in operations, as a
                // recipe ingredient, or in order details; then no row is deleted.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = @"DELETE FROM goods 
                            WHERE id = :GoodID 
                            AND id NOT IN (SELECT DISTINCT goodid FROM operations WHERE goodid = :GoodID) 
                            AND id NOT IN (SELECT DISTINCT componentid FROM recipes WHERE componentid = :GoodID) 
                            AND id NOT IN (SELECT DISTINCT goodid FROM ordersdetails WHERE goodid = :GoodID)";
                else
                    query = @"DELETE FROM [Goods] 
                            WHERE [ID] = @GoodID 
                            AND [ID] NOT IN (SELECT DISTINCT [GoodID] FROM [Operations] WHERE [GoodID] = @GoodID) 
                            AND [ID] NOT IN (SELECT DISTINCT [ComponentID] FROM [Recipes] WHERE [ComponentID] = @GoodID) 
                            AND [ID] NOT IN (SELECT DISTINCT [GoodID] FROM [OrdersDetails] WHERE [GoodID] = @GoodID)";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    command.AddParameter("@GoodID", ID);
                    // Zero deleted rows, blocked or already gone, gives false.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.RemoveBase]");
                return false;
            }
        }

        /// <summary>
        /// Метод - существуют ли операции с данным товаром (характеристикой)
        /// </summary>
        /// <returns></returns>
        private bool GetGoodOperationBase(int attributeId)
        {
            try
            {
                string query = string.Empty;
                // Attribute 0 counts all operations of the good; any other value counts only those
                // for that attribute.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = attributeId == 0 ?
                        "SELECT COALESCE(COUNT(goodid), 0) FROM operations WHERE goodid = :GoodID"
                        : "SELECT COALESCE(COUNT(goodid), 0) FROM operations WHERE goodid = :GoodID AND attributeid = :AttributeID";
                else
                    query = attributeId == 0 ? "SELECT ISNULL(COUNT([GoodID]), 0) FROM [Operations] WHERE [GoodID] = @GoodID"
                        : "SELECT ISNULL(COUNT([GoodID]), 0) FROM [Operations] WHERE [GoodID] = @GoodID AND [AttributeID] = @AttributeID";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    command.AddParameter("GoodID", ID);
                    command.AddParameter("AttributeID", attributeId);

                    // Any positive count means the good is in use.
                    return Convert.ToInt32(command.ExecuteScalar()) > 0;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.GetGoodOperationBase]");
                // On error the method reports true, i.e. "in use".
                return true;
            }
        }

        /// <summary>
        /// Метод - получение баланса по товару
        /// </summary>
        /// <param name="result">Результирующий лист</param>
        /// <param name="dateTimeStart">Начальная дата периода</param>
        /// <param name="dateTimeEnd">Конечная дата периода</param>
        /// <param name="objectID">Идентификатор объекта</param>
        /// <param name="isDtStart">Признак использования начальной даты периода (true - использовать, false - не использовать)</param>
        /// <param name="isDtEnd">Признак использования конечной даты периода (true - использовать, false - не использовать)</param>
        /// <param name="curObjectName">Текущее имя объекта.</param>
        /// <returns>true - выполнено успешно, false - выполнено с ошибкой</returns>
        private bool GetBalanceBase(List<GoodBalance> result, DateTime dateTimeStart, DateTime dateTimeEnd, int objectID, bool isDtStart, bool isDtEnd, string curObjectName, int operType)
        {
            try
            {
                StringBuilder text = new StringBuilder();
                // One row per document and price: a sum, a price, a transfer label and a signed
                // quantity. When o.total is 0 the sum is computed from prices: sale price less
                // discount percent times quantity, e.g. 200 at 10% for 3 gives 180 × 3 = 540; type
                // 1 uses pricein instead.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    text.AppendLine(@"SELECT
  CAST(o.createddatetime AS date) AS dateop,
  ot.id AS opertype,
  ot.name AS opname,
  o.docnumber,
  p.displayname AS partner,
  CASE
    WHEN o.total = 0 AND o.opertype <> 1 THEN SUM(CAST(o.priceout - o.priceout / 100 * o.discount AS NUMERIC(30,2)) * CAST(o.quantity AS NUMERIC(30,3)))
    WHEN o.total = 0 AND o.opertype = 1 THEN SUM(CAST(o.pricein AS NUMERIC(30,2)) * CAST(o.quantity AS NUMERIC(30,3)))
    WHEN o.total <> 0 THEN o.total
    ELSE 999999
  END AS sumop,
  CASE
    WHEN o.opertype <> 1 THEN o.priceout
    WHEN o.opertype = 1 THEN o.pricein
  END AS price,
  CASE
    WHEN o.opertype = 7 THEN 'CurObjectName -> ' || (SELECT displayname FROM objects WHERE id IN (SELECT objectid FROM operations WHERE opertype = 8 AND objectid <> o.objectid AND goodid = o.goodid AND docnumber = o.docnumber AND status = 1))
    WHEN o.opertype = 8 THEN (SELECT displayname FROM objects WHERE id IN (SELECT objectid FROM operations WHERE opertype = 7 AND objectid <> o.objectid AND goodid = o.goodid AND docnumber = o.docnumber AND status = 1)) || ' -> CurObjectName'
    ELSE ''
  END AS objecttransfer,
  CASE
    WHEN o.opertype <> 1 THEN 'Продажная'
    WHEN o.opertype = 1 THEN 'Приходная'
  END AS pricename,
  CAST(o.discount AS NUMERIC(30,2)) AS discount,
  SUM(o.quantity * o.sign) AS qttyop
FROM operations o
LEFT JOIN operationstypes ot ON ot.id = o.opertype
LEFT JOIN partners p ON p.id = o.partnerid
WHERE o.goodid = :goodID AND o.objectid = :objectID AND o.status = 1 ");

                    // Each date bound is added only when its flag is set; the parameters are bound
                    // either way.
                    if (isDtStart)
                        text.AppendLine(" and o.createddatetime >= :dateTimeStart");

                    if (isDtEnd)
                        text.AppendLine(" and o.createddatetime <= :dateTimeEnd");

                    // operType > 0 other than Transfer filters that type; -1 excludes type 101;
                    // Transfer keeps types 7 and 8; 0 and other negatives add no filter.
                    if (operType > 0 && operType != (int)ECodeOperationType.Transfer)
                    {
                        text.Append(" AND o.opertype = @operType ");
                    }
                    else if (operType == -1)
                    {
                        text.Append(" AND o.opertype <> 101 ");
                    }
                    else if (operType == (int)ECodeOperationType.Transfer)
                    {
                        text.Append(" AND o.opertype in (7,8) ");
                    }

                    text.AppendLine(@"
GROUP BY CAST(o.createddatetime AS date), ot.name, o.docnumber, o.total, o.objectid, o.goodid, o.opertype, o.priceout, o.pricein, o.discount, o.createddatetime, ot.id, p.displayname
ORDER BY o.createddatetime");
                }
                else
                {
                    text.AppendLine(@"select 
  cast (o.createddatetime as date) as DateOp,
  ot.id as OperType,
  ot.name as OpName,
  o.Docnumber,
  p.DisplayName as Partner,
  case when o.total = 0 and o.opertype <> 1 then 
 SUM(CAST(o.[PriceOut] - o.[PriceOut] / 100 * o.[Discount] AS DECIMAL(30, 2)) * CAST(o.[Quantity] AS DECIMAL(30, 3)))
 when o.total = 0 and o.opertype = 1 then
  SUM(CAST(o.[PriceIn]  AS DECIMAL(30, 2)) * CAST(o.[Quantity] AS DECIMAL(30, 3)))
 when o.total <> 0 then
  o.total
 else 999999 end as SumOp,
 case when o.opertype<> 1 then
 o.[PriceOut]
 when o.opertype = 1 then o.[PriceIn] end as Price,
 case 
 when o.opertype = 7 then 'CurObjectName -> ' + (select displayname from objects where id in (select objectid from operations where opertype = 8 and objectid <> o.objectid and goodid = o.goodid and docnumber = o.docnumber and status = 1)) 
 when o.opertype = 8 then (select displayname from objects where id in (select objectid from operations where opertype = 7 and objectid <> o.objectid and goodid = o.goodid and docnumber = o.docnumber and status = 1)) +' -> CurObjectName'
 else '' end as ObjectTransfer,
 case when o.opertype <> 1 then 'Продажная'
 when o.opertype = 1 then 'Приходная' end as PriceName,
 CAST(o.[Discount] AS DECIMAL(30, 2) ) as Discount,
 sum(o.quantity * o.sign) as QttyOp
from operations o
left join operationstypes ot on ot.id = o.opertype
left join partners p on p.id = o.partnerid
where o.goodid = @goodID and o.objectid = @objectID and o.status = 1 ");

                    if (isDtStart)
                        text.AppendLine(" and o.createddatetime >= @dateTimeStart");

                    if (isDtEnd)
                        text.AppendLine(" and o.createddatetime <= @dateTimeEnd");

                    if (operType > 0 && operType != (int)ECodeOperationType.Transfer)
                    {
                        text.Append(" AND o.[OperType] = @operType ");
                    }
                    else if (operType == -1)
                    {
                        text.Append(" AND NOT o.[OperType] = 101 ");
                    }
                    else if (operType == (int)ECodeOperationType.Transfer)
                    {
                        text.Append(" AND o.[OperType] in (7,8) ");
                    }

                    text.AppendLine(@"group by cast (o.createddatetime as date), ot.name, o.docnumber, o.total, o.objectid, o.goodid, o.opertype,
 o.priceout, o.pricein, o.discount , o.createddatetime , ot.id , p.displayname
ORDER BY o.createddatetime");
                }

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(text.ToString()))
                {
                    command.AddParameter("goodID", ID);
                    command.AddParameter("objectID", objectID);
                    command.AddParameter("dateTimeStart", dateTimeStart);
                    command.AddParameter("dateTimeEnd", dateTimeEnd);
                    command.AddParameter("operType", operType);

                    // The reader is not disposed here; the method reads it to the end.
                    var reader = command.ExecuteReader();

                    // No rows returns false with an empty result, the same as an error.
                    if (!reader.Read())
                        return false;

                    do
                    {
                        // The SQL writes the placeholder "CurObjectName", replaced here by
                        // curObjectName, giving e.g. "[Store A -> Store B]".
                        string objectsTransfer = string.IsNullOrWhiteSpace(reader["ObjectTransfer"].ToString()) ? "" : $"\n[{reader["ObjectTransfer"]}]".Replace("CurObjectName", curObjectName);
                        decimal discount = Convert.ToDecimal(reader["Discount"]);
                        // Purchases show the percent as a markup, all other types as a discount.
                        string prefixDeviation = Convert.ToInt32(reader["OperType"]) == (int)ECodeOperationType.Purchase ? "Наценка: " : "Скидка: ";

                        // Example text: name, "№12 (Partner)", the transfer line, then price, sum
                        // and the markup or discount line.
                        string priceInfo = $"{reader["OpName"]}" + $" №{reader["DocNumber"]} ({reader["Partner"]})" +
                            objectsTransfer +
                            $"\nЦена: {reader["Price"]}" +
                            $"\nСумма: {reader["SumOp"]}" +
                            $"\n{$"{prefixDeviation}{discount} %"}";

                        var item = new GoodBalance
                        {
                            DateOperation = Convert.ToDateTime(reader["DateOp"]),
                            Quantity = Convert.ToDecimal(reader["QttyOp"]),
                            BalanceText = priceInfo,
                            OpName = reader["OpName"].ToString(),
                        };

                        result.Add(item);
                    }
                    while (reader.Read());

                    return true;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.GetBalanceBase]");
                return false;
            }
        }

        /// <summary>
        /// Метод - получение истории цен управления ценами
        /// </summary>
        /// <param name="result">Результирующий лист</param>
        /// <param name="dateTimeStart">Начальная дата периода</param>
        /// <param name="dateTimeEnd">Конечная дата периода</param>
        /// <param name="objectID">Идентификатор объекта</param>
        /// <param name="isDtStart">Признак использования начальной даты периода (true - использовать, false - не использовать)</param>
        /// <param name="isDtEnd">Признак использования конечной даты периода (true - использовать, false - не использовать)</param>
        /// <returns>true - выполнено успешно, false - выполнено с ошибкой</returns>
        private bool GetHistoryPricesBase(List<HistoryPrices> result, DateTime dateTimeStart, DateTime dateTimeEnd, int objectID, bool isDtStart, bool isDtEnd, int priceGroup)
        {
            try
            {
                StringBuilder text = new StringBuilder();
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The price group is read from the operation note: the text after "ЦГ" with
                    // spaces and ':' removed, cast to integer. "Из товара, ЦГ:3" gives 3. Group 1
                    // shows pricein as the new price, other groups priceout; rows where the new
                    // price equals the old one are left out.
                    text.AppendLine(@"SELECT createddatetime AS dateoperation, docnumber, pg.name AS pricegroupname, 
                        priceoutnotedit AS oldprice, 
                        CASE NULLIF(REPLACE(REPLACE(SUBSTRING(note, POSITION('ЦГ' IN note) + 2, LENGTH(note) - POSITION('ЦГ' IN note)), ' ', ''), ':', ''), '')::integer 
                            WHEN 1 THEN pricein ELSE priceout END AS newprice, note, '' AS details
                        FROM operations o 
                        LEFT JOIN pricesgroups pg 
                            ON pg.id = NULLIF(REPLACE(REPLACE(SUBSTRING(note, POSITION('ЦГ' IN note) + 2, LENGTH(note) - POSITION('ЦГ' IN note)), ' ', ''), ':', ''), '')::integer
                        WHERE goodid = :goodID AND (objectid = :objectID OR objectid = 0) AND opertype = 101
                            AND CASE NULLIF(REPLACE(REPLACE(SUBSTRING(note, POSITION('ЦГ' IN note) + 2, LENGTH(note) - POSITION('ЦГ' IN note)), ' ', ''), ':', ''), '')::integer 
                            WHEN 1 THEN pricein ELSE priceout END <> priceoutnotedit ");
                    if (isDtStart)
                        text.AppendLine(" AND createddatetime >= :dateTimeStart");

                    if (isDtEnd)
                        text.AppendLine(" AND createddatetime <= :dateTimeEnd");

                    text.AppendLine(" AND NULLIF(REPLACE(REPLACE(SUBSTRING(note, POSITION('ЦГ' IN note) + 2, LENGTH(note) - POSITION('ЦГ' IN note)), ' ', ''), ':', ''), '')::integer = :priceGroup");
                }
                else
                {
                    // SQL Server starts three characters after "ЦГ", which skips the ':', and
                    // removes only spaces: "ЦГ:3" gives "3".
                    text.AppendLine(@"SELECT Createddatetime [DateOperation], DocNumber,  pg.Name [PriceGroupName], 
                        priceoutnotedit as OldPrice,   
                        case  replace(substring(note, CHARINDEX('ЦГ', note)+3, len(note)-CHARINDEX('ЦГ', note)), ' ','') 
                            when 1 then pricein  
                            else priceout  end as NewPrice, Note, '' as [Details] 
                        from operations o 
                        left join pricesgroups pg 
                            on pg.id = replace(substring(note, CHARINDEX('ЦГ', note)+3, len(note)-CHARINDEX('ЦГ', note)), ' ','') 
                        where goodid = @goodID and (objectid = @objectID or objectid = 0) and opertype = 101
                            and case  replace(substring(note, CHARINDEX('ЦГ', note)+3, len(note)-CHARINDEX('ЦГ', note)), ' ','')
                            when 1 then pricein  else priceout  end <> priceoutnotedit ");

                    if (isDtStart)
                        text.AppendLine(" AND createddatetime >= @dateTimeStart");

                    if (isDtEnd)
                        text.AppendLine(" AND createddatetime <= @dateTimeEnd");

                    text.AppendLine(@" AND replace(substring(note, CHARINDEX('ЦГ', note)+3, len(note)-CHARINDEX('ЦГ', note)), ' ','') = @priceGroup");
                }

                text.AppendLine(" ORDER BY createddatetime");

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(text.ToString()))
                {
                    command.AddParameter("goodID", ID);
                    command.AddParameter("objectID", objectID);
                    command.AddParameter("dateTimeStart", dateTimeStart);
                    command.AddParameter("dateTimeEnd", dateTimeEnd);
                    command.AddParameter("priceGroup", priceGroup);

                    var reader = command.ExecuteReader();

                    // No rows returns false with an empty list.
                    if (!reader.Read())
                        return false;

                    do
                    {
                        var item = new HistoryPrices
                        {
                            DateOperation = Convert.ToDateTime(reader["DateOperation"]),
                            DocNumber = reader["DocNumber"].ToString(),
                            NewPrice = Convert.ToDecimal(reader["NewPrice"]),
                            OldPrice = Convert.ToDecimal(reader["OldPrice"]),
                            Note = reader["Note"].ToString(),
                            PriceGroupName = reader["PriceGroupName"].ToString(),
                        };

                        result.Add(item);
                    }
                    while (reader.Read());

                    return true;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.GetHistoryPricesBase]");
                // Errors return true with whatever rows were read before the failure.
                return true;
            }
        }

        /// <summary>
        /// Метод - получение остатка по товару на текущую дату
        /// </summary>
        /// <param name="objectId">Идентификатор объекта</param>
        /// <param name="dateTime">Дата</param>
        /// <returns>Количество</returns>
        private decimal GetQuantityDateBase(DateTime dateTime, int objectId)
        {
            try
            {
                string query = string.Empty;
                // The balance is the signed sum of quantities of active operations up to and
                // including the given time at one object.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = @"SELECT SUM(quantity * sign) FROM operations WHERE goodid = :goodID 
                    AND objectid = :objectID AND createddatetime <= :dateTime AND status = 1";
                else
                    query = @"SELECT sum(quantity*sign) FROM [Operations] WHERE [GoodID] = @goodID 
                    AND [ObjectID] = @objectID AND [CreatedDateTime] <= @dateTime AND [Status] = 1";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    command.AddParameter("goodID", ID);
                    command.AddParameter("objectID", objectId);
                    command.AddParameter("dateTime", dateTime);

                    // ConvertString.ToDecimal turns the scalar, which is NULL when there are no
                    // rows, into the returned decimal.
                    return ConvertString.ToDecimal(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.GetQuantityDateBase]");
                return 0;
            }
        }

        /// <summary>
        /// Метод - добавление данных
        /// </summary>
        /// <returns></returns>
        private bool InsertBase()
        {
            try
            {
                string query = string.Empty;
                // Both texts return the new key: PostgreSQL through RETURNING id, SQL Server
                // through SCOPE_IDENTITY().
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = @"INSERT INTO goods (code, article, displayname, printname, buttonname, 
                                                description, barcode, barcodeweight, measuremain, 
                                                measureadv, ratio, isweight, vatgroupid, groupid, 
                                                groupreference, typeid, tags, margin, status) 
                                                VALUES (:Code, :Article, :DisplayName, :PrintName, :ButtonName, 
                                                :Description, :Barcode, :BarcodeWeight, :MeasureMain, 
                                                :MeasureAdv, :Ratio, :IsWeight, :VatGroupID, :GroupID, 
                                                :GroupReference, :TypeID, :Tags,  :Margin ,:Status) RETURNING id";
                else
                    query = @"INSERT INTO [Goods]([Code], [Article], [DisplayName], 
                                                [PrintName], [ButtonName], [Description], [Barcode], 
                                                [BarcodeWeight], [MeasureMain], [MeasureAdv], [Ratio], 
                                                [IsWeight], [VatGroupID], [GroupID], [GroupReference], 
                                                [TypeID], [Tags], [Margin], [Status]) 
                                                VALUES(@Code, @Article, @DisplayName, @PrintName, 
                                                @ButtonName, @Description, @Barcode, @BarcodeWeight, 
                                                @MeasureMain, @MeasureAdv, @Ratio, @IsWeight, @VatGroupID, 
                                                @GroupID, @GroupReference, @TypeID, @Tags, @Margin, @Status) 
                                                SELECT SCOPE_IDENTITY()";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query, CommandType.Text, 120))
                {
                    command.AddParameter("Code", Code);
                    command.AddParameter("Article", Article);
                    command.AddParameter("DisplayName", DisplayName);
                    command.AddParameter("PrintName", PrintName);
                    command.AddParameter("ButtonName", ButtonName);
                    command.AddParameter("Description", Description);
                    command.AddParameter("Barcode", Barcode);
                    command.AddParameter("BarcodeWeight", BarcodeWeight);
                    command.AddParameter("MeasureMain", MeasureMain);
                    command.AddParameter("MeasureAdv", MeasureAdv);
                    command.AddParameter("Ratio", Ratio);
                    // Stored as 1 or 0, which GetAllBase reads back, with a NULL column read as 1.
                    command.AddParameter("IsWeight", Convert.ToInt32(IsWeight));
                    command.AddParameter("VatGroupID", VatGroupID);
                    command.AddParameter("GroupID", GroupID);
                    // GroupReference is always saved as an empty string.
                    command.AddParameter("GroupReference", string.Empty);
                    command.AddParameter("TypeID", TypeID);
                    command.AddParameter("Tags", Tags);
                    command.AddParameter("Margin", Margin);
                    command.AddParameter("Status", Status);

                    // The returned key becomes this good's ID; a key that does not convert to a
                    // positive number means failure.
                    ID = ConvertString.ToInt(command.ExecuteScalar());

                    return ID > 0;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.InsertBase]");
                return false;
            }
        }

        /// <summary>
        /// Метод - обновление данных
        /// </summary>
        /// <returns></returns>
        private bool UpdateBase()
        {
            try
            {
                string query = string.Empty;
                // Every column is written from the current values, changed or not, for the row
                // with this ID.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = @"UPDATE goods SET code = :Code, article = :Article, displayname = :DisplayName, printname = :PrintName, 
                            buttonname = :ButtonName, description = :Description, barcode = :Barcode, barcodeweight = :BarcodeWeight, 
                            measuremain = :MeasureMain, measureadv = :MeasureAdv, ratio = :Ratio, isweight = :IsWeight, vatgroupid = :VatGroupID, 
                            groupid = :GroupID, groupreference = :GroupReference, typeid = :TypeID, tags = :Tags, margin = :Margin, status = :Status 
                            WHERE id = :ID";
                else
                    query = @"UPDATE [Goods] SET [Code] = @Code, [Article] = @Article, [DisplayName] = @DisplayName, [PrintName] = @PrintName, 
                            [ButtonName] = @ButtonName, [Description] = @Description, [Barcode] = @Barcode, [BarcodeWeight] = @BarcodeWeight, 
                            [MeasureMain] = @MeasureMain, [MeasureAdv] = @MeasureAdv, [Ratio] = @Ratio, [IsWeight] = @IsWeight, [VatGroupID] = @VatGroupID, 
                            [GroupID] = @GroupID, [GroupReference] = @GroupReference, [TypeID] = @TypeID, [Tags] = @Tags, [Margin] = @Margin, [Status] = @Status
                            WHERE [ID] = @ID";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query, CommandType.Text, 120))
                {
                    command.AddParameter("ID", ID);
                    command.AddParameter("Code", Code);
                    command.AddParameter("Article", Article);
                    command.AddParameter("DisplayName", DisplayName);
                    command.AddParameter("PrintName", PrintName);
                    command.AddParameter("ButtonName", ButtonName);
                    command.AddParameter("Description", Description);
                    command.AddParameter("Barcode", Barcode);
                    command.AddParameter("BarcodeWeight", BarcodeWeight);
                    command.AddParameter("MeasureMain", MeasureMain);
                    command.AddParameter("MeasureAdv", MeasureAdv);
                    command.AddParameter("Ratio", Ratio);
                    command.AddParameter("IsWeight", Convert.ToInt32(IsWeight));
                    command.AddParameter("VatGroupID", VatGroupID);
                    command.AddParameter("GroupID", GroupID);
                    command.AddParameter("GroupReference", string.Empty);
                    command.AddParameter("TypeID", TypeID);
                    command.AddParameter("Tags", Tags);
                    command.AddParameter("Margin", Margin);
                    command.AddParameter("Status", Status);

                    // False when no row has this ID.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.UpdateBase]");
                return false;
            }
        }

        /// <summary>
        /// Метод - обновление налоговой группы
        /// </summary>
        /// <param name="groupId">Идентификатор группы</param>
        /// <returns></returns>
        private bool UpdateVatGroupBase(int vatGroupId, int groupId)
        {
            try
            {
                string query = string.Empty;
                // groupId 0 changes every good in the table; otherwise only goods of that group.
                // Cached goods keep their old VAT IDs.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = groupId == 0 ? @"UPDATE goods SET vatgroupid = :VatGroupID" :
                        @"UPDATE goods SET vatgroupid = :VatGroupID WHERE groupid = " + groupId.ToString();
                else
                    query = groupId == 0 ? @"UPDATE [Goods] SET [VatGroupID] = @VatGroupID" :
                        @"UPDATE [Goods] SET [VatGroupID] = @VatGroupID WHERE [GroupID] = " + groupId.ToString();

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    command.AddParameter("VatGroupID", vatGroupId);
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.UpdateVatGroupBase]");
                return false;
            }
        }

        /// <summary>
        /// Метод - обновление типа номенклатуры товара
        /// </summary>
        /// <param name="eGoodType"></param>
        /// <returns></returns>
        private bool UpdateGoodTypeBase(EGoodType eGoodType)
        {
            try
            {
                string query = string.Empty;
                // Only this good's row is changed.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = @"UPDATE goods SET typeid = :TypeID WHERE id = :GoodID";
                else
                    query = @"UPDATE [Goods] SET [TypeID] = @TypeID WHERE [ID] = @GoodID";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    command.AddParameter("TypeID", (int)eGoodType);
                    command.AddParameter("GoodID", ID);
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.UpdateGoodTypeBase]");
                return false;
            }
        }

        /// <summary>
        /// Метод - обновление мастер штрихкода
        /// </summary>
        /// <param name="groupId">Идентификатор группы</param>
        private bool UpdateBarcodeMainBase(int groupId)
        {
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Only goods with an empty barcode and a numeric code of at most five digits
                    // get a new barcode, built from PrefixWeightMain, the code and the "ww.wwwc"
                    // ending; groupId 0 covers all groups.
                    query = groupId == 0
                        ? string.Format(@"UPDATE goods SET barcode = CAST(({0} || '00000')::text || code AS text) || 'ww.wwwc' 
                            WHERE code ~ '^[0-9]{{1,5}}$' AND trim(barcode) = ''", CurrentSettings_v2.PrefixWeightMain, 1)
                        : string.Format(@"UPDATE goods SET barcode = CAST(({0} || '00000')::text || code AS text) || 'ww.wwwc' 
                            WHERE code ~ '^[0-9]{{1,5}}$' AND trim(barcode) = '' AND groupid = {2}", CurrentSettings_v2.PrefixWeightMain, 1, groupId);
                }
                else
                {
                    query = groupId == 0
                        ? @"UPDATE [Goods] SET [Barcode] = CAST(" + $"{CurrentSettings_v2.PrefixWeightMain}00000" + @" + Code AS NVARCHAR) + 'ww.wwwc'   
                             WHERE IsNumeric([Code])=1 AND LEN([Code]) <= 5 AND [Code] NOT LIKE '%[^0-9]%' AND LTRIM(RTRIM([Barcode])) = ''"
                        : $"UPDATE [Goods] SET [Barcode] = CAST({CurrentSettings_v2.PrefixWeightMain}00000" + @" + Code AS NVARCHAR) + 'ww.wwwc'   
                             WHERE IsNumeric([Code])=1 AND LEN([Code]) <= 5 AND [Code] NOT LIKE '%[^0-9]%' AND LTRIM(RTRIM([Barcode])) = '' AND [GroupID] = " + groupId;
                }

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.UpdateBarcodeMainBase]");
                return false;
            }
        }

        /// <summary>
        /// Метод - обновление единиц измерения
        /// </summary>
        /// <param name="measure">Новое значение</param>
        /// <param name="groupId">Идентификатор группы</param>
        /// <returns></returns>
        private bool UpdateMeasureBase(string measure, int groupId, bool isMeasureAdv)
        {
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // isMeasureAdv chooses between the additional and the main unit column.
                    query = isMeasureAdv
                        ? @"UPDATE goods SET measureadv = :Measure"
                        : @"UPDATE goods SET measuremain = :Measure";

                    // Without a group above 0, every good in the table gets the new unit.
                    if (groupId > 0)
                        query += @" WHERE groupid = " + groupId.ToString();
                }
                else
                {
                    query = isMeasureAdv
                        ? @"UPDATE [Goods] SET [MeasureAdv] = @Measure"
                        : @"UPDATE [Goods] SET [MeasureMain] = @Measure";

                    if (groupId > 0)
                        query += @" WHERE [GroupID] = " + groupId.ToString();
                }

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    command.AddParameter("Measure", measure);
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.UpdateMeasureBase]");
                return false;
            }
        }

        /// <summary>
        /// Метод - обновление коэффициента
        /// </summary>
        /// <param name="ratio">Новое значение</param>
        /// <param name="groupId">Идентификатор группы</param>
        /// <returns></returns>
        private bool UpdateRatioBase(decimal ratio, int groupId)
        {
            try
            {
                string query = string.Empty;
                // groupId 0 sets the ratio of every good.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = groupId == 0 ? @"UPDATE goods SET ratio = :Ratio"
                        : string.Format(@"UPDATE goods SET ratio = :Ratio WHERE groupid = {0}", groupId);
                else
                    query = groupId == 0 ? @"UPDATE [Goods] SET [Ratio] = @Ratio"
                        : string.Format(@"UPDATE [Goods] SET [Ratio] = @Ratio WHERE [GroupID] = {0}", groupId);

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    command.AddParameter("Ratio", ratio);
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.UpdateRatioBase]");
                return false;
            }
        }

        /// <summary>
        /// Метод - обновление значения.
        /// </summary>
        /// <param name="nameValue"></param>
        /// <param name="isValue"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public bool UpdateValue(string nameValue, bool isValue, int groupId)
        {
            try
            {
                // Only names made of letters, digits and '_' pass, because the name is put into
                // the SQL text rather than sent as a parameter.
                if (string.IsNullOrWhiteSpace(nameValue) || !nameValue.All(ch => char.IsLetterOrDigit(ch) || ch == '_'))
                    return false;

                string query;
                // PostgreSQL gets the name in lower case; SQL Server keeps it as given inside
                // brackets. groupId 0 or below changes every row.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = groupId > 0
                        ? string
                           .Format($"UPDATE goods SET {nameValue.ToLower()} = :Value WHERE groupid = {groupId}")
                        : $"UPDATE goods SET {nameValue.ToLower()} = :Value";
                else
                    query = groupId > 0
                        ? string
                           .Format(@"UPDATE [Goods] SET [" + $"{nameValue}" + @"] = @Value WHERE [GroupID] = {0}", groupId)
                        : $"UPDATE [Goods] SET [{nameValue}] = @Value";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    // The value is always a bool, so only flag columns make sense here.
                    command.AddParameter("Value", isValue);
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.UpdateValue]");
                return false;
            }
        }

        /// <summary>
        /// Метод - получение уникального штрихкода
        /// </summary>
        private int GetUniqueNumberBase()
        {
            try
            {
                string query = string.Empty;
                // Takes characters 4 to 12 of numeric barcodes that start with the two-character
                // prefix, in goods and attributes. Example: "2000000012347" gives "000001234",
                // i.e. 1234, so the result is 1235; with no such barcodes it is 1.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = @"SELECT COALESCE(MAX(CAST(uniquebarcode.bcode AS INTEGER)) + 1, 1) FROM 
                            (SELECT DISTINCT SUBSTRING(barcode, 4, 9) AS bcode FROM goods WHERE LEFT(barcode, 2) = :Prefix 
                            AND barcode <> '' AND barcode ~ '^[0-9]+$' UNION ALL 
                            SELECT DISTINCT SUBSTRING(barcode, 4, 9) AS bcode FROM goodsattributes WHERE LEFT(barcode, 2) = :Prefix AND 
                            barcode <> '' AND barcode ~ '^[0-9]+$') AS uniquebarcode;";
                else
                    query = @"SELECT ISNULL(MAX(CAST(UniqueBarcode.BCode AS INT))+1,1) FROM 
                            (SELECT DISTINCT SUBSTRING([Barcode], 4, 9) AS [BCode] FROM Goods WHERE LEFT([Barcode],2) = @Prefix 
                            AND [Barcode] <> '' AND ISNUMERIC([Barcode])= 1 UNION ALL 
                            SELECT DISTINCT SUBSTRING([Barcode], 4, 9) AS [BCode] FROM GoodsAttributes WHERE LEFT([Barcode],2) = @Prefix AND 
                            [Barcode] <> '' AND ISNUMERIC([Barcode])= 1) AS UniqueBarcode";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    command.AddParameter("Prefix", CurrentSettings_v2.PrefixBarcode.ToString());
                    // The COALESCE or ISNULL result is an integer and never null, so the cast does
                    // not meet a null.
                    return (int)command.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.GetUniqueNumberBase]");
                // Errors return 1.
                return 1;
            }
        }

        /// <summary>
        /// Метод - получение уникального штрихкода
        /// </summary>        
        private int GetUniqueNumberBase_v2()
        {
            try
            {
                string query = string.Empty;
                // Only attribute barcodes count, and only characters 8 to 12: "2000000012347"
                // gives "01234", so the result is 1235.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = @"SELECT COALESCE(MAX(CAST(uniquebarcode.bcode AS INTEGER)) + 1, 1) FROM 
                            (SELECT DISTINCT SUBSTRING(barcode, 8, 5) AS bcode FROM goodsattributes WHERE LEFT(barcode, 2) = :Prefix 
                            AND barcode <> '' AND barcode ~ '^[0-9]+$') AS uniquebarcode";
                else
                    query = @"SELECT ISNULL(MAX(CAST(UniqueBarcode.BCode AS INT))+1,1) FROM 
                            (SELECT DISTINCT SUBSTRING([Barcode], 8, 5) AS [BCode] FROM GoodsAttributes WHERE LEFT([Barcode],2) = @Prefix 
                            AND [Barcode] <> '' AND ISNUMERIC([Barcode])= 1) AS UniqueBarcode";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    command.AddParameter("Prefix", CurrentSettings_v2.PrefixBarcode.ToString());
                    return (int)command.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.GetUniqueNumberBase_v2]");
                return 1;
            }
        }

        /// <summary>
        /// Метод - получение уникального штрихкода для атрибутов
        /// </summary>
        private int GetUniqueNumberAttributeBase()
        {
            try
            {
                string query = string.Empty;
                // Characters 5 to 12 of attribute barcodes: "2000000012347" gives "00001234", so
                // the result is 1235.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = @"SELECT COALESCE(MAX(CAST(uniquebarcode.bcode AS INTEGER)) + 1, 1) FROM 
                            (SELECT DISTINCT SUBSTRING(barcode, 5, 8) AS bcode FROM goodsattributes WHERE LEFT(barcode, 2) = :Prefix 
                            AND barcode <> '' AND barcode ~ '^[0-9]+$') AS uniquebarcode";
                else
                    query = @"SELECT ISNULL(MAX(CAST(UniqueBarcode.BCode AS INT))+1,1) FROM 
                            (SELECT DISTINCT SUBSTRING([Barcode], 5, 8) AS [BCode] FROM GoodsAttributes WHERE LEFT([Barcode], 2) = @Prefix 
                            AND [Barcode] <> '' AND ISNUMERIC([Barcode])= 1) AS UniqueBarcode";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    command.AddParameter("Prefix", CurrentSettings_v2.PrefixBarcode.ToString());
                    return (int)command.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.GetUniqueNumberAttributeBase]");
                // -1 on error, unlike the other number queries, which return 1.
                return -1;
            }
        }

        /// <summary>
        /// Метод - получение штрихкода для весовых товаров
        /// </summary>
        /// <returns></returns>
        private int GetBarcodeWeightBase()
        {
            try
            {
                string query = string.Empty;
                // Characters 3 to 7 of weight barcodes with the weight prefix hold the number.
                // Example: "2200043ww.wwwc" gives 43, so the result is 44; with none it is 1.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = @"SELECT COALESCE(MAX(CAST(SUBSTRING(barcodeweight, 3, 5) AS INTEGER)), 0) + 1 
                            FROM goods WHERE LEFT(barcodeweight, 2) = :Prefix";
                else
                    query = @"SELECT ISNULL(MAX(CAST(SUBSTRING([BarcodeWeight], 3, 5) AS INT)), 0) + 1 
                            FROM [Goods] WHERE LEFT(BarcodeWeight, 2) = @Prefix";

                using (var provider = new QueryProvider())
                using (var command = provider.CreateCommand(query))
                {
                    command.AddParameter("Prefix", CurrentSettings_v2.PrefixWeightMain);
                    return (int)command.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                ex.MessageLog("Method [Good_v3.GetBarcodeWeightBase]");
                // Errors return 1, the same value as when no weight barcode exists.
                return 1;
            }
        }

        #endregion Базовые методы
    }
}
