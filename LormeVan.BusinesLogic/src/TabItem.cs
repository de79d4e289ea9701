/*
 * Builds the trees of tab descriptors for the settings screen and the EGAIS screen. Each TabItem
 * holds a key, a display name, an optional image and a list of child items; the builders create
 * top-level groups and fill their Items. Each call returns new objects. Names come either from
 * Lang resources or from literal strings.
 */
using System.Collections.Generic;
using System.Drawing;
using Lang = LormeVan.Resources.Lang;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Id is not unique across levels: a group and its first child can share a key, such as "Main",
    /// "Front" or "Other".
    /// </summary>
    public class TabItem
    {
        public string Id { get; set; }
        public string Name { get; set;  }
        /// <summary>
        /// The list itself can't be replaced from outside, but callers add children by calling
        /// Items.Add.
        /// </summary>
        public List<TabItem> Items { get; private set; } = new List<TabItem>();
        public Bitmap Image { get; set; }

        /// <summary>
        /// Image stays null with this constructor.
        /// </summary>
        public TabItem(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public TabItem(string id, string name, Bitmap image)
        {
            Id = id;
            Name = name;
            Image = image;
        }

        /// <summary>
        /// Returns four groups in this order: favorites, main, front and other. The favorites group
        /// has no children here.
        /// </summary>
        public static List<TabItem> GetSettingTabs()
        {
            TabItem favorite = new TabItem("Favorites", Lang.Избранное);

            TabItem main = new TabItem("Main", Lang.Основные);
            // The first child reuses its parent's key, so code that looks up a tab by Id can match
            // either the group or its first child.
            main.Items.Add(new TabItem("Main", Lang.Общие));
            main.Items.Add(new TabItem("EGAIS", "ЕГАИС"));
            main.Items.Add(new TabItem("MainSchedule", Lang.Расписание));
            main.Items.Add(new TabItem("MainPriceChecker", Lang.ПрайсЧекер));
            main.Items.Add(new TabItem("CookMonitor", "Монитор повара"));
            main.Items.Add(new TabItem("ChestnyZnak", "Честный знак"));

			TabItem front = new TabItem("Front", Lang.Фронт);
            front.Items.Add(new TabItem("Front", Lang.Общие));
            front.Items.Add(new TabItem("FrontVisual", Lang.Визуальные));
            front.Items.Add(new TabItem("FrontQuery", Lang.Запросы));
            front.Items.Add(new TabItem("Display", Lang.Дисплей));
            front.Items.Add(new TabItem("PayQR", "СБП"));
			front.Items.Add(new TabItem("SelfService", Lang.КСО));
            front.Items.Add(new TabItem("Notifications", Lang.Уведомления));

            TabItem other = new TabItem("Other", "Другие");
            other.Items.Add(new TabItem("Other", Lang.Общие));
            other.Items.Add(new TabItem("Sounds", "Звуки"));
            other.Items.Add(new TabItem("SMTP", "SMTP"));
            other.Items.Add(new TabItem("Messengers", "Мессенджеры"));
            other.Items.Add(new TabItem("Services", "Сервисы"));
            other.Items.Add(new TabItem("Support", "Автоматизатору"));
            other.Items.Add(new TabItem("Apps", "Приложения"));

            return new List<TabItem> { favorite, main, front, other };
        }

        /// <summary>
        /// Returns six groups; purchase and wholesale are created without children.
        /// </summary>
        public static List<TabItem> GetEgaisTabs()
        {
            TabItem purchase = new TabItem("Purchase", "Приём ТТН");

            var registers = new TabItem("Registers", "Регистры");
            registers.Items.Add(new TabItem("R1", "1 регистр"));
            // The second register and the transfer between registers are offered only when the
            // setting is on, so the registers group has one or three children.
            if (CurrentSettings_v2.IsEgaisWorkR2)
            {
                registers.Items.Add(new TabItem("R2", "2 регистр"));
                registers.Items.Add(new TabItem("TransferRegister", "Перемещение по регистрам"));
            }

            var mainOperations = new TabItem("MainOperations", "Основные");
            mainOperations.Items.Add(new TabItem("WriteOff", "Списания"));
            mainOperations.Items.Add(new TabItem("Refunds", "Возвраты"));

            var advOperations = new TabItem("AdvOperations", "Дополнительные");
            advOperations.Items.Add(new TabItem("TransferObject", "Перемещение в подразделение"));
            advOperations.Items.Add(new TabItem("ChargeOn", "Постановка на баланс"));

            var wholesale = new TabItem("Wholesale", "Оптовые");

            var other = new TabItem("Others", "Другие");
            other.Items.Add(new TabItem("QueryAllTtn", "Запрос необработанных ТТН"));
            other.Items.Add(new TabItem("QueryOneTtn", "Повторный запрос ТТН"));
            other.Items.Add(new TabItem("QueryGoods", "Запрос данных"));
            other.Items.Add(new TabItem("QueryFormB", "Марки по справке Б"));

            return new List<TabItem> { purchase, registers, mainOperations, advOperations, wholesale, other };
        }
    }
}
