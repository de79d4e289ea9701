/*
 * Edits the passed PosDevice in a modal dialog. The constructor binds the terminal-type and
 * response-encoding lists and builds connectionUi, a separate Connection model made from the
 * device's connection settings. Load copies the device fields into the controls, and LoadOptions
 * then shows only the controls and header buttons that apply to the selected terminal model. Save
 * writes the form fields and connectionUi back into the same device object and sets DialogResult
 * to OK; Close or Escape only sets Cancel. The report, registration and connection buttons work on
 * a fresh PosDevice from GetPosDevice, so they use unsaved edits without touching the device.
 */
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.Resources;
using LormeVan.UI.Components;
using LormeVan.UI.Dictionaries.DevicesEdit;
using LormeVan.UI.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Connection = LormeVan.DeviceManager.Connection;

namespace LormeVan.UI
{
    public partial class FPOSEdit : ThemeForm
    {
        /// <summary>
        /// The caller's instance; it is changed in place only by ApplyFormToDevice on save, so the
        /// caller sees the edits through its own reference.
        /// </summary>
        private readonly PosDevice device;
        /// <summary>
        /// Working connection model. FConnectionDevice and LoadOptions edit it, GetPosDevice copies
        /// it into every snapshot, and ApplyConnectionUiToDevice writes it back on save.
        /// </summary>
        private readonly Connection connectionUi;

        /// <summary>
        /// A null device throws ArgumentNullException before any control exists. The data sources
        /// are bound here so that the SelectedValue assignments in Load can find matching items.
        /// </summary>
        public FPOSEdit(PosDevice device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            connectionUi = ToConnectionUi(device);

            InitializeComponent();

            // GetPosDevice and ApplyFormToDevice unbox SelectedValue with (int), and LoadOptions
            // casts it to EPosModel, so the ID values of these items must be boxed ints.
            kcbTypeDevice.DataSource = PosService.PosTerminals;
            kcbTypeDevice.ValueMember = "ID";
            kcbTypeDevice.DisplayMember = "Name";

            // The ID is stored as DcResponseEncoding; 0 is also the value SelectedDcEncoding
            // returns when nothing is selected.
            cbDcEncoding.DataSource = new[]
            {
                new DeviceItem(0, "UTF-8"),
                new DeviceItem(1251, "Windows-1251")
            };
            cbDcEncoding.ValueMember = "ID";
            cbDcEncoding.DisplayMember = "Name";
        }

        /// <summary>
        /// Создаёт модель для вкладки подключения на основе PosDevice.
        /// </summary>
        private static Connection ToConnectionUi(PosDevice source)
        {
            // A device with no Connection gets a default ConnectionSettings, so the form always
            // has a model to edit. IP and port are merged into one IPPort string by ToAddress, and
            // DeviceID takes the device's ID.
            var connection = source.Connection ?? new ConnectionSettings();
            return new Connection
            {
                BaudRate = connection.BaudRate,
                COM = connection.COM,
                ConnectType = connection.ConnectType,
                DeviceID = source.ID,
                IPPort = connection.ToAddress(),
                Login = connection.Login,
                Password = connection.Password,
                TimeOut = connection.TimeOut
            };
        }

