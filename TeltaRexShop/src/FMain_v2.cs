/*
 * The back-office main window: a menu built in code and a tab control in which forms open as
 * embedded pages. Every menu entry is made by AddPage, AddDialog or AddDevice, which differ only
 * in what a click does with the form from its factory; a factory that returns null opens nothing.
 * After the menu is built, its tree is published to CurrentSettings_v2.MenuGUI for the access
 * editor, and items are hidden according to Configuration_v2; the ApplySettings event applies
 * those rules again. Other forms open pages here through CommonUI.pageHandler and the Action
 * event, and both hooks are released when the window closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI;
using LormeVan.UI.Components;
using LormeVan.UI.Controllers;
using LormeVan.UI.Dictionaries;
using LormeVan.UI.Reports;
using ZalvaLio.Models;

namespace LormeVan
{
    /// <summary>
    /// Главное окно бэк-офиса: меню и вкладки с открытыми формами
    /// </summary>
    public class FMain_v2 : ThemeForm
    {
        private System.ComponentModel.IContainer components;
        private MenuStrip msMain;
        private TabControl tcPages;
        private ContextMenuStrip cmsPages;
        private ToolStripMenuItem tsmiClosePage;

        public FMain_v2()
        {
            // InitializeComponent must come first, because CreateMenu adds its groups into msMain.
            InitializeComponent();
            CreateMenu();

            // Other forms open pages in this window through this delegate; FMain_v2_FormClosed
            // sets it back to null.
            CommonUI.pageHandler = ShowPage;
            // The tree is taken before ApplyMenuAccess hides anything, and it records every item
            // as visible whatever the configuration says.
            CurrentSettings_v2.MenuGUI = GetMenuGUI(msMain.Items);
            ApplyMenuAccess(msMain.Items);

            CurrentSettings_v2.Action += CurrentSettings_v2_Action;
            CurrentSettings_v2.ApplySettings += CurrentSettings_v2_ApplySettings;
        }

        #region Menu

        /// <summary>
        /// Пункты меню: одна строка на каждую форму
        /// </summary>
        private void CreateMenu()
        {
            // Each item's Name is its key in Configuration_v2 and in MenuGUI, so names must stay
            // unique and unchanged for stored access rules to keep matching.
            var dictionaries = AddGroup("tsmiDictionaries", "Справочники");
            AddPage(dictionaries, "tsmiGoods", "Товары", () => new FDictionary { TypeData = (int)ECodeDataType.Goods });
            AddPage(dictionaries, "tsmiPartners", "Контрагенты", () => new FDictionary { TypeData = (int)ECodeDataType.Partners });
            AddPage(dictionaries, "tsmiUsers", "Пользователи", () => new FDictionary { TypeData = (int)ECodeDataType.Users });
            AddPage(dictionaries, "tsmiObjects", "Объекты", () => new FDictionary { TypeData = (int)ECodeDataType.Objects });
            AddPage(dictionaries, "tsmiOrganizations", "Организации", () => new FDictionary { TypeData = (int)ECodeDataType.Organizations });
            AddPage(dictionaries, "tsmiTables", "Столы", () => new FDictionary { TypeData = (int)ECodeDataType.Tables });
            AddPage(dictionaries, "tsmiEquipment", "Оборудование", () => new FDictionary { TypeData = (int)ECodeDataType.Equipment });
            AddPage(dictionaries, "tsmiBeerTaps", "Пивные краны", () => new FDictionary { TypeData = (int)ECodeDataType.BeerTaps });
            AddDialog(dictionaries, "tsmiMeasures", "Единицы измерения", () => new FDictionarySpecial { TypeData = ECodeDataType.GoodsMeasures });
            AddDialog(dictionaries, "tsmiVatGroups", "Группы НДС", () => new FDictionarySpecial { TypeData = ECodeDataType.VatsGroups });
            AddDialog(dictionaries, "tsmiCurrencies", "Валюты", () => new FDictionarySpecial { TypeData = ECodeDataType.Currencies });
            AddDialog(dictionaries, "tsmiRates", "Тарифы", () => new FRates());

            var documents = AddGroup("tsmiDocuments", "Документы");
            // Shared factory for the document journals: the operation type goes in as an int, and
            // the tab title is the translation of the enum name.
            Func<ECodeOperationType, Form> document = type => new FOperations((int)type, null, this) { Text = Resources.Translate_v2.Get(type.ToString()) };
            AddPage(documents, "tsmiPurchase", "Поступление", () => document(ECodeOperationType.Purchase));
            AddPage(documents, "tsmiSale", "Реализация", () => document(ECodeOperationType.Sale));
            AddPage(documents, "tsmiWriteOff", "Списание", () => document(ECodeOperationType.WriteOff));
            AddPage(documents, "tsmiInventory", "Инвентаризация", () => document(ECodeOperationType.Inventory));
            AddPage(documents, "tsmiTransfer", "Перемещение", () => document(ECodeOperationType.Transfer));
            AddPage(documents, "tsmiRequestSupplier", "Заказ поставщику", () => document(ECodeOperationType.RequestSupplier));
            AddPage(documents, "tsmiOrderClient", "Заказ клиента", () => document(ECodeOperationType.OrderClient));
            AddPage(documents, "tsmiRefundClient", "Возврат от клиента", () => document(ECodeOperationType.RefundClient));
            AddPage(documents, "tsmiRefundSupplier", "Возврат поставщику", () => document(ECodeOperationType.RefundSupplier));
            AddPage(documents, "tsmiPriceChange", "Изменение цен", () => document(ECodeOperationType.PriceChange));
            AddDialog(documents, "tsmiAutoRequest", "Автозаказ", () => new FAutoRequest());
            AddDialog(documents, "tsmiGlobalProduction", "Производство", () => new FGlobalProduction());
            // When the user cancels the document choice, the factory returns null and AddDialog
            // shows nothing.
            AddDialog(documents, "tsmiChangeDataOperation", "Изменение данных документа", () => PickDocument() is Document d ? new LormeVan.UI.DialogForms.FChangeDataOperation(d) : null);
            AddDialog(documents, "tsmiReceiptCorrection", "Чек коррекции", () => PickDocument() is Document d ? new FReceiptCorrection(d) : null);

            AddPage(documents, "tsmiContracts", "Договоры", () => new LormeVan.Modules.ObleVia.FContracts(this, null));
            AddPage(documents, "tsmiEpd", "Электронные перевозочные документы", CreateEpdMain);
            // A failed CheckConfiguration makes the factory return null, so ShowPage opens no tab.
            AddPage(documents, "tsmiEdo", "ЭДО", () => { var edo = new CylaRen.fEDOConnectorMain(this); return edo.CheckConfiguration() ? edo : null; });
            AddPage(documents, "tsmiChestnyZnak", "Честный знак", () => new CylaRen.fChestnyZnak(this));
            // This item opens no form of its own, so it gets a plain click handler instead of a
            // factory.
            var vetis = new ToolStripMenuItem("Ветеринарные сертификаты (ВетИС)") { Name = "tsmiVetis" };
            vetis.Click += (s, e) => AcceptVetisCertificate();
            documents.DropDownItems.Add(vetis);

            var reports = AddGroup("tsmiReports", "Отчёты");
            AddPage(reports, "tsmiReportManager", "Менеджер отчётов", () => new FReportManager_v2(this));
            AddDialog(reports, "tsmiAbc", "ABC-XYZ анализ", () => new IxvaTo.ABCAnaliz.fABC());
            AddDialog(reports, "tsmiServiceReport", "Журнал событий (отчёт)", () => new IxvaTo.FServiceReportFilter());

            var telraTix = AddGroup("tsmiTelraTix", "МегаХенд");
            AddPage(telraTix, "tsmiTelraTixIntake", "Приёмка", () => new LormeVan.Modules.TelraTix.FTelraTix());
            AddDialog(telraTix, "tsmiTransferReceive", "Приём перемещения", () => new LormeVan.Modules.TelraTix.FMHTransfer(true));
            AddDialog(telraTix, "tsmiTransferSend", "Отправка перемещения", () => new LormeVan.Modules.TelraTix.FMHTransfer(false));

            var marketing = AddGroup("tsmiMarketing", "Маркетинг");
            AddDialog(marketing, "tsmiLoyalityRule", "Правило лояльности", () => new FLoyalityRuleEdit());
            AddDialog(marketing, "tsmiMaxBenefit", "Максимальная выгода", () => new FMaxBenefit());
            AddDialog(marketing, "tsmiAlcoholSaleBan", "Запрет продажи алкоголя", () => new FAlcoholSaleBan());

            var devices = AddGroup("tsmiDevices", "Оборудование");
            // The optional int is the Driver given to a device created from scratch; an existing
            // device keeps its own.
            AddDevice<PrinterDevice>(devices, "tsmiDevicePrinter", "Фискальный регистратор / принтер", d => new FDevicesEdit_v3(d), (int)EModelDevice.ATOLDTO8);
            AddDevice<ScaleDevice>(devices, "tsmiDeviceScales", "Весы", d => new FScalesEdit_v2(d));
            AddDevice<ScannerDevice>(devices, "tsmiDeviceScanner", "Сканер штрихкодов", d => new FBarcodeScannerEdit(d));
            // The preset runs only on a newly created device, e.g. here a new customer display
            // starts with Brightness 4.
            AddDevice<DisplayClientDevice>(devices, "tsmiDeviceDisplay", "Дисплей покупателя", d => new FDisplayClientEdit(d), (int)EModelDisplayClient.ATOL_PD2800, d => d.Brightness = 4);
            AddDevice<PosDevice>(devices, "tsmiDevicePos", "Банковский терминал", d => new FPOSEdit(d), (int)LormeVan.DeviceManager.EPosModel.SberbankRF);
            AddDevice<ControllerDevice>(devices, "tsmiDeviceController", "Контроллер", d => new FControllerEdit(d), (int)EModelController.Microinvest);
            AddDevice<DmdkDevice>(devices, "tsmiDeviceDmdk", "ДМДК", d => new FDMDKEdit(d));
            // A new device takes the first VAT group, so TeltaRexData.VATs must hold at least one
            // entry when this item is used.
            AddDevice<EdoDevice>(devices, "tsmiDeviceEdo", "ЭДО", d => new FEDOEdit(d), 0, d => { d.VatGroupID = TeltaRexData.VATs.First().ID; d.TaxSystem = (int)ETaxSystem.GeneralTaxation; });
            AddDevice<UtmDevice>(devices, "tsmiDeviceUtm", "УТМ", d => new FUTMEdit(d), 0, d => { d.VatGroupID = TeltaRexData.VATs.First().ID; d.TaxSystem = (int)ETaxSystem.GeneralTaxation; });
            AddDevice<LocalChzDevice>(devices, "tsmiDeviceLocalChz", "Локальный модуль Честного знака", d => new FLocalChzEdit(d));

            var service = AddGroup("tsmiService", "Сервис");
            AddPage(service, "tsmiScheduler", "Планировщик", () => new FScheduler());
            AddDialog(service, "tsmiBeerTapControl", "Управление кранами", () => new FBeerTapControl());
            AddDialog(service, "tsmiMenuFront", "Шаблоны меню", () => new FMenuFront());
            AddDialog(service, "tsmiNotes", "Заметки", () => new FNotesEdit());
            AddDialog(service, "tsmiUserAccess", "Права доступа", () => new FUserAccess());
            AddDialog(service, "tsmiLogViewer", "Журнал событий", () => new FLogViewer());
            AddDialog(service, "tsmiPluginInstaller", "Плагины", () => new FPluginInstaller());
            AddDialog(service, "tsmiMasterDatabase", "Мастер настройки базы данных", () => new FMasterDatabase());
            AddDialog(service, "tsmiSendHelp", "Обращение в поддержку", () => new FSendHelp());
            AddDialog(service, "tsmiMaketEditor", "План зала", () => new LormeVan.Modules.FrontOffice.FMaketEditor());
            // The object comes from the active user, or the first object when there is no active
            // user or the user has no object.
            AddDialog(service, "tsmiDeviceManager", "Панель управления устройствами", () => new LormeVan.Modules.FrontOffice.FDeviceManager(new OperationData { Object = CurrentSettings_v2.ActiveUser?.Object ?? TeltaRexData.Objects.FirstOrDefault() }, true));
            AddDialog(service, "tsmiDisplayClient", "Экран покупателя (просмотр)", () => new LormeVan.Modules.FrontOffice.FDisplayClient());
        }

        private ToolStripMenuItem AddGroup(string name, string text)
        {
            // Name is set explicitly because it is the key used by GetMenuGUI and ApplyMenuAccess.
            var item = new ToolStripMenuItem(text) { Name = name };
            msMain.Items.Add(item);
            return item;
        }

        /// <summary>
        /// Пункт меню, открывающий форму на вкладке
        /// </summary>
        private void AddPage(ToolStripMenuItem group, string name, string text, Func<Form> create)
        {
            var item = new ToolStripMenuItem(text) { Name = name };
            // create() runs on every click, so opening the same item twice gives two separate
            // tabs.
            item.Click += (s, e) => ShowPage(create());
            group.DropDownItems.Add(item);
        }

        /// <summary>
        /// Пункт меню, открывающий форму диалогом
        /// </summary>
        private void AddDialog(ToolStripMenuItem group, string name, string text, Func<Form> create)
        {
            var item = new ToolStripMenuItem(text) { Name = name };
            item.Click += (s, e) =>
            {
                // The using block disposes the dialog once it closes, and a null form from the
                // factory passes through without error.
                using (Form form = create())
                {
                    form?.ShowDialog(this);
                }
            };
            group.DropDownItems.Add(item);
        }

        /// <summary>
        /// Сохранённый документ, выбранный в списке документов (null, если выбор отменён)
        /// </summary>
        private Document PickDocument()
        {
            // The list is disposed only after selectedDocument has been read from it.
            using (var list = new FDocuments(EDocOpen.OnlyForSelect))
            {
                return list.ShowDialog(this) == DialogResult.OK ? list.selectedDocument : null;
            }
        }

        /// <summary>
        /// Пункт меню настройки устройства: редактор правит первое устройство вида T (или новое с первой
        /// моделью списка редактора и значениями, которые редактор принимает: редакторы открываются только
        /// с выбранной моделью), по OK устройство сохраняется в файле устройств
        /// </summary>
        private void AddDevice<T>(ToolStripMenuItem group, string name, string text, Func<T, Form> create, int firstModel = 0, Action<T> preset = null) where T : DeviceBase, new()
        {
            var item = new ToolStripMenuItem(text) { Name = name };
            item.Click += (s, e) =>
            {
                // An existing registered device is edited in place; a new one is made only when
                // none of type T is found.
                T device = DevicesRegistry.OfType<T>().FirstOrDefault();
                if (device == null)
                {
                    device = new T { Driver = firstModel };
                    preset?.Invoke(device);
                }
                using (Form form = create(device))
                {
                    // A cancelled editor leaves the lambda before anything is written to the
                    // registry.
                    if (form.ShowDialog(this) != DialogResult.OK)
                        return;
                }
                // Upsert adds a new device or updates the existing one, and Save writes the
                // registry on every OK.
                DevicesRegistry.Upsert(device);
                DevicesRegistry.Save();
            };
            group.DropDownItems.Add(item);
        }

        /// <summary>
        /// Дерево меню для настройки прав доступа (FUserAccess)
        /// </summary>
        private static List<MenuGUI> GetMenuGUI(ToolStripItemCollection items)
        {
            var menu = new List<MenuGUI>();

            // The foreach casts every entry to ToolStripMenuItem, which holds because this class
            // adds nothing else to the menu.
            foreach (ToolStripMenuItem item in items)
            {
                // The recursion mirrors the menu: groups carry their sub-items, and leaves get an
                // empty Items list.
                menu.Add(new MenuGUI
                {
                    Name = item.Name,
                    Text = item.Text,
                    IsVisible = true,
                    Items = GetMenuGUI(item.DropDownItems)
                });
            }

            return menu;
        }

        /// <summary>
        /// Скрывает пункты меню, запрещённые активному пользователю
        /// </summary>
        private static void ApplyMenuAccess(ToolStripItemCollection items)
        {
            foreach (ToolStripMenuItem item in items)
            {
                // A missing key defaults to visible. The recursion also enters hidden groups, so
                // their children are still set for when the group is shown again.
                item.Visible = Configuration_v2.GetBool(item.Name, true);
                ApplyMenuAccess(item.DropDownItems);
            }
        }

        #endregion

        #region Pages

        /// <summary>
        /// Окно ЭПД (ZalleDor) по выбранному оборудованию ЭПД (UsedEPD), иначе по первому активному
        /// </summary>
        private Form CreateEpdMain()
        {
            // The device remembered in UsedEPD wins; otherwise the first active EPD device is
            // taken.
            EpdDevice device = DevicesRegistry.FindByGuid<EpdDevice>(CurrentSettings_v2.UsedEPD) ?? DevicesRegistry.OfTypeActive<EpdDevice>().FirstOrDefault();
            var prepared = ZalleDor.EpdDeviceBootstrap.TryPrepare(device, this);
            // If preparation fails, the warning is shown and null is returned, so ShowPage opens
            // nothing.
            if (!prepared.Ok)
            {
                AppLogs.ShowWarning(prepared.Error);
                return null;
            }
            // The chosen device's GUID is stored so the next opening picks the same device.
            CurrentSettings_v2.UsedEPD = device.GUID;
            return ZalleDor.EpdModule.CreateMain(prepared.Data);
        }

        /// <summary>
        /// ВетИС (TaldaVio) по выбранному устройству ВетИС: входящие сертификаты (не больше числа из настроек окна ВетИС);
        /// выбранный гасится приёмкой поставки, выбор повторяется до отмены
        /// </summary>
        private void AcceptVetisCertificate()
        {
            VetisDevice device;
            using (var devices = new FDictionaryDevices(EDeviceType.VETIS))
            {
                if (devices.ShowDialog(this) != DialogResult.OK)
                    return;
                // The dictionary was opened for the VETIS type, and its selection is cast to
                // VetisDevice.
                device = (VetisDevice)devices.selectedDevice;
            }
            // The document limit is read from the settings saved for the "FVetis" window.
            Serializing_v2.Load("FVetis", out SerializationData serData);
            var vetis = new TaldaVio.VetisCommon(device, new LormeVan.DeviceManager.DeviceResponseHost());
            var open = new DateTime(1900, 1, 1);
            // GetDocuments fills documents; the count sent is the saved CountLoadDocs when
            // positive, otherwise 10, e.g. a missing FormVetis or a 0 gives 10. Result blocks the
            // window until the call ends.
            TaldaVio.VetisAPI.VetDocumentList documents = null;
            // Вызовы служб ВетИС идут вне потока окна: под Mono ответ WCF ждёт контекст синхронизации окна
            if (!Task.Run(() => vetis.GetDocuments(out documents, open, open, serData.FormVetis?.CountLoadDocs > 0 ? serData.FormVetis.CountLoadDocs : 10)).Result)
            {
                // A failure with an empty LastResponse is reported as there being no incoming
                // certificates.
                AppLogs.ShowWarning(string.IsNullOrEmpty(vetis.LastResponse) ? "Входящих ветеринарных сертификатов нет" : vetis.LastResponse);
                return;
            }
            // The list index becomes the item id, so the selected value indexes straight back into
            // vetDocument; every entry's Item is expected to be a CertifiedConsignment.
            var items = documents.vetDocument.Select((d, i) =>
            {
                var c = (TaldaVio.VetisAPI.CertifiedConsignment)d.Item;
                return new ItemSimple(i, $"{d.issueDate:dd.MM.yyyy} {c.consignor.businessEntity.name}: {c.batch.volume} {c.batch.unit.name}");
            }).ToList();
            // The list is built once and offered again after each attempt until the user cancels
            // the selection.
            while (true)
            {
                int selected;
                using (var select = new FSelectValue(items) { Text = "Входящие ветеринарные сертификаты" })
                {
                    if (select.ShowDialog(this) != DialogResult.OK)
                        return;
                    selected = select.selectedItem;
                }
                // The service call runs on a worker task while Result holds the window thread
                // until it answers.
                if (Task.Run(() => vetis.ApplyDocument(new TaldaVio.Models.DocumentCommon { VetDocument = documents.vetDocument[selected] })).Result)
                    AppLogs.ShowInfo("Поставка принята, сертификат погашен");
                else
                    AppLogs.ShowWarning(vetis.LastResponse);
            }
        }

        /// <summary>
        /// Показывает форму на новой вкладке
        /// </summary>
        private void ShowPage(Form form)
        {
            // Factories return null when opening is cancelled or preparation failed.
            if (form == null)
                return;

            // A Form can be placed inside another control only with TopLevel off; dropping the
            // border and filling makes it look like page content.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;

            // The tab takes the form's title and Name as they are at opening; later title changes
            // are followed by the handler below.
            var page = new TabPage(form.Text) { Name = form.Name };
            page.Controls.Add(form);
            tcPages.TabPages.Add(page);
            tcPages.SelectedTab = page;

            form.TextChanged += (s, e) => page.Text = form.Text;
            // Closing the form, from its own controls or from tsmiClosePage, removes and disposes
            // its tab, so a tab never outlives its form.
            form.FormClosed += (s, e) =>
            {
                // Фокус снимается с закрываемой формы до удаления её вкладки, дважды: под Mono убираемый редактор ячейки возвращает его форме
                ActiveControl = tcPages;
                ActiveControl = tcPages;
                tcPages.TabPages.Remove(page);
                page.Dispose();
                // Mono оставляет выбранный номер вкладки прежним, не показывая вкладку, которая встала на место закрытой
                tcPages.SelectedTab?.Show();
            };
            // Show is called after embedding so the form first appears inside the tab.
            form.Show();
        }

        /// <summary>
        /// Меню вкладок: правой кнопкой только на заголовках, внутри вкладки открывается лишь меню её формы;
        /// меню действует на вкладку, по заголовку которой щёлкнули
        /// </summary>
        private void tcPages_MouseUp(object sender, MouseEventArgs e)
        {
            // A hit test on the tab headers finds the page under the cursor; a click in a page's
            // body gives null and opens no menu.
            TabPage page = Enumerable.Range(0, tcPages.TabCount).Where(i => tcPages.GetTabRect(i).Contains(e.Location)).Select(i => tcPages.TabPages[i]).FirstOrDefault();
            if (e.Button == MouseButtons.Right && page != null)
            {
                // Tag holds the clicked tab, which may differ from the selected one.
                cmsPages.Tag = page;
                cmsPages.Show(tcPages, e.Location);
            }
        }

        private void tsmiClosePage_Click(object sender, EventArgs e)
        {
            // Controls[0] is the form that ShowPage embedded; closing it removes the tab through
            // its FormClosed handler.
            if (!(cmsPages.Tag is TabPage page) || page.Controls.Count == 0)
                return;

            ((Form)page.Controls[0]).Close();
        }

        #endregion

        #region Events

        /// <summary>
        /// Only a Partner_v3 sender opens a page; events from other senders are ignored here.
        /// </summary>
        private void CurrentSettings_v2_Action(object sender, OperationEventArgs e)
        {
            // Новый документ партнёра из его карточки (FPartnersEdit): договоры партнёра FContracts (LormeVan.Modules.ObleVia)
            if (sender is Partner_v3 partner) ShowPage(new LormeVan.Modules.ObleVia.FContracts(this, partner));
        }

        private void CurrentSettings_v2_ApplySettings(object sender, EventArgs e)
        {
            // Access rules are applied again after settings change, e.g. once the rights in
            // FUserAccess have been edited.
            ApplyMenuAccess(msMain.Items);
        }

        private void FMain_v2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The CurrentSettings_v2 events are unsubscribed so the closed window is no longer
            // called by them.
            CurrentSettings_v2.Action -= CurrentSettings_v2_Action;
            CurrentSettings_v2.ApplySettings -= CurrentSettings_v2_ApplySettings;
            CommonUI.pageHandler = null;
        }

        #endregion

        #region Designer code

        /// <summary>
        /// tcPages is added before msMain, so the menu is docked first along the top and the tab
        /// control fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            msMain = new MenuStrip();
            tcPages = new TabControl();
            cmsPages = new ContextMenuStrip(components);
            tsmiClosePage = new ToolStripMenuItem();
            cmsPages.SuspendLayout();
            SuspendLayout();
            // 
            // msMain
            // 
            msMain.Location = new Point(0, 0);
            msMain.Name = "msMain";
            msMain.Size = new Size(1024, 24);
            // 
            // tcPages
            // 
            tcPages.Dock = DockStyle.Fill;
            tcPages.Location = new Point(0, 24);
            tcPages.Name = "tcPages";
            tcPages.SelectedIndex = 0;
            tcPages.Size = new Size(1024, 664);
            tcPages.MouseUp += tcPages_MouseUp;
            // 
            // cmsPages
            // 
            cmsPages.Items.AddRange(new ToolStripItem[] { tsmiClosePage });
            cmsPages.Name = "cmsPages";
            // 
            // tsmiClosePage
            // 
            tsmiClosePage.Name = "tsmiClosePage";
            tsmiClosePage.Text = "Закрыть вкладку";
            tsmiClosePage.Click += tsmiClosePage_Click;
            // 
            // FMain_v2
            // 
            BackColor = DEFAUT_BACKCOLOR;
            ClientSize = new Size(1024, 688);
            Controls.Add(tcPages);
            Controls.Add(msMain);
            MainMenuStrip = msMain;
            Name = "FMain_v2";
            StartPosition = FormStartPosition.CenterScreen;
            Text = Application.ProductName;
            WindowState = FormWindowState.Maximized;
            FormClosed += FMain_v2_FormClosed;
            cmsPages.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns cmsPages, so disposing it also releases the tab context menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
