/*
 * Shows a borderless, maximized payment screen that prints a fiscal receipt as soon as it loads
 * and shows device status while it waits. The constructor stores the device host and the receipt
 * data, builds the controls, sets resource texts and subscribes to the host's status event. Load
 * then passes the same data and host to PrinterService.FiscalPrint, and any status the host raises
 * is written into the right-hand label. On success the dialog result becomes OK; on failure the
 * screen switches to error texts, logs the response and reveals Cancel.
 */
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.Modules.FrontOffice
{
    /// <summary>
    /// Modal payment screen: it returns OK when the receipt prints and Cancel when the customer
    /// gives up after a failure.
    /// </summary>
    public class FClientPay : Form
    {
        /// <summary>
        /// Receipt data handed to FiscalPrint; its Response is read only for logging after a failed
        /// print.
        /// </summary>
        private DataTemplate data;
        /// <summary>
        /// The same host instance is both subscribed to for status events and passed to
        /// FiscalPrint.
        /// </summary>
        private DeviceResponseHost devices;

        private IContainer components = null;
        private TableLayoutPanel tlpMain;
        private Label lblHeaderForm;
        private Label lblMessage;
        private Label lblDeviceResponse;
        private KryptonGroupBox kgbMain;
        private TableLayoutPanel tlpPay;
        private KryptonGroupBox kgbPayCardInfo;
        private TableLayoutPanel tlpSpecial;
        private Label lblCommonInfo;
        private PictureBox pbLogo;
        private KryptonButton kbCancel;

        public FClientPay(DeviceResponseHost devices, OperationData opData, DataTemplate data)
        {
            this.devices = devices;
            this.data = data;

            InitializeComponent();
            // Must follow InitializeComponent, because it writes into labels the designer creates
            // and replaces their built-in texts.
            TranslateUI();

            // The handler is never detached, so the host keeps this form reachable after it closes
            // unless the host itself is dropped.
            this.devices.ChangeResponse += Devices_ChangeResponse;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows double-buffer the whole form and its children,
                // which stops flicker when labels are repainted.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Текст формы
        /// </summary>
        private void TranslateUI()
        {
            // These are the waiting-state texts; Load overwrites the header, message and status
            // texts if printing fails.
            lblHeaderForm.Text = Resources.Lang.ОжиданиеОплаты;
            lblMessage.Text = Resources.Lang.СледуйтеДействиямНаRNтерминале;
            kbCancel.Text = Resources.Lang.Cancel;
            lblCommonInfo.Text = Resources.Lang.ℹВСлучаеЗатрудненийОбратитесьКСотруднику;
            lblDeviceResponse.Text = Resources.Lang.СостоянияRNОжиданиеДействийПользователя;
        }

        /// <summary>
        /// Событие на устройстве
        /// </summary>
        private void Devices_ChangeResponse(object sender, DevicesEventArgs e)
        {
            // The whole text is replaced, so only the latest status is shown and earlier ones are
            // lost.
            lblDeviceResponse.Text = e.Response;
            // Refresh forces an immediate repaint because the UI thread may be busy in FiscalPrint
            // and would not process paint messages otherwise.
            lblDeviceResponse.Refresh();
        }

        private void FClientPay_Load(object sender, EventArgs e)
        {
            // Cancel stays hidden until printing fails, so the customer cannot leave mid-payment;
            // it is the only way out after a failure.
            kbCancel.Visible = false;
            
            // FiscalPrint runs synchronously inside Load, so the form is not yet painted while
            // printing; status updates from ChangeResponse arrive during this call.
            bool flag = PrinterService.FiscalPrint(data, devices);            
            
            if (!flag)
            {
                PlaySound.GetErrorSound();
                // The response is logged twice: formatted into the resource message here and raw
                // on the next line.
                ApplicationLog.AddWarning(Resources.Lang.ВозниклаПроблемаПриПечатиЧека0, new object[] { data.Response });
                AppLogs.Warning(data.Response);
                lblMessage.Text = Resources.Lang.ОбратитесьКNсотруднику;
                lblDeviceResponse.Text = Resources.Lang.ВозниклаПроблемаПриNпечатиЧека;
                lblHeaderForm.Text = Resources.Lang.ОйЧтоТоПошлоНеТак;
                kbCancel.Visible = true;
            }
            else
            {
                PlaySound.GetFinishSound();
                // Setting DialogResult on a modal form closes it, so success needs no button; the
                // form closes once Load returns.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Reachable only after a failure, since the button is shown only then.
            this.DialogResult = DialogResult.Cancel;            
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out status labels on either side of a fixed 320-pixel card picture, a Cancel button
        /// across all three columns in a 105-pixel bottom row, and a 74-pixel footer with help text
        /// and logo.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FClientPay));
            this.tlpMain = new TableLayoutPanel();
            this.lblHeaderForm = new Label();
            this.kgbMain = new KryptonGroupBox();
            this.tlpPay = new TableLayoutPanel();
            this.kbCancel = new KryptonButton();
            this.kgbPayCardInfo = new KryptonGroupBox();
            this.lblMessage = new Label();
            this.lblDeviceResponse = new Label();
            this.tlpSpecial = new TableLayoutPanel();
            this.lblCommonInfo = new Label();
            this.pbLogo = new PictureBox();
            this.tlpMain.SuspendLayout();
            ((ISupportInitialize)(this.kgbMain)).BeginInit();
            ((ISupportInitialize)(this.kgbMain.Panel)).BeginInit();
            this.kgbMain.Panel.SuspendLayout();
            this.kgbMain.SuspendLayout();
            this.tlpPay.SuspendLayout();
            ((ISupportInitialize)(this.kgbPayCardInfo)).BeginInit();
            ((ISupportInitialize)(this.kgbPayCardInfo.Panel)).BeginInit();
            this.kgbPayCardInfo.SuspendLayout();
            this.tlpSpecial.SuspendLayout();
            ((ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblHeaderForm, 0, 0);
            this.tlpMain.Controls.Add(this.kgbMain, 0, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new Padding(74, 0, 74, 0);
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 74F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.Size = new Size(943, 541);
            this.tlpMain.TabIndex = 0;
            // 
            // lblHeaderForm
            // 
            this.lblHeaderForm.BackColor = Color.Transparent;
            this.lblHeaderForm.Dock = DockStyle.Fill;
            this.lblHeaderForm.Font = new Font("Century Gothic", 36F, FontStyle.Bold);
            this.lblHeaderForm.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblHeaderForm.Location = new Point(74, 0);
            this.lblHeaderForm.Margin = new Padding(0);
            this.lblHeaderForm.Name = "lblHeaderForm";
            this.lblHeaderForm.Size = new Size(795, 74);
            this.lblHeaderForm.TabIndex = 4;
            this.lblHeaderForm.Text = "Ожидание оплаты";
            this.lblHeaderForm.TextAlign = ContentAlignment.BottomCenter;
            // 
            // kgbMain
            // 
            this.kgbMain.Dock = DockStyle.Fill;
            this.kgbMain.Location = new Point(77, 77);
            this.kgbMain.Name = "kgbMain";
            // 
            // kgbMain.Panel
            // 
            this.kgbMain.Panel.Controls.Add(this.tlpPay);
            this.kgbMain.Size = new Size(789, 461);
            this.kgbMain.StateCommon.Back.Color1 = Color.Gainsboro;
            this.kgbMain.StateCommon.Border.Color1 = Color.LightGray;
            this.kgbMain.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.kgbMain.StateCommon.Border.Rounding = 20F;
            this.kgbMain.TabIndex = 8;
            this.kgbMain.Values.Heading = "";
            // 
            // tlpPay
            // 
            this.tlpPay.BackColor = Color.Transparent;
            this.tlpPay.ColumnCount = 3;
            this.tlpPay.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpPay.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320F));
            this.tlpPay.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpPay.Controls.Add(this.kbCancel, 0, 3);
            this.tlpPay.Controls.Add(this.kgbPayCardInfo, 1, 1);
            this.tlpPay.Controls.Add(this.lblMessage, 0, 1);
            this.tlpPay.Controls.Add(this.lblDeviceResponse, 2, 1);
            this.tlpPay.Dock = DockStyle.Fill;
            this.tlpPay.Location = new Point(0, 0);
            this.tlpPay.Name = "tlpPay";
            this.tlpPay.RowCount = 4;
            this.tlpPay.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpPay.RowStyles.Add(new RowStyle(SizeType.Absolute, 320F));
            this.tlpPay.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpPay.RowStyles.Add(new RowStyle(SizeType.Absolute, 105F));
            this.tlpPay.Size = new Size(775, 447);
            this.tlpPay.TabIndex = 0;
            // 
            // kbCancel
            // 
            this.tlpPay.SetColumnSpan(this.kbCancel, 3);
            this.kbCancel.Cursor = Cursors.Hand;
            this.kbCancel.Dock = DockStyle.Fill;
            this.kbCancel.Location = new Point(3, 345);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.OverrideDefault.Back.Color1 = Color.Tomato;
            this.kbCancel.OverrideDefault.Back.Color2 = Color.Tomato;
            this.kbCancel.OverrideDefault.Border.Color1 = Color.Tomato;
            this.kbCancel.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            this.kbCancel.Size = new Size(769, 99);
            this.kbCancel.StateCommon.Back.Color1 = Color.Tomato;
            this.kbCancel.StateCommon.Back.Color2 = Color.Tomato;
            this.kbCancel.StateCommon.Border.Color1 = Color.Tomato;
            this.kbCancel.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.kbCancel.StateCommon.Border.Rounding = 100F;
            this.kbCancel.StateCommon.Border.Width = 2;
            this.kbCancel.StateCommon.Content.ShortText.Color1 = Color.White;
            this.kbCancel.StateCommon.Content.ShortText.Font = new Font("Century Gothic", 48F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.kbCancel.StateCommon.Content.ShortText.Hint = PaletteTextHint.AntiAlias;
            this.kbCancel.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kbCancel.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.kbCancel.TabIndex = 8;
            this.kbCancel.Values.Text = "Отмена";
            this.kbCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // kgbPayCardInfo
            // 
            this.kgbPayCardInfo.Dock = DockStyle.Fill;
            this.kgbPayCardInfo.Location = new Point(230, 14);
            this.kgbPayCardInfo.Name = "kgbPayCardInfo";
            this.kgbPayCardInfo.Size = new Size(314, 314);
            this.kgbPayCardInfo.StateCommon.Back.GraphicsHint = PaletteGraphicsHint.AntiAlias;
            this.kgbPayCardInfo.StateCommon.Back.Image = ((Image)(resources.GetObject("kgbPayCardInfo.StateCommon.Back.Image")));
            this.kgbPayCardInfo.StateCommon.Back.ImageAlign = PaletteRectangleAlign.Form;
            this.kgbPayCardInfo.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterRight;
            this.kgbPayCardInfo.StateCommon.Border.Color1 = Color.Transparent;
            this.kgbPayCardInfo.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.kgbPayCardInfo.StateCommon.Border.Rounding = 100F;
            this.kgbPayCardInfo.TabIndex = 5;
            this.kgbPayCardInfo.Values.Heading = "";
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.Font = new Font("Century Gothic", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblMessage.Location = new Point(3, 11);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(221, 320);
            this.lblMessage.TabIndex = 6;
            this.lblMessage.Text = "Следуйте действиям на\r\nтерминале";
            this.lblMessage.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDeviceResponse
            // 
            this.lblDeviceResponse.Dock = DockStyle.Fill;
            this.lblDeviceResponse.Font = new Font("Century Gothic", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblDeviceResponse.Location = new Point(550, 11);
            this.lblDeviceResponse.Name = "lblDeviceResponse";
            this.lblDeviceResponse.Size = new Size(222, 320);
            this.lblDeviceResponse.TabIndex = 7;
            this.lblDeviceResponse.Text = "Состояния:\r\nОжидание действий пользователя...";
            this.lblDeviceResponse.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tlpSpecial
            // 
            this.tlpSpecial.BackColor = Color.Transparent;
            this.tlpSpecial.ColumnCount = 5;
            this.tlpSpecial.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 74F));
            this.tlpSpecial.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 74F));
            this.tlpSpecial.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpSpecial.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tlpSpecial.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 88F));
            this.tlpSpecial.Controls.Add(this.lblCommonInfo, 2, 0);
            this.tlpSpecial.Controls.Add(this.pbLogo, 3, 0);
            this.tlpSpecial.Dock = DockStyle.Bottom;
            this.tlpSpecial.Location = new Point(0, 541);
            this.tlpSpecial.Margin = new Padding(0);
            this.tlpSpecial.Name = "tlpSpecial";
            this.tlpSpecial.RowCount = 1;
            this.tlpSpecial.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpSpecial.Size = new Size(943, 74);
            this.tlpSpecial.TabIndex = 7;
            // 
            // lblCommonInfo
            // 
            this.lblCommonInfo.BackColor = Color.Transparent;
            this.lblCommonInfo.Dock = DockStyle.Fill;
            this.lblCommonInfo.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblCommonInfo.Location = new Point(151, 0);
            this.lblCommonInfo.Name = "lblCommonInfo";
            this.lblCommonInfo.Size = new Size(601, 74);
            this.lblCommonInfo.TabIndex = 1;
            this.lblCommonInfo.Text = "ℹ\uFE0F В случае затруднений обратитесь к сотруднику.";
            this.lblCommonInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pbLogo
            // 
            this.pbLogo.Dock = DockStyle.Fill;
            this.pbLogo.Image = ((Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new Point(755, 0);
            this.pbLogo.Margin = new Padding(0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(100, 74);
            this.pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 2;
            this.pbLogo.TabStop = false;
            // 
            // FClientPay
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(943, 615);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.tlpSpecial);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FClientPay";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Оплата";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FClientPay_Load);
            this.tlpMain.ResumeLayout(false);
            ((ISupportInitialize)(this.kgbMain.Panel)).EndInit();
            this.kgbMain.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kgbMain)).EndInit();
            this.kgbMain.ResumeLayout(false);
            this.tlpPay.ResumeLayout(false);
            ((ISupportInitialize)(this.kgbPayCardInfo.Panel)).EndInit();
            ((ISupportInitialize)(this.kgbPayCardInfo)).EndInit();
            this.kgbPayCardInfo.ResumeLayout(false);
            this.tlpSpecial.ResumeLayout(false);
            ((ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
