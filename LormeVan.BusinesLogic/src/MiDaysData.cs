/*
 * Holds the program's reference data in static collections and caches, such as goods, prices,
 * users and partners, which documents, screens and reports read from. LoadGoods rebuilds the
 * catalogue: it clears the goods and store caches, loads price groups and VAT, runs the other
 * goods-related loads in parallel and waits for all of them, then loads barcodes, then the goods,
 * and rebuilds the search index last. LoadConfiguration reads per-user configuration, hotkeys and
 * bonus-service settings, and it needs Users to be filled first.
 */
using ZalvaLio.SpecialMethods;
using LormeVan.BusinesLogic.Components;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// All data members are static; the single instance is reached only through Source.
    /// </summary>
    public sealed class TeltaRexData
    {
        /// <summary>
        /// Lazy&lt;T&gt; built from a factory alone creates the instance once, even when several
        /// threads ask for it at the same time.
        /// </summary>
        private static readonly Lazy<TeltaRexData> lazy = new Lazy<TeltaRexData>(() => new TeltaRexData());

        public static TeltaRexData Source { get { return lazy.Value; } }

        /*
         * Кеш индекса цен продаж [idTovar, idVidCeni]
         */
        public static Dictionary<(int, int), decimal> PriceIndex = new Dictionary<(int, int), decimal>();

        /*
         * Кеш словаря Товары (id_nomenkl → Good_v3)
         */
        public static Dictionary<int, Good_v3> GoodsCache = new Dictionary<int, Good_v3>();

        /*
         * Кеш словаря Товары-Склад (id_skladgp, id_nomenkl → GoodStore)
         */
        public static Dictionary<(int idStore, int idGood), GoodStore> StoreCache = new Dictionary<(int, int), GoodStore>();

        /*
         * Кешированные данные для составления документов, либо для вывода справочных данных на экран, либо в отчёты
         */
        public static FilteredBindingList<Good_v3> Goods { get; set; } = new FilteredBindingList<Good_v3>();
        public static List<GoodStore> Store { get; set; } = new List<GoodStore>();
        public static FilteredBindingList<User_v3> Users { get; set; } = new FilteredBindingList<User_v3>();
        public static FilteredBindingList<Table> Tables { get; set; } = new FilteredBindingList<Table>();
        public static FilteredBindingList<Object_v3> Objects { get; set; } = new FilteredBindingList<Object_v3>();
        public static FilteredBindingList<Organization_v3> Organizations { get; set; } = new FilteredBindingList<Organization_v3>();
        public static FilteredBindingList<Partner_v3> Partners { get; set; } = new FilteredBindingList<Partner_v3>();
        public static BindingList<Currency> Currencies { get; set; } = new BindingList<Currency>();
        public static FilteredBindingList<Measure> Measures { get; set; } = new FilteredBindingList<Measure>();
        public static FilteredBindingList<LoyaltySystem> LoyaltyRules { get; set; } = new FilteredBindingList<LoyaltySystem>();
        public static FilteredBindingList<BeerTap> BeerTaps { get; set; } = new FilteredBindingList<BeerTap>();
        public static FilteredBindingList<VAT> VATs { get; set; } = new FilteredBindingList<VAT>();
        public static FilteredBindingList<Equipment> Equipment { get; set; } = new FilteredBindingList<Equipment>();
        public static List<Configuration_v2> Configurations { get; set; } = new List<Configuration_v2>();
        public static List<Recipe> Recipes { get; set; } = new List<Recipe>();
        public static List<GoodProperty_v3> GoodProperties { get; set; } = new List<GoodProperty_v3>();
        public static List<Price_v3> Prices { get; set; } = new List<Price_v3>();
        public static List<GoodAnalog> Analogs { get; set; } = new List<GoodAnalog>();
        public static List<GoodModifier> Modifiers { get; set; } = new List<GoodModifier>();
        public static List<GoodAttribute_v3> Attributes { get; set; } = new List<GoodAttribute_v3>();
        public static List<GoodBarcode> Barcodes { get; set; } = new List<GoodBarcode>();
        public static List<GoodAlcohol> Alcohols { get; set; } = new List<GoodAlcohol>();
        public static List<PriceGroup> PriceGroups { get; set; } = new List<PriceGroup>();
        public static List<PropertyType> PropertyTypes { get; set; } = new List<PropertyType>();
        public static List<DictionaryGroups> GoodsGroups { get; set; } = new List<DictionaryGroups>();
        public static List<Set> Sets { get; set; } = new List<Set>();
        public static List<Advertising> Advertisings = new List<Advertising>();
        public static FilteredBindingList<Rate> Rates { get; set; } = new FilteredBindingList<Rate>();

        private TeltaRexData()
        {

        }

        /*
         * Загрузка каталога из базы данных
         */
        public static void LoadGoods(int priceGroupId = 2, List<GoodStore> stores = null)
        {
            // Only these two caches are cleared here; PriceIndex and the other collections are
            // left as they are.
            GoodsCache.Clear();
            StoreCache.Clear();

            /*
             * Запуск задач для формирования данных
             */
            PriceGroup.GetAll();
            VAT.GetAll();

            // Each task's boolean result is never read. If a task fails, its Wait throws an
            // AggregateException out of LoadGoods, and the later tasks keep running.
            Task<bool> TaskAttributes = Task.Factory.StartNew(() => { return GoodAttribute_v3.GetAll(stores); });
            Task<bool> TaskProperties = Task.Factory.StartNew(() => { return GoodProperty_v3.GetAll(); });
            Task<bool> TaskRecipes = Task.Factory.StartNew(() => { return Recipe.GetAll(); });
            Task<bool> TaskPrices = Task.Factory.StartNew(() => { return Price_v3.GetAll(); });
            Task<bool> TaskAnalogs = Task.Factory.StartNew(() => { return GoodAnalog.GetAll(); });
            Task<bool> TaskModifiers = Task.Factory.StartNew(() => { return GoodModifier.GetAll(); });
            Task<bool> TaskAlcohols = Task.Factory.StartNew(() => { return GoodAlcohol.GetAll(); });
            Task TaskGroups = Task.Factory.StartNew(() =>
            {
                List<DictionaryGroups> list;

                DictionaryGroups.GetAll(out list, 0, false);

                // The groups list is cleared and refilled inside the task, so it is briefly empty
                // or only partly filled while the task runs.
                GoodsGroups.Clear();
                GoodsGroups.AddRange(list);
            });

            /*
             * Дождёмся загрузки вспомогательных данных о товарах
             */
            TaskAttributes.Wait();
            TaskProperties.Wait();
            TaskRecipes.Wait();
            TaskPrices.Wait();
            TaskAnalogs.Wait();
            TaskModifiers.Wait();
            TaskAlcohols.Wait();
            TaskGroups.Wait();

            /*
             * Загружаем штрих-коды товара последними
             */
            Task.Factory.StartNew(() =>
            {
                return GoodBarcode.GetAll();
            }).Wait();

            // The goods load comes after all the supporting data is in place; the default price
            // group is 2.
            Good_v3.GetAll(priceGroupId, stores);
            // The search index is rebuilt last, once the goods are loaded.
            GoodsSearchIndex.Current.Rebuild();
        }

        /*
         * Загрузка конфигурационных параметров в память
         */
        public static void LoadConfiguration()
        {
            // Every user whose role is not Консультант gets a base configuration inserted; Users
            // must already be filled, or nothing happens.
            foreach (User_v3 user in Users.Where(u => u.Role != ERoleName.Консультант))
            {
                user.InsertConfigurationBase();
            }

            AppSettings.GetHotKeys(false);

            // A second-hand setup always uses service 4; otherwise the value is read from the
            // configuration, with 0 when it is absent.
            CurrentSettings_v2.BonusesService = CurrentSettings_v2.IsSecondHand ? 4 : Configuration_v2.GetInt("BonusesService", 0);
            CurrentSettings_v2.BonusesServiceAPIKey = Configuration_v2.Get("BonusesServiceAPIKey", 0);
            CurrentSettings_v2.BonusesServiceCompanyID = Configuration_v2.Get("BonusesServiceCompanyID", 0);

            // The key includes the machine name, so each computer has its own value; on a machine
            // named POS1, for example, the key is "DisplayAreaIndex:POS1".
            CurrentSettings_v2.DemoLicense = Configuration_v2.GetInt("DisplayAreaIndex:" + Environment.MachineName, 0);
        }
    }
}
