/*
 * Lists the enabled fiscal printers, payment terminals and, outside back office, scales in a grid,
 * and runs service operations on whichever device the grid's binding source marks as current.
 * Selecting a device switches the visible action buttons by its group. Each action checks access,
 * shows a progress message keyed by opData, awaits a printer, terminal or scale service, and then
 * records or prints the outcome. Terminal reports are then printed on the first active fiscal
 * printer, reusing the same DataTemplate. Each action closes the progress message in a finally
 * block, and actions can be started from buttons or from configured hot keys.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.Modules.FrontOffice.Models;
using LormeVan.Resources;
using LormeVan.UI;

namespace LormeVan.Modules.FrontOffice
{
    public partial class FDeviceManager : Form
    {
        /// <summary>
        /// Operation context passed to the progress messages and to the DataTemplate of printer
        /// operations; the report and cash receipts read the object ID from it.
        /// </summary>
        private OperationData opData;
        /// <summary>
        /// Holds the filtered device list. Its Current item is the device each action works on, and
        /// moving it re-runs the button visibility logic.
        /// </summary>
        private BindingSource bsDeviceTemp = new BindingSource();

        /// <summary>
        /// isBackOffice drops scales from the list and turns the borderless, manually placed window
        /// into a centred fixed dialog.
        /// </summary>
        public FDeviceManager(OperationData opData, bool isBackOffice = false)
        {
            this.opData = opData;
            InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the fixed designer
            // captions.
            TranslateUI();
            // A device is listed only if Status is true and it is a fiscal printer or a POS device
            // without IsSbp; the front-office branch also admits scales.
            var listdevices = isBackOffice
                ? DevicesRegistry.AllDevices.Where(d => d.Status && (d.GroupID == EDeviceType.FiscalPrint ||
                                                                     (d as PosDevice) != null && !(d as PosDevice).IsSbp)).ToList()
                : DevicesRegistry.AllDevices.Where(d => d.Status && (d.GroupID == EDeviceType.FiscalPrint ||
                                                                     (d as PosDevice) != null && !(d as PosDevice).IsSbp ||
                                                                     d.GroupID == EDeviceType.Scale)).ToList();

            // Subscribed before DataSource is set, so binding the list raises the event and the
            // buttons match the first device right away. With an empty list Current is null, the
            // handler returns, and the buttons keep their designer visibility.
            bsDeviceTemp.CurrentItemChanged += BsDeviceTemp_CurrentItemChanged;
            bsDeviceTemp.DataSource = listdevices;
            // Only the two designer columns bound to Name and GroupName are shown; no columns are
            // generated from the device properties.
            dgvDeviceManager.AutoGenerateColumns = false;
            dgvDeviceManager.DataSource = bsDeviceTemp;
            bsDeviceTemp.Position = 0;
            if (isBackOffice)
            {
                StartPosition = FormStartPosition.CenterParent;
                FormBorderStyle = FormBorderStyle.FixedDialog;
            }
        }

        private void TranslateUI()
        {
            btnCancel.AccessibleDescription = Lang.Cancel;
            btnCancel.Text = Lang.Cancel;
            lblCaption.Text = Lang.ПанельУправления;
            colName.HeaderText = Lang.Имя;
            colGroupName.HeaderText = Lang.Группа;
            btnMoneyIn.Text = Lang.MoneyIn;
            btnMoneyOut.Text = Lang.MoneyOut;
            lblSum.Text = Lang.Сумма;
            btnLoadScale.Text = Lang.LoadScale;
            btnReportX.Text = Lang.ReportX;
            btnReportZ.Text = Lang.ReportZ;
            btnTerminalReportZ.Text = Lang.СверкаИтогов;
            btnTerminalReportX.Text = Lang.КраткийОтчёт;
            btnTerminalControlReport.Text = Lang.ПолныйОтчет;
        }

        /// <summary>
        /// Hides every action control first and then shows only the set for the current device's
        /// group, so switching from a printer to a terminal leaves no printer buttons visible. A
        /// group outside the three cases shows no actions at all.
        /// </summary>
        private void BsDeviceTemp_CurrentItemChanged(object sender, EventArgs e)
        {
            var device = ((BindingSource) sender).Current as DeviceBase;
            if (device == null)
                return;
            btnTerminalControlReport.Visible = false;
            btnTerminalReportX.Visible = false;
            btnTerminalReportZ.Visible = false;
            btnLoadScale.Visible = false;
            pMoneyInOut.Visible = false;
            btnReportX.Visible = false;
            btnReportZ.Visible = false;


            switch (device.GroupID)
            {
                case EDeviceType.FiscalPrint:
                    pMoneyInOut.Visible = true;
                    btnReportX.Visible = true;
                    btnReportZ.Visible = true;
                    // Focus moves to the sum box so typed digits land there as soon as a printer
                    // is selected.
                    tbSum.Focus();
                    break;
                case EDeviceType.POS:
                    btnTerminalControlReport.Visible = true;
                    btnTerminalReportX.Visible = true;
                    btnTerminalReportZ.Visible = true;
                    break;
                case EDeviceType.Scale:
                    btnLoadScale.Visible = true;
                   
                    break;
            }
        }

        /// <summary>
        /// Adds an extended window style bit to the parameters used when the window handle is
        /// created; the OR keeps the styles the base class already set.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var result = base.CreateParams;
                result.ExStyle |= 0x02000000;
                return result;
            }
        }

        /// <summary>
        /// KeyPreview is on, so this runs for keys pressed in any child control. base.OnKeyDown
        /// raises KeyDown first, so the hot-key handler sees the key before Escape and the arrows
        /// are handled here.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Setting DialogResult closes the form when it was shown modally, with the
                    // same result as the cancel button.
                    DialogResult = DialogResult.Cancel;
                    break;
                case Keys.Up:
                    // The arrows move the current device. MovePrevious on the first row and
                    // MoveNext on the last leave Position unchanged.
                    bsDeviceTemp.MovePrevious();
                    break;
                case Keys.Down:
                    bsDeviceTemp.MoveNext();
                    break;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ApplicationLog.AddRecord(Lang.ЗакрытаПанельУправления, ELogStatus.Information, "TeltaRex Commerce");
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Only digits, control characters such as Backspace, and one decimal separator get
        /// through. Either '.' or ',' is rewritten to the first character of the configured
        /// separator, and a second one is swallowed. For example, with separator ',' and text
        /// "12,5", pressing '.' becomes ',' and is rejected.
        /// </summary>
        private void tbSum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = CurrentSettings_v2.Separator[0];
                e.Handled = (sender as TextBox).Text.Contains(e.KeyChar);
                return;
            }

            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
        }

        private void tbSum_Validating(object sender, CancelEventArgs e)
        {
            // An emptied box is refilled with zero, formatted with the current culture, so
            // MoneyInOut finds a parseable value.
            if (string.IsNullOrEmpty((sender as TextBox).Text)) (sender as TextBox).Text = $"{0:0.00}";
        }

        /// <summary>
        /// Being async void, it hands control back to the caller at the first await. Access is
        /// checked against the "AccessReportX" right before any device is touched.
        /// </summary>
        private async void ReportX()
        {
            try
            {
                if (!Front.CheckAccessClient(this, "AccessReportX"))
                    return;

                var device = bsDeviceTemp.Current as PrinterDevice;
                if (device == null)
                    return;
                // A shared setting. It is reset to true on each run, and only when
                // FiscalReportShow is 2 may the user decline, which sets it to false before the
                // print call.
                CurrentSettings_v2.IsFiscalReportPrintResult = true;
                if (CurrentSettings_v2.FiscalReportShow == 2)
                    if (!MessageFront.ShowBool(Lang.ВывестиНаПечатьXОтчёт, device.Name, Lang.Вывести, "", Lang.Нет))
                        CurrentSettings_v2.IsFiscalReportPrintResult = false;
                var data = new DataTemplate {opData = opData, Response = device.Name + ": " + Lang.ВыполняетсяПечатьXОтчёта};
                MessageFront.ShowInfo(data.Response, opData, device.Name);
                // On failure, data.Response is shown as it stands after the service call, which
                // starts from the progress text set above.
                var result = await PrinterService.PrintReportAsync(device, data, EReceiptType.ReportX);

                if (!result)
                {
                    MessageFront.CloseInfo(opData);
                    MessageFront.Show(data.Response, device.Name);
                    return;
                }

                MessageFront.CloseInfo(opData);
                // For driver value 15 with IsUnloadDriver set, returned receipts are shown
                // whatever FiscalReportShow holds. Otherwise a FiscalReportShow of 0 suppresses
                // the shift info dialog.
                if (device.Driver == 15 && device.IsUnloadDriver)
                {
                    if (data.Receipts != null)
                        using (var form = new FShiftInfo(data.Receipts))
                        {
                            form.ShowDialog(this);
                            // Cleared once the modal dialog returns, so the template no longer
                            // holds the receipts after they are shown.
                            data.Receipts = null;
                        }
                }
                else
                {
                    if (CurrentSettings_v2.FiscalReportShow != 0)
                        if (data.Receipts != null)
                            using (var form = new FShiftInfo(data.Receipts))
                            {
                                form.ShowDialog(this);
                                data.Receipts = null;
                            }
                }


                // Recorded only after a successful print, using the cash sum and receipt number
                // the service put into data.
                new Receipt(data.opData.Object.ID, data.ReportCashSum, device.Name).ReportX(data.ReceiptNumber);
            }
            finally
            {
                // Runs on every exit, including the early returns and exceptions, so the progress
                // message is closed however the report ends.
                MessageFront.CloseInfo(opData);
            }
        }

        private void btnReportX_Click(object sender, EventArgs e)
        {
            ReportX();
        }

        /// <summary>
        /// Same flow as ReportX, but under "AccessReportZ" and with two extra gates: a
        /// deferred-receipts warning and a required confirmation. Either gate ends the run before
        /// the printer is contacted.
        /// </summary>
        private async void ReportZ()
        {
            try
            {
                if (!Front.CheckAccessClient(this, "AccessReportZ"))
                    return;

                var device = bsDeviceTemp.Current as PrinterDevice;
                if (device == null)
                    return;

                // Deferred receipts are looked up only when CheckDeferReceipts is 2 or 3, and the
                // user may still continue past the warning.
                if (CurrentSettings_v2.CheckDeferReceipts == 2 || CurrentSettings_v2.CheckDeferReceipts == 3)
                    if (DeferReceipt.HasDeferReceipts())
                        if (!MessageFront.ShowBool(Lang.ЕстьОтложенныеЧекиЖелаетеПродолжить, "", "Продолжить", "", "Отмена"))
                            return;
                if (!MessageFront.ShowProof(Lang.ВыДействительноХотитеСнятьZОтчёт, device.Name, Lang.Снять, "", "Отмена"))
                    return;
                CurrentSettings_v2.IsFiscalReportPrintResult = true;
                if (CurrentSettings_v2.FiscalReportShow == 2)
                    if (!MessageFront.ShowBool(Lang.ВывестиНаПечатьZОтчёт, device.Name, Lang.Вывести, "", Lang.Нет))
                        CurrentSettings_v2.IsFiscalReportPrintResult = false;
                var data = new DataTemplate {opData = opData, Response = device.Name + ": " + Lang.ВыполняетсяПечатьZОтчёта};
                MessageFront.ShowInfo(data.Response, opData, device.Name);

                var result = await PrinterService.PrintReportAsync(device, data, EReceiptType.ReportZ);
                if (!result)
                {
                    MessageFront.CloseInfo(opData);
                    MessageFront.Show(data.Response, device.Name);
                    return;
                }

                MessageFront.CloseInfo(opData);
                if (device.Driver == 15 && device.IsUnloadDriver)
                {
                    if (data.Receipts != null)
                        using (var form = new FShiftInfo(data.Receipts))
                        {
                            form.ShowDialog(this);
                            data.Receipts = null;
                        }
                }
                else
                {
                    if (CurrentSettings_v2.FiscalReportShow != 0)
                        if (data.Receipts != null)
                            using (var form = new FShiftInfo(data.Receipts))
                            {
                                form.ShowDialog(this);
                                data.Receipts = null;
                            }
                }

                new Receipt(data.opData.Object.ID, data.ReportCashSum, device.Name).ReportZ(data.ReceiptNumber);
            }
            finally
            {
                MessageFront.CloseInfo(opData);
            }
        }

        private void btnReportZ_Click(object sender, EventArgs e)
        {
            ReportZ();
        }

        /// <summary>
        /// MoneyInOut parses tbSum before its first await, so resetting the box right after the
        /// call does not lose the entered amount.
        /// </summary>
        private void btnMoneyIn_Click(object sender, EventArgs e)
        {
            MoneyInOut();
            tbSum.Text = $"{0:F2}";
        }

        /// <summary>
        /// An amount that fails to parse or equals zero ends the run silently. ChangeSeparator is
        /// applied to the text before decimal.TryParse.
        /// </summary>
        private async void MoneyInOut(bool IsMoneyIn = true)
        {
            try
            {
                if (!decimal.TryParse(tbSum.Text.ChangeSeparator(), out var SumMoneyInOut))
                    return;
                if (SumMoneyInOut == 0)
                    return;
                var device = bsDeviceTemp.Current as PrinterDevice;
                if (device == null)
                    return;
                // The device gets a signed amount: 150.00 entered for a withdrawal is sent as
                // -150.00. The Receipt below keeps 150.00, and the direction comes from the choice
                // between MoneyIn and MoneyOut.
                var data = new DataTemplate
                {
                    opData = opData,
                    SumMoneyInOut = IsMoneyIn ? SumMoneyInOut : -SumMoneyInOut,
                    Response = device.Name + ": " + Lang.ВыполняетсяОперацияВнесенияВыплаты
                };

                MessageFront.ShowInfo(data.Response, opData, device.Name);
                // The printer call goes through Task.Run, so the UI thread stays free while it
                // works and the progress message is up.
                var result = await Task.Run(() => PrinterService.MoneyInOut(device, data));
                if (!result)
                {
                    MessageFront.CloseInfo(opData);
                    MessageFront.Show(data.Response, device.Name);
                    return;
                }

                MessageFront.CloseInfo(opData);
                var receipt = new Receipt(data.opData.Object.ID, SumMoneyInOut, device.Name);
                if (IsMoneyIn)
                    receipt.MoneyIn(data.ReceiptNumber);
                else
                    receipt.MoneyOut(data.ReceiptNumber);
            }
            finally
            {
                MessageFront.CloseInfo(opData);
            }
        }

        private void btnMoneyOut_Click(object sender, EventArgs e)
        {
            MoneyInOut(false);
            tbSum.Text = $"{0:F2}";
        }

        /// <summary>
        /// Reconciliation runs under the "AccessReportZ" right and only after explicit
        /// confirmation. Unlike the printer reports, this DataTemplate carries no opData.
        /// </summary>
        private async void TerminalReportZ()
        {
            try
            {
                if (!Front.CheckAccessClient(this, "AccessReportZ"))
                    return;

                var device = bsDeviceTemp.Current as PosDevice;
                if (device == null)
                    return;
                if (!MessageFront.ShowBool(Lang.ВыДействительноХотитеВыполнитьСверкуПоТерминалу, device.Name, Lang.Выполнить, "", "Отмена"))
                    return;
                var data = new DataTemplate {Response = Lang.НачатаПроцедураСнятияСверкиИтоговПоТерминалу + ": " + device.Name};
                MessageFront.ShowInfo(data.Response, opData, device.Name);

                var result = await PosService.TerminalReportZAsync(device, data);
                if (!result)
                {
                    MessageFront.CloseInfo(opData);
                    MessageFront.Show(data.Response, device.Name);
                    return;
                }

                MessageFront.CloseInfo(opData);
                // The slip is printed on the first active fiscal printer. With none active, the
                // terminal result goes unprinted and no message is shown.
                var fiscalPrint = PrinterService.ActiveFiscalPrinters().FirstOrDefault();
                if (fiscalPrint == null)
                    return;
                // The same data object, now holding the terminal's output, is passed to the
                // printer. Its Response becomes the text returned by AppLogs.MessageLog.
                data.Response = AppLogs.MessageLog(Lang.НачатаПроцедураПечатиСверкиИтоговПоТерминалуНа + fiscalPrint.Name);
                MessageFront.ShowInfo(data.Response, opData, fiscalPrint.Name);
                var r = await PrinterService.PrintServiceDocAsync(fiscalPrint, data,
                    EReceiptTemplateType.BankSlipReport);

                if (!r)
                {
                    MessageFront.CloseInfo(opData);
                    MessageFront.Show(data.Response, fiscalPrint.Name);
                }
            }
            finally
            {
                MessageFront.CloseInfo(opData);
            }
        }

        private void btnTerminalReportZ_Click(object sender, EventArgs e)
        {
            TerminalReportZ();
        }

        /// <summary>
        /// Same sequence as TerminalReportZ, but under "AccessReportX", without a confirmation, and
        /// with the short-report call.
        /// </summary>
        private async void btnTerminalReportX_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Front.CheckAccessClient(this, "AccessReportX"))
                    return;
                var device = bsDeviceTemp.Current as PosDevice;
                if (device == null)
                    return;
                var data = new DataTemplate {Response = Lang.НачатаПроцедураСнятияКраткогоОтчётаПоТерминалу + ": " + device.Name};
                MessageFront.ShowInfo(data.Response, opData, device.Name);

                var result = await PosService.TerminalReportXAsync(device, data);
                if (!result)
                {
                    MessageFront.CloseInfo(opData);
                    MessageFront.Show(data.Response, device.Name);
                    return;
                }

                MessageFront.CloseInfo(opData);
                var fiscalPrint = PrinterService.ActiveFiscalPrinters().FirstOrDefault();
                if (fiscalPrint == null)
                    return;

                data.Response = AppLogs.MessageLog(Lang.НачатаПроцедураПечатиКраткогоОтчётаПоТерминалуНа + fiscalPrint.Name);
                MessageFront.ShowInfo(data.Response, opData, fiscalPrint.Name);
                var r = await PrinterService.PrintServiceDocAsync(fiscalPrint, data,
                    EReceiptTemplateType.BankSlipReport);

                if (!r)
                {
                    MessageFront.CloseInfo(opData);
                    MessageFront.Show(data.Response, fiscalPrint.Name);
                }
            }
            finally
            {
                MessageFront.CloseInfo(opData);
            }
        }

        /// <summary>
        /// The full terminal report is also guarded only by "AccessReportX". It is then printed
        /// with the same BankSlipReport template on the first active fiscal printer.
        /// </summary>
        private async void btnTerminalControlReport_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Front.CheckAccessClient(this, "AccessReportX"))
                    return;

                var device = bsDeviceTemp.Current as PosDevice;
                if (device == null)
                    return;
                var data = new DataTemplate {Response = Lang.НачатаПроцедураСнятияПолногоОтчётаПоТерминалу + ": " + device.Name};
                MessageFront.ShowInfo(data.Response, opData, device.Name);

                var result = await PosService.TerminalControlReportAsync(device, data);

                if (!result)
                {
                    MessageFront.CloseInfo(opData);
                    MessageFront.Show(data.Response, device.Name);
                    return;
                }

                MessageFront.CloseInfo(opData);
                var fiscalPrint = PrinterService.ActiveFiscalPrinters().FirstOrDefault();
                if (fiscalPrint == null)
                    return;
                data.Response = AppLogs.MessageLog(Lang.НачатаПроцедураПечатиПолногоОтчётаПоТерминалуНа + fiscalPrint.Name);
                MessageFront.ShowInfo(data.Response, opData, fiscalPrint.Name);
                var r = await PrinterService.PrintServiceDocAsync(fiscalPrint, data,
                    EReceiptTemplateType.BankSlipReport);

                if (!r)
                {
                    MessageFront.CloseInfo(opData);
                    MessageFront.Show(data.Response, fiscalPrint.Name);
                }
            }
            finally
            {
                MessageFront.CloseInfo(opData);
            }
        }

        /// <summary>
        /// No access check or confirmation precedes the upload. A failed upload replaces
        /// data.Response with a fixed failure text, while success shows the summary text from
        /// WithLoadSummary. In both cases the finally block closes the progress message.
        /// </summary>
        private async void btnLoadScale_Click(object sender, EventArgs e)
        {
            try
            {
                var device = bsDeviceTemp.Current as ScaleDevice;
                if (device == null)
                    return;
                var data = new DataTemplate {Response = Lang.НачатаПроцедураЗагрузкиВесов + ": " + device.Name};
                MessageFront.ShowInfo(data.Response, opData, device.Name);

                var result = await ScaleService.ProgrammingAsync(device, data);
                if (!result)
                {
                    data.Response = Lang.НеУдалосьКорректноЗавершитьВыгрузкуТоваровВВесы;
                    MessageFront.CloseInfo(opData);
                    MessageFront.Show(data.Response, device.Name);
                    return;
                }

                data.Response = ScaleService.WithLoadSummary(Lang.ВыгрузкаТоваровВВесыУспешноЗавершена);
                MessageFront.Show(data.Response, device.Name);
            }
            finally
            {
                MessageFront.CloseInfo(opData);
            }
        }

        /// <summary>
        /// Builds a modifier set from Control, Alt and Shift (Ctrl+Shift gives Control | Shift),
        /// turns it and the key into the hot-key string, and runs the action bound to it. A key
        /// with no hot key, or an action not listed, does nothing.
        /// </summary>
        private void FDeviceManager_KeyDown(object sender, KeyEventArgs e)
        {
            var modifiers = e.Control ? HotKeyModifiers.Control : HotKeyModifiers.None;
            modifiers |= e.Alt ? HotKeyModifiers.Alt : HotKeyModifiers.None;
            modifiers |= e.Shift ? HotKeyModifiers.Shift : HotKeyModifiers.None;
            var hkItem = HotKeysManager.FindByValue(HotKeyConverter.Keys2String(e.KeyCode, modifiers));
            if (hkItem == null)
                return;
            // Each action checks the current device type itself, so ReportX with a terminal
            // selected returns after the access check without printing.
            switch (hkItem.Action)
            {
                case "TerminalReportZ":
                    TerminalReportZ();
                    break;
                case "ReportX":
                    ReportX();
                    break;
                case "ReportZ":
                    ReportZ();
                    break;
                // Unlike the button handlers, the hot-key money operations leave tbSum as typed
                // afterwards.
                case "MoneyIn":
                    MoneyInOut();
                    break;
                case "MoneyOut":
                    MoneyInOut(false);
                    break;
            }
        }

        /// <summary>
        /// Replaces the designer's fixed "0.00" with zero formatted for the current culture, so the
        /// initial text uses that culture's decimal separator.
        /// </summary>
        private void FDeviceManager_Load(object sender, EventArgs e)
        {
            tbSum.Text = $"{0:0.00}";
        }
    }
}
