/*
 * A modal dialog that edits one customer-display device record. The constructor takes the device
 * and builds a separate working copy of its connection settings, which the tests and the
 * connection dialog use. On Load the fields are filled from the device, and LoadDeviceOptions
 * shows or hides controls for the selected model; choosing another model runs it again. Save
 * checks the COM port for serial models, writes the fields to the device, copies the working
 * connection back and returns OK; until then the device's own fields are not assigned. The test
 * button sends the advertising text through a freshly opened port, and FormClosing stops any send
 * still running and closes its port.
 */
using LormeVan.DeviceManager;
using LormeVan.BusinesLogic;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using LormeVan.Resources;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI.Dictionaries.DevicesEdit;

namespace LormeVan.UI
{
    public partial class FDisplayClientEdit : LormeVan.UI.Components.ThemeForm
    {
        /// <summary>
        /// Token source for the single running QR send; it is replaced on each QR test and
        /// cancelled in FormClosing.
        /// </summary>
        CancellationTokenSource ctsQR = null;
        /// <summary>
        /// Holds at most one opened device for the QR test; the previous entry is closed and
        /// cleared before a new one is added.
        /// </summary>
        private List<DevicesCOM> devicesQR = new List<DevicesCOM>();
        /// <summary>
        /// Used only to cancel a running client-display request before a new test and when the form
        /// closes.
        /// </summary>
        private DeviceDisplay deviceDisplay;

        /// <summary>
        /// The record being edited; its fields are assigned only in btnSave_Click.
        /// </summary>
        private readonly DisplayClientDevice device;
        /// <summary>
        /// Working copy of the connection settings, passed to the connection dialog and the tests;
        /// it reaches device.Connection only through ApplyConnectionUiToDevice on save.
        /// </summary>
        private readonly LormeVan.DeviceManager.Connection connectionUi;
        /// <summary>Идентификатор логического устройства (для SHTRIH_T_D3.ShowProperties)</summary>
        private int deviceId;

        /// <summary>
        /// A null device throws ArgumentNullException. TranslateUI and the combo binding come after
        /// InitializeComponent because they need the controls it creates, and TranslateUI
        /// overwrites the designer texts.
        /// </summary>
        public FDisplayClientEdit(DisplayClientDevice device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connectionUi = ToConnectionUi(device);
            this.deviceDisplay = new DeviceDisplay();

            InitializeComponent();
            TranslateUI();

            cbTypeDevice.DataSource = LormeVan.DeviceManager.DisplayClientService.ModelDisplayClient;
            cbTypeDevice.ValueMember = "ID";
            cbTypeDevice.DisplayMember = "Name";
        }

        /// <summary>
        /// A null Connection is read as a default ConnectionSettings, and IP and port are merged
        /// into one IPPort string by ToAddress. A stored timeout of 0 becomes 100, so 0 gives 100
        /// and 250 stays 250.
        /// </summary>
        private static LormeVan.DeviceManager.Connection ToConnectionUi(DisplayClientDevice source)
        {
            var cs = source.Connection ?? new ConnectionSettings();
            int timeOut = cs.TimeOut == 0 ? 100 : cs.TimeOut;
            return new LormeVan.DeviceManager.Connection
            {
                DeviceID = source.ID,
                ConnectType = cs.ConnectType,
                COM = cs.COM,
                BaudRate = cs.BaudRate,
                IPPort = cs.ToAddress(),
                Login = cs.Login,
                Password = cs.Password,
                TimeOut = timeOut
            };
        }

        /// <summary>
        /// Reverses ToConnectionUi: IPPort is split back into ip and port, a missing Connection is
        /// created, and blank COM or IP values are stored as null rather than as empty text. A
        /// timeout of 0 again becomes 100.
        /// </summary>
        private void ApplyConnectionUiToDevice()
        {
            DeviceMapper_v3.ParseIpPort(connectionUi.IPPort, out string ip, out int port);

            if (device.Connection == null)
                device.Connection = new ConnectionSettings();

            device.Connection.ConnectType = connectionUi.ConnectType;
            device.Connection.COM = string.IsNullOrWhiteSpace(connectionUi.COM) ? null : connectionUi.COM;
            device.Connection.BaudRate = connectionUi.BaudRate;
            device.Connection.IP = string.IsNullOrWhiteSpace(ip) ? null : ip;
            device.Connection.Port = port;
            device.Connection.Login = connectionUi.Login;
            device.Connection.Password = connectionUi.Password;
            device.Connection.TimeOut = connectionUi.TimeOut == 0 ? 100 : connectionUi.TimeOut;
        }

