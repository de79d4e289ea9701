using LormeVan.Modules.FrontOffice.Properties;
using LormeVan.UI.Components;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.Modules.FrontOffice
{
    partial class FReports
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FReports));
            this.tlpMain = new TableLayoutPanel();
            this.btnCancel = new Button();
            this.flpReports = new FlowLayoutPanel();
            this.pTop = new Panel();
            this.lblCaption = new Label();
            this.btnUp = new ButtonNotFocus();
            this.btnDown = new ButtonNotFocus();
            this.tlpMain.SuspendLayout();
            this.pTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Gainsboro;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 224F));
            this.tlpMain.Controls.Add(this.btnCancel, 0, 2);
            this.tlpMain.Controls.Add(this.flpReports, 0, 1);
            this.tlpMain.Controls.Add(this.pTop, 0, 0);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new Padding(1);
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.tlpMain.Size = new System.Drawing.Size(735, 526);
            this.tlpMain.TabIndex = 8;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = "Отмена";
            this.btnCancel.BackColor = System.Drawing.Color.Silver;
            this.tlpMain.SetColumnSpan(this.btnCancel, 2);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Image = Properties.Resources.Remove48;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(1, 469);
            this.btnCancel.Margin = new Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(733, 56);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Закрыть";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // flpReports
            // 
            this.flpReports.BorderStyle = BorderStyle.FixedSingle;
            this.tlpMain.SetColumnSpan(this.flpReports, 2);
            this.flpReports.Dock = DockStyle.Fill;
            this.flpReports.Location = new System.Drawing.Point(1, 57);
            this.flpReports.Margin = new Padding(0);
            this.flpReports.Name = "flpReports";
            this.flpReports.Size = new System.Drawing.Size(733, 412);
            this.flpReports.TabIndex = 15;
            // 
            // pTop
            // 
            this.tlpMain.SetColumnSpan(this.pTop, 2);
            this.pTop.Controls.Add(this.lblCaption);
            this.pTop.Controls.Add(this.btnUp);
            this.pTop.Controls.Add(this.btnDown);
            this.pTop.Dock = DockStyle.Fill;
            this.pTop.Location = new System.Drawing.Point(1, 1);
            this.pTop.Margin = new Padding(0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(733, 56);
            this.pTop.TabIndex = 16;
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblCaption.Dock = DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Margin = new Padding(0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(509, 56);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "Отчёты";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUp
            // 
            this.btnUp.Dock = DockStyle.Right;
            this.btnUp.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnUp.FlatStyle = FlatStyle.Flat;
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.Location = new System.Drawing.Point(509, 0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(112, 56);
            this.btnUp.TabIndex = 20;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Visible = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Dock = DockStyle.Right;
            this.btnDown.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDown.FlatStyle = FlatStyle.Flat;
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.Location = new System.Drawing.Point(621, 0);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(112, 56);
            this.btnDown.TabIndex = 19;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Visible = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // FReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(735, 526);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FReports";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Отчеты";
            this.tlpMain.ResumeLayout(false);
            this.pTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tlpMain;
        private Button btnCancel;
        private FlowLayoutPanel flpReports;
        private Panel pTop;
        private Label lblCaption;
        private ButtonNotFocus btnUp;
        private ButtonNotFocus btnDown;
    }
}