        /// <summary>
        /// Переносим данные из DeviceManager.Connection в PosDevice.Connection.
        /// </summary>
        private void ApplyConnectionUiToDevice()
        {
            // ParseIpPort splits IPPort back into ip and port, undoing the ToAddress merge done in
            // ToConnectionUi.
            DeviceMapper_v3.ParseIpPort(connectionUi.IPPort, out var ip, out var port);

            if (device.Connection == null)
                device.Connection = new ConnectionSettings();

            device.Connection.ConnectType = connectionUi.ConnectType;
            // Blank or whitespace COM and IP values are stored as null rather than as empty text.
            device.Connection.COM = string.IsNullOrWhiteSpace(connectionUi.COM) ? null : connectionUi.COM;
            device.Connection.BaudRate = connectionUi.BaudRate;
            device.Connection.IP = string.IsNullOrWhiteSpace(ip) ? null : ip;
            device.Connection.Port = port;
            device.Connection.Login = connectionUi.Login;
            device.Connection.Password = connectionUi.Password;
            device.Connection.TimeOut = connectionUi.TimeOut;

            // The device ID is taken from connectionUi.DeviceID, which the POS_NFC branch of
            // bshgConnection_Click may replace with the comment returned by GetTocken.
            device.ID = connectionUi.DeviceID;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// KeyPreview is on for this form, so Escape arrives here even when a child control has
        /// focus. Setting DialogResult on a modal form closes it.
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
        /// Form fields are applied first and then the connection model. Setting OK closes the
        /// dialog with the device already updated.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            ApplyFormToDevice();
            ApplyConnectionUiToDevice();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// LoadOptions must run after SelectedValue is set, because it reads the selected terminal
        /// model to decide what to show.
        /// </summary>
        private void FDevicesEdit_Load(object sender, EventArgs e)
        {
            ktbDisplayName.Text = device.Name;
            ktbSerialNumber.Text = device.SerialNumber;
            tbCodeISO.Text = device.CurrencyCode;
            kcbTypeDevice.SelectedValue = device.Driver;
            chbControlReport.Checked = device.IsControlReport;
            tbMerchantId.Text = device.MerchantId;
            tbQrId.Text = device.QrcId;
            cbDcEncoding.SelectedValue = device.DcResponseEncoding;

            LoadOptions();
        }

        /// <summary>
        /// Builds a new PosDevice from the current control values and connectionUi without touching
        /// device. Only GroupID comes from the edited device, and ID is not set here. A blank
        /// display name falls back to the display text of the selected terminal type.
        /// </summary>
        private PosDevice GetPosDevice()
        {
            PosDevice PosDev = new PosDevice
            {
                GroupID = device.GroupID,
                Name = string.IsNullOrWhiteSpace(ktbDisplayName.Text) ? kcbTypeDevice.Text : ktbDisplayName.Text,
                Driver = (int)kcbTypeDevice.SelectedValue,
                SerialNumber = ktbSerialNumber.Text,
                CurrencyCode = tbCodeISO.Text,
                IsControlReport = chbControlReport.Checked,
                MerchantId = tbMerchantId.Text,
                QrcId = tbQrId.Text,
                DcResponseEncoding = SelectedDcEncoding()
            };

            // Same IP/port split and null-for-blank rules as ApplyConnectionUiToDevice, applied to
            // the snapshot instead.
            DeviceMapper_v3.ParseIpPort(connectionUi.IPPort, out var ip, out var port);

            if (PosDev.Connection == null)
                PosDev.Connection = new ConnectionSettings();

            PosDev.Connection.ConnectType = connectionUi.ConnectType;
            PosDev.Connection.COM = string.IsNullOrWhiteSpace(connectionUi.COM) ? null : connectionUi.COM;
            PosDev.Connection.BaudRate = connectionUi.BaudRate;
            PosDev.Connection.IP = string.IsNullOrWhiteSpace(ip) ? null : ip;
            PosDev.Connection.Port = port;
            PosDev.Connection.Login = connectionUi.Login;
            PosDev.Connection.Password = connectionUi.Password;
            PosDev.Connection.TimeOut = connectionUi.TimeOut;

            return PosDev;
        }

        /// <summary>
        /// Writes the same fields as GetPosDevice, but into the caller's device, and then copies
        /// the connection model as well.
        /// </summary>
        private void ApplyFormToDevice()
        {
            device.Name = string.IsNullOrWhiteSpace(ktbDisplayName.Text) ? kcbTypeDevice.Text : ktbDisplayName.Text;
            device.Driver = (int)kcbTypeDevice.SelectedValue;
            device.SerialNumber = ktbSerialNumber.Text;
            device.CurrencyCode = tbCodeISO.Text;
            device.IsControlReport = chbControlReport.Checked;
            device.MerchantId = tbMerchantId.Text;
            device.QrcId = tbQrId.Text;
            device.DcResponseEncoding = SelectedDcEncoding();
            ApplyConnectionUiToDevice();
        }

        /// <summary>
        /// The type pattern covers a null SelectedValue (no item selected) and returns 0 in that
        /// case.
        /// </summary>
        private int SelectedDcEncoding()
        {
            return cbDcEncoding.SelectedValue is int value ? value : 0;
        }


        /// <summary>
        /// Runs the totals reconciliation on the terminal first. If that fails, it warns with
        /// data.Response and stops. Otherwise it prints on the first active fiscal printer, if
        /// there is one; a failed print only warns, and the info message and Receipt.ReportZ still
        /// follow.
        /// </summary>
        private async void btnReportZ_Click(object sender, EventArgs e)
        {
            DataTemplate data = new DataTemplate();
            var PosDevice = GetPosDevice();

            // Выполняем последовательность
            if (!PosService.TerminalReportZ(PosDevice, data)) //согласно xsd не передается Дата и время
            {
                AppLogs.ShowWarning(data.Response);
                return;
            }

            // With no active fiscal printer, printing is skipped without any message.
            PrinterDevice printer = PrinterService.ActiveFiscalPrinters().FirstOrDefault();
            if (printer != null)
            {
                // Печать (Состояние печати сохраняется в data)
                data.Response = AppLogs.MessageLog("Начата процедура печати сверки итогов по терминалу", ELogStatus.Information);
                // data.Response was just replaced by the log message, so a print warning shows
                // whatever PrintServiceDocAsync leaves in Response.
                if (!await PrinterService.PrintServiceDocAsync(printer, data, EReceiptTemplateType.ReportZ))
                    AppLogs.ShowWarning(data.Response);
            }

            AppLogs.ShowInfo(
               Lang._0ВыполненаСверкаИтоговПоТерминалу,
               PosDevice.Name);

            // The receipt is created with the terminal type's display text, not the device name.
            Receipt receipt = new Receipt(0, kcbTypeDevice.Text);
            receipt.ReportZ(0);
        }

        /// <summary>
        /// Same order as the reconciliation: terminal call, optional print, info message, then a
        /// receipt entry, here through ReportX.
        /// </summary>
        private async void btnControlPrintX_Click_Click(object sender, EventArgs e)
        {
            DataTemplate data = new DataTemplate();
            var PosDevice = GetPosDevice();

            // Выполняем последовательность
            if (!PosService.TerminalReportX(PosDevice, data))
            {
                AppLogs.ShowWarning(data.Response);
                return;
            }

            // The first active fiscal printer is used; none means no printing.
            PrinterDevice printer = PrinterService.ActiveFiscalPrinters().FirstOrDefault();
            if (printer != null)
            {
                // Печать (Состояние печати сохраняется в data)
                data.Response = AppLogs.MessageLog("Начата процедура печати краткого отчета по терминалу", ELogStatus.Information);
                if (!await PrinterService.PrintServiceDocAsync(printer, data, EReceiptTemplateType.ReportZ))
                    AppLogs.ShowWarning(data.Response);
            }

            AppLogs.ShowInfo(
               "{0}. Снят краткий отчёт по терминалу.",
               PosDevice.Name);

            Receipt receipt = new Receipt(0, kcbTypeDevice.Text);
            receipt.ReportX(0);
        }

        /// <summary>
        /// Same order as the other reports, but no Receipt entry is made after the info message.
        /// </summary>
        private async void btnControlPrint_Click(object sender, EventArgs e)
        {
            DataTemplate data = new DataTemplate();
            var PosDevice = GetPosDevice();

            // Выполняем последовательность
            if (!PosService.TerminalControlReport(PosDevice, data))
            {
                AppLogs.ShowWarning(data.Response);
                return;
            }

            PrinterDevice printer = PrinterService.ActiveFiscalPrinters().FirstOrDefault();
            if (printer != null)
            {
                // Печать (Состояние печати сохраняется в data)
                data.Response = AppLogs.MessageLog("Начата процедура печати полного отчета по терминалу", ELogStatus.Information);
                if (!await PrinterService.PrintServiceDocAsync(printer, data, EReceiptTemplateType.ReportZ))
                    AppLogs.ShowWarning(data.Response);
            }

            AppLogs.ShowInfo(
               Lang._0СнятПолныйОтчётПоТерминалу,
               PosDevice.Name);
        }

        /// <summary>
        /// Fires only on selection changes the user commits, so the visible options follow a newly
        /// chosen terminal type.
        /// </summary>
        private void cbTypeDevice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            LoadOptions();
        }