        private void TranslateUI()
        {
            kbClose.Text = Lang.Закрыть;
            kbSave.Text = Lang.СохранитьИЗакрыть;
            lblClosePOS.Text = Lang.ТекстДляЗакрытойКассы;
            tbClosePOS.Text = Lang.КассаНеРаботает;
            bshgOpenProperty.Text = Lang.СвойстваДрайвера;
            chbLoadFonts.Text = Lang.ЗагружатьШрифты;
            lblTestLine2.Text = Lang.РекламаСтрока2;
            bshgTest.Text = Lang.Тест;
            tbTestLine1.Text = Lang.LormeVanПриветствуетВас;
            lblTest.Text = Lang.РекламаСтрока1;
            lblType.Text = Lang.ДисплейПокупателя;
            lblDisplayName.Text = Lang.ИмяУстройства;
            this.Text = Lang.ДисплейПокупателя;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches the form even when a child control
        /// has focus.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Every per-model control is first reset to the base state, so switching models does not
        /// leave the previous model's extras visible. Models not named in the switch keep that
        /// base: property button hidden, test enabled, no brightness.
        /// </summary>
        private void LoadDeviceOptions()
        {
            bshgTest.Enabled = Krypton.Toolkit.ButtonEnabled.True;
            bshgOpenProperty.Text = Lang.Настроить;
            bshgOpenProperty.Visible = false;
            chbLoadFonts.Visible = false;
            lblClosePOS.Visible = true;
            tbClosePOS.Visible = true;
            lblBrightness.Visible = false;
            nudBrightness.Visible = false;

            switch ((EModelDisplayClient)cbTypeDevice.SelectedValue)
            {
                case EModelDisplayClient.CD5220:
                    chbLoadFonts.Visible = true;
                    bshgOpenProperty.Visible = true;
                    break;

                case EModelDisplayClient.TeltarexQR:
                    tbTestLine1.Text = "https://teltarex.ru";
                    bshgOpenProperty.Visible = true;
                    break;

                case EModelDisplayClient.MERTECH:
                case EModelDisplayClient.FPrint_VFD220:
                case EModelDisplayClient.ViTA_V200:
                case EModelDisplayClient.CD7220:
                    bshgOpenProperty.Visible = true;
                    break;

                // This model's property button opens the driver's own property dialog, and it is
                // the only model with the brightness field, which the designer limits to 1–4.
                case EModelDisplayClient.VFD_Standart_199:
                    bshgOpenProperty.Visible = true;
                    bshgOpenProperty.Text = Lang.СвойстваДрайвера;
                    lblBrightness.Visible = true;
                    nudBrightness.Visible = true;
                    break;

                case EModelDisplayClient.NT300:
                    bshgTest.Enabled = Krypton.Toolkit.ButtonEnabled.False;
                    break;
            }
        }

        private void cbTypeDevice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            LoadDeviceOptions();
        }

        /// <summary>
        /// Serial-only models need a COM port that is not empty and not "USB"; MERTECH needs only a
        /// COM value, so "USB" passes; other models are saved without checks. A failed check shows
        /// a message and returns, leaving the dialog open and the device unchanged.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            switch ((EModelDisplayClient)cbTypeDevice.SelectedValue)
            {
                case EModelDisplayClient.CD5220:
                case EModelDisplayClient.TeltarexQR:
                case EModelDisplayClient.FPrint_VFD220:
                case EModelDisplayClient.ViTA_V200:
                case EModelDisplayClient.CD7220:
                    {
                        if (string.IsNullOrEmpty(connectionUi.COM))
                        {
                            AppLogs.MessageLog(Lang.СохранениеНеВозможноНетДоступныхCOMПортов);
                            return;
                        }
                        else
                        {
                            if (connectionUi.COM.Equals("USB"))
                            {
                                AppLogs.MessageLog(Lang.СохранениеНеВозможноДанноеУстройствоНеПоддерживаетПодключениеПоUSB);
                                return;
                            }
                        }
                        break;
                    }
                case EModelDisplayClient.MERTECH:
                    {
                        if (string.IsNullOrEmpty(connectionUi.COM))
                        {
                            AppLogs.MessageLog(Lang.СохранениеНеВозможноНетДоступныхCOMПортов);
                            return;
                        }
                        break;
                    }
            }

