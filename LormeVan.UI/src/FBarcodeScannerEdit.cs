/*
 * Edits a ScannerDevice in place as a modal dialog. The constructor fills the fixed choice lists.
 * Load copies the device's values into the controls and builds the HID device list. Save validates
 * the choices, writes them back into the same object and sets DialogResult.OK. The connection
 * choice drives which groups are enabled or visible, through UpdateConnectionDependentUi and then
 * UpdateHidDeviceUi.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;

namespace LormeVan.UI
{
    public partial class FBarcodeScannerEdit : Form
    {
        /// <summary>
        /// First entry of the connection list; choosing it means USB-HID. On load, an empty or
        /// whitespace stored COM value selects this entry.
        /// </summary>
        private const string UsbHidConnectionLabel = "USB-HID";

        /// <summary>
        /// The caller's object, changed directly; fields are written only by kbSave_Click.
        /// </summary>
        private readonly DeviceManager.Models.Devices_v3.ScannerDevice _device;

        /// <summary>
        /// InitializeComponent must run before any control is touched, and the lists must be filled
        /// before Load sets their SelectedValue.
        /// </summary>
        public FBarcodeScannerEdit(DeviceManager.Models.Devices_v3.ScannerDevice device)
        {
            _device = device ?? throw new ArgumentNullException(nameof(device));
            InitializeComponent();
            TranslateUI();

            kcbConnection.Items.Add(UsbHidConnectionLabel);
            kcbConnection.Items.AddRange(DeviceManager.Models.Devices_v3.DeviceUiCatalog.ComPorts);

            PreparingSuffix();
            PreparingKeyForGS();
            PreparingHidMode();
        }

        private void TranslateUI()
        {
            kbClose.Text = Resources.Lang.Закрыть;
            kbSave.Text = Resources.Lang.СохранитьИЗакрыть;
            kgbDisplayName.Text = Resources.Lang.ИмяУстройства;

            Text = Resources.Lang.СканерШтрихкодов;
        }

        /// <summary>
        /// The ID of the chosen item is stored as _device.Suffix, so picking "CR" stores 1.
        /// </summary>
        private void PreparingSuffix()
        {
            var items = new List<ItemSimple>
            {
                new ItemSimple(0, "CR+LF"),
                new ItemSimple(1, "CR"),
                new ItemSimple(2, "LF")
            };

            kcbSuffix.ValueMember = "ID";
            kcbSuffix.DisplayMember = "Name";
            kcbSuffix.DataSource = items;
        }

        /// <summary>
        /// The ID of the chosen item is stored as _device.KeyForGsSymbol; "Нет" stores 0.
        /// </summary>
        private void PreparingKeyForGS()
        {
            var items = new List<ItemSimple>
            {
                new ItemSimple(0, "Нет"),
                new ItemSimple(1, "F8"),
                new ItemSimple(2, "F12")
            };

            kcbKeyForGsSymbol.ValueMember = "ID";
            kcbKeyForGsSymbol.DisplayMember = "Name";
            kcbKeyForGsSymbol.DataSource = items;
        }

        /// <summary>
        /// These IDs are cast directly to ScannerHidMode on save, so they must equal that enum's
        /// member values.
        /// </summary>
        private void PreparingHidMode()
        {
            var items = new List<ItemSimple>
            {
                new ItemSimple(0, "Авто"),
                new ItemSimple(1, "Windows (как клавиатура)"),
                new ItemSimple(2, "Выбрать устройство")
            };

            kcbHidMode.ValueMember = "ID";
            kcbHidMode.DisplayMember = "Name";
            kcbHidMode.DataSource = items;
        }

        private void FBarcodeScannerEdit_Load(object sender, EventArgs e)
        {
            // Creates the settings object so the COM read below cannot dereference null.
            if (_device.Connection == null)
            {
                _device.Connection = new DeviceManager.Models.Devices_v3.ConnectionSettings();
            }

            ktbDisplayName.Text = _device.Name;
            // On a DropDownList combo, setting Text selects the item with matching text.
            kcbConnection.Text = string.IsNullOrWhiteSpace(_device.Connection.COM) ? UsbHidConnectionLabel : _device.Connection.COM;
            kcbSuffix.SelectedValue = _device.Suffix;
            kcbKeyForGsSymbol.SelectedValue = _device.KeyForGsSymbol;
            kcbHidMode.SelectedValue = (int)_device.HidMode;

            // Passing the stored VID/PID keeps the saved device selectable even when it is not
            // currently attached.
            RefreshHidDeviceList(_device.HidVid, _device.HidPid);
            UpdateConnectionDependentUi();
        }

        private void kbSave_Click(object sender, EventArgs e)
        {
            bool isUsbHid = IsUsbHidConnectionSelected();
            // Any COM-port connection always saves as Auto.
            DeviceManager.Models.Devices_v3.ScannerHidMode hidMode = isUsbHid
                ? (DeviceManager.Models.Devices_v3.ScannerHidMode)(int)kcbHidMode.SelectedValue
                : DeviceManager.Models.Devices_v3.ScannerHidMode.Auto;

            ushort sendVid = 0;
            ushort sendPid = 0;

            // Select-device mode needs a real entry; the placeholder has Vid 0 and is rejected,
            // and the return keeps the dialog open with nothing saved.
            if (isUsbHid && hidMode == DeviceManager.Models.Devices_v3.ScannerHidMode.SelectDevice)
            {
                if (kcbHidDevice.SelectedItem is DeviceManager.BarcodeInput_v2.HidKeyboardDeviceInfo hidInfo && hidInfo.Vid != 0)
                {
                    sendVid = hidInfo.Vid;
                    sendPid = hidInfo.Pid;
                }
                else
                {
                    AppLogs.ShowWarning("Конечное устройство не выбрано. Выберите устройство HID-сканера из списка.");
                    return;
                }
            }

            // An empty name becomes the form caption plus the connection, e.g. "<caption> (COM3)".
            _device.Name = string.IsNullOrWhiteSpace(ktbDisplayName.Text)
                ? $"{Text} ({kcbConnection.Text})"
                : ktbDisplayName.Text;

            if (_device.Connection == null)
            {
                _device.Connection = new DeviceManager.Models.Devices_v3.ConnectionSettings();
            }

            _device.Connection.COM = string.IsNullOrWhiteSpace(kcbConnection.Text) ? null : kcbConnection.Text;
            _device.Suffix = (int)kcbSuffix.SelectedValue;
            _device.KeyForGsSymbol = (int)kcbKeyForGsSymbol.SelectedValue;
            _device.HidMode = hidMode;
            _device.HidVid = sendVid;
            _device.HidPid = sendPid;
            // Hex with four digits, e.g. VID 1234 and PID 1 give "VID_04D2&PID_0001"; VID 0 leaves
            // the name empty.
            _device.HidDeviceName = sendVid == 0
                ? string.Empty
                : $"VID_{sendVid:X4}&PID_{sendPid:X4}";

            // If any other scanner (different GUID) is active, this one is saved as inactive, so
            // this dialog never adds a second active scanner.
            if (DeviceManager.Models.Devices_v3.DevicesRegistry.OfTypeActive<DeviceManager.Models.Devices_v3.ScannerDevice>()
                .Where(d => d.GUID != _device.GUID)
                .Any())
            {
                AppLogs.ShowWarning("Обнаружены сканеры отмеченные, как активные. Текущее устройство будет сохранено в статусе отключено.");
                _device.Status = false;
            }

            // Setting DialogResult closes the modal form and reports success to the caller.
            DialogResult = DialogResult.OK;
        }

        private void kbClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void kcbConnection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateConnectionDependentUi();
        }

        private void kcbHidMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateHidDeviceUi();
        }

        private void kbRefreshHid_Click(object sender, EventArgs e)
        {
            // Prefers the current selection; if nothing is selected, falls back to the stored
            // VID/PID.
            var current = kcbHidDevice.SelectedItem as DeviceManager.BarcodeInput_v2.HidKeyboardDeviceInfo;
            ushort preferVid = current?.Vid ?? _device.HidVid;
            ushort preferPid = current?.Pid ?? _device.HidPid;

            RefreshHidDeviceList(preferVid, preferPid);
            UpdateHidDeviceUi();
        }

        private bool IsUsbHidConnectionSelected()
        {
            return string.Equals(kcbConnection.Text, UsbHidConnectionLabel, StringComparison.OrdinalIgnoreCase);
        }

        private void UpdateConnectionDependentUi()
        {
            bool usbHid = IsUsbHidConnectionSelected();

            kgbKeyForGsSymbol.Enabled = usbHid;

            // Группа "Суффикс конца строки" неактуальна для USB-HID.
            kgbSuffix.Enabled = !usbHid;

            // Режим USB-HID применим только к USB-HID подключению
            kgbHidMode.Enabled = usbHid;
            kgbHidMode.Visible = usbHid;

            // выбор устройства — только при включённом режиме «Выбрать устройство» и USB-HID
            kgbHidDevice.Visible = usbHid;
            UpdateHidDeviceUi();
        }

        private void UpdateHidDeviceUi()
        {
            bool usbHid = IsUsbHidConnectionSelected();
            // The device picker is active only for USB-HID in select-device mode; the null check
            // avoids casting before the mode list is bound.
            bool caseB = usbHid
                && kcbHidMode.SelectedValue != null
                && (int)kcbHidMode.SelectedValue == (int)DeviceManager.Models.Devices_v3.ScannerHidMode.SelectDevice;

            kgbHidDevice.Enabled = caseB;
            kbRefreshHid.Enabled = caseB;
            kcbHidDevice.Enabled = caseB;
        }

        /// <summary>
        /// Rebuilds the HID list from enumeration and selects the entry matching
        /// selectVid/selectPid, else the first entry.
        /// </summary>
        private void RefreshHidDeviceList(ushort selectVid, ushort selectPid)
        {
            List<DeviceManager.BarcodeInput_v2.HidKeyboardDeviceInfo> devices =
                DeviceManager.BarcodeInput_v2.HidBarcodeScanner_v2.EnumerateKeyboardDevices();

            // A saved device missing from the enumeration is inserted at the top, named by its
            // stored name or by its VID/PID text.
            if (selectVid != 0 && !devices.Any(d => d.Vid == selectVid && d.Pid == selectPid))
            {
                devices.Insert(0, new DeviceManager.BarcodeInput_v2.HidKeyboardDeviceInfo(
                    selectVid,
                    selectPid,
                    string.IsNullOrWhiteSpace(_device.HidDeviceName)
                        ? $"VID_{selectVid:X4}&PID_{selectPid:X4}"
                        : _device.HidDeviceName));
            }

            // A Vid 0 placeholder keeps the list non-empty; save refuses it in select-device mode.
            if (devices.Count == 0)
            {
                devices.Add(new DeviceManager.BarcodeInput_v2.HidKeyboardDeviceInfo(0, 0, "Подключите сканер и обновите список"));
            }

            // Clearing DataSource first makes the combo rebind to the new list with DisplayName
            // shown.
            kcbHidDevice.DataSource = null;
            kcbHidDevice.DisplayMember = "DisplayName";
            kcbHidDevice.DataSource = devices;

            // With selectVid 0 and an empty enumeration, this matches the 0/0 placeholder; with no
            // match it falls back to index 0.
            int found = devices.FindIndex(d => d.Vid == selectVid && d.Pid == selectPid);
            kcbHidDevice.SelectedIndex = found >= 0 ? found : 0;
        }
    }
}
