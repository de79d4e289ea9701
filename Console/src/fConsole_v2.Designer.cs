using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.IO.Compression;

namespace Console {
    public partial class fConsole_v2 : Krypton.Toolkit.KryptonForm {

        //выбор настроек программы
        private DataTable GetConfg() {
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\TeltaRex\LormeVan\" + ConsoleOptions.AppName;
            DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("Имя параметра");
            dt.Columns.Add("Значение");
            //Основные
            dt.Rows.Add("", "Основные");

            dt.Rows.Add("Работа с количествами в минус", ReadAppSettings(path, "QuantityMinus") == "1" ? "Разрешена" : "Запрещена");
            dt.Rows.Add("Работа в минус с алкоголем", ReadAppSettings(path, "AlcoholMinus") == "1" ? "Разрешена" : "Запрещена");
            dt.Rows.Add("Весовой префикс для создаваемых ШК", ReadAppSettings(path, "PrefixWeight"));
            dt.Rows.Add("Группировка товаров на экране", ReadAppSettings(path, "RowGroupByDisplay") == "1" ? "Включена" : "Отключена");
            dt.Rows.Add("Продажа алкоголя без УТМ", ReadAppSettings(path, "AlcoholeSaleNotUTM") == "1" ? "Разрешена" : "Запрещена");
            dt.Rows.Add("Метод округления", ReadAppSettings(path, "MethodRound") == "1" ? "1.00" : "Без округления");
            dt.Rows.Add("Топ цены (Мегахенд)", ReadAppSettings(path, "TopPrices"));
            dt.Rows.Add("Цена при переучете", ReadAppSettings(path, "InventoryPrice") == "0" ? "Приходная цена" : "Продажная цена");
            dt.Rows.Add("Обновление быстрых отчетов (мин)", ReadAppSettings(path, "RefreshQuickReports"));
            dt.Rows.Add("Удаление документов в резерве (ч)", ReadAppSettings(path, "IntervalRemoveReserved"));
            dt.Rows.Add("Работа с бонусами", ReadAppSettings(path, "UseBonuses") == "1" ? "Разрешена" : "Запрещена");
            dt.Rows.Add("Автосохранение операций (мин)", ReadAppSettings(path, "IntervalAutoSave"));
            dt.Rows.Add("Работа с системой лояльности", ReadAppSettings(path, "UsePricesRules") == "1" ? "Включена" : "Отключена");
            dt.Rows.Add("Если товар не найден", ReadAppSettings(path, "MessageNotFindGood") == "1" ? "Вывести сообщение" : "Открывать справочник");
            dt.Rows.Add("Запрещенное время продажи алкоголя", ReadAppSettings(path, "AlcoholeSaleTime"));
            dt.Rows.Add("Префикс нового штучного ШК", ReadAppSettings(path, "PrefixBarcode"));
            dt.Rows.Add("Поиск/выбор товара по первым буквам", ReadAppSettings(path, "FastSearchGood") == "1" ? "Разрешена" : "Запрещена");

            //Фронт
            dt.Rows.Add("", "Фронт");
            dt.Rows.Add("Колонки товаров", ReadAppSettings(path, "GroupColumnsCount"));
            dt.Rows.Add("Банкноты", ReadAppSettings(path, "Banknotes"));
            dt.Rows.Add("Интерфейс на весь экран", ReadAppSettings(path, "WindowStateShop") == "1" ? "Включен" : "Отключен");
            dt.Rows.Add("Выбор товара при совпадении", ReadAppSettings(path, "FirstSelectGood") == "1" ? "Выбирается первый" : "Открывается справочник");
            dt.Rows.Add("Количество по умолчанию", ReadAppSettings(path, "DefaultQuantity"));
            dt.Rows.Add("Изобраажение на товарах и группах", ReadAppSettings(path, "ShowImageButtonGoodsAndGroups") == "0" ? "Изображение и текст" : ReadAppSettings(path, "ShowImageButtonGoodsAndGroups") == "1" ? "Только текст" : "Только изображение");
            dt.Rows.Add("Товары меньше 0 на объекте", ReadAppSettings(path, "HideGoodsZeroInObject") == "1" ? "Показывать" : "Скрывать");
            dt.Rows.Add("Сумма от клиента", ReadAppSettings(path, "PaySumClient") == "1" ? "Ручной ввод" : "Автоматический ввод");
            dt.Rows.Add("Причина изменения цены/скидки", ReadAppSettings(path, "NoteAtChangePrice") == "1" ? "Указывать" : "Пропускать");
            dt.Rows.Add("Причина удаления строки", ReadAppSettings(path, "NoteAtDeletePosition") == "1" ? "Указывать" : "Пропускать");
            dt.Rows.Add("Товарный чек", ReadAppSettings(path, "GoodPrint") == "1" ? "Обычный принтер" : "Печать на ФР");
            dt.Rows.Add("Цена маркируемого товара", ReadAppSettings(path, "MethodSelectPrice") == "0" ? "По выбору" : ReadAppSettings(path, "MethodSelectPrice") == "1" ? "Цена всегда из МРЦ" : "Цена всегда из товара");
            dt.Rows.Add("Печать сверки перед Z отчетом", ReadAppSettings(path, "TerminalZPrint") == "1" ? "Включена" : "Отключена");
            dt.Rows.Add("Опрос покупателя при оплате", ReadAppSettings(path, "PollClient") == "1" ? "Доступен" : "Скрыт");
            dt.Rows.Add("Добавлять товар в начало списка", ReadAppSettings(path, "AddFirstRow") == "1" ? "Включено" : "Отключено");
            dt.Rows.Add("ПОдтверждение клиента по СМС", ReadAppSettings(path, "AuthClient") == "1" ? "Включено" : "Отключено");
            dt.Rows.Add("Допустимое количество для ввода", ReadAppSettings(path, "MaximumAllowedQuantity"));
            dt.Rows.Add("Оплата на автономный терминал", ReadAppSettings(path, "StateOfflinePOS") == "1" ? "Запоминать опцию" : "Сбрасывать опцию");
            dt.Rows.Add("Метод расчёта суммовой скидки", ReadAppSettings(path, "MethodDiscountReceipt") == "0" ? "Изменение цены товара" : ReadAppSettings(path, "MethodDiscountReceipt") == "1" ? "Изменение процента скидки" : "Изменение цены на процент скидки от суммы");
            dt.Rows.Add("Защита от дурака", ReadAppSettings(path, "Foolproof") == "1" ? "Включено" : "Отключено");

            //База данных
            dt.Rows.Add("", "База данных");
            dt.Rows.Add("Сервер", ReadAppSettings(path, "ServerName"));
            dt.Rows.Add("Имя базы данных", ReadAppSettings(path, "DatabaseName"));
            dt.Rows.Add("Пользователь", ReadAppSettings(path, "DataBaseLogin"));
            dt.Rows.Add("Пароль", ReadAppSettings(path, "DataBasePassword"));

            //SMTP
            dt.Rows.Add("", "SMTP");
            dt.Rows.Add("SMTP сервер", ReadAppSettings(path, "SmtpHost"));
            dt.Rows.Add("SMTP порт", ReadAppSettings(path, "SmtpPort"));
            dt.Rows.Add("SMTP Логин", ReadAppSettings(path, "SmtpLogin"));
            dt.Rows.Add("SMTP пароль", ReadAppSettings(path, "SmtpPassword"));
            dt.Rows.Add("SMTP Защита соединения SSL", ReadAppSettings(path, "SmtpEnableSSL") == "1" ? "Да" : "Нет");

            //ЭДО
            dt.Rows.Add("", "ЭДО");
            dt.Rows.Add("ЭДО провайдер", ReadAppSettings(path, "EDOProvider") == "0" ? "Не выбран" : "Платформа ЭДО");
            dt.Rows.Add("ЭДО сертификат", ReadAppSettings(path, "EDOCertificate"));
            string vatstring = ConsoleOptions.QueryProvider.ExecuteScalarString("Select DisplayName from VatsGroups where id = " + System.Convert.ToInt32(ReadAppSettings(path, "EDOVatGroup"))).ToString();
            dt.Rows.Add("ЭДО группа НДС создаваемых товаров", vatstring);
            string taxstring = String.Empty;
            switch (System.Convert.ToInt32(ReadAppSettings(path, "EDOTaxSystem"))) {
                case 1: taxstring = "ОСН"; break;
                case 2: taxstring = "УСН доход"; break;
                case 3: taxstring = "УСН доход-расход"; break;
                case 4: taxstring = "ЕНВД"; break;
                case 5: taxstring = "ЕСН"; break;
                case 6: taxstring = "Патент"; break;
            }
            dt.Rows.Add("ЭДО группа СНО создаваемых товаров", taxstring);

            //Дисплей
            dt.Rows.Add("", "Дисплей");
            dt.Rows.Add("Второй экран для покупателя", ReadAppSettings(path, "SecondMonitor") == "1" ? "Включен" : "Отключен");
            dt.Rows.Add("Второй экран на мониторе №", ReadAppSettings(path, "MonitorIndex"));
            dt.Rows.Add("Вид монитора", ReadAppSettings(path, "MonitorType") == "1" ? "Без рекламы" : "Стандартный");

            //Другие
            dt.Rows.Add("", "Другие");
            dt.Rows.Add("Язык", ReadAppSettings(path, "Language") == "0" ? "Русский" : "Другой");
            string country = String.Empty;
            switch (System.Convert.ToInt32(ReadAppSettings(path, "Country"))) {
                case 0: country = "Россия"; break;
                case 1: country = "Беларусь"; break;
                case 2: country = "Казахстан"; break;
            }
            dt.Rows.Add("Страна", country);
            dt.Rows.Add("Тема", ReadAppSettings(path, "Theme") == "0" ? "Официальный" : "Ананас");
            dt.Rows.Add("Каталог для оффлайн работы", ReadAppSettings(path, "PathOffline"));
            string defModule = String.Empty;
            switch (System.Convert.ToInt32(ReadAppSettings(path, "StartModule"))) {
                case 0: defModule = "Стартовый экран"; break;
                case 1: defModule = "Магазин"; break;
                case 2: defModule = "ЕГАИС"; break;
            }
            dt.Rows.Add("Стартовый модуль", defModule);
            string[] arrLevel = ReadAppSettings(path, "LevelLogging").Split(',');
            string level = String.Empty;
            string str = String.Empty;
            str = arrLevel[0] == "1" ? "Включено" : "Отключено";
            level = level + "Special: " + str + "\n";
            str = arrLevel[1] == "1" ? "Включено" : "Отключено";
            level = level + "Information: " + str + "\n";
            str = arrLevel[2] == "1" ? "Включено" : "Отключено";
            level = level + "Special: " + str + "\n";
            str = arrLevel[3] == "1" ? "Включено" : "Отключено";
            level = level + "Critical: " + str;
            dt.Rows.Add("Уровни логирования", level);
            dt.Rows.Add("Упрощенный вход", ReadAppSettings(path, "SimpleLogOn") == "1" ? "Включен" : "Отключен");
            dt.Rows.Add("Отправка данных об ошибках", ReadAppSettings(path, "SendMailErrorLog") == "1" ? "Включен" : "Отключен");
            dt.Rows.Add("Использовать доп. звуки", ReadAppSettings(path, "UseOtherSounds") == "1" ? "Включен" : "Отключен");
            dt.Rows.Add("Телеграм ChatID", ReadAppSettings(path, "TelegramChatID"));
            dt.Rows.Add("Путь до программы удаленного доступа", ReadAppSettings(path, "HelpMePath"));
            dt.Rows.Add("Принтер для печати этикеток", ReadAppSettings(path, "DefaultLabelPrinter"));
            string chkDTT = String.Empty;
            switch (System.Convert.ToInt32(ReadAppSettings(path, "CheckDateTimeFP"))) {
                case 0: chkDTT = "Проверка выключена"; break;
                case 1: chkDTT = "Запрещены операции"; break;
                case 2: chkDTT = "Только уведомление"; break;
                case 3: chkDTT = "Уведомление с вопросом"; break;
                case 4: chkDTT = "Автоматическая смена даты времени"; break;
            }
            dt.Rows.Add("Сверка даты/времени кассы с компьютером ", chkDTT);

            //Параметры только в файле
            dt.Rows.Add("", "Настройки, доступные только в файле");
            dt.Rows.Add("Текст на SplashScreen", ReadAppSettings(path, "AppNameSplashScreen"));
            dt.Rows.Add("Путь до изображения на SplashScreen", ReadAppSettings(path, "PathMiniLogoSplashScreen"));

            //Параметры заполняемые из справочника групп товаров
            dt.Rows.Add("", "Настройки, заполняемые из свойств групп товаров");
            dt.Rows.Add("Группы, отображаемые в магазине", ReadAppSettings(path, "GoodsGroupsVisible") == "0" ? "Все группы" : ReadAppSettings(path, "GoodsGroupsVisible"));
            dt.Rows.Add("Группы, для которых разрешен поиск в магазине", ReadAppSettings(path, "GoodsGroupsSearch") == "0" ? "Все группы" : ReadAppSettings(path, "GoodsGroupsSearch"));
            dt.Rows.Add("Группы, для которых разрешено изменение цены в магазине", ReadAppSettings(path, "GoodsGroupsChangePrice") == "0" ? "Все группы" : ReadAppSettings(path, "GoodsGroupsChangePrice"));
            dt.Rows.Add("Группы, для которых запрещена продажа в минус", ReadAppSettings(path, "GoodsGroupsNotQuantity") == "0" ? "Все группы" : ReadAppSettings(path, "GoodsGroupsNotQuantity"));
            dt.Rows.Add("Группы, которым запрещена проадажа по нулевой цене", ReadAppSettings(path, "GoodsGroupsPriceNotZero") == "0" ? "Все группы" : ReadAppSettings(path, "GoodsGroupsPriceNotZero"));

            //Параметры заполняемые из справочника оборудования
            dt.Rows.Add("", "Настройки, заполняемые из оборудования");
            dt.Rows.Add("УТМ для продажи (значение из устройств)", ReadAppSettings(path, "UsedUTM"));

            //Служебные параметры
            dt.Rows.Add("", "Служебные настройки");
            string defobj = ConsoleOptions.QueryProvider.ExecuteScalarString("Select DisplayName from objects where id = " + System.Convert.ToInt32(ReadAppSettings(path, "ObjectFrontDefault"))).ToString();
            dt.Rows.Add("Объект по умолчанию в магазине", defobj);
            string userid = ConsoleOptions.QueryProvider.ExecuteScalarString("Select DisplayName from Users where id = " + System.Convert.ToInt32(ReadAppSettings(path, "ActiveUserID"))).ToString();
            dt.Rows.Add("Пользователь под которым выполнен последний вход на этом ПК", userid);
            return dt;
        }