            // deviceId comes from device.ID at load or from the driver property dialog, so the ID
            // is rewritten as that number's text.
            device.ID = deviceId.ToString();
            device.Driver = (int)cbTypeDevice.SelectedValue;
            // An empty or whitespace name falls back to the model's display text.
            device.Name = string.IsNullOrWhiteSpace(tbDisplayName.Text) ? cbTypeDevice.Text : tbDisplayName.Text;
            // The three lines are stored joined with ';', e.g. "A;B;C"; Load splits on ';', so a
            // ';' typed inside a line shifts the later parts.
            device.Advertising = tbTestLine1.Text + ";" + tbTestLine2.Text + ";" + tbClosePOS.Text;
            device.IsLoadFont = chbLoadFonts.Checked;
            device.Brightness = (int)nudBrightness.Value;

            ApplyConnectionUiToDevice();

            // Setting DialogResult closes the modal dialog; it runs only after the connection has
            // been copied onto the device.
            DialogResult = DialogResult.OK;
        }

        private void FDevicesEdit_Load(object sender, EventArgs e)
        {
            // The model must be selected before LoadDeviceOptions, because that method switches on
            // cbTypeDevice.SelectedValue. For TeltarexQR it also fills tbTestLine1 with a URL, and
            // the stored advertising text loaded below overwrites it.
            cbTypeDevice.SelectedValue = device.Driver;
            LoadDeviceOptions();
            tbDisplayName.Text = device.Name;
            chbLoadFonts.Checked = device.IsLoadFont;
            // device.Brightness must lie within 1–4, the designer's range; NumericUpDown throws
            // ArgumentOutOfRangeException for other values.
            nudBrightness.Value = device.Brightness;
            if (device.Advertising != null && device.Advertising.Length >= 2)
            {
                string[] text = device.Advertising.Split(';');
                tbTestLine1.Text = text[0];
                tbTestLine2.Text = text.Length >= 2 ? text[1] : string.Empty;
                tbClosePOS.Text = text.Length >= 3 ? text[2] : string.Empty;
            }
            
            // Parsed last; the tests and the save use it.
            this.deviceId = ConvertString.ToInt(device.ID);
        }

        /// <summary>
        /// Creates a source if there is none, then cancels the current one, so the check after
        /// Cancel is always true: the old send sees cancellation through its token, and the new
        /// send starts with a fresh source.
        /// </summary>
        private void RequestDisplayQR(List<DevicesCOM> devicesCOM, string message)
        {
            if (ctsQR == null)
                ctsQR = new CancellationTokenSource();

            ctsQR.Cancel(true);
            if (ctsQR.Token.IsCancellationRequested)
            {
                ctsQR.Dispose();
                ctsQR = new CancellationTokenSource();
                RequestDisplayQRAsync(devicesCOM, ctsQR, message);
            }
        }

        /// <summary>
        /// The send runs on a pool thread; every exception, cancellation included, is swallowed.
        /// Being async void, callers do not wait for it.
        /// </summary>
        public async void RequestDisplayQRAsync(List<DevicesCOM> devicesCOM, CancellationTokenSource cts, string message)
        {
            try
            {
                await Task.Run(() =>
                {
                    DisplayClientService.SendTextDisplayQR(devicesCOM, cts.Token, message, true);
                }, cts.Token);
            }
            catch (Exception){ }
        }

