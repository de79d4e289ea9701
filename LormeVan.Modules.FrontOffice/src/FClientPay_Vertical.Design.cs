/*
 * Lays out a borderless, maximized payment screen that has no icon or taskbar entry. A header sits
 * above a rounded grey panel, and inside that panel a fixed 600-pixel card-image cell sits between
 * a message label and a device-status label. A cancel button spans the bottom row, and a footer
 * strip with help text and a logo is docked below. The form's Load event goes to FClientPay_Load
 * and the cancel click goes to btnCancel_Click.
 */
namespace LormeVan.Modules.FrontOffice
{
    partial class FClientPay_Vertical
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check is what keeps this
            // from throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FClientPay_Vertical));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeaderForm = new System.Windows.Forms.Label();
            this.kgbMain = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpPay = new System.Windows.Forms.TableLayoutPanel();
            this.kbCancel = new Krypton.Toolkit.KryptonButton();
            this.kgbPayCardInfo = new Krypton.Toolkit.KryptonGroupBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblDeviceResponse = new System.Windows.Forms.Label();
            this.tlpSpecial = new System.Windows.Forms.TableLayoutPanel();
            this.lblCommonInfo = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain.Panel)).BeginInit();
            this.kgbMain.Panel.SuspendLayout();
            this.kgbMain.SuspendLayout();
            this.tlpPay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPayCardInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPayCardInfo.Panel)).BeginInit();
            this.kgbPayCardInfo.SuspendLayout();
            this.tlpSpecial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblHeaderForm, 0, 0);
            this.tlpMain.Controls.Add(this.kgbMain, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(32, 0, 32, 0);
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(920, 1546);
            this.tlpMain.TabIndex = 0;
            // 
            // lblHeaderForm
            // 
            this.lblHeaderForm.BackColor = System.Drawing.Color.Transparent;
            this.lblHeaderForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderForm.Font = new System.Drawing.Font("Century Gothic", 36F, System.Drawing.FontStyle.Bold);
            this.lblHeaderForm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblHeaderForm.Location = new System.Drawing.Point(32, 0);
            this.lblHeaderForm.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeaderForm.Name = "lblHeaderForm";
            this.lblHeaderForm.Size = new System.Drawing.Size(856, 74);
            this.lblHeaderForm.TabIndex = 4;
            this.lblHeaderForm.Text = "Ожидание оплаты";
            this.lblHeaderForm.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // kgbMain
            // 
            this.kgbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbMain.Location = new System.Drawing.Point(35, 77);
            this.kgbMain.Name = "kgbMain";
            // 
            // kgbMain.Panel
            // 
            this.kgbMain.Panel.Controls.Add(this.tlpPay);
            this.kgbMain.Size = new System.Drawing.Size(850, 1466);
            this.kgbMain.StateCommon.Back.Color1 = System.Drawing.Color.Gainsboro;
            this.kgbMain.StateCommon.Border.Color1 = System.Drawing.Color.LightGray;
            this.kgbMain.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kgbMain.StateCommon.Border.Rounding = 20F;
            this.kgbMain.TabIndex = 8;
            this.kgbMain.Values.Heading = "";
            // 
            // tlpPay
            // 
            this.tlpPay.BackColor = System.Drawing.Color.Transparent;
            this.tlpPay.ColumnCount = 3;
            this.tlpPay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 600F));
            this.tlpPay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPay.Controls.Add(this.kbCancel, 0, 3);
            this.tlpPay.Controls.Add(this.kgbPayCardInfo, 1, 1);
            this.tlpPay.Controls.Add(this.lblMessage, 1, 0);
            this.tlpPay.Controls.Add(this.lblDeviceResponse, 1, 2);
            this.tlpPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPay.Location = new System.Drawing.Point(0, 0);
            this.tlpPay.Name = "tlpPay";
            this.tlpPay.RowCount = 4;
            this.tlpPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 600F));
            this.tlpPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tlpPay.Size = new System.Drawing.Size(836, 1452);
            this.tlpPay.TabIndex = 0;
            // 
            // kbCancel
            // 
            this.tlpPay.SetColumnSpan(this.kbCancel, 3);
            this.kbCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kbCancel.Location = new System.Drawing.Point(3, 1349);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.OverrideDefault.Back.Color1 = System.Drawing.Color.Tomato;
            this.kbCancel.OverrideDefault.Back.Color2 = System.Drawing.Color.Tomato;
            this.kbCancel.OverrideDefault.Border.Color1 = System.Drawing.Color.Tomato;
            this.kbCancel.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbCancel.Size = new System.Drawing.Size(830, 100);
            this.kbCancel.StateCommon.Back.Color1 = System.Drawing.Color.Tomato;
            this.kbCancel.StateCommon.Back.Color2 = System.Drawing.Color.Tomato;
            this.kbCancel.StateCommon.Border.Color1 = System.Drawing.Color.Tomato;
            this.kbCancel.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbCancel.StateCommon.Border.Rounding = 100F;
            this.kbCancel.StateCommon.Border.Width = 2;
            this.kbCancel.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.kbCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbCancel.StateCommon.Content.ShortText.Hint = Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.kbCancel.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbCancel.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbCancel.TabIndex = 8;
            this.kbCancel.Values.Text = "Отмена";
            this.kbCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // kgbPayCardInfo
            // 
            this.kgbPayCardInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPayCardInfo.Location = new System.Drawing.Point(121, 376);
            this.kgbPayCardInfo.Name = "kgbPayCardInfo";
            this.kgbPayCardInfo.Size = new System.Drawing.Size(594, 594);
            this.kgbPayCardInfo.StateCommon.Back.GraphicsHint = Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.kgbPayCardInfo.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("kgbPayCardInfo.StateCommon.Back.Image")));
            this.kgbPayCardInfo.StateCommon.Back.ImageAlign = Krypton.Toolkit.PaletteRectangleAlign.Form;
            this.kgbPayCardInfo.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.CenterRight;
            this.kgbPayCardInfo.StateCommon.Border.Color1 = System.Drawing.Color.Transparent;
            this.kgbPayCardInfo.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kgbPayCardInfo.StateCommon.Border.Rounding = 100F;
            this.kgbPayCardInfo.TabIndex = 5;
            this.kgbPayCardInfo.Values.Heading = "";
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("Century Gothic", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMessage.Location = new System.Drawing.Point(121, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(594, 373);
            this.lblMessage.TabIndex = 6;
            this.lblMessage.Text = "Следуйте действиям на\r\nтерминале";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDeviceResponse
            // 
            this.lblDeviceResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeviceResponse.Font = new System.Drawing.Font("Century Gothic", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDeviceResponse.Location = new System.Drawing.Point(121, 973);
            this.lblDeviceResponse.Name = "lblDeviceResponse";
            this.lblDeviceResponse.Size = new System.Drawing.Size(594, 373);
            this.lblDeviceResponse.TabIndex = 7;
            this.lblDeviceResponse.Text = "Состояния:\r\nОжидание действий пользователя...";
            this.lblDeviceResponse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpSpecial
            // 
            this.tlpSpecial.BackColor = System.Drawing.Color.Transparent;
            this.tlpSpecial.ColumnCount = 5;
            this.tlpSpecial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpSpecial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpSpecial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSpecial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpSpecial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpSpecial.Controls.Add(this.lblCommonInfo, 2, 0);
            this.tlpSpecial.Controls.Add(this.pbLogo, 3, 0);
            this.tlpSpecial.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpSpecial.Location = new System.Drawing.Point(0, 1546);
            this.tlpSpecial.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSpecial.Name = "tlpSpecial";
            this.tlpSpecial.RowCount = 1;
            this.tlpSpecial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSpecial.Size = new System.Drawing.Size(920, 74);
            this.tlpSpecial.TabIndex = 7;
            // 
            // lblCommonInfo
            // 
            this.lblCommonInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblCommonInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCommonInfo.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCommonInfo.Location = new System.Drawing.Point(109, 0);
            this.lblCommonInfo.Name = "lblCommonInfo";
            this.lblCommonInfo.Size = new System.Drawing.Size(676, 74);
            this.lblCommonInfo.TabIndex = 1;
            this.lblCommonInfo.Text = "ℹ\uFE0F В случае затруднений обратитесь к сотруднику.";
            this.lblCommonInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbLogo
            // 
            this.pbLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(788, 0);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(100, 74);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 2;
            this.pbLogo.TabStop = false;
            // 
            // FClientPay_Vertical
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(920, 1620);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.tlpSpecial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FClientPay_Vertical";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Оплата";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FClientPay_Load);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain.Panel)).EndInit();
            this.kgbMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain)).EndInit();
            this.kgbMain.ResumeLayout(false);
            this.tlpPay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPayCardInfo.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPayCardInfo)).EndInit();
            this.kgbPayCardInfo.ResumeLayout(false);
            this.tlpSpecial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblHeaderForm;
        private System.Windows.Forms.Label lblMessage;
        /// <summary>
        /// Its text is replaced on each device ChangeResponse event.
        /// </summary>
        private System.Windows.Forms.Label lblDeviceResponse;
        private Krypton.Toolkit.KryptonGroupBox kgbMain;
        private System.Windows.Forms.TableLayoutPanel tlpPay;
        private Krypton.Toolkit.KryptonGroupBox kgbPayCardInfo;
        private System.Windows.Forms.TableLayoutPanel tlpSpecial;
        private System.Windows.Forms.Label lblCommonInfo;
        private System.Windows.Forms.PictureBox pbLogo;
        /// <summary>
        /// It is hidden on load and shown only after a failed print.
        /// </summary>
        private Krypton.Toolkit.KryptonButton kbCancel;
    }
}
