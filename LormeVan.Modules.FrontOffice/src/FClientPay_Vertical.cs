/*
 * Shows a waiting screen while a fiscal receipt prints and ends with OK on success. The
 * constructor stores the device host and data, builds and translates the UI, then subscribes to
 * device status events that rewrite the status label. Load runs FiscalPrint synchronously. Success
 * plays a sound and sets DialogResult OK. Failure plays an error sound, logs, swaps in error texts
 * and reveals Cancel.
 */
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.Resources;
using System;
using System.Windows.Forms;

namespace LormeVan.Modules.FrontOffice
{
    public partial class FClientPay_Vertical : Form
    {
        private DataTemplate data;
        private DeviceResponseHost devices;
        public FClientPay_Vertical(DeviceResponseHost devices, OperationData opData, DataTemplate data)
        {
            this.devices = devices;
            this.data = data;
            InitializeComponent();
            TranslateUI();
            // This subscription comes after InitializeComponent because the handler writes to
            // lblDeviceResponse.
            this.devices.ChangeResponse += Devices_ChangeResponse;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // This flag double-buffers the window together with its child controls, which
                // reduces flicker while the labels change.
                cp.ExStyle |= 0x02000000; //WS_EX_COMPOSITED
                return cp;
            }
        }

        private void TranslateUI()
        {
            // The localized strings overwrite the designer's literal texts, so this must run after
            // InitializeComponent.
            lblHeaderForm.Text = Lang.ОжиданиеОплаты;
            lblMessage.Text = Lang.СледуйтеДействиямНаRNтерминале;
            kbCancel.Text = Lang.Cancel;
            lblCommonInfo.Text = Lang.ℹВСлучаеЗатрудненийОбратитесьКСотруднику;
            lblDeviceResponse.Text = Lang.СостоянияRNОжиданиеДействийПользователя;
        }

        private void Devices_ChangeResponse(object sender, DevicesEventArgs e)
        {
            int code = e.ResponseCode;
            // Each event replaces the whole status text rather than appending to it.
            lblDeviceResponse.Text = e.Response;
            // Refresh forces an immediate repaint of the label that just changed, because the UI
            // thread may be busy in FiscalPrint.
            lblDeviceResponse.Refresh();
        }

        private void FClientPay_Load(object sender, EventArgs e)
        {
            kbCancel.Visible = false;
            // FiscalPrint blocks here. A false result takes the error path, with data.Response as
            // the logged message.
            if (!PrinterService.FiscalPrint(data, devices))
            {
                PlaySound.GetErrorSound();
                // The failure is written to both logs.
                ApplicationLog.AddWarning(Lang.ВозниклаПроблемаПриПечатиЧека0, data.Response);
                AppLogs.Warning(data.Response);
                lblMessage.Text = Lang.ОбратитесьКNсотруднику;
                lblDeviceResponse.Text = Lang.ВозниклаПроблемаПриNпечатиЧека;
                lblHeaderForm.Text = Lang.ОйЧтоТоПошлоНеТак;
                kbCancel.Visible = true;
            }
            else
            {
                PlaySound.GetFinishSound();
                // On a form shown with ShowDialog, setting DialogResult closes it.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

    }
}