        /// <summary>
        /// Cancels a client request in progress, opens a port with timeout 100 for the selected
        /// model, loads fonts, adds the device to the static DeviceDisplay.devices list and
        /// requests the two lines. A port that fails to open shows a message and stops the test.
        /// </summary>
        private async void TestDisplayClient()
        {
            try
            {
                if (deviceDisplay.IsAvailable)
                    deviceDisplay.CancelRequestDisplayClient();
                DevicesCOM itemDevice = new DevicesCOM(connectionUi.COM, connectionUi.BaudRate, 100, (int)cbTypeDevice.SelectedValue, false, deviceId);
                if (!itemDevice.OpenPortSpecial())
                {
                    AppLogs.MessageLog(Lang.НеУдалосьПередатьТекстНаДисплейПокупателя);
                    return;
                }

                itemDevice.IsLoadFont = await DeviceDisplay.LoadFontDisplayClientAsync(itemDevice);
                DeviceDisplay.devices.Add(itemDevice);
                DeviceDisplay.RequestDisplayClient(tbTestLine1.Text, tbTestLine2.Text);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FDisplayClientEdit.TestDisplayClient]");
                AppLogs.MessageLog(Lang.НеУдалосьПередатьТекстНаДисплейПокупателя);
            }
        }

        /// <summary>
        /// A previous QR device is stopped first: its send is cancelled, the UI thread waits one
        /// second so the send can stop, and only then is its port closed.
        /// </summary>
        private async void TestDisplayQR()
        {
            try
            {
                if (devicesQR.Count > 0)
                {
                    if (ctsQR != null)
                    {
                        ctsQR.Cancel(true);
                        Thread.Sleep(1000);
                    }
                    devicesQR[0].ClosePort();
                    devicesQR.Clear();
                }

                DevicesCOM itemDevice = new DevicesCOM(connectionUi.COM, connectionUi.BaudRate, 100, (int)cbTypeDevice.SelectedValue);
                if (!itemDevice.OpenPortSpecial())
                {
                    AppLogs.MessageLog(Lang.НеУдалосьПередатьТекстНаДисплейПокупателя);
                    return;
                }

                devicesQR.Add(itemDevice);
                RequestDisplayQR(devicesQR, tbTestLine1.Text);

            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FDisplayClientEdit.TestDisplayQR]");
                AppLogs.MessageLog(Lang.НеУдалосьПередатьТекстНаДисплейПокупателя);
            }
        }

        /// <summary>
        /// The QR model goes to TestDisplayQR; every other model uses TestDisplayClient.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            if ((EModelDisplayClient)cbTypeDevice.SelectedValue == EModelDisplayClient.TeltarexQR)
            {
                TestDisplayQR();
                return;
            }

            TestDisplayClient();
        }

        /// <summary>
        /// Cancels and disposes the QR token source, closes the QR port, then cancels any
        /// client-display request.
        /// </summary>
        private void FDisplayClientEdit_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (ctsQR != null)
            {
                ctsQR.Cancel(true);
                ctsQR.Dispose();
            }
            if (devicesQR.Count > 0)
            {
                devicesQR[0].ClosePort();
                devicesQR.Clear();
            }
            if (deviceDisplay.IsAvailable)
                deviceDisplay.CancelRequestDisplayClient();
        }

        /// <summary>
        /// For VFD_Standart_199 a notice is shown, and the driver dialog's return value replaces
        /// deviceId, which btnSave_Click stores as device.ID. Other models open the connection
        /// dialog on connectionUi, modal to this form and disposed when it closes.
        /// </summary>
        private void btnOpenProperty_Click(object sender, EventArgs e)
        {
            if ((EModelDisplayClient)cbTypeDevice.SelectedValue == EModelDisplayClient.VFD_Standart_199)
            {
                AppLogs.MessageLog(Lang.ДляЗаписиНастроекМожетПотребоватьсяЗапускПрограммыИлиДрайвераШтрихаОтИмениАдминистратораДрайверИспользуетЗаписьНастроекЛогическихУстройствВРеестр);
                deviceId = SHTRIH_T_D3.ShowProperties();
            }
            else
            {
                using (FConnectionDevice fConnectionDevice = new FConnectionDevice(connectionUi, false))
                {
                    fConnectionDevice.ShowDialog(this);
                }
            }
        }
    }
}