        private void bsamHelp_Click(object sender, EventArgs e) {
            fAboutApp fAboutApp = new fAboutApp();
            fAboutApp.ShowDialog();
        }

        private void chbIsWinUser_CheckedChanged(object sender, EventArgs e) {
            this.chbIsWinUser.Text = this.chbIsWinUser.Checked ? !ConsoleOptions.isLanguageBg ? "Проверка подлинности Windows" : " Проверка на автентичността Windows" : !ConsoleOptions.isLanguageBg ? "Проверка подлинности SQL" : " Проверка на автентичността SQL";
            this.tbPass.Enabled = !chbIsWinUser.Checked;
            this.tbUsr.Enabled = !chbIsWinUser.Checked;
        }

        private void GetControlText() {
            //Языковой блок
            ((System.Windows.Forms.Control)this.kpConnection).Text = Translate.kpConnection;
            this.chbIsWinUser.Text = Translate.chbIsWinUser;
            this.btnSettApp.Text = Translate.btnSettApp;
            this.lblServer.Text = Translate.lblServer;
            this.lblBase.Text = Translate.lblBase;
            this.lblUser.Text = Translate.lblUser;
            this.lblPassword.Text = Translate.lblPassword;
            this.bSave.Text = Translate.bSave;

            ((System.Windows.Forms.Control)this.kpTreeBase).Text = Translate.kpTreeBase;
            this.btnsnAddTab.ToolTipTitle = Translate.krgbAddTabLine1 + Translate.krgbAddTabLine2;
            this.kryptonContextMenuHeading2.Text = Translate.kryptonContextMenuHeading2;
            this.kcmiShowConnect.Text = Translate.kcmiShowConnect;
            this.kcmiShowBDTree.Text = Translate.kcmiShowBDTree;

            this.kryptonContextMenuHeading3.Text = Translate.kryptonContextMenuHeading3;
            this.kcmiReadConfig.Text = Translate.kcmiReadConfig;

            this.bsamHelp.Text = Translate.bsamHelp;
            this.bsamExit.Text = Translate.bsamExit;

            this.krtAction.Text = Translate.krtAction;
            this.kryptonRibbonGroup1.TextLine1 = Translate.kryptonRibbonGroup1;
            this.krgbStart.TextLine1 = Translate.krgbStart;
            this.krgbAddTab.TextLine1 = Translate.krgbAddTabLine1;
            this.krgbAddTab.TextLine2 = Translate.krgbAddTabLine2;
            this.krgbDelTab.TextLine1 = Translate.krgbDelTabTabLine1;
            this.krgbDelTab.TextLine2 = Translate.krgbDelTabTabLine2;
            this.krbQueries.Text = Translate.krbQueries;

            this.kryptonRibbonGroup2.TextLine1 = Translate.kryptonRibbonGroup2Line1;
            this.kryptonRibbonGroup2.TextLine2 = Translate.kryptonRibbonGroup2Line2;
            this.btnBackUp.TextLine1 = Translate.btnBackUp;
            this.btnRestoreDB.TextLine1 = Translate.btnRestoreDBLine1;
            this.btnRestoreDB.TextLine2 = Translate.btnRestoreDBLine2;
            this.btnAttachDB.TextLine1 = Translate.btnAttachDBLine1;
            this.btnAttachDB.TextLine2 = Translate.btnAttachDBLine2;
            this.btnRepairBD.TextLine1 = Translate.btnRepairBDLine1;
            this.btnRepairBD.TextLine2 = Translate.btnRepairBDLine2;
            this.kryptonRibbonGroup3.TextLine1 = Translate.kryptonRibbonGroup3Line1;
            this.kryptonRibbonGroup3.TextLine2 = Translate.kryptonRibbonGroup3Line2;
            this.btnServerReplName.TextLine1 = Translate.btnServerReplNameLine1;
            this.btnServerReplName.TextLine2 = Translate.btnServerReplNameLine2;
            this.btnRenameServer.TextLine1 = Translate.btnRenameServerLine1;
            this.btnRenameServer.TextLine2 = Translate.btnRenameServerLine2;
            this.btnUpdSysMerge.TextLine1 = Translate.btnUpdSysMergeLine1;
            this.btnUpdSysMerge.TextLine2 = Translate.btnUpdSysMergeLine2;

            this.krtbAutoRepairDB.Text = Translate.krtbAutoRepairDB;
            this.krgbAnalizDB.TextLine1 = Translate.krgbAnalizDBLine1;
            this.krgbAnalizDB.TextLine2 = Translate.krgbAnalizDBLine2;

            this.krgbNomenclature.TextLine1 = Translate.krgbNomenclature;
            this.cmsGoodsCode.Text = Translate.cmsGoodsCode;
            this.cmsPartnersCode.Text = Translate.cmsPartnersCode;
            this.cmsGoodWeightBarcode.Text = Translate.cmsGoodWeightBarcode;
            this.cmsGoodNoGroup.Text = Translate.cmsGoodNoGroup;
            this.cmsGoodNoOperation.Text = Translate.cmsGoodNoOperation;
            this.cmsGoodStatus.Text = Translate.cmsGoodStatus;
            this.cmsGoodVatGroup.Text = Translate.cmsGoodVatGroup;
            this.cmsGoodMeasure.Text = Translate.cmsGoodMeasure;
            this.cmsDoubleGoods.Text = Translate.cmsDoubleGoods;
            this.cmsDoublePartners.Text = Translate.cmsDoublePartners;
            this.cmsDoubleRecipes.Text = Translate.cmsDoubleRecipes;
            this.cmsRecipesNoIngredients.Text = Translate.cmsRecipesNoIngredients;
            this.cmsGoodOtherFix.Text = Translate.cmsGoodOtherFix;

            this.krgbOperation.TextLine1 = Translate.krgbOperation;
            this.kryptonContextMenuItem6.Text = Translate.kryptonContextMenuItem6;
            this.kryptonContextMenuItem7.Text = Translate.kryptonContextMenuItem7;

            this.krgbSystem.TextLine1 = Translate.krgbSystem;
            this.kryptonContextMenuItem8.Text = Translate.kryptonContextMenuItem8;
            this.kryptonContextMenuItem9.Text = Translate.kryptonContextMenuItem9;
            this.kryptonContextMenuItem10.Text = Translate.kryptonContextMenuItem10;

            this.krgbDataBase.TextLine1 = Translate.krgbDataBase;
            this.kryptonContextMenuItem11.Text = Translate.kryptonContextMenuItem11;
            this.kryptonContextMenuItem12.Text = Translate.kryptonContextMenuItem12;
            this.kryptonContextMenuItem13.Text = Translate.kryptonContextMenuItem13;
            this.kryptonContextMenuItem14.Text = Translate.kryptonContextMenuItem14;

            this.krgbBackUp.TextLine1 = Translate.krgbBackUp;
            this.tsmiExit.Text = Translate.bsamExit;

            this.kryptonRibbonGroupComboBox2.Text = Translate.kryptonRibbonGroupComboBox2;
            this.kryptonRibbonGroupComboBox3.Text = Translate.kryptonRibbonGroupComboBox3;
            this.kryptonRibbonGroupCheckBox1.TextLine1 = Translate.kryptonRibbonGroupCheckBox1Line1;
            this.kryptonRibbonGroupCheckBox1.TextLine2 = Translate.kryptonRibbonGroupCheckBox1Line2;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
