/*
 * Edits the ControllerDevice passed in by the caller. The constructor fills the device-type,
 * COM-port and baud-rate lists. Load copies the device's fields into the controls and builds a
 * checkable tree of table groups, and ApplyUiToDevice writes the controls back into that same
 * object. Save validates only the MetkaChecker model before applying and returning OK, while the
 * test buttons also apply the UI to the device, so the object is changed even if the dialog is
 * later cancelled. The tableGroups field is shared state: a comma-separated list of group IDs, or
 * "0" for all groups, read when the tree is filled and rebuilt by the recursive walk.
 */
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI
{
    /// <summary>
    /// Форма редактирования\добавления контроллера
    /// </summary>
    public partial class FControllerEdit : Components.ThemeForm
    {
        /// <summary>
        /// Устройство
        /// </summary>
        private readonly ControllerDevice device;
        /// <summary>
        /// Свойство для хранения группы
        /// </summary>
        private string tableGroups;

        /// <summary>
        /// Конструктор формы
        /// </summary>
        /// <param name="device">Устройство</param>
        public FControllerEdit(ControllerDevice device)
        {
            // The null check runs before InitializeComponent, so every handler can use device
            // without checking it again.
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            InitializeComponent();
            TranslateUI();
            // The designer's single item is replaced by this list; SelectedValue then yields each
            // item's ID, which later code casts to int and to EModelController.
            cbTypeDevice.DataSource = ControllerService.Controllers;
            cbTypeDevice.ValueMember = "ID";
            cbTypeDevice.DisplayMember = "Name";
            // The port list is taken once, when the form is built, so ports plugged in later
            // appear only after reopening. With no ports the combo stays empty, and Save rejects
            // MetkaChecker over COM.
            string[] ports = SerialPort.GetPortNames();
            cbCOMNumber.Items.Clear();
            cbCOMNumber.Items.AddRange(ports);
            // Rates are stored as strings; Load selects one by matching the device's BaudRate
            // text.
            string[] baudrates = new string[] { "1200", "2400", "4800", "9600", "14400", "19200", "38400", "56000", "57600", "115200" };
            cbBaudRate.Items.Clear();
            cbBaudRate.Items.AddRange(baudrates);
        }

        /// <summary>
        /// Перевод
        /// </summary>
        private void TranslateUI()
        {
            // This must run after InitializeComponent, because it overwrites the designer's fixed
            // Russian texts with localized resource strings.
            tpReport.Text = Resources.Lang.Группы;
            chbAllGroups.Text = Resources.Lang.ВсеГруппыСтолов;
            tpGeneral.Text = Resources.Lang.Основная;
            btnTestOn.Text = Resources.Lang.ВключитьСтолыТест;
            btnTestOff.Text = Resources.Lang.ОтключитьСтолыТест;
            lblType.Text = Resources.Lang.Контроллер;
            lblDisplayName.Text = Resources.Lang.ИмяУстройства;
            lblIPPort.Text = Resources.Lang.IPПорт;
            lblPassword.Text = Resources.Lang.Password;
            lblBaudRate.Text = Resources.Lang.Скорость;
            lblConnectionType.Text = Resources.Lang.ТипПодключения;
            kbClose.Text = Resources.Lang.Закрыть;
            kbSave.Text = Resources.Lang.СохранитьИЗакрыть;
            Text = Resources.Lang.Контроллер;
        }

        /// <summary>
        /// Загрузка формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FControllerEdit_Load(object sender, EventArgs e)
        {
            // A default ConnectionSettings is attached to the device here so the reads below
            // cannot hit null.
            if (device.Connection == null)
                device.Connection = new ConnectionSettings();
            // ConnectType is used directly as the combo index, following the designer's item
            // order: 0 is COM and 1 is Ethernet.
            cbConnectionType.SelectedIndex = device.Connection.ConnectType;
            cbTypeDevice.SelectedValue = device.Driver;
            tbDisplayName.Text = device.Name;
            tbIPPort.Text = device.Connection.ToAddress();
            tbPassword.Text = device.Connection.Password ?? string.Empty;
            cbCOMNumber.Text = device.Connection.COM;
            cbBaudRate.Text = device.Connection.BaudRate.ToString();
            // tableGroups must be set before FillTreeView, which uses it to decide which nodes
            // start checked. "0" checks the box and disables the tree; setting Checked also raises
            // CheckedChanged, which sets Enabled again.
            tableGroups = device.TableGroups;
            if (tableGroups == "0")
            {
                tvGroups.Enabled = false;
                chbAllGroups.Checked = true;
            }
            else
            {
                tvGroups.Enabled = true;
                chbAllGroups.Checked = false;
            }
            // LoadDeviceOptions runs last because it reads the type and connection type selected
            // above. For LogicBoy it may override the connection type.
            FillTreeView(tvGroups, DictionaryGroups.GetGroupsList(ECodeDataType.Tables, 0, string.Empty));
            LoadDeviceOptions();
        }

        /// <summary>
        /// Нажатия клавиш
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Setting DialogResult closes the modal dialog without calling ApplyUiToDevice.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Изменение типа контроллера
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbTypeDevice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            LoadDeviceOptions();
        }

        /// <summary>
        /// Переложить данные с интерфейса в устройство
        /// </summary>
        private void ApplyUiToDevice()
        {
            // With the box unchecked, the tree's checks are rebuilt into tableGroups. If no node
            // is checked, tableGroups ends up as an empty string.
            if (chbAllGroups.Checked == true)
                tableGroups = "0";
            else
                CallRecursive(tvGroups);
            DeviceMapper_v3.ParseIpPort(tbIPPort.Text, out string ip, out int port);
            // A blank display name falls back to the visible text of the selected controller type.
            device.Name = string.IsNullOrWhiteSpace(tbDisplayName.Text) ? cbTypeDevice.Text : tbDisplayName.Text;
            // This needs a selected type, because the unboxing cast needs a value.
            device.Driver = (int)cbTypeDevice.SelectedValue;
            device.TableGroups = tableGroups;
            if (device.Connection == null)
                device.Connection = new ConnectionSettings();
            device.Connection.ConnectType = cbConnectionType.SelectedIndex;
            device.Connection.IP = string.IsNullOrWhiteSpace(ip) ? null : ip;
            device.Connection.Port = port;
            device.Connection.COM = string.IsNullOrWhiteSpace(cbCOMNumber.Text) ? null : cbCOMNumber.Text;
            device.Connection.BaudRate = ConvertString.ToInt(cbBaudRate.Text, false);
            // A blank password is stored as null; any other password is trimmed first.
            device.Connection.Password = string.IsNullOrWhiteSpace(tbPassword.Text) ? null : tbPassword.Text.Trim();
        }

        /// <summary>
        /// Сохранить и закрыть форму
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only MetkaChecker is validated; other models go straight to ApplyUiToDevice.
            if ((EModelController)cbTypeDevice.SelectedValue == EModelController.MetkaChecker)
            {
                if (cbConnectionType.SelectedIndex == 1)
                {
                    // The text is parsed the same way ApplyUiToDevice will parse it. An empty IP
                    // shows a warning and keeps the form open.
                    DeviceMapper_v3.ParseIpPort(tbIPPort.Text, out string ip, out int port);
                    if (string.IsNullOrWhiteSpace(ip))
                    {
                        AppLogs.MessageLog(Resources.Lang.УказанныйАдресМожетБытьНеКорректенДляПодключенияИспользуетсяМаскаIPПортЕслиВыНастраиваетеПодключениеПоДоменномуИмениДанноеСообщениеМожноПроигнорировать, ELogStatus.Warning, true);                      
                        return;
                    }
                }
                else
                {
                    // For COM, an empty port text blocks saving, for example when no serial ports
                    // were found.
                    if (string.IsNullOrWhiteSpace(cbCOMNumber.Text))
                    {
                        AppLogs.MessageLog(Resources.Lang.СохранениеНеВозможноНетДоступныхCOMПортов, ELogStatus.Warning, true);
                        return;
                    }
                }
            }
            // The device is changed only after the checks pass; OK then closes the dialog.
            ApplyUiToDevice();
            DialogResult = DialogResult.OK;            
        }

        /// <summary>
        /// Закрыть форму
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Идём по ноде рекурсивно
        /// </summary>
        /// <param name="treeNode">Список групп</param>
        private void PrintRecursive(TreeNode treeNode)
        {
            // This walks the tree depth-first and appends the Tag of each checked descendant. A
            // parent's check does not imply its children's. For example, checked root 1 with
            // checked child 5, and unchecked root 2 with checked child 7, gives "1,5,7".
            foreach (TreeNode tn in treeNode.Nodes)
            {
                if (tn.Checked == true)
                {
                    tableGroups = string.IsNullOrWhiteSpace(tableGroups) ? tn.Tag.ToString() : $"{tableGroups},{tn.Tag}";
                }
                PrintRecursive(tn);
            }
        }

        /// <summary>
        /// Загружаем ноды
        /// </summary>
        /// <param name="treeView">treeView</param>
        private void CallRecursive(TreeView treeView)
        {
            TreeNodeCollection treeNodes = treeView.Nodes;
            // The list is reset so it is rebuilt from scratch. Roots are handled here, each
            // followed by its whole subtree.
            tableGroups = string.Empty;
            foreach (TreeNode tn in treeNodes)
            {
                if (tn.Checked == true)
                {
                    tableGroups = string.IsNullOrWhiteSpace(tableGroups) ? tn.Tag.ToString() : $"{tableGroups},{tn.Tag}";
                }
                PrintRecursive(tn);
            }
        }

        /// <summary>
        /// Добавить группы в TreeView
        /// </summary>
        /// <param name="treeView">treeView</param>
        /// <param name="tablesGroups">Справочник групп</param>
        private void FillTreeView(TreeView treeView, List<DictionaryGroups> tablesGroups)
        {
            treeView.Nodes.Clear();
            // Only groups with ParentID 0 become roots; a group whose parent is missing from the
            // list never appears.
            List<DictionaryGroups> parentNodes = tablesGroups.Where(g => g.ParentID == 0).ToList(); //только родительские группы - т.е. нулевые
            foreach (var parent in parentNodes)
            {
                var ptn = new TreeNode(parent.Name) { Tag = parent.ID };
                // An empty tableGroups checks every node. Otherwise IDs are compared as exact
                // strings, so "1, 5" would not match ID 5.
                if (string.IsNullOrWhiteSpace(tableGroups))
                {
                    ptn.Checked = true;
                }
                else
                {
                    foreach (string id in tableGroups.Split(','))
                    {
                        if (id == ptn.Tag.ToString())
                        {
                            ptn.Checked = true;
                        }
                    }
                }
                treeView.Nodes.Add(ptn);
                FillNode(ptn, tablesGroups); //добавляем дочерние группы для родительского узла
            }
        }

        /// <summary>
        /// Заполнить ноду
        /// </summary>
        /// <param name="parentNode">Основнай нода</param>
        /// <param name="tablesGroups">Справочник групп</param>
        private void FillNode(TreeNode parentNode, List<DictionaryGroups> tablesGroups)
        {
            // Children are found by comparing ParentID with the parent node's Tag converted back
            // to int. The method then recurses into each child to any depth.
            List<DictionaryGroups> childrenNodes = tablesGroups.Where(g => g.ParentID == ConvertString.ToInt(parentNode.Tag)).ToList(); //только дочерние группы
            foreach (var child in childrenNodes)
            {
                var ctn = new TreeNode(child.Name) { Tag = child.ID };
                if (string.IsNullOrWhiteSpace(tableGroups))
                {
                    ctn.Checked = true;
                }
                else
                {
                    foreach (string id in tableGroups.Split(','))
                    {
                        if (id == ctn.Tag.ToString())
                        {
                            ctn.Checked = true;
                        }
                    }
                }
                parentNode.Nodes.Add(ctn);
                FillNode(ctn, tablesGroups); //рекурсивная функция, которая добавляет дочерние элементы для дочернего узла
            }
        }

        /// <summary>
        /// Нажатие на галку "Все группы столов"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbAllGroups_CheckedChanged(object sender, EventArgs e)
        {
            // The tree is disabled while "all groups" is checked; its checks are kept but ignored
            // by ApplyUiToDevice.
            tvGroups.Enabled = !((CheckBox)sender).Checked;
        }

        /// <summary>
        /// Нажатие на кнопку включить отправить тесты
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // The UI is applied first so the test uses the unsaved current settings; this writes
            // into the device object.
            ApplyUiToDevice();
            Button sen = (Button)sender;
            DeviceResponseHost response = new DeviceResponseHost(device.GUID, device.Name);
            // The button's Tag picks the direction: "1" switches on and "0" switches off.
            ControllerService.Test(device, Convert.ToInt32(sen.Tag) == 1, response);
        }

        /// <summary>
        /// Изменение типа подключения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbConnectionType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            LoadDeviceOptions();
        }

        /// <summary>
        /// Загрузить параметры устройства
        /// </summary>
        private void LoadDeviceOptions()
        {
            // Both panels are re-enabled first, so switching away from LogicBoy unlocks them.
            // Models not named in the switch leave the panels as they were.
            pConnectionType.Enabled = true;
            pEthernet.Enabled = true;
            switch ((EModelController)((int)cbTypeDevice.SelectedValue))
            {
                case EModelController.MetkaChecker:
                    ConnectionCotrolsChange();
                    break;
                case EModelController.LogicBoy:
                    // LogicBoy is forced to Ethernet and its connection controls are locked.
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // this does not loop.
                    cbConnectionType.SelectedIndex = 1;
                    ConnectionCotrolsChange();
                    pConnectionType.Enabled = false;
                    pEthernet.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Переключение панелей настроек подключения
        /// </summary>
        private void ConnectionCotrolsChange()
        {
            // Row 1 holds the Ethernet panel and row 2 the COM panel. A height of 0 collapses the
            // hidden one's row and 46 matches the designer height. Any index other than 0 or 1
            // leaves the layout unchanged.
            if (cbConnectionType.SelectedIndex == 0)
            {
                //COM
                tlpCommon.RowStyles[1].Height = 0;
                pEthernet.Visible = false;
                tlpCommon.RowStyles[2].Height = 46;
                pCOM.Visible = true;
            }
            else if (cbConnectionType.SelectedIndex == 1)
            {
                //Net
                tlpCommon.RowStyles[1].Height = 46;
                pEthernet.Visible = true;
                tlpCommon.RowStyles[2].Height = 0;
                pCOM.Visible = false;
            }
        }
    }
}