        /// <summary>
        /// First resets every optional control to hidden, the registration button to its default
        /// text with no tooltip, and the logo to NoImage. The switch then enables only what the
        /// selected model needs, so models with no case keep this reset state. For some models it
        /// also changes connectionUi, and that change stays even if another model is picked later.
        /// </summary>
        private void LoadOptions()
        {
            bshgRegDLL.Visible = false;
            bshgRegDLL.Text = "Регистрация DLL";
            bshgRegDLL.ToolTipBody = string.Empty;
            bshgConnection.Visible = false;
            chbControlReport.Visible = false;
            pbLogoDevice.BackgroundImage = Properties.Resources.NoImage;
            lblMerchantId.Visible = false;
            tbMerchantId.Visible = false;
            lblQrId.Visible = false;
            tbQrId.Visible = false;
            lblDcEncoding.Visible = false;
            cbDcEncoding.Visible = false;

            //отрисовка логотипа
            switch ((EPosModel)kcbTypeDevice.SelectedValue)
            {
                case EPosModel.SberbankRF: //Сбербанк
                    pbLogoDevice.BackgroundImage = Properties.Resources.sber_logo;
                    chbControlReport.Visible = true;
                    bshgRegDLL.Visible = true;
                    break;
                case EPosModel.SberBankOnline:
                    pbLogoDevice.BackgroundImage = Properties.Resources.sber_logo;
                    bshgConnection.Visible = true;
                    connectionUi.ConnectType = 1; //сетевое подключение
                    // The network connection type is forced, and a blank address becomes empty
                    // text with no default.
                    connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort) ? string.Empty : connectionUi.IPPort;
                    break;
                case EPosModel.UCS:
                    pbLogoDevice.BackgroundImage = Properties.Resources.ucs_logo;
                    bshgRegDLL.Visible = true;
                    break;
                case EPosModel.PBF:
                    pbLogoDevice.BackgroundImage = Properties.Resources.pbf_group_logo;
                    break;
                case EPosModel.VendronEndpoint:
                    bshgConnection.Visible = true;
                    connectionUi.ConnectType = 1; //сетевое подключение
                    // The default address is used only when none is set; an existing address is
                    // kept.
                    connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort) ? "127.0.0.1:12800" : connectionUi.IPPort;
                    break;
                case EPosModel.POS_MEILG:
                    bshgConnection.Visible = true;
                    connectionUi.ConnectType = 1; //сетевое подключение
                    // Unlike VendronEndpoint, this default has no port part.
                    connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort) ? "127.0.0.1" : connectionUi.IPPort;
                    break;
                case EPosModel.POS_ATOL:
                    pbLogoDevice.BackgroundImage = Properties.Resources.atol_logo;
                    break;
                case EPosModel.POS_NFC:
                    bshgConnection.Visible = true; // AndroidNfc
                    break;
                case EPosModel.EMV_SberbankRF:
                    bshgConnection.Visible = true; // EMV Sberbank
                    break;
                case EPosModel.MERCHANT_TRANSACTIONS_2_0:
                    lblDcEncoding.Visible = true;
                    cbDcEncoding.Visible = true;
                    break;
                // The registration button is reused as a binding button with its own text and
                // tooltip, and the merchant and QR fields are shown.
                case EPosModel.POS_OPLATI_BY:
                    bshgConnection.Visible = true;
                    bshgRegDLL.Visible = true;
                    bshgRegDLL.Text = "Привязка";
                    bshgRegDLL.ToolTipBody = "Запрос на привязку кассовой ссылки к кассе";
                    lblMerchantId.Visible = true;
                    tbMerchantId.Visible = true;
                    lblQrId.Visible = true;
                    tbQrId.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// The selected model decides the action. SberbankRF and UCS register a library with
        /// regsvr32, POS_OPLATI_BY binds the cash register, and every other model only logs a
        /// notice.
        /// </summary>
        private void btnRegDLL_Click(object sender, EventArgs e)
        {
            try
            {
                string pathToDLL = string.Empty;
                string title = string.Empty;
                string filter = string.Empty;
                var posDevice = GetPosDevice();
                switch ((EPosModel)posDevice.Driver)
                {
                    case EPosModel.SberbankRF:
                        pathToDLL = @"C:\sc552\sbrf.dll";
                        title = "Укажите путь до библиотеки sbrf.dll";
                        filter = "DLL Files (*.dll)|*.dll";
                        break;
                    case EPosModel.UCS:
                        pathToDLL = @"C:\UCS\BIN\UCS_MA.ocx";
                        title = "Укажите путь до файла UCS_MA.ocx";
                        filter = "OCX Files (*.ocx)|*.ocx";
                        break;
                    case EPosModel.POS_OPLATI_BY:
                        // Binds using the snapshot. On success, the serial field is refreshed from
                        // posDevice after the call and the result text is shown.
                        if (!PosService.BindCashRegisterQrc(posDevice, out string bindResult))
                        {
                            AppLogs.ShowWarning(bindResult);
                            return;
                        }

                        ktbSerialNumber.Text = posDevice.SerialNumber;
                        AppLogs.ShowInfo(bindResult);
                        return;
                    default:
                        // Shows the informational notice and stops without running anything.
                        AppLogs.MessageLog(
                            "Для данного вида оборудования регистрация DLL не предусмотрена.",
                            ELogStatus.Information, true);
                        return;
                }

                // The file dialog appears only when the default path does not exist; cancelling it
                // stops the registration.
                if (!System.IO.File.Exists(pathToDLL))
                {
                    OpenFileDialog FileDialog;
                    FileDialog = new OpenFileDialog
                    {
                        Title = title,
                        Filter = filter,
                        FilterIndex = 1
                    };

                    if (FileDialog.ShowDialog(this) != DialogResult.OK)
                        return;
                    pathToDLL = FileDialog.FileName;
                }

                // The runas verb asks for elevation and only works with UseShellExecute set to
                // true. The path is quoted so that paths with spaces reach regsvr32 as a single
                // argument.
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = "regsvr32.exe",
                    Arguments = $"\"{pathToDLL}\"",
                    Verb = "runas",
                    UseShellExecute = true,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden // Не отображать окно
                };

                var process = new Process
                {
                    StartInfo = startInfo
                };
                process.Start();
            }
            catch (Win32Exception)
            {
                // Shown when Process.Start throws Win32Exception, which the message text ties to a
                // cancelled elevation prompt.
                MessageBox.Show("Команда не была выполнена, так как запуск от имени администратора был отменен.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other error is logged in full first, then a short notice points the user to
                // the log file.
                AppLogs.MessageLog(
                    ex, string.Empty,
                    ELogStatus.Information, false, true);
                AppLogs.MessageLog(
                        "При выполнении регистрации библиотеки произошла ошибка. Подробности в лог-файле.",
                        ELogStatus.Information, true);
            }
        }

