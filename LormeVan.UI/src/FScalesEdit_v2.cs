/*
 * Lets the user edit one ScaleDevice in a modal dialog, and also test or program the scales from
 * it. The constructor fills the model, COM port, baud rate and price group lists. On load,
 * FDevicesEdit_Load copies the device into the controls and builds the goods-group tree, then
 * OnLoad restores the saved checks and bold fonts. LoadDeviceOptions_v2 shows or hides controls
 * for the chosen model and connection type. Save writes the controls back into the same device
 * object and returns OK. The tree's selection lives in printGroups, and two flags keep AfterCheck
 * from cascading or restyling while code changes checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using Ookii.Dialogs.WinForms;
using LormeVan;
using LormeVan.Resources;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// The dialog edits the ScaleDevice it is given and makes no copy of it. The DialogResult tells
    /// the caller whether Save or Cancel closed the form.
    /// </summary>
    public class FScalesEdit_v2 : ThemeForm
    {
        /// <summary>
        /// Save and the program-scales action assign properties on this reference, so the passed
        /// object itself carries every edit.
        /// </summary>
        readonly ScaleDevice device;
        /// <summary>
        /// Logical device number for the driver-based models. It is saved as "1" when blank and is
        /// replaced by the value the driver properties dialog returns.
        /// </summary>
        string deviceId;
        /// <summary>
        /// Groups sent to the scales. "0" means all groups. Empty or blank means every node starts
        /// checked. Anything else is a comma list of group IDs from node Tags, such as "3,7,12".
        /// </summary>
        string printGroups;
        /// <summary>
        /// One bold font shared by every node that has checked descendants. It is created on first
        /// use and disposed when the form closes.
        /// </summary>
        Font groupNodeBoldFont;
        /// <summary>
        /// True while code sets checks or fonts itself; AfterCheck then does nothing.
        /// </summary>
        bool applyingGroupFont;
        /// <summary>
        /// True while the tree is being built or restored; AfterCheck still cascades but skips the
        /// font pass.
        /// </summary>
        bool fillingGroups;

        #region Конструктор и загрузка

        public FScalesEdit_v2(ScaleDevice device)
        {
            // A null device is rejected at once, since every handler reads or writes it.
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            // The designer setup has to run first, because every line below and the FormClosed
            // handler use controls it creates.
            InitializeComponent();
            // The bold font is owned by this form and not by the tree, so it is released when the
            // form closes rather than in Dispose.
            FormClosed += (s, e) =>
            {
                // Raised before fonts are cleared so no AfterCheck can start a font pass that
                // hands out the bold font after it is disposed.
                applyingGroupFont = true;
                // The tree's nodes are cleared only when the tree's window exists. Otherwise the
                // font is simply disposed.
                if (tvGoodsGroups.IsHandleCreated)
                {
                    // Nodes drop the bold font before it is disposed, so none keeps a reference to
                    // a disposed Font.
                    ClearGroupFonts(tvGoodsGroups);
                }
                // The field is set to null after Dispose, so a later EnsureGroupBoldFont call
                // makes a new font instead of handing out the disposed one.
                groupNodeBoldFont?.Dispose();
                groupNodeBoldFont = null;
            };
            // SelectedValue is later cast both to EModelScale and to int, so the ID member of each
            // list entry must hold the model number.
            cbTypeDevice.DataSource = ScaleService.ModelScales;
            cbTypeDevice.ValueMember = "ID";
            cbTypeDevice.DisplayMember = "Name";

            //Поиск доступных COM портов
            string[] portNames = System.IO.Ports.SerialPort.GetPortNames();
            // Ports are read once when the dialog opens, so a port plugged in later needs the
            // dialog reopened.
            cbCOMNumber.Items.Clear();
            // When the machine has no serial ports the list stays empty. btnSave_Click then
            // refuses to save models that need a COM port.
            cbCOMNumber.Items.AddRange(portNames);

            //Выбор скорости обмена
            string[] baudRate = { "1200", "2400", "4800", "9600", "14400", "19200", "38400", "56000", "57600", "115200" };
            // cbBaudRate is a drop-down list, so only these ten rates can be chosen. Clearing the
            // items first keeps them from being added twice.
            cbBaudRate.Items.Clear();
            cbBaudRate.Items.AddRange(baudRate);

            //Заполнение ценовой группы
            _ = PriceGroup.GetAll();
            // The combo is bound to TeltaRexData.PriceGroups, and the value returned by the call
            // above is discarded. ValueMember "ID" is what btnSave_Click casts to int.
            cbPriceGroup.DataSource = TeltaRexData.PriceGroups;
            cbPriceGroup.ValueMember = "ID";
            cbPriceGroup.DisplayMember = "Name";
        }

        #endregion

        #region Обработчики событий формы

        /// <summary>
        /// Because the form is modal, setting DialogResult closes it. The device keeps any values
        /// that ProgrammingScale already copied into it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even when a child control has focus.
        /// Setting DialogResult closes the modal dialog.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base runs first, so other KeyDown handlers still see Escape before the form
            // closes.
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        #endregion

        #region Работа с контролами формы

        /// <summary>
        /// Index 0 of cbConnectType is COM and 1 is Ethernet; any other index leaves the COM and IP
        /// fields as they were. Driver mode shows only the properties button.
        /// </summary>
        private void ConnectionCotrolsChange(bool IsDriver = false)
        {
            // In driver mode the properties button takes the place of the connection type selector
            // and of every COM and IP field. lblInfo is left as it was.
            if (IsDriver)
            {
                btnOpenProperty.Visible = true;
                lblCOMNumber.Visible = false;
                cbCOMNumber.Visible = false;
                lblBaudRate.Visible = false;
                cbBaudRate.Visible = false;
                lblIPPort.Visible = false;
                tbIPPort.Visible = false;
                lblConnectType.Visible = false;
                cbConnectType.Visible = false;
            }
            else
            {
                // The non-driver branch always hides the properties button and lblInfo. Callers
                // that need the button show it again afterwards, as UniversalDriverExchange does.
                btnOpenProperty.Visible = false;
                lblInfo.Visible = false;
                cbConnectType.Visible = true;
                lblConnectType.Visible = true;

                // The index is read and never set here, so callers set cbConnectType.SelectedIndex
                // before calling when a model forces COM or Ethernet.
                if (cbConnectType.SelectedIndex == 0)
                {
                    lblCOMNumber.Visible = true;
                    cbCOMNumber.Visible = true;
                    lblBaudRate.Visible = true;
                    cbBaudRate.Visible = true;
                    lblIPPort.Visible = false;
                    tbIPPort.Visible = false;
                }
                else if (cbConnectType.SelectedIndex == 1)
                {
                    lblCOMNumber.Visible = false;
                    cbCOMNumber.Visible = false;
                    lblBaudRate.Visible = false;
                    cbBaudRate.Visible = false;
                    lblIPPort.Visible = true;
                    tbIPPort.Visible = true;
                }
            }
        }

        /// <summary>
        /// Resets every optional control to its hidden or default state first, then each model
        /// shows only what it uses. Row 0 of tlpMain holds the connection-type panel and row 1 the
        /// connection fields; height 0 hides a row.
        /// </summary>
        private void LoadDeviceOptions_v2()
        {
            // This is the caption for the upload models. Models that read a weight or export to a
            // file overwrite it in their case below.
            cbTest.Text = "Загрузить товары";

            // The price group starts visible, and only the weight-reading models hide it, since
            // ProgrammingScale uses it to load goods.
            lblPriceGroup.Visible = true;
            cbPriceGroup.Visible = true;
            chbCodeInPLU.Visible = false;
            chbExportFile.Visible = false;

            btnOpenProperty.Visible = false;
            lblDivider.Visible = false;
            cbDivider.Visible = false;

            lblPathFolder.Visible = false;
            ktbPathFolder.Visible = false;

            lblPassword.Visible = false;
            tbPassword.Visible = false;

            // Both rows are set back to 50 before the switch, so a row hidden for the previous
            // model does not stay hidden after a model change.
            tlpMain.RowStyles[0].Height = 50;
            tlpMain.RowStyles[1].Height = 50;

            btnOpenFolder.Visible = false;

            // SelectedIndex is set before ConnectionCotrolsChange because that method reads it.
            // Setting it from code does not raise SelectionChangeCommitted, so this method is not
            // re-entered.
            switch ((EModelScale)cbTypeDevice.SelectedValue)
            {
                // These models read a weight over a serial port. COM is forced and the connection
                // type row is hidden, so the user cannot choose Ethernet.
                case EModelScale.MassaK_NT:
                case EModelScale.Mettler_Toledo_Tiger:
                case EModelScale.Acom:
                case EModelScale.Dialog06:
                case EModelScale.Hprt:
                case EModelScale.Digi_CSV:
                case EModelScale.CASType_II:
                    cbTest.Text = "Получить вес";
                    cbConnectType.SelectedIndex = 0;
                    ConnectionCotrolsChange();
                    lblPriceGroup.Visible = false;
                    cbPriceGroup.Visible = false;
                    tlpMain.RowStyles[0].Height = 0;
                    break;
                // Cas_ER is set up like the group above, and it also shows the divider, whose text
                // TestScale passes to the weight reading.
                case EModelScale.Cas_ER:
                    cbTest.Text = "Получить вес";
                    cbConnectType.SelectedIndex = 0;
                    ConnectionCotrolsChange();
                    lblPriceGroup.Visible = false;
                    cbPriceGroup.Visible = false;
                    lblDivider.Visible = true;
                    cbDivider.Visible = true;
                    tlpMain.RowStyles[0].Height = 0;
                    break;
                // Keeps the connection type the user chose, so the COM or Ethernet fields follow
                // that choice.
                case EModelScale.MassaK_PC:
                    // MassaK_PC keeps row 0 visible, so it can use either connection. The default
                    // address below only appears when Ethernet fields are shown.
                    cbTest.Text = "Получить вес";
                    ConnectionCotrolsChange();
                    lblPriceGroup.Visible = false;
                    cbPriceGroup.Visible = false;
                    // The default address is written only into an empty field.
                    // cbTypeDevice_SelectionChangeCommitted clears the field, so a model change
                    // picks up the new model's default.
                    tbIPPort.Text = string.IsNullOrWhiteSpace(tbIPPort.Text) ? "192.168.0.254:5001" : tbIPPort.Text;
                    break;
                // RongtaRls always connects over Ethernet. It is the only model here that shows
                // the code-in-PLU option saved into IsCodeInPLU.
                case EModelScale.RongtaRls:
                    cbConnectType.SelectedIndex = 1;
                    ConnectionCotrolsChange();
                    chbCodeInPLU.Visible = true;
                    tlpMain.RowStyles[0].Height = 0;
                    break;
                // ConnectionCotrolsChange is called without driver mode, so it hides
                // btnOpenProperty. The button is turned back on after the call, and the IP field
                // stays visible for the address the driver dialog returns.
                case EModelScale.UniversalDriverExchange:
                    cbConnectType.SelectedIndex = 1;
                    ConnectionCotrolsChange();
                    lblConnectType.Visible = false;
                    cbConnectType.Visible = false;
                    btnOpenProperty.Visible = true;
                    break;
                // These models keep whatever connection type is selected, and both rows stay
                // visible so the user can switch between COM and Ethernet.
                case EModelScale.SMTP2:
                case EModelScale.SmartShell2:
                case EModelScale.MASSA_K_R:
                case EModelScale.AtolSmartShell2:
                case EModelScale.SmartR:
                    ConnectionCotrolsChange();
                    break;
                // These two models use Ethernet and offer the export-to-file option. An empty
                // address gets port 3001, unlike MassaK_PC's 5001.
                case EModelScale.MassaRWeight:
                case EModelScale.ShtrihWeight:
                    cbConnectType.SelectedIndex = 1;
                    ConnectionCotrolsChange();
                    chbExportFile.Visible = true;
                    tlpMain.RowStyles[0].Height = 0;
                    tbIPPort.Text = string.IsNullOrWhiteSpace(tbIPPort.Text) ? "192.168.0.254:3001" : tbIPPort.Text;
                    break;
                // MassaKUSB exchanges data through a file, so the test button becomes an export
                // action and the open-folder button is shown.
                case EModelScale.MassaKUSB:
                    cbTest.Text = "Экспорт в файл";
                    btnOpenFolder.Visible = true;
                    cbConnectType.SelectedIndex = 1;
                    ConnectionCotrolsChange();
                    lblInfo.Text = "Обмен с весами поддерживается только через файл";
                    tlpMain.RowStyles[0].Height = 0;
                    tbIPPort.Text = string.IsNullOrWhiteSpace(tbIPPort.Text) ? "192.168.0.1" : tbIPPort.Text;
                    break;
                // Virtual runs in driver mode. Its connection is set through the driver properties
                // dialog, so the connection fields row is collapsed.
                case EModelScale.Virtual:
                    cbConnectType.SelectedIndex = 0;
                    ConnectionCotrolsChange(true);
                    tlpMain.RowStyles[1].Height = 0;
                    break;
                // ShtrihWeightCom reads a weight through the driver, so it uses driver mode and
                // still labels the test button as a weight request.
                case EModelScale.ShtrihWeightCom:
                    cbTest.Text = "Получить вес";
                    cbConnectType.SelectedIndex = 0;
                    ConnectionCotrolsChange(true);
                    tlpMain.RowStyles[1].Height = 0;
                    break;
                // OFD_Product_Hub collapses both connection rows and shows only the export folder
                // path, which is saved into PathFolder and opened by OpenFolder.
                case EModelScale.OFD_Product_Hub:
                    cbTest.Text = "Экспорт в файл";
                    btnOpenFolder.Visible = true;
                    cbConnectType.SelectedIndex = 1;
                    ConnectionCotrolsChange();
                    lblInfo.Text = "Обмен с весами поддерживается только через файл";
                    tlpMain.RowStyles[0].Height = 0;
                    tlpMain.RowStyles[1].Height = 0;
                    lblPathFolder.Visible = true;
                    ktbPathFolder.Visible = true;
                    break;
                // Gvai uses Ethernet with a hidden selector and shows the password field. A blank
                // password is filled with four digits, which matches tbPassword's MaxLength of 4.
                case EModelScale.Gvai:
                    cbConnectType.SelectedIndex = 1;
                    ConnectionCotrolsChange();
                    lblConnectType.Visible = false;
                    cbConnectType.Visible = false;
                    lblPassword.Visible = true;
                    tbPassword.Visible = true;
                    if(string.IsNullOrWhiteSpace(tbPassword.Text)) tbPassword.Text = "1234";
                    break;
                // ScalesDriver keeps the Ethernet address field but hides the connection type
                // selector, so the user cannot switch it to COM.
                case EModelScale.ScalesDriver:
                    cbConnectType.SelectedIndex = 1;
                    ConnectionCotrolsChange();
                    lblConnectType.Visible = false;
                    cbConnectType.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// This event fires only on a user's choice, so loading the device in FDevicesEdit_Load
        /// does not clear the saved address.
        /// </summary>
        private void cbTypeDevice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Cleared so LoadDeviceOptions_v2 fills in the new model's default address instead of
            // keeping the old one.
            tbIPPort.Text = string.Empty;
            LoadDeviceOptions_v2();
        }

        /// <summary>
        /// For models that need a serial port, saving stops with a logged error when no port is
        /// chosen, and device is left unchanged.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The switch checks input and prepares deviceId and printGroups. After it, the same
            // steps run for every model to copy the controls into device.
            switch ((EModelScale)cbTypeDevice.SelectedValue)
            {
                case EModelScale.Mettler_Toledo_Tiger:
                case EModelScale.Acom:
                case EModelScale.Dialog06:
                case EModelScale.Hprt:
                case EModelScale.Cas_ER:
                case EModelScale.Digi_CSV:
                case EModelScale.CASType_II:
                    // cbCOMNumber is a drop-down list, so empty text means no port was picked,
                    // either because none exists or because the saved one is missing.
                    if (string.IsNullOrEmpty(cbCOMNumber.Text))
                    {
                        AppLogs.MessageLog("Сохранение не возможно, нет доступных COM портов!", ELogStatus.Critical);
                        return;
                    }
                    break;
                case EModelScale.MassaK_PC:
                    // MassaK_PC needs a port only when its connection type is COM (index 0). With
                    // Ethernet an empty port is accepted.
                    if (string.IsNullOrEmpty(cbCOMNumber.Text) && cbConnectType.SelectedIndex == 0)
                    {
                        AppLogs.MessageLog("Сохранение не возможно, нет доступных COM портов!", ELogStatus.Critical);
                        return;
                    }
                    break;
                case EModelScale.RongtaRls:
                case EModelScale.SMTP2:
                case EModelScale.SmartShell2:
                case EModelScale.MassaKUSB:
                case EModelScale.Virtual:
                case EModelScale.UniversalDriverExchange:
                case EModelScale.ShtrihWeight:
                case EModelScale.MassaRWeight:
                case EModelScale.MASSA_K_R:
                case EModelScale.Gvai:
                case EModelScale.ScalesDriver:
                case EModelScale.AtolSmartShell2:
                case EModelScale.SmartR:
                case EModelScale.OFD_Product_Hub:
                    // deviceId and printGroups are rebuilt only for these models. For the rest,
                    // printGroups keeps the value read in FDevicesEdit_Load.
                    deviceId = string.IsNullOrWhiteSpace(deviceId) ? "1" : deviceId;
                    if (chbAllGroups.Checked)
                    {
                        printGroups = "0";
                    }
                    else
                    {
                        // When nothing in the tree is checked, CallRecursive leaves printGroups
                        // empty. That is saved as is, and the next load treats it as every group.
                        CallRecursive(tvGoodsGroups);
                    }
                    break;
                case EModelScale.ShtrihWeightCom:
                    // ShtrihWeightCom needs a device number but does not send goods, so its group
                    // selection is left untouched.
                    deviceId = string.IsNullOrWhiteSpace(deviceId) ? "1" : deviceId;
                    break;
                default:
                    break;
            }
            // A blank display name falls back to the model's name from the list.
            device.Name = string.IsNullOrWhiteSpace(tbDisplayName.Text) ? cbTypeDevice.Text : tbDisplayName.Text;
            // The model is stored as its int value. FDevicesEdit_Load puts it back through
            // cbTypeDevice.SelectedValue.
            device.Driver = (int)cbTypeDevice.SelectedValue;
            device.IsCodeInPLU = chbCodeInPLU.Checked;
            device.IsExportFile = chbExportFile.Checked;
            device.PriceGroupID = (int)cbPriceGroup.SelectedValue;
            // The divider is written for every model, even those that hide it, so it keeps the
            // last value in the combo.
            device.Divider = ConvertString.ToInt(cbDivider.Text);
            device.PathFolder = ktbPathFolder.Text;
            device.GoodGroups = printGroups;
            device.ID = deviceId;
            // Connection is created when missing, so the assignments below never run against a
            // null object.
            if(device.Connection == null) device.Connection = new ConnectionSettings();
            DeviceMapper_v3.ParseIpPort(tbIPPort.Text, out var tempIP, out var tempPort);
            // The connection type is stored as the combo index: 0 for COM and 1 for Ethernet.
            // FDevicesEdit_Load sets the index straight from this value.
            device.Connection.ConnectType = cbConnectType.SelectedIndex;
            // A blank port is stored as null rather than as an empty string.
            device.Connection.COM = string.IsNullOrWhiteSpace(cbCOMNumber.Text) ? null : cbCOMNumber.Text;
            // The baud rate text is converted for every model, including those that hide the COM
            // fields.
            device.Connection.BaudRate = ConvertString.ToInt(cbBaudRate.Text);
            // A blank host is stored as null; splitting the address from the port is left to
            // DeviceMapper_v3.ParseIpPort.
            device.Connection.IP = string.IsNullOrWhiteSpace(tempIP) ? null : tempIP;
            device.Connection.Port = tempPort;
            // The password is written only for Gvai; other models keep whatever password device
            // already holds.
            if ((EModelScale)cbTypeDevice.SelectedValue == EModelScale.Gvai)
            {
                device.Connection.Password = string.IsNullOrWhiteSpace(tbPassword.Text) ? null : tbPassword.Text.Trim();
            }

            // Save is the only place that returns OK. The caller decides whether to persist
            // device.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Order matters. printGroups must be set before FillTreeView. LoadDeviceOptions_v2 runs
        /// last because it reads the connection type and only fills a default address into an empty
        /// field.
        /// </summary>
        private void FDevicesEdit_Load(object sender, EventArgs e)
        {
            // A device with no connection settings gets an empty set, so the reads below do not
            // fail.
            if (device.Connection == null) device.Connection = new ConnectionSettings();
            // Setting SelectedValue from code does not raise SelectionChangeCommitted, so the
            // address is not cleared and the options are laid out once, at the end of this method.
            cbTypeDevice.SelectedValue = device.Driver;
            tbDisplayName.Text = device.Name;
            // The stored value is used directly as an index into the two connection types.
            cbConnectType.SelectedIndex = device.Connection.ConnectType;
            // cbCOMNumber and cbBaudRate are drop-down lists. A saved port missing on this
            // machine, or a rate not in the list, leaves the box empty.
            cbCOMNumber.Text = device.Connection.COM;
            cbBaudRate.Text = device.Connection.BaudRate.ToString();
            // The host and port are joined back into one string by ConnectionSettings.ToAddress.
            // btnSave_Click splits them again with DeviceMapper_v3.ParseIpPort.
            tbIPPort.Text = device.Connection.ToAddress();
            tbPassword.Text = string.IsNullOrWhiteSpace(device.Connection.Password) ? "1234" : device.Connection.Password;
            chbCodeInPLU.Checked = device.IsCodeInPLU;
            chbExportFile.Checked = device.IsExportFile;
            // Zero means unset: the price group falls back to ID 2 and the divider to 1000. A
            // blank password above falls back to "1234".
            cbPriceGroup.SelectedValue = device.PriceGroupID == 0 ? 2 : device.PriceGroupID;
            cbDivider.Text = device.Divider == 0 ? "1000" : device.Divider.ToString();
            ktbPathFolder.Text = device.PathFolder;
            printGroups = device.GoodGroups;
            deviceId = device.ID;
            // A saved "0" means all groups, so the tree starts disabled. Any other value,
            // including empty, enables it for editing.
            if (printGroups == "0")
            {
                tvGoodsGroups.Enabled = false;
                chbAllGroups.Checked = true;
            }
            else
            {
                tvGoodsGroups.Enabled = true;
                chbAllGroups.Checked = false;
            }

            // The status value returned is ignored. The tree is built from the list returned
            // through the out parameter.
            _ = DictionaryGroups.GetAll(out List<DictionaryGroups> all);
            FillTreeView(tvGoodsGroups, all);
            LoadDeviceOptions_v2();
        }

        /// <summary>
        /// cbTest is a button-style check box, so CheckedChanged fires on every press, whether it
        /// ends checked or unchecked. Each press runs the action once.
        /// </summary>
        private void cbTest_CheckedChanged(object sender, EventArgs e)
        {
            // Weight models read one value, and upload or export models run the full programming
            // routine. This uses the model currently selected, not the saved one.
            switch ((EModelScale)cbTypeDevice.SelectedValue)
            {
                case EModelScale.MassaK_NT:
                case EModelScale.Mettler_Toledo_Tiger:
                case EModelScale.Acom:
                case EModelScale.Dialog06:
                case EModelScale.Hprt:
                case EModelScale.Cas_ER:
                case EModelScale.Digi_CSV:
                case EModelScale.MassaK_PC:
                case EModelScale.CASType_II:
                case EModelScale.ShtrihWeightCom:
                    TestScale();
                    break;
                case EModelScale.SMTP2:
                case EModelScale.RongtaRls:
                case EModelScale.SmartShell2:
                case EModelScale.MassaKUSB:
                case EModelScale.Virtual:
                case EModelScale.OFD_Product_Hub:
                case EModelScale.UniversalDriverExchange:
                case EModelScale.ShtrihWeight:
                case EModelScale.MassaRWeight:
                case EModelScale.MASSA_K_R:
                case EModelScale.Gvai:
                case EModelScale.ScalesDriver:
                case EModelScale.AtolSmartShell2:
                case EModelScale.SmartR:
                    ProgrammingScale();
                    break;
                default:
                    // This message is reached only for a model value that neither case list
                    // covers.
                    AppLogs.MessageLog("Странно, но по какой-то причине для этих весов мы не реализовали ни тестирования, ни выгрузки. Пожалуйста сообщите нам об этом.", ELogStatus.Information, false);
                    break;
            }
        }

        private void TestScale()
        {
            // Every argument comes from the controls, not from device, so the weight is read with
            // unsaved settings. The divider is passed for every model.
            decimal weight = SPHandler.GetScaleWeight(cbConnectType.SelectedIndex, (int)cbTypeDevice.SelectedValue, cbCOMNumber.Text, ConvertString.ToInt(cbBaudRate.Text), tbIPPort.Text, 300, deviceId, decimal.Zero, ConvertString.ToInt(cbDivider.Text));
            // The weight is shown with three decimals in the current culture, so 1.5 reads as
            // 1.500.
            AppLogs.MessageLog(string.Format("Полученный вес: {0:0.000}", weight), ELogStatus.Information);
        }

        /// <summary>
        /// Copies the current form values into device before uploading, so the upload uses unsaved
        /// edits, and device keeps them even if the dialog is then cancelled. Goods for the chosen
        /// price group are loaded first.
        /// </summary>
        private void ProgrammingScale()
        {
            // The wait window is shown before goods are loaded and is closed at the end of this
            // method, once the upload has returned.
            WaitPlease.ShowWithDataAsync(string.Format("Загрузка весов...\n{0}\nПодготовка товаров.", device.Name), false);
            // Goods are loaded for the price group selected on the form, not the group saved in
            // device.
            TeltaRexData.LoadGoods((int)cbPriceGroup.SelectedValue, null);
            // The group list follows the same rule as btnSave_Click: "0" for all groups, otherwise
            // the IDs rebuilt from the tree's checks.
            if (chbAllGroups.Checked)
            {
                device.GoodGroups = "0";
            }
            else
            {
                CallRecursive(tvGoodsGroups);
                device.GoodGroups = printGroups;
            }
            device.Driver = (int)cbTypeDevice.SelectedValue;
            device.IsCodeInPLU = chbCodeInPLU.Checked;
            device.IsExportFile = chbExportFile.Checked;
            device.PriceGroupID = (int)cbPriceGroup.SelectedValue;
            device.PathFolder = ktbPathFolder.Text;
            device.ID = deviceId;
            if (device.Connection == null) device.Connection = new ConnectionSettings();
            DeviceMapper_v3.ParseIpPort(tbIPPort.Text, out var tempIP, out var tempPort);
            device.Connection.ConnectType = cbConnectType.SelectedIndex;
            device.Connection.COM = string.IsNullOrWhiteSpace(cbCOMNumber.Text) ? null : cbCOMNumber.Text;
            device.Connection.BaudRate = ConvertString.ToInt(cbBaudRate.Text);
            device.Connection.IP = string.IsNullOrWhiteSpace(tempIP) ? null : tempIP;
            device.Connection.Port = tempPort;
            if ((EModelScale)cbTypeDevice.SelectedValue == EModelScale.Gvai)
            {
                device.Connection.Password = string.IsNullOrWhiteSpace(tbPassword.Text) ? null : tbPassword.Text.Trim();
            }
            // The host gets the device's GUID and its current name, which may be the saved name
            // rather than the text typed on the form.
            DeviceResponseHost host = new DeviceResponseHost(device.GUID, device.Name);
            bool ok = ScaleService.Programming(device, host);
            // The wait window closes before the result message is shown, so the message is not
            // hidden behind it.
            WaitPlease.Close();
            if (ok)
            {
                AppLogs.MessageLog(ScaleService.WithLoadSummary("Выгрузка товаров в весы " + device.Name + " успешно завершена"), ELogStatus.Information);
            }
            else
            {
                AppLogs.MessageLog("Не удалось корректно завершить выгрузку товаров в весы " + device.Name, ELogStatus.Critical);
            }
        }

        /// <summary>
        /// Appends every checked node below treeNode to printGroups, depth first. The caller must
        /// reset printGroups before the first call.
        /// </summary>
        private void PrintRecursive(TreeNode treeNode)
        {
            // Only child nodes are visited here. CallRecursive handles the roots itself and then
            // calls this method for each of them.
            foreach (TreeNode node in treeNode.Nodes)
            {
                if (node.Checked)
                {
                    // Tag holds the group ID set in FillTreeView and FillNode. Its text is what
                    // gets joined, so the saved list matches what IsGroupSelected compares.
                    printGroups = string.IsNullOrWhiteSpace(printGroups) ? node.Tag.ToString() : string.Format("{0},{1}", printGroups, node.Tag);
                }
                PrintRecursive(node);
            }
        }

        /// <summary>
        /// Rebuilds printGroups from scratch in pre-order, parent before children. Root 3 checked
        /// with checked children 7 and 12 gives "3,7,12". With nothing checked the result is empty,
        /// which FillTreeView and IsGroupSelected read as every group.
        /// </summary>
        private void CallRecursive(TreeView treeView)
        {
            TreeNodeCollection nodes = treeView.Nodes;
            // Clearing first makes each call a full rebuild. Without it, IDs from an earlier save
            // or upload would be appended a second time.
            printGroups = string.Empty;
            foreach (TreeNode n in nodes)
            {
                if (n.Checked)
                {
                    // The first ID is written without a comma and each later one is prefixed with
                    // one. For example, checks on 3 and 7 give "3", then "3,7".
                    printGroups = string.IsNullOrWhiteSpace(printGroups) ? n.Tag.ToString() : string.Format("{0},{1}", printGroups, n.Tag);
                }
                PrintRecursive(n);
            }
        }

        private void FillTreeView(TreeView treeView, List<DictionaryGroups> goodsGroups)
        {
            // The flag stays set until every node is added, so any AfterCheck raised meanwhile
            // cascades checks but makes no font pass.
            fillingGroups = true;
            // The old nodes are removed so that a second fill does not duplicate the tree.
            treeView.Nodes.Clear();
            // Only groups with ParentID 0 become roots. A group whose parent chain never reaches a
            // root is not shown and cannot be selected.
            foreach (DictionaryGroups parentGroup in goodsGroups.Where(g => g.ParentID == 0).ToList())
            {
                // The Tag is the group's ID as stored in the list. IsGroupSelected and the save
                // path compare it as text.
                TreeNode treeNode = new TreeNode(parentGroup.Name) { Tag = parentGroup.ID };
                // The initial check comes from printGroups, so it must be loaded before this
                // method is called.
                if (string.IsNullOrWhiteSpace(printGroups))
                {
                    treeNode.Checked = true;
                }
                else
                {
                    // printGroups is split again for every node. A saved "0" matches no ID here,
                    // but the tree is disabled in that case.
                    string[] gs = printGroups.Split(',');
                    foreach (string g in gs)
                    {
                        if (g == treeNode.Tag.ToString())
                        {
                            treeNode.Checked = true;
                        }
                    }
                }
                treeView.Nodes.Add(treeNode);
                
                // Each root is added to the tree before its children are built, so the children
                // are attached under a node the tree already holds.
                FillNode(treeNode, goodsGroups);
            }
            fillingGroups = false;
        }

        /// <summary>
        /// Adds every group whose ParentID equals this node's ID, then recurses. The whole list is
        /// scanned once per node.
        /// </summary>
        private void FillNode(TreeNode parentNode, List<DictionaryGroups> goodsGroups)
        {
            // The parent's ID is read back from its Tag. For example, a node with Tag 3 collects
            // every group whose ParentID is 3.
            foreach (DictionaryGroups parentGroup in goodsGroups.Where(g => g.ParentID == ConvertString.ToInt(parentNode.Tag)).ToList())
            {
                TreeNode treeNode = new TreeNode(parentGroup.Name) { Tag = parentGroup.ID };
                if (string.IsNullOrWhiteSpace(printGroups))
                {
                    // A child's first check depends only on the saved list, not on its parent. A
                    // checked parent with an unlisted child leaves that child unchecked here.
                    treeNode.Checked = true;
                }
                else
                {
                    string[] gs = printGroups.Split(',');
                    foreach (string g in gs)
                    {
                        if (g == treeNode.Tag.ToString())
                        {
                            treeNode.Checked = true;
                        }
                    }
                }
                parentNode.Nodes.Add(treeNode);
                
                FillNode(treeNode, goodsGroups);
            }
        }

        /// <summary>
        /// The tree is disabled while "all groups" is checked, so its checks are kept but ignored.
        /// Save and upload then send "0".
        /// </summary>
        private void chbAllGroups_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                tvGoodsGroups.Enabled = false;
            }
            else
            {
                tvGoodsGroups.Enabled = true;
            }
        }

        /// <summary>
        /// The driver dialog returns the logical device number, which replaces deviceId and is
        /// appended to the window title.
        /// </summary>
        private void btnOpenProperty_Click(object sender, EventArgs e)
        {
            // Only the driver-based models do anything here. Any other model ignores the click.
            EModelScale model = (EModelScale)cbTypeDevice.SelectedValue;
            switch (model)
            {
                case EModelScale.Virtual:
                    // The warning is logged before the driver dialog opens, since the driver may
                    // need rights to write its settings.
                    AppLogs.MessageLog(Lang.ДляЗаписиНастроекМожетПотребоватьсяЗапускПрограммыИлиДрайвераШтрихаОтИмениАдминистратораДрайверИспользуетЗаписьНастроекЛогическихУстройствВРеестр, ELogStatus.Critical);
                    // When no device number is set yet, the dialog opens on logical device 1.
                    deviceId = string.IsNullOrWhiteSpace(deviceId) ? "1" : deviceId;
                    // ShtrihPrint is not disposed here, while ShtrihPrintWeight below is wrapped
                    // in using.
                    ShtrihPrint shtrihPrint = new ShtrihPrint(deviceId);
                    deviceId = shtrihPrint.ShowProperties();
                    Text += " ЛУ: " + deviceId;
                    break;
                case EModelScale.ShtrihWeightCom:
                    AppLogs.MessageLog(Lang.ДляЗаписиНастроекМожетПотребоватьсяЗапускПрограммыИлиДрайвераШтрихаОтИмениАдминистратораДрайверИспользуетЗаписьНастроекЛогическихУстройствВРеестр, ELogStatus.Critical);
                    deviceId = string.IsNullOrWhiteSpace(deviceId) ? "1" : deviceId;
                    // The using block disposes the driver object as soon as its dialog has
                    // returned the device number.
                    using (ShtrihPrintWeight spwh = new ShtrihPrintWeight(deviceId))
                    {
                        deviceId = spwh.ShowProperties();
                    }
                    Text += " ЛУ: " + deviceId;
                    break;
                case EModelScale.UniversalDriverExchange:
                    // For UniversalDriverExchange the result of the properties dialog goes into
                    // the address field.
                    MassaR massaR = new MassaR();
                    tbIPPort.Text = massaR.ShowProperties();
                    break;
            }
        }

        /// <summary>
        /// This handler runs for user clicks and for every code change to Checked, so it depends on
        /// the two flags to tell them apart.
        /// </summary>
        private void tvGoodsGroups_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Set while code changes checks itself (font pass, saved-check restore, closing).
            // Returning here keeps those changes from cascading to children or starting another
            // font pass.
            if (applyingGroupFont)
            {
                return;
            }
            // Setting a child's Checked raises AfterCheck for that child, so a change spreads
            // through the whole subtree one level at a time.
            foreach (TreeNode child in e.Node.Nodes)
            {
                // A child whose state already equals the parent's raises no further change, so the
                // cascade stops at nodes that already match.
                child.Checked = e.Node.Checked;
            }
            // Fonts are skipped while the tree is being filled; ShowSavedGroupChecks applies them
            // once at the end.
            if (!fillingGroups)
            {
                // Each user click rebuilds the fonts of the whole tree, so every ancestor's bold
                // state tracks the new checks.
                ApplyGroupFonts(tvGoodsGroups);
            }
        }

        /// <summary>
        /// base.OnLoad raises Load, so FDevicesEdit_Load has already read printGroups and filled
        /// the tree before the saved checks are shown here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Everything that needs the tree to be filled goes after base.OnLoad. Putting it
            // before would run it on an empty tree.
            base.OnLoad(e);
            ShowSavedGroupChecks();
        }

        private void ShowSavedGroupChecks()
        {
            // The groups tree sits on a tab that is not shown at load. Its handle is forced here
            // before checks and fonts are set.
            if (!tvGoodsGroups.IsHandleCreated)
            {
                // Without a handle, node check changes and fonts set now might not be kept when
                // the Groups tab is first shown.
                tvGoodsGroups.CreateControl();
            }
            // Skipped when all groups are sent. Otherwise every node is set to exactly its saved
            // state, with cascading and font passes held off, so a checked parent does not force
            // its unchecked children on.
            if (!chbAllGroups.Checked && printGroups != "0")
            {
                // Both flags are set together. applyingGroupFont stops cascading, and
                // fillingGroups stops fonts during the restore.
                applyingGroupFont = true;
                fillingGroups = true;
                try
                {
                    SetSavedChecks(tvGoodsGroups.Nodes);
                }
                finally
                {
                    applyingGroupFont = false;
                    fillingGroups = false;
                }
            }
            // Fonts are applied even when all groups are selected, so the bold state matches
            // whatever checks the tree holds.
            ApplyGroupFonts(tvGoodsGroups);
        }

        /// <summary>
        /// Pre-order walk that visits each node once, parent first, and then its subtree.
        /// </summary>
        private void SetSavedChecks(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                bool isSelected = IsGroupSelected(node.Tag);
                // Checked is written only when it differs, so nodes already in their saved state
                // raise no AfterCheck.
                if (node.Checked != isSelected)
                {
                    node.Checked = isSelected;
                }
                SetSavedChecks(node.Nodes);
            }
        }

        private bool IsGroupSelected(object tag)
        {
            // An empty list means no selection was saved, so every group counts as selected.
            if (string.IsNullOrWhiteSpace(printGroups))
            {
                return true;
            }
            // A null Tag becomes null, and a piece from Split is never null, so such a node is
            // never selected by the list.
            string nodeValue = tag != null ? tag.ToString() : null;
            // IDs are compared as exact strings, so "7" matches Tag 7 but " 7" does not.
            string[] gs = printGroups.Split(',');
            foreach (string g in gs)
            {
                if (g == nodeValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks the whole tree on every call: it snapshots all check states first, then sets
        /// fonts. applyingGroupFont is held for the whole pass and released in finally, so an
        /// exception cannot leave AfterCheck switched off.
        /// </summary>
        private void ApplyGroupFonts(TreeView treeView)
        {
            // The flag is raised before any node changes, because the Checked toggles in
            // ApplyGroupFont would otherwise cascade.
            applyingGroupFont = true;
            try
            {
                List<TreeNode> nodes = new List<TreeNode>();
                Dictionary<TreeNode, bool> checks = new Dictionary<TreeNode, bool>();
                // The walk fills both the ordered node list and the check snapshot in one pass, in
                // pre-order.
                CollectGroupChecks(treeView.Nodes, nodes, checks);
                // The bold font is created on first use, after the tree's font is final, and is
                // then shared by every pass.
                EnsureGroupBoldFont();
                foreach (TreeNode node in nodes)
                {
                    // Nodes are processed in pre-order, and every one reads its own and its
                    // descendants' checks from the snapshot.
                    ApplyGroupFont(node, checks);
                }
            }
            finally
            {
                applyingGroupFont = false;
            }
        }

        private void ApplyGroupFont(TreeNode node, Dictionary<TreeNode, bool> checks)
        {
            // isChecked comes from the snapshot taken before this pass changed any node, so
            // toggles on earlier nodes cannot change what later nodes read.
            bool isChecked = checks[node];
            // A node is bold when any node below it, at any depth, is checked; its own check does
            // not count. Example: A with children B unchecked and C checked gives bold A, plain B
            // and plain C.
            Font targetFont = HasCheckedDescendant(node, checks) ? groupNodeBoldFont : null;
            // This compares Font references, and null means the node uses the tree's font. Only
            // switching between shared bold and null counts as a change.
            bool fontChanged = node.NodeFont != targetFont;
            if (fontChanged)
            {
                node.NodeFont = targetFont;
            }
            // A node whose font did not change and whose check matches the snapshot is left alone,
            // which avoids two toggles for every node on each pass.
            if (!fontChanged && node.Checked == isChecked)
            {
                return;
            }
            // Flips Checked away and back so the node ends in its snapshot state and the tree gets
            // a fresh check change after a font change. Both AfterCheck events return early while
            // applyingGroupFont is true, so no child is touched.
            node.Checked = !isChecked;
            node.Checked = isChecked;
        }

        /// <summary>
        /// Static and recursive, it records each node and its Checked value before any of them is
        /// changed.
        /// </summary>
        private static void CollectGroupChecks(TreeNodeCollection nodes, List<TreeNode> list, Dictionary<TreeNode, bool> checks)
        {
            foreach (TreeNode node in nodes)
            {
                list.Add(node);
                checks[node] = node.Checked;
                CollectGroupChecks(node.Nodes, list, checks);
            }
        }

        /// <summary>
        /// This returns at the first checked node found. Because the tree is walked once per node,
        /// a deep tree is scanned many times for each font pass.
        /// </summary>
        private static bool HasCheckedDescendant(TreeNode node, Dictionary<TreeNode, bool> checks)
        {
            foreach (TreeNode child in node.Nodes)
            {
                // The snapshot is read and not node.Checked, so toggles made during the pass do
                // not affect the result.
                if (checks[child] || HasCheckedDescendant(child, checks))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Static and recursive, it resets every node to the tree font. FormClosed calls it before
        /// disposing the shared bold font.
        /// </summary>
        private static void ClearGroupFonts(TreeView treeView)
        {
            foreach (TreeNode node in treeView.Nodes)
            {
                ClearGroupFont(node);
            }
        }

        private static void ClearGroupFont(TreeNode node)
        {
            node.NodeFont = null;
            foreach (TreeNode child in node.Nodes)
            {
                ClearGroupFont(child);
            }
        }

        /// <summary>
        /// Falls back to 9 points when the tree font reports a size that is zero, negative, NaN or
        /// infinite, since Font does not accept such sizes.
        /// </summary>
        private void EnsureGroupBoldFont()
        {
            // The font is created only once. FormClosed resets the field to null after disposing
            // it.
            if (groupNodeBoldFont != null)
            {
                return;
            }
            Font baseFont = tvGoodsGroups.Font;
            // SizeInPoints converts the tree font to points, so the bold copy matches its size
            // even when the tree font uses another unit.
            float pointSize = baseFont.SizeInPoints;
            if (pointSize <= 0 || float.IsNaN(pointSize) || float.IsInfinity(pointSize))
            {
                pointSize = 9f;
            }
            // Only the family and size are taken from the tree font. The style is always bold, in
            // points.
            groupNodeBoldFont = new Font(baseFont.FontFamily, pointSize, FontStyle.Bold, GraphicsUnit.Point);
        }

        /// <summary>
        /// Only top-level nodes are set, and AfterCheck cascades the state to their children. The
        /// "check all" item checks; the other item unchecks.
        /// </summary>
        private void tsmiChecked_Click(object sender, EventArgs e)
        {
            // Only the roots are set. Their AfterCheck handlers spread the state down, and the
            // last one triggers a font pass for the whole tree.
            foreach (TreeNode node in tvGoodsGroups.Nodes)
            {
                // Both menu items share this handler and are told apart by control name, so
                // renaming either item changes which one checks.
                node.Checked = ((ToolStripMenuItem)sender).Name == tsmiCheckedAllGroups.Name;
            }
        }

        /// <summary>
        /// The address field is not cleared here, so a typed address survives a switch between COM
        /// and Ethernet and back.
        /// </summary>
        private void cbConnectType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            LoadDeviceOptions_v2();
        }

        private void bsaSelectFolder_Click(object sender, EventArgs e)
        {
            // A cancelled folder dialog leaves the typed path unchanged.
            if (vfbdMain.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            ktbPathFolder.Text = vfbdMain.SelectedPath;
        }

        /// <summary>
        /// MassaKUSB uses the program's offline path and OFD_Product_Hub uses the folder typed on
        /// the form. Other models have no path and get the "not specified" message.
        /// </summary>
        private void OpenFolder()
        {
            try
            {
                // The path starts empty, so any model not named in the switch reaches the "not
                // specified" message.
                string path = string.Empty;

                switch ((EModelScale)cbTypeDevice.SelectedValue)
                {
                    case EModelScale.MassaKUSB:
                        // MassaKUSB opens the program-wide offline folder from CurrentSettings_v2,
                        // not ktbPathFolder, so editing the path box has no effect here.
                        path = CurrentSettings_v2.PathOffline;
                        break;
                    case EModelScale.OFD_Product_Hub:
                        path = ktbPathFolder.Text;
                        break;
                }

                if (string.IsNullOrWhiteSpace(path))
                {
                    AppLogs.MessageLog("Путь не указан", ELogStatus.Critical);
                    return;
                }

                // A folder that does not exist is reported and not opened, so the shell is only
                // given a path that exists at this moment.
                if (!Directory.Exists(path))
                {
                    AppLogs.MessageLog($"Путь [{path}] не найден", ELogStatus.Critical);
                    return;
                }

                // Starting a folder path opens it through the Windows shell. Any exception is
                // logged as a crash instead of reaching the caller.
                System.Diagnostics.Process.Start(path);
            }
            catch (Exception ex)
            {
                // The method name is passed to the log so the entry shows where the failure
                // happened.
                AppLogs.MessageLog(ex, "Method [FScalesEdit_v2.OpenFolder]", ELogStatus.Critical);
            }
        }
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            OpenFolder();
        }
        #endregion

        /// <summary>
        /// Disposing components releases cmsMain and ttMain, which were created with the container.
        /// The bold font is disposed in the FormClosed handler instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer code that builds the control tree and wires the events. Save goes to
        /// btnSave_Click, Close to btnCancel_Click, and Load to FDevicesEdit_Load, while the tree
        /// and both menu items connect to the group handlers. It also sets the starting state the
        /// code relies on: KeyPreview on, chbAllGroups checked, the tree disabled, cbTest shown as
        /// a button, and tlpMain rows of 50, 50 and the rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FScalesEdit_v2));
            btnOpenFolder = new Button();
            tpGeneral = new TabPage();
            tlpMain = new TableLayoutPanel();
            panel3 = new Panel();
            lblPathFolder = new Label();
            ktbPathFolder = new KryptonTextBox();
            bsaSelectFolder = new ButtonSpecAny();
            chbExportFile = new CheckBox();
            cbPriceGroup = new ComboBox();
            cbTest = new CheckBox();
            chbCodeInPLU = new CheckBox();
            lblPriceGroup = new Label();
            pConnection = new Panel();
            cbDivider = new ComboBox();
            lblDivider = new Label();
            cbBaudRate = new ComboBox();
            lblBaudRate = new Label();
            cbCOMNumber = new ComboBox();
            lblCOMNumber = new Label();
            tbPassword = new TextBox();
            lblPassword = new Label();
            tbIPPort = new TextBox();
            lblIPPort = new Label();
            panel1 = new Panel();
            lblConnectType = new Label();
            cbConnectType = new ComboBox();
            btnOpenProperty = new Button();
            lblInfo = new Label();
            cbTypeDevice = new ComboBox();
            lblType = new Label();
            tbDisplayName = new TextBox();
            lblDisplayName = new Label();
            tcMain = new TabControl();
            tpGroups = new TabPage();
            tlpPrintGroups = new TableLayoutPanel();
            chbAllGroups = new CheckBox();
            tvGoodsGroups = new TreeView();
            cmsMain = new ContextMenuStrip(components);
            tsmiCheckedAllGroups = new ToolStripMenuItem();
            tsmiNotCheckedAllGroups = new ToolStripMenuItem();
            vfbdMain = new VistaFolderBrowserDialog();
            ttMain = new ToolTip(components);
            tlpCommon = new TableLayoutPanel();
            flpTop = new FlowLayoutPanel();
            kbSave = new KryptonButton();
            kbClose = new KryptonButton();
            tpGeneral.SuspendLayout();
            tlpMain.SuspendLayout();
            panel3.SuspendLayout();
            pConnection.SuspendLayout();
            panel1.SuspendLayout();
            tcMain.SuspendLayout();
            tpGroups.SuspendLayout();
            tlpPrintGroups.SuspendLayout();
            cmsMain.SuspendLayout();
            tlpCommon.SuspendLayout();
            flpTop.SuspendLayout();
            SuspendLayout();
            // 
            // btnOpenFolder
            // 
            btnOpenFolder.BackColor = Color.FromArgb(64, 64, 64);
            btnOpenFolder.Cursor = Cursors.Hand;
            btnOpenFolder.FlatAppearance.BorderColor = Color.Silver;
            btnOpenFolder.FlatStyle = FlatStyle.Flat;
            btnOpenFolder.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnOpenFolder.ForeColor = Color.White;
            btnOpenFolder.Image = (Image)resources.GetObject("btnOpenFolder.Image");
            btnOpenFolder.Location = new Point(9, 114);
            btnOpenFolder.Name = "btnOpenFolder";
            btnOpenFolder.Size = new Size(44, 44);
            btnOpenFolder.TabIndex = 14;
            btnOpenFolder.UseVisualStyleBackColor = false;
            btnOpenFolder.Visible = false;
            btnOpenFolder.Click += btnOpenFolder_Click;
            // 
            // tpGeneral
            // 
            tpGeneral.BackColor = Color.WhiteSmoke;
            tpGeneral.Controls.Add(tlpMain);
            tpGeneral.Location = new Point(4, 26);
            tpGeneral.Name = "tpGeneral";
            tpGeneral.Padding = new Padding(3);
            tpGeneral.Size = new Size(406, 262);
            tpGeneral.TabIndex = 0;
            tpGeneral.Text = "Основная";
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(panel3, 0, 2);
            tlpMain.Controls.Add(pConnection, 0, 1);
            tlpMain.Controls.Add(panel1, 0, 0);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(3, 3);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.Size = new Size(400, 256);
            tlpMain.TabIndex = 61;
            // 
            // panel3
            // 
            panel3.BorderStyle = BorderStyle.FixedSingle;
            panel3.Controls.Add(lblPathFolder);
            panel3.Controls.Add(ktbPathFolder);
            panel3.Controls.Add(btnOpenFolder);
            panel3.Controls.Add(chbExportFile);
            panel3.Controls.Add(cbPriceGroup);
            panel3.Controls.Add(cbTest);
            panel3.Controls.Add(chbCodeInPLU);
            panel3.Controls.Add(lblPriceGroup);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(0, 100);
            panel3.Margin = new Padding(0);
            panel3.Name = "panel3";
            panel3.Size = new Size(400, 156);
            panel3.TabIndex = 62;
            // 
            // lblPathFolder
            // 
            lblPathFolder.AutoSize = true;
            lblPathFolder.Location = new Point(6, 68);
            lblPathFolder.Name = "lblPathFolder";
            lblPathFolder.Size = new Size(112, 17);
            lblPathFolder.TabIndex = 63;
            lblPathFolder.Text = "Путь экспорта";
            // 
            // ktbPathFolder
            // 
            ktbPathFolder.ButtonSpecs.Add(bsaSelectFolder);
            ktbPathFolder.Location = new Point(9, 84);
            ktbPathFolder.Name = "ktbPathFolder";
            ktbPathFolder.Size = new Size(385, 28);
            ktbPathFolder.TabIndex = 62;
            // 
            // bsaSelectFolder
            // 
            bsaSelectFolder.Text = "...";
            bsaSelectFolder.UniqueName = "8567b522a9514e7f9b8efd5b385ab3c9";
            bsaSelectFolder.Click += bsaSelectFolder_Click;
            // 
            // chbExportFile
            // 
            chbExportFile.BackColor = Color.Transparent;
            chbExportFile.Checked = true;
            chbExportFile.CheckState = CheckState.Checked;
            chbExportFile.FlatAppearance.BorderSize = 0;
            chbExportFile.Location = new Point(9, 46);
            chbExportFile.Name = "chbExportFile";
            chbExportFile.Size = new Size(136, 19);
            chbExportFile.TabIndex = 61;
            chbExportFile.Text = "Экспорт в файл";
            chbExportFile.UseVisualStyleBackColor = false;
            chbExportFile.Visible = false;
            // 
            // cbPriceGroup
            // 
            cbPriceGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPriceGroup.FormattingEnabled = true;
            cbPriceGroup.Location = new Point(9, 19);
            cbPriceGroup.Name = "cbPriceGroup";
            cbPriceGroup.Size = new Size(204, 25);
            cbPriceGroup.TabIndex = 60;
            // 
            // cbTest
            // 
            cbTest.Appearance = Appearance.Button;
            cbTest.BackColor = Color.Gray;
            cbTest.Cursor = Cursors.Hand;
            cbTest.FlatStyle = FlatStyle.Flat;
            cbTest.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            cbTest.ForeColor = Color.White;
            cbTest.Location = new Point(217, 3);
            cbTest.Name = "cbTest";
            cbTest.Size = new Size(177, 37);
            cbTest.TabIndex = 50;
            cbTest.Text = "Получить вес";
            cbTest.TextAlign = ContentAlignment.MiddleCenter;
            cbTest.UseVisualStyleBackColor = false;
            cbTest.CheckedChanged += cbTest_CheckedChanged;
            // 
            // chbCodeInPLU
            // 
            chbCodeInPLU.BackColor = Color.Transparent;
            chbCodeInPLU.Checked = true;
            chbCodeInPLU.CheckState = CheckState.Checked;
            chbCodeInPLU.FlatAppearance.BorderSize = 0;
            chbCodeInPLU.Location = new Point(220, 46);
            chbCodeInPLU.Name = "chbCodeInPLU";
            chbCodeInPLU.Size = new Size(172, 19);
            chbCodeInPLU.TabIndex = 54;
            chbCodeInPLU.Text = "Выгружать код в PLU";
            chbCodeInPLU.UseVisualStyleBackColor = false;
            chbCodeInPLU.Visible = false;
            // 
            // lblPriceGroup
            // 
            lblPriceGroup.AutoSize = true;
            lblPriceGroup.Location = new Point(6, 3);
            lblPriceGroup.Name = "lblPriceGroup";
            lblPriceGroup.Size = new Size(124, 17);
            lblPriceGroup.TabIndex = 59;
            lblPriceGroup.Text = "Ценовая группа";
            // 
            // pConnection
            // 
            pConnection.BorderStyle = BorderStyle.FixedSingle;
            pConnection.Controls.Add(cbDivider);
            pConnection.Controls.Add(lblDivider);
            pConnection.Controls.Add(cbBaudRate);
            pConnection.Controls.Add(lblBaudRate);
            pConnection.Controls.Add(cbCOMNumber);
            pConnection.Controls.Add(lblCOMNumber);
            pConnection.Controls.Add(tbPassword);
            pConnection.Controls.Add(lblPassword);
            pConnection.Controls.Add(tbIPPort);
            pConnection.Controls.Add(lblIPPort);
            pConnection.Dock = DockStyle.Fill;
            pConnection.Location = new Point(0, 50);
            pConnection.Margin = new Padding(0);
            pConnection.Name = "pConnection";
            pConnection.Size = new Size(400, 50);
            pConnection.TabIndex = 62;
            // 
            // cbDivider
            // 
            cbDivider.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDivider.FormattingEnabled = true;
            cbDivider.Items.AddRange(new object[] { "1", "10", "100", "1000", "10000" });
            cbDivider.Location = new Point(220, 21);
            cbDivider.Name = "cbDivider";
            cbDivider.Size = new Size(174, 25);
            cbDivider.TabIndex = 0;
            // 
            // lblDivider
            // 
            lblDivider.AutoSize = true;
            lblDivider.Location = new Point(219, 5);
            lblDivider.Name = "lblDivider";
            lblDivider.Size = new Size(76, 17);
            lblDivider.TabIndex = 60;
            lblDivider.Text = "Делитель";
            // 
            // cbBaudRate
            // 
            cbBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBaudRate.FormattingEnabled = true;
            cbBaudRate.Location = new Point(107, 21);
            cbBaudRate.Name = "cbBaudRate";
            cbBaudRate.Size = new Size(106, 25);
            cbBaudRate.TabIndex = 41;
            // 
            // lblBaudRate
            // 
            lblBaudRate.AutoSize = true;
            lblBaudRate.Location = new Point(109, 5);
            lblBaudRate.Name = "lblBaudRate";
            lblBaudRate.Size = new Size(76, 17);
            lblBaudRate.TabIndex = 5;
            lblBaudRate.Text = "Скорость";
            // 
            // cbCOMNumber
            // 
            cbCOMNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCOMNumber.FormattingEnabled = true;
            cbCOMNumber.Location = new Point(9, 21);
            cbCOMNumber.Name = "cbCOMNumber";
            cbCOMNumber.Size = new Size(92, 25);
            cbCOMNumber.TabIndex = 40;
            // 
            // lblCOMNumber
            // 
            lblCOMNumber.AutoSize = true;
            lblCOMNumber.Location = new Point(6, 5);
            lblCOMNumber.Name = "lblCOMNumber";
            lblCOMNumber.Size = new Size(40, 17);
            lblCOMNumber.TabIndex = 4;
            lblCOMNumber.Text = "COM";
            // 
            // tbPassword
            // 
            tbPassword.BorderStyle = BorderStyle.FixedSingle;
            tbPassword.Location = new Point(220, 21);
            tbPassword.MaxLength = 4;
            tbPassword.Name = "tbPassword";
            tbPassword.Size = new Size(174, 24);
            tbPassword.TabIndex = 64;
            tbPassword.Text = "1234";
            tbPassword.Visible = false;
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.Location = new Point(219, 5);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(61, 17);
            lblPassword.TabIndex = 65;
            lblPassword.Text = "Пароль";
            lblPassword.Visible = false;
            // 
            // tbIPPort
            // 
            tbIPPort.BorderStyle = BorderStyle.FixedSingle;
            tbIPPort.Location = new Point(9, 21);
            tbIPPort.MaxLength = 255;
            tbIPPort.Name = "tbIPPort";
            tbIPPort.Size = new Size(204, 24);
            tbIPPort.TabIndex = 3;
            tbIPPort.Text = "192.168.0.254";
            // 
            // lblIPPort
            // 
            lblIPPort.AutoSize = true;
            lblIPPort.Location = new Point(6, 5);
            lblIPPort.Name = "lblIPPort";
            lblIPPort.Size = new Size(56, 17);
            lblIPPort.TabIndex = 4;
            lblIPPort.Text = "IP:Port";
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(lblConnectType);
            panel1.Controls.Add(cbConnectType);
            panel1.Controls.Add(btnOpenProperty);
            panel1.Controls.Add(lblInfo);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(400, 50);
            panel1.TabIndex = 63;
            // 
            // lblConnectType
            // 
            lblConnectType.AutoSize = true;
            lblConnectType.Location = new Point(10, 6);
            lblConnectType.Name = "lblConnectType";
            lblConnectType.Size = new Size(138, 17);
            lblConnectType.TabIndex = 62;
            lblConnectType.Text = "Тип подключения";
            // 
            // cbConnectType
            // 
            cbConnectType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbConnectType.FormattingEnabled = true;
            cbConnectType.Items.AddRange(new object[] { "COM (RS232\\USBtoCOM)", "Ethernet (LAN)" });
            cbConnectType.Location = new Point(9, 22);
            cbConnectType.Name = "cbConnectType";
            cbConnectType.Size = new Size(204, 25);
            cbConnectType.TabIndex = 61;
            cbConnectType.SelectionChangeCommitted += cbConnectType_SelectionChangeCommitted;
            // 
            // btnOpenProperty
            // 
            btnOpenProperty.BackColor = Color.Gray;
            btnOpenProperty.Cursor = Cursors.Hand;
            btnOpenProperty.FlatAppearance.BorderSize = 0;
            btnOpenProperty.FlatStyle = FlatStyle.Flat;
            btnOpenProperty.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnOpenProperty.ForeColor = Color.White;
            btnOpenProperty.Location = new Point(9, 3);
            btnOpenProperty.Name = "btnOpenProperty";
            btnOpenProperty.Size = new Size(204, 42);
            btnOpenProperty.TabIndex = 55;
            btnOpenProperty.Text = "Свойства драйвера";
            btnOpenProperty.UseVisualStyleBackColor = false;
            btnOpenProperty.Visible = false;
            btnOpenProperty.Click += btnOpenProperty_Click;
            // 
            // lblInfo
            // 
            lblInfo.Dock = DockStyle.Right;
            lblInfo.Location = new Point(218, 0);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(180, 48);
            lblInfo.TabIndex = 60;
            lblInfo.Text = "Информационное сообщение";
            lblInfo.TextAlign = ContentAlignment.MiddleRight;
            lblInfo.Visible = false;
            // 
            // cbTypeDevice
            // 
            cbTypeDevice.Dock = DockStyle.Fill;
            cbTypeDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTypeDevice.FormattingEnabled = true;
            cbTypeDevice.Location = new Point(3, 73);
            cbTypeDevice.Name = "cbTypeDevice";
            cbTypeDevice.Size = new Size(204, 25);
            cbTypeDevice.TabIndex = 51;
            cbTypeDevice.SelectionChangeCommitted += cbTypeDevice_SelectionChangeCommitted;
            // 
            // lblType
            // 
            lblType.AutoSize = true;
            lblType.Dock = DockStyle.Fill;
            lblType.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblType.Location = new Point(3, 50);
            lblType.Name = "lblType";
            lblType.Size = new Size(204, 20);
            lblType.TabIndex = 52;
            lblType.Text = "Весы";
            lblType.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tbDisplayName
            // 
            tbDisplayName.BorderStyle = BorderStyle.FixedSingle;
            tbDisplayName.Dock = DockStyle.Fill;
            tbDisplayName.Location = new Point(213, 73);
            tbDisplayName.MaxLength = 255;
            tbDisplayName.Multiline = true;
            tbDisplayName.Name = "tbDisplayName";
            tbDisplayName.Size = new Size(204, 25);
            tbDisplayName.TabIndex = 2;
            // 
            // lblDisplayName
            // 
            lblDisplayName.AutoSize = true;
            lblDisplayName.Dock = DockStyle.Fill;
            lblDisplayName.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblDisplayName.Location = new Point(213, 50);
            lblDisplayName.Name = "lblDisplayName";
            lblDisplayName.Size = new Size(204, 20);
            lblDisplayName.TabIndex = 2;
            lblDisplayName.Text = "Имя устройства";
            lblDisplayName.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tcMain
            // 
            tlpCommon.SetColumnSpan(tcMain, 2);
            tcMain.Controls.Add(tpGeneral);
            tcMain.Controls.Add(tpGroups);
            tcMain.Dock = DockStyle.Fill;
            tcMain.Location = new Point(3, 104);
            tcMain.Name = "tcMain";
            tcMain.SelectedIndex = 0;
            tcMain.Size = new Size(414, 292);
            tcMain.TabIndex = 4;
            // 
            // tpGroups
            // 
            tpGroups.Controls.Add(tlpPrintGroups);
            tpGroups.Location = new Point(4, 26);
            tpGroups.Name = "tpGroups";
            tpGroups.Size = new Size(406, 262);
            tpGroups.TabIndex = 1;
            tpGroups.Text = "Группы";
            tpGroups.UseVisualStyleBackColor = true;
            // 
            // tlpPrintGroups
            // 
            tlpPrintGroups.ColumnCount = 1;
            tlpPrintGroups.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpPrintGroups.Controls.Add(chbAllGroups, 0, 0);
            tlpPrintGroups.Controls.Add(tvGoodsGroups, 0, 1);
            tlpPrintGroups.Dock = DockStyle.Fill;
            tlpPrintGroups.Location = new Point(0, 0);
            tlpPrintGroups.Margin = new Padding(0);
            tlpPrintGroups.Name = "tlpPrintGroups";
            tlpPrintGroups.RowCount = 2;
            tlpPrintGroups.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tlpPrintGroups.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpPrintGroups.Size = new Size(406, 262);
            tlpPrintGroups.TabIndex = 45;
            // 
            // chbAllGroups
            // 
            chbAllGroups.BackColor = Color.Transparent;
            chbAllGroups.Checked = true;
            chbAllGroups.CheckState = CheckState.Checked;
            chbAllGroups.Dock = DockStyle.Fill;
            chbAllGroups.FlatAppearance.BorderSize = 0;
            chbAllGroups.Location = new Point(3, 3);
            chbAllGroups.Name = "chbAllGroups";
            chbAllGroups.Size = new Size(400, 19);
            chbAllGroups.TabIndex = 43;
            chbAllGroups.Text = "Все группы товаров для передачи на весы";
            chbAllGroups.UseVisualStyleBackColor = false;
            chbAllGroups.CheckedChanged += chbAllGroups_CheckedChanged;
            // 
            // tvGoodsGroups
            // 
            tvGoodsGroups.AllowDrop = true;
            tvGoodsGroups.BorderStyle = BorderStyle.FixedSingle;
            tvGoodsGroups.CheckBoxes = true;
            tvGoodsGroups.ContextMenuStrip = cmsMain;
            tvGoodsGroups.Dock = DockStyle.Fill;
            tvGoodsGroups.Enabled = false;
            tvGoodsGroups.FullRowSelect = true;
            tvGoodsGroups.HideSelection = false;
            tvGoodsGroups.HotTracking = false;
            tvGoodsGroups.LabelEdit = true;
            tvGoodsGroups.Location = new Point(3, 28);
            tvGoodsGroups.Name = "tvGoodsGroups";
            tvGoodsGroups.ShowNodeToolTips = true;
            tvGoodsGroups.Size = new Size(400, 231);
            tvGoodsGroups.TabIndex = 1;
            tvGoodsGroups.AfterCheck += tvGoodsGroups_AfterCheck;
            // 
            // cmsMain
            // 
            cmsMain.ImageScalingSize = new Size(20, 20);
            cmsMain.Items.AddRange(new ToolStripItem[] { tsmiCheckedAllGroups, tsmiNotCheckedAllGroups });
            cmsMain.Name = "cmsMain";
            cmsMain.Size = new Size(277, 52);
            // 
            // tsmiCheckedAllGroups
            // 
            tsmiCheckedAllGroups.Name = "tsmiCheckedAllGroups";
            tsmiCheckedAllGroups.Size = new Size(276, 24);
            tsmiCheckedAllGroups.Text = "Отметить все группы";
            tsmiCheckedAllGroups.Click += tsmiChecked_Click;
            // 
            // tsmiNotCheckedAllGroups
            // 
            tsmiNotCheckedAllGroups.Name = "tsmiNotCheckedAllGroups";
            tsmiNotCheckedAllGroups.Size = new Size(276, 24);
            tsmiNotCheckedAllGroups.Text = "Снять отметки со всех групп";
            tsmiNotCheckedAllGroups.Click += tsmiChecked_Click;
            // 
            // vfbdMain
            // 
            vfbdMain.RootFolder = Environment.SpecialFolder.MyComputer;
            // 
            // tlpCommon
            // 
            tlpCommon.BackColor = Color.Transparent;
            tlpCommon.ColumnCount = 2;
            tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpCommon.Controls.Add(cbTypeDevice, 0, 2);
            tlpCommon.Controls.Add(flpTop, 0, 0);
            tlpCommon.Controls.Add(tbDisplayName, 1, 2);
            tlpCommon.Controls.Add(lblType, 0, 1);
            tlpCommon.Controls.Add(lblDisplayName, 1, 1);
            tlpCommon.Controls.Add(tcMain, 0, 3);
            tlpCommon.Dock = DockStyle.Fill;
            tlpCommon.Location = new Point(0, 0);
            tlpCommon.Name = "tlpCommon";
            tlpCommon.RowCount = 4;
            tlpCommon.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpCommon.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpCommon.RowStyles.Add(new RowStyle());
            tlpCommon.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpCommon.Size = new Size(420, 399);
            tlpCommon.TabIndex = 12;
            // 
            // flpTop
            // 
            flpTop.BackColor = Color.Transparent;
            tlpCommon.SetColumnSpan(flpTop, 2);
            flpTop.Controls.Add(kbSave);
            flpTop.Controls.Add(kbClose);
            flpTop.Dock = DockStyle.Fill;
            flpTop.Location = new Point(3, 0);
            flpTop.Margin = new Padding(3, 0, 0, 0);
            flpTop.Name = "flpTop";
            flpTop.Size = new Size(417, 50);
            flpTop.TabIndex = 55;
            // 
            // kbSave
            // 
            kbSave.Cursor = Cursors.Hand;
            kbSave.Location = new Point(3, 3);
            kbSave.Name = "kbSave";
            kbSave.OverrideDefault.Back.Color1 = Color.White;
            kbSave.OverrideDefault.Back.Color2 = Color.White;
            kbSave.OverrideDefault.Border.Color1 = Color.Gainsboro;
            kbSave.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            kbSave.Size = new Size(202, 44);
            kbSave.StateCommon.Back.Color1 = Color.White;
            kbSave.StateCommon.Back.Color2 = Color.White;
            kbSave.StateCommon.Border.Color1 = Color.Gainsboro;
            kbSave.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kbSave.StateCommon.Border.Rounding = 20F;
            kbSave.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            kbSave.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            kbSave.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            kbSave.StateTracking.Back.Color1 = Color.Transparent;
            kbSave.StateTracking.Border.Color1 = Color.DarkOrange;
            kbSave.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            kbSave.StateTracking.Border.Rounding = 20F;
            kbSave.TabIndex = 21;
            kbSave.Values.DropDownArrowColor = Color.Empty;
            kbSave.Values.Image = Properties.Resources.btnSaveOK;
            kbSave.Values.Text = "Сохранить и закрыть";
            kbSave.Click += new EventHandler(btnSave_Click);
            // 
            // kbClose
            // 
            kbClose.Cursor = Cursors.Hand;
            kbClose.Location = new Point(211, 3);
            kbClose.Name = "kbClose";
            kbClose.OverrideDefault.Back.Color1 = Color.Transparent;
            kbClose.OverrideDefault.Back.Color2 = Color.Transparent;
            kbClose.OverrideDefault.Border.Color1 = Color.Gainsboro;
            kbClose.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            kbClose.OverrideDefault.Border.Rounding = 20F;
            kbClose.Size = new Size(94, 44);
            kbClose.StateCommon.Back.Color1 = Color.Transparent;
            kbClose.StateCommon.Back.Color2 = Color.Transparent;
            kbClose.StateCommon.Border.Color1 = Color.Gainsboro;
            kbClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kbClose.StateCommon.Border.Rounding = 20F;
            kbClose.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            kbClose.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            kbClose.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            kbClose.StateTracking.Back.Color1 = Color.Transparent;
            kbClose.StateTracking.Border.Color1 = Color.Firebrick;
            kbClose.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            kbClose.StateTracking.Border.Rounding = 20F;
            kbClose.TabIndex = 22;
            kbClose.Values.DropDownArrowColor = Color.Empty;
            kbClose.Values.Text = "Закрыть";
            kbClose.Click += new EventHandler(btnCancel_Click);
            // 
            // FScalesEdit_v2
            // 
            AutoScaleDimensions = new SizeF(9F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(242, 242, 249);
            ClientSize = new Size(420, 399);
            Controls.Add(tlpCommon);
            Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FScalesEdit_v2";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Весы";
            Load += FDevicesEdit_Load;
            tpGeneral.ResumeLayout(false);
            tlpMain.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            pConnection.ResumeLayout(false);
            pConnection.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tcMain.ResumeLayout(false);
            tpGroups.ResumeLayout(false);
            tlpPrintGroups.ResumeLayout(false);
            cmsMain.ResumeLayout(false);
            tlpCommon.ResumeLayout(false);
            tlpCommon.PerformLayout();
            flpTop.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// This container owns the context menu and the tooltip, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabPage tpGeneral;
        private System.Windows.Forms.TextBox tbDisplayName;
        private System.Windows.Forms.Label lblDisplayName;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.ComboBox cbBaudRate;
        private System.Windows.Forms.ComboBox cbCOMNumber;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.Label lblCOMNumber;
        /// <summary>
        /// A check box drawn as a button. Its CheckedChanged handler is the test or upload action.
        /// </summary>
        private CheckBox cbTest;
        private Label lblType;
        private ComboBox cbTypeDevice;
        private TabPage tpGroups;
        private TableLayoutPanel tlpPrintGroups;
        private CheckBox chbAllGroups;
        /// <summary>
        /// A check-box tree whose nodes carry group IDs in Tag. Its checks are turned into
        /// printGroups by CallRecursive.
        /// </summary>
        private TreeView tvGoodsGroups;
        private Label lblIPPort;
        /// <summary>
        /// Holds the host, optionally with a port after a colon. DeviceMapper_v3.ParseIpPort splits
        /// it when the form saves or uploads.
        /// </summary>
        private System.Windows.Forms.TextBox tbIPPort;
        private Label lblPassword;
        /// <summary>
        /// Limited to four characters by the designer. It is used only for the Gvai model.
        /// </summary>
        private System.Windows.Forms.TextBox tbPassword;
        private CheckBox chbCodeInPLU;
        private Button btnOpenProperty;
        private ContextMenuStrip cmsMain;
        private ToolStripMenuItem tsmiCheckedAllGroups;
        private ToolStripMenuItem tsmiNotCheckedAllGroups;
        private ComboBox cbPriceGroup;
        private Label lblPriceGroup;
        /// <summary>
        /// Row 0 holds the connection type and row 1 the connection fields. LoadDeviceOptions_v2
        /// collapses them by setting their height to 0.
        /// </summary>
        private TableLayoutPanel tlpMain;
        private Panel pConnection;
        private Panel panel3;
        private Label lblInfo;
        private Panel panel1;
        private Label lblConnectType;
        private ComboBox cbConnectType;
        private CheckBox chbExportFile;
        /// <summary>
        /// A drop-down list with the fixed values 1 to 10000. The loaded divider is selected only
        /// when it is one of them.
        /// </summary>
        private ComboBox cbDivider;
        private Label lblDivider;
        private Label lblPathFolder;
        /// <summary>
        /// Export folder path, saved into PathFolder. Its "..." button runs bsaSelectFolder_Click
        /// to pick a folder.
        /// </summary>
        private KryptonTextBox ktbPathFolder;
        private ButtonSpecAny bsaSelectFolder;
        private VistaFolderBrowserDialog vfbdMain;
        private Button btnOpenFolder;
        private ToolTip ttMain;
        private TableLayoutPanel tlpCommon;
        private FlowLayoutPanel flpTop;
        /// <summary>
        /// Runs btnSave_Click, which checks the input and then writes the device.
        /// </summary>
        private KryptonButton kbSave;
        /// <summary>
        /// Runs btnCancel_Click, so it cancels just like Escape does.
        /// </summary>
        private KryptonButton kbClose;
    }
}
