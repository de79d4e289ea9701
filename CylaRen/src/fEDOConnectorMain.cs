/*
 * Main window of the EDO connector: the constructor prepares the grids and the context menu, and
 * CheckConfiguration gets the window ready to work with one EDO device. CheckConfiguration picks
 * an active EdoDevice (asking the user when the choice is unclear) and copies that device's
 * settings into the static CurrentSettings_v2. It also checks the object linked to the device,
 * reloads the cached goods groups and works out which group IDs new marked and unmarked goods go
 * into, creating groups when they are missing. It then connects through the shared MethodsEDO
 * instance and fills the status labels with the client id, tariff and certificate data; for the
 * Bidmart and CTT providers it also loads orders. The method returns false at the first step that
 * cannot complete, so true means every step it ran finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI;
using LormeVan.UI.Components;
using CylaRen.Methods;
using CylaRen.Models;
using CylaRen.Models.ModelsBidmartBy;
using CylaRen.Models.ModelsCttBy;
using CylaRen.Models.ModelsEdoLite;
using CylaRen.Models.ModelsPlatforma;
using CylaRen.Models.ModelsPotok;

namespace CylaRen
{
    public partial class fEDOConnectorMain : Form
    {
        /// <summary>
        /// One MethodsEDO instance for the whole window. CheckConfiguration calls its GetMethods
        /// and then reads idUserEdo, tarif, selectCert, certDate and idEdo from it, so those values
        /// are only meaningful after a successful GetMethods call.
        /// </summary>
        MethodsEDO methods = new MethodsEDO();

        /// <summary>
        /// One binding list per provider document model, split into formal, unformal and all where
        /// the model has that split; nothing in this file fills them.
        /// </summary>
        private TeltaRexBindingList<ItemDocumentsPlatforma> listFormalDocumentsPlatforma;
        private TeltaRexBindingList<ItemDocumentsPlatforma> listUnFormalDocumentsPlatforma;
        private TeltaRexBindingList<ItemDocumentsPlatforma> listAllDocumentsPlatforma;
        private TeltaRexBindingList<ItemDocumentsEdoLite> listFormalDocumentsEdoLite;
        private TeltaRexBindingList<Datum> listFormalDocumentsPotok;
        private TeltaRexBindingList<Datum> listUnFormalDocumentsPotok;
        private TeltaRexBindingList<Datum> listAllDocumentsPotok;
        private TeltaRexBindingList<ItemDocumentsCtt> listCttDocuments;
        private TeltaRexBindingList<ItemDocumentsBidmart> listBidmartDocuments;
        private BindingSource bsFormalDocs = new BindingSource();
        private BindingSource bsUnFormalDocs = new BindingSource();
        private ContextMenuStrip cmsDgvColumnVisible = new ContextMenuStrip();
        /// <summary>
        /// Set from methods.idEdo only on the Bidmart and CTT paths of CheckConfiguration; on every
        /// other path it keeps its previous value, which is 0 for a new form.
        /// </summary>
        private int idEdo;
        /// <summary>
        /// The form passed to the constructor, kept as is.
        /// </summary>
        private Form mainForm;
        private TeltaRexBindingList<DataBaseDocs> listDataBaseDocs = new TeltaRexBindingList<DataBaseDocs>();
        private BindingSource BstpBelarusDocs = new BindingSource();
        /// <summary>
        /// Starts as true for every new instance of the window.
        /// </summary>
        private bool isTestLog = true;
        List<int> listStatusApproved = new List<int>();

        private IContainer components;
        private TableLayoutPanel tlpMain;
        private Panel pBottom;
        private Button btnCreateDoc;
        private Button btnViewDoc;
        private Button btnSign;
        private Button btnRefreshDocs;
        private FlowLayoutPanel flpInfoTop;
        private Label lblTxtSelectedEDO;
        private Label lblSelectedEDO;
        private Label lblTxtCurrentFID;
        private Label lblCurrentCert;
        private Label lblTxtCurrentObject;
        private Label lblCurrentObject;
        private Label lblIDClients;
        private TabControl tcMain;
        private TabPage tpFormalDoc;
        private TabPage tpUnFormalDoc;
        private TableLayoutPanel tlpCenter;
        private Label lblInfo;
        private Label lblDocType;
        private FlowLayoutPanel flpNavigations;
        private CheckBox chbViewAcceptedDocs;
        private TeltaRexDataGridView dgvFormalDocs;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private CheckBox chbNoViewUnFormal;
        private Label lblStatusUnformal;
        private TeltaRexDataGridView dgvUnFormalDocs;
        private ContextMenuStrip cmsMain;
        private ToolStripMenuItem tsmiSignNoPurchase;
        private ToolStripMenuItem просмотретьToolStripMenuItem;
        private ToolStripSeparator tsmiLine1;
        private ToolStripMenuItem tsmiSavePDF;
        private ToolStripSeparator tsmiLine2;
        private ToolStripMenuItem tsmiRefreshCurrentDocument;
        private ToolStripMenuItem tsmiSaveXML;
        private ToolStripMenuItem tsmiOpenAsNew;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn colOperNumberBase;
        private DataGridViewTextBoxColumn docType;
        private DataGridViewTextBoxColumn invoice_function;
        private DataGridViewTextBoxColumn colInvoice_num;
        private DataGridViewTextBoxColumn colinvoice_date;
        private DataGridViewTextBoxColumn colInvoice_seller_name;
        private DataGridViewTextBoxColumn invoice_seller_inn;
        private DataGridViewTextBoxColumn invoice_seller_kpp;
        private DataGridViewTextBoxColumn colSum;
        private DataGridViewTextBoxColumn colVat;
        private DataGridViewTextBoxColumn colStatusEdo;
        private DataGridViewTextBoxColumn colStatusDB;
        private TabPage tpBelarusDoc;
        private TableLayoutPanel tlpCtt;
        private KryptonHeaderGroup khgDocs;
        private KryptonHeader khEWAYBILL;
        private KryptonHeader khDESADV;
        private KryptonHeader khOrders;
        private KryptonHeader khEDOCUMENT;
        private KryptonHeader khTRANSIT;
        private KryptonHeader khEINVOICEPMT;
        private KryptonHeader khEINVOICE;
        private KryptonHeader khMain;
        private ButtonSpecAny bsaOutDoc;
        private ButtonSpecAny bsaInDoc;
        private DataGridView dgvDoc;
        private FlowLayoutPanel flpBelarusFilters;
        private CheckBox chbHideSignedBelarusDocs;
        private Button btnEditDoc;
        private Label lblTarif;
        private Label lblCertDate;
        private TabPage tpOutDoc;
        private TeltaRexDataGridView dgvOutDocs;
        private DataGridViewTextBoxColumn colOutBaseDocNmumber;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private ContextMenuStrip cmsOutDoc;
        private ToolStripMenuItem tsmiOpenDoc;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiRefreshDoc;
        private ToolStripMenuItem tsmiOpenPathXML;
        private DataGridViewTextBoxColumn DateDoc;
        private DataGridViewTextBoxColumn idDoc;
        private DataGridViewTextBoxColumn DocumentNumber;
        private DataGridViewTextBoxColumn Sender;
        private DataGridViewTextBoxColumn Receiver;
        private DataGridViewTextBoxColumn deliveryPlace;
        private DataGridViewTextBoxColumn TotalSum;
        private DataGridViewTextBoxColumn TotalVat;
        private DataGridViewTextBoxColumn StatusIdEdo;
        private DataGridViewTextBoxColumn StatusEdo;

        public fEDOConnectorMain(Form mainForm)
        {
            this.mainForm = mainForm;
            // The statements below change dgvFormalDocs, tsmiSignNoPurchase and dgvOutDocs, so
            // they must come after InitializeComponent, which creates those controls.
            InitializeComponent();
            // Anything Partner_v3.GetAll returns is not stored by this constructor.
            Partner_v3.GetAll();

            // Removes the context menu from the formal documents grid, so right-clicking that grid
            // shows no menu right after construction.
            this.dgvFormalDocs.ContextMenuStrip = null;

            // The setting is read with a default of false, so when it is missing the "sign without
            // purchase" menu item is hidden.
            if (!Configuration_v2.GetBool("EDOAccessSignNoPurchase", false))
            {
                tsmiSignNoPurchase.Visible = false;
            }

            // Stops the grid from adding a column for every property of the bound items; only the
            // columns defined on the grid are shown.
            dgvOutDocs.AutoGenerateColumns = false;

        }


        /// <summary>
        /// Проверка конфигурации. 
        /// </summary>
        public bool CheckConfiguration()
        {
            // Only devices the registry reports as active are considered, so a device that has
            // been switched off is treated as missing.
            List<EdoDevice>? edoDevice = DevicesRegistry.OfTypeActive<EdoDevice>().ToList();
            EdoDevice device1;
            if (edoDevice == null || !edoDevice.Any())
            {
                AppLogs.MessageLog("В программе не настроена работа с ЭДО или ЭТО отмечен выключенным. Продолжение невозможно.",
                    ELogStatus.Critical, true);

                // The devices dialog lets the user set up a device, but the method returns false
                // whatever the dialog result, so the check has to run again afterwards.
                using (FDictionaryDevices devices = new FDictionaryDevices())
                {
                    devices.ShowDialog(this);
                    return false;
                }
            }

            // No default EDO is saved yet. It is either chosen automatically or asked for, and
            // then saved with SetSetting so later runs take the else branch.
            if (string.IsNullOrWhiteSpace(CurrentSettings_v2.UsedEDO))
            {
                // With exactly one active device there is nothing to choose from. Example: a
                // single device with GUID g saves UsedEDO = g, and the recursive call finds it by
                // GUID.
                if (edoDevice.Count == 1)
                {
                    device1 = edoDevice.FirstOrDefault();
                    CurrentSettings_v2.UsedEDO = device1.GUID;
                    CurrentSettings_v2.SetSetting("UsedEDO", CurrentSettings_v2.UsedEDO);
                    // Runs the whole check again now that UsedEDO is set, so it goes through the
                    // else branch below. Its result is returned as the result of this call.
                    return CheckConfiguration();
                }

                AppLogs.MessageLog("Для продолжения работы потребуется выбрать ЭДО, которое будет использоваться по умолчанию.",
                    ELogStatus.Warning, true);

                // This dialog is opened filtered to the EDO device type. Cancelling it, or picking
                // something that is not an EdoDevice, returns false and saves nothing.
                using (FDictionaryDevices device = new FDictionaryDevices(LormeVan.BusinesLogic.EDeviceType.EDO))
                {
                    if (device.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }

                    if (device.selectedDevice is not EdoDevice selectEdoDevice)
                    {
                        return false;
                    }
                    device1 = selectEdoDevice;
                    CurrentSettings_v2.UsedEDO = selectEdoDevice.GUID;
                    CurrentSettings_v2.SetSetting("UsedEDO", CurrentSettings_v2.UsedEDO);
                }
            }
            else
            {
                // The saved GUID may no longer match an active device. In that case the first
                // active device is used for this run, but UsedEDO is not overwritten, so the saved
                // choice stays as it was.
                device1 = edoDevice.FirstOrDefault(d => d.GUID == CurrentSettings_v2.UsedEDO);
                if (device1 == null)
                {
                    device1 = edoDevice.FirstOrDefault();                    
                }
            }

            // device1 is non-null here on every path: the list is known to be non-empty, the
            // single-device case has returned, and the dialog path sets it or returns.
            CurrentSettings_v2.EDOProvider = device1.Driver;

            int currentObjectID = device1.ObjectID;
            // The objects cache is loaded only when it is empty, so an already filled cache is
            // reused as is.
            if (TeltaRexData.Objects.Count() == 0)
            {
                LormeVan.BusinesLogic.Object_v3.GetObjects();
            }

            CurrentSettings_v2.EDOObject = TeltaRexData.Objects.FirstOrDefault(o => o.ID == currentObjectID);

            // The device's ObjectID matched no known object, so settings that depend on it such as
            // the price group cannot be set.
            if (CurrentSettings_v2.EDOObject == null)
            {
                LormeVan.BusinesLogic.AppLogs
                    .MessageLog("Не удалось получить информацию по объекту. Проверьте объект в настройках оборудования ЭДО.",
                            ELogStatus.Critical, true);

                return false;
            }

            lblCurrentObject.Text = CurrentSettings_v2.EDOObject.DisplayName;
            // The block below copies every per-device value that later provider calls read from
            // CurrentSettings_v2, so it has to run before GetMethods.
            CurrentSettings_v2.EDOCPriceGroupID = CurrentSettings_v2.EDOObject.PriceGroupID;
            CurrentSettings_v2.EDOVatGroup = device1.VatGroupID;
            CurrentSettings_v2.EDOTaxSystem = device1.TaxSystem;
            CurrentSettings_v2.EDOMarkProductionType = device1.MarkType;
            CurrentSettings_v2.EDOLogin = device1.Login;
            CurrentSettings_v2.EDOPassword = device1.Password;
            CurrentSettings_v2.EDOCertificate = device1.Sert;
            CurrentSettings_v2.EDOIsTestContur = device1.IsTestContur;
            CurrentSettings_v2.EDOGuid = device1.EdoGuid;
            CurrentSettings_v2.INN_Org = device1.InnOrg;
            CurrentSettings_v2.IsMCHD = device1.IsMCHD;

            // Загружаем группы товаров.
            DictionaryGroups.GetAll(out List<DictionaryGroups> dictionaryGroups);     
            // Clear followed by AddRange replaces the whole cached list with the freshly loaded
            // groups instead of adding duplicates.
            TeltaRexData.GoodsGroups.Clear();
            TeltaRexData.GoodsGroups.AddRange(dictionaryGroups);


            // Проверяем на присутствие выбранной группы.          
            int goodGroup = device1.NewGoodGroup.ToInt();
            // Example: the device has NewGoodGroup = 15 but no group with ID 15 is loaded, so a
            // warning is logged and goodGroup becomes 0, which sends the code to the search for
            // "ЭДО" below.
            if (TeltaRexData.GoodsGroups.FirstOrDefault(x => x.ID == goodGroup) == null)
            {
                // Выборанная группа теперь отсутствует. Выставляем группу ЭДО сами.
                AppLogs.MessageLog(
                    $"Группа товаров с ID= {goodGroup} не была найдена. " +
                    $"Новые товары будут созданы в группу с названием [\"ЭДО\"]",
                    ELogStatus.Warning, false);
                goodGroup = 0;
            }

            // Ищем ID родительской группы ЭДО, если это необходимо.
            int parentGroup = 0;
            // 0 here means either no group was configured or the configured one was not found.
            // Both cases fall back to a group named exactly "ЭДО".
            if (goodGroup == 0)
            {
                // Выборанная группа что-то не задана. Или была не найдена. Ищем по названию. 
                DictionaryGroups findGroup = TeltaRexData.GoodsGroups.FirstOrDefault(x => x.Name == "ЭДО");
                if (findGroup == null)
                {
                    // Группы ЭДО нет. Значит нужно создать новую группу верхнего уровня.                  
                    parentGroup = DictionaryGroups.CreateGroup(ECodeDataType.Goods, "ЭДО", 0);
                }
                else
                {
                    parentGroup = findGroup.ID;
                }
            }
            else
            {
                // Выбрана группа которая была в настройках и она найдена.
                parentGroup = goodGroup;
            }

            // Проверяем настройки включения проверки явных групп пометки и немаркированного товара.
            if (device1.GroupAllocate == true)
            {
                // Проверим необходимость создания групп в ЭДО.
                DictionaryGroups? findMarkGroup = TeltaRexData.GoodsGroups.FirstOrDefault(x => x.ParentID == parentGroup && x.Name == "Маркированный товар");
                // The subgroups are looked up by both parent and exact name, so a group with the
                // same name under a different parent does not count and a new one is created.
                if (findMarkGroup == null)
                {
                    CurrentSettings_v2.EDOMarkGoodGroup = DictionaryGroups.CreateGroup
                        (ECodeDataType.Goods, "Маркированный товар", parentGroup);
                }
                else
                {
                    CurrentSettings_v2.EDOMarkGoodGroup = findMarkGroup.ID;
                }

                // The same variable is reused for the unmarked goods subgroup lookup; the marked
                // group's ID was already stored above.
                findMarkGroup = TeltaRexData.GoodsGroups.FirstOrDefault(x => x.ParentID == parentGroup && x.Name == "Немаркированный товар");
                if (findMarkGroup == null)
                {
                    CurrentSettings_v2.EDOGoodGroup = DictionaryGroups.CreateGroup
                        (ECodeDataType.Goods, "Немаркированный товар", parentGroup);
                }
                else
                {
                    CurrentSettings_v2.EDOGoodGroup = findMarkGroup.ID;
                }
            }
            else
            {
                // Without GroupAllocate, marked and unmarked goods both go straight into the
                // parent group.
                CurrentSettings_v2.EDOMarkGoodGroup = parentGroup;
                CurrentSettings_v2.EDOGoodGroup = parentGroup;
            }

            lblSelectedEDO.Text = device1.Name;
            // Records the chosen device name in the application log on every successful pass
            // through this point.
            LormeVan.BusinesLogic.ApplicationLog.AddRecord("Выбранное ЭДО: [" + lblSelectedEDO.Text + "]",
                                                                LormeVan.BusinesLogic.ELogStatus.Warning, "TeltaRex Commerce");

            // This path returns true after GetMethods and the labels, without the certificate
            // expiry check, the switch below, or Deserializing.
            if (CurrentSettings_v2.EDOProvider == (int)EDOProviders.None)
            {
                if (!methods.GetMethods())
                {
                    return false;
                }
                lblIDClients.Text = methods.idUserEdo;
                lblTarif.Text = methods.tarif;
                // The tariff check compares against this exact text, so any other wording from the
                // provider is not treated as an expired tariff.
                if (methods.tarif == "Нет активного тарифа")
                {
                    MessageExtra.Show(this, "Нет активного тарифа ЭДО", "Тариф ЭДО провайдера закончился или не активен.");
                    lblTarif.BackColor = Color.Red;
                }
                lblCurrentCert.Text = methods.selectCert;
                return true;
            }

            // Provider values not listed in the switch skip the connection step and go straight to
            // Deserializing, which then returns true.
            switch (CurrentSettings_v2.EDOProvider)
            {
                case 1:
                case 3:
                case 5:
                    // A certificate is already saved, so it is reused and the selection dialog is
                    // skipped.
                    if (!string.IsNullOrWhiteSpace(CurrentSettings_v2.EDOCertificate)) // уже был выбран, запомнен??
                    {
                        // The None provider returned earlier, so at this point the saved
                        // certificate is copied onto the device and passed to SaveEdoBridge.
                        if (CurrentSettings_v2.EDOProvider != (int)EDOProviders.None) // для контура здесь не обязательно запоминать выбор кнца
                        {
                            device1.Sert = CurrentSettings_v2.EDOCertificate;
                            SaveEdoBridge(device1);
                        }

                        // A failed connection returns false before any label is changed, so the
                        // labels keep their earlier text.
                        if (!methods.GetMethods())
                        {
                            return false;
                        }

                        lblCurrentCert.Text = methods.selectCert;
                        // A default certificate date means no expiry is known; the date label is
                        // then hidden rather than showing a meaningless date.
                        if (methods.certDate != default)
                        {
                            lblCertDate.Text = "Действителен до: " + methods.certDate.ToString("dd.MM.yy");
                            // This warns when fewer than 14 days are left, or when the certificate
                            // has already expired. Example: certDate is 10 days away, so now plus
                            // 14 days is past certDate and the label turns red.
                            if (DateTime.Now.AddDays(14) > methods.certDate)
                            {
                                lblCertDate.BackColor = Color.Red;
                                ApplicationLog.Add("Сертификат скоро истечёт, необходимы действия по замене!");
                                MessageExtra.Show(this, "Обратитесь к автоматизатору", "Сертификат скоро истечёт, необходимы действия по замене!",
                                 "Осталось менее двух недель до окончания действия выбранного сертификата, необходимо его продлить. Обратитесь к автоматизатору");
                            }
                        }
                        else
                        {
                            lblCertDate.Visible = false;
                        }
                        lblIDClients.Text = methods.idUserEdo;
                        // Copies the EDOGuid setting as it stands after GetMethods onto the device
                        // and passes the device to SaveEdoBridge again.
                        device1.EdoGuid = CurrentSettings_v2.EDOGuid;
                        SaveEdoBridge(device1);

                        lblCurrentCert.Text = methods.selectCert;
                        lblTarif.Text = methods.tarif;
                        if (methods.tarif == "Нет активного тарифа")
                        {
                            MessageExtra.Show(this, "Нет активного тарифа ЭДО", "Тариф ЭДО провайдера закончился или не активен.");
                            lblTarif.BackColor = Color.Red;
                        }
                        return true;
                    }

                    // еще ничего не выбрано и мы первый раз запускаем программу
                    if (!TrySelectEdoCertificate()) // Выбираем нужный сертификат.
                    {
                        return false;
                    }

                    // Copies whatever certificate CurrentSettings_v2.EDOCertificate holds after
                    // the selection onto the device. The rest of this path repeats the steps used
                    // when a saved certificate exists.
                    device1.Sert = CurrentSettings_v2.EDOCertificate;
                    SaveEdoBridge(device1);

                    if (!methods.GetMethods())
                    {
                        return false;
                    }

                    lblCurrentCert.Text = methods.selectCert;
                    if (methods.certDate != default)
                    {
                        lblCertDate.Text = "Действителен до: " + methods.certDate.ToString("dd.MM.yy");
                        if (DateTime.Now.AddDays(14) > methods.certDate)
                        {
                            lblCertDate.BackColor = Color.Red;
                            ApplicationLog.Add("Сертификат скоро истечёт, необходимы действия по замене!");
                            MessageExtra.Show(this, "Обратитесь к автоматизатору", "Сертификат скоро истечёт, необходимы действия по замене!",
                             "Осталось менее двух недель до окончания действия выбранного сертификата, необходимо его продлить. Обратитесь к автоматизатору");
                        }
                    }
                    else
                    {
                        lblCertDate.Visible = false;
                    }
                    lblIDClients.Text = methods.idUserEdo;
                    device1.EdoGuid = CurrentSettings_v2.EDOGuid;
                    SaveEdoBridge(device1);
                    lblTarif.Text = methods.tarif;
                    if (methods.tarif == "Нет активного тарифа")
                    {
                        MessageExtra.Show(this, "Нет активного тарифа ЭДО", "Тариф ЭДО провайдера закончился или не активен.");
                        lblTarif.BackColor = Color.Red;
                    }
                    return true;

                case 4: //Bidmart
                    CurrentSettings_v2.EDOLogin = device1.Login;
                    CurrentSettings_v2.EDOPassword = device1.Password;
                    CurrentSettings_v2.EDOIsTestContur = device1.IsTestContur;

                    // Bidmart works with a login and password instead of a certificate, so an
                    // empty value for either stops the check before any connection is tried.
                    if (string.IsNullOrWhiteSpace(CurrentSettings_v2.EDOLogin) || string.IsNullOrWhiteSpace(CurrentSettings_v2.EDOPassword))
                    {
                        AppLogs
                            .MessageLog("Не введены параметры доступа до провайдера. Продолжение невозможно",
                                ELogStatus.Warning, true);
                        return false;
                    }

                    if (!methods.GetMethods())
                    {
                        return false;
                    }
                    lblCertDate.Visible = false;
                    lblIDClients.Text = methods.idUserEdo;
                    lblCurrentCert.Text = methods.selectCert;

                    // Orders are loaded as soon as the connection works, so the window opens with
                    // the orders list already filled.
                    BidmartByGetDocuments("orders");

                    khMain.Values.Heading = "Заказы";
                    // The header text and its Tag are set together; the Tag records the document
                    // kind on show.
                    khMain.Tag = "Orders";
                    // idEdo is set only after the documents have been requested and the header has
                    // been changed.
                    idEdo = methods.idEdo;
                    break;

                case 2: //CTT
                    CurrentSettings_v2.EDOLogin = device1.Login;
                    CurrentSettings_v2.EDOPassword = device1.Password;
                    CurrentSettings_v2.EDOIsTestContur = device1.IsTestContur;

                    if (string.IsNullOrWhiteSpace(CurrentSettings_v2.EDOLogin) || string.IsNullOrWhiteSpace(CurrentSettings_v2.EDOPassword))
                    {
                        AppLogs
                            .MessageLog("Не введены параметры доступа до провайдера. Продолжение невозможно",
                                ELogStatus.Warning, true);
                        return false;
                    }

                    if (!methods.GetMethods())
                    {
                        return false;
                    }
                    lblCertDate.Visible = false;
                    lblIDClients.Text = methods.idUserEdo;
                    lblCurrentCert.Text = methods.selectCert;

                    // Same order of steps as the Bidmart path, but the orders are requested
                    // through the CTT document call.
                    CttByGetDocuments("orders");

                    khMain.Values.Heading = "Заказы";
                    khMain.Tag = "Orders";
                    idEdo = methods.idEdo;
                    break;

            }

            // Reached only through a break from the switch, which means the Bidmart and CTT paths
            // or a provider value the switch does not list.
            Deserializing();

            return true;
        }
    }
}