        private void bshgDownloadDriver_Click(object sender, EventArgs e)
        {
            Process.Start("https://vendor.example/downloads");
        }

        /// <summary>
        /// Takes a snapshot only to read the selected driver. Each dialog receives connectionUi
        /// itself, the model that save copies back into the device.
        /// </summary>
        private void bshgConnection_Click(object sender, EventArgs e)
        {
            PosDevice d = GetPosDevice();

            // Models without a case do nothing here; LoadOptions hides this button for most of
            // them.
            switch ((EPosModel)d.Driver)
            {
                case EPosModel.VendronEndpoint:
                case EPosModel.POS_MEILG:
                case EPosModel.SberBankOnline:
                case EPosModel.EMV_SberbankRF:
                case EPosModel.POS_OPLATI_BY:
                    // The dialog result is ignored for these models.
                    using (var f = new FConnectionDevice(connectionUi, false)) f.ShowDialog(this);
                    break;
                case EPosModel.POS_NFC:
                    using (var f = new FConnectionDevice(connectionUi, false))
                    {
                        // For POS_NFC, the token step runs only when the connection dialog returns
                        // OK.
                        if (f.ShowDialog(this) != DialogResult.OK)
                            return;
                    }

                    // The snapshot is rebuilt so that it carries the connection values just edited
                    // in the dialog.
                    d = GetPosDevice();
                    if (OplatiBy.GetTocken(d, out string tockenComment))
                    {
                        // A blank comment keeps the current DeviceID. A non-blank one replaces it
                        // and reaches device.ID only on save, because setting d.ID changes the
                        // local snapshot alone.
                        connectionUi.DeviceID = string.IsNullOrWhiteSpace(tockenComment) ? connectionUi.DeviceID : tockenComment;
                        d.ID = connectionUi.DeviceID;
                    }
                    break;
            }
        }
    }
}
