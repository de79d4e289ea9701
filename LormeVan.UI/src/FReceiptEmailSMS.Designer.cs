using LormeVan.Resources;
using System;
using System.Windows.Forms;

namespace LormeVan.UI
{
    partial class FReceiptEmailSMS
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        Panel pNumPad;
        MaskedTextBox mtbEmailSMS;
        Components.ButtonNotFocus btnEmailSMS;
        Components.TeltaRexNumPad mdNumPad;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private TableLayoutPanel tlpMain;
        Components.TeltaRexKeyboard mdKeyboard;

        #region Windows Form Designer generated code

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FReceiptEmailSMS));
            this.pNumPad = new System.Windows.Forms.Panel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.mtbEmailSMS = new System.Windows.Forms.MaskedTextBox();
            this.btnEmailSMS = new LormeVan.UI.Components.ButtonNotFocus();
            this.mdNumPad = new LormeVan.UI.Components.TeltaRexNumPad();
            this.mdKeyboard = new LormeVan.UI.Components.TeltaRexKeyboard();
            this.pNumPad.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pNumPad
            // 
            this.pNumPad.Controls.Add(this.tlpMain);
            this.pNumPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pNumPad.Location = new System.Drawing.Point(0, 0);
            this.pNumPad.Margin = new System.Windows.Forms.Padding(0);
            this.pNumPad.Name = "pNumPad";
            this.pNumPad.Size = new System.Drawing.Size(240, 485);
            this.pNumPad.TabIndex = 51;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tlpMain.Controls.Add(this.mtbEmailSMS, 0, 1);
            this.tlpMain.Controls.Add(this.btnEmailSMS, 0, 0);
            this.tlpMain.Controls.Add(this.mdNumPad, 1, 2);
            this.tlpMain.Controls.Add(this.mdKeyboard, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(240, 485);
            this.tlpMain.TabIndex = 56;
            // 
            // mtbEmailSMS
            // 
            this.mtbEmailSMS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpMain.SetColumnSpan(this.mtbEmailSMS, 2);
            this.mtbEmailSMS.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtbEmailSMS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtbEmailSMS.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mtbEmailSMS.Location = new System.Drawing.Point(0, 48);
            this.mtbEmailSMS.Margin = new System.Windows.Forms.Padding(0);
            this.mtbEmailSMS.Mask = "+9(999)99 99 999";
            this.mtbEmailSMS.Name = "mtbEmailSMS";
            this.mtbEmailSMS.Size = new System.Drawing.Size(240, 37);
            this.mtbEmailSMS.TabIndex = 1;
            this.mtbEmailSMS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbEmailSMS.TextChanged += new System.EventHandler(this.mtbEmailSMS_TextChanged);
            this.mtbEmailSMS.Enter += new System.EventHandler(this.mtbEmailSMS_Enter);
            this.mtbEmailSMS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mtbEmailSMS_KeyPress);

            // 
            // btnEmailSMS
            // 
            this.btnEmailSMS.AccessibleDescription = Lang.НомерТелефонаКлиента;
            this.btnEmailSMS.BackColor = System.Drawing.Color.DarkOrange;
            this.tlpMain.SetColumnSpan(this.btnEmailSMS, 2);
            this.btnEmailSMS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmailSMS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEmailSMS.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnEmailSMS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmailSMS.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnEmailSMS.ForeColor = System.Drawing.Color.White;
            this.btnEmailSMS.Image = ((System.Drawing.Image)(resources.GetObject("btnEmailSMS.Image")));
            this.btnEmailSMS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEmailSMS.Location = new System.Drawing.Point(0, 0);
            this.btnEmailSMS.Margin = new System.Windows.Forms.Padding(0);
            this.btnEmailSMS.Name = "btnEmailSMS";
            this.btnEmailSMS.Size = new System.Drawing.Size(240, 48);
            this.btnEmailSMS.TabIndex = 4;
            this.btnEmailSMS.Tag = "P";
            this.btnEmailSMS.Text = Lang.ПереключитьНаВводEmail;
            this.btnEmailSMS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEmailSMS.UseVisualStyleBackColor = false;
            this.btnEmailSMS.Click += new System.EventHandler(this.btnEmailSMS_Click);
            // 
            // mdNumPad
            // 
            this.mdNumPad.AdvButton = "+";
            this.mdNumPad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mdNumPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdNumPad.IsFiveSubtract = false;
            this.mdNumPad.Location = new System.Drawing.Point(0, 85);
            this.mdNumPad.Margin = new System.Windows.Forms.Padding(0);
            this.mdNumPad.Name = "mdNumPad";
            this.mdNumPad.Size = new System.Drawing.Size(240, 400);
            this.mdNumPad.SizeButtons = 80;
            this.mdNumPad.TabIndex = 0;
            this.mdNumPad.TypeNumPad = LormeVan.UI.Components.TeltaRexNumPad.ETypeNumPad.OkCancelBackspaceAdv;
            this.mdNumPad.ClickCancel += new System.EventHandler(this.mnMain_ClickCancel);
            this.mdNumPad.ClickOK += new System.EventHandler(this.mnMain_ClickOK);
            // 
            // mdKeyboard
            // 
            this.mdKeyboard.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mdKeyboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdKeyboard.Location = new System.Drawing.Point(0, 85);
            this.mdKeyboard.Margin = new System.Windows.Forms.Padding(0);
            this.mdKeyboard.Name = "mdKeyboard";
            this.mdKeyboard.Size = new System.Drawing.Size(1, 400);
            this.mdKeyboard.TabIndex = 5;
            this.mdKeyboard.TypeKeyboard = LormeVan.UI.Components.TeltaRexKeyboard.ETypeKeyboard.UltraMinimal;
            // 
            // FReceiptEmailSMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 485);
            this.Controls.Add(this.pNumPad);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FReceiptEmailSMS";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Lang.ЭлектронныйЧек;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FReceiptEmailSMS_Load);
            this.pNumPad.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
