using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.Resources;
using Ookii.Dialogs.WinForms;

namespace LormeVan.UI.Components
{
    partial class TeltaRexCalendar
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpDays = new System.Windows.Forms.TableLayoutPanel();
            this.btnApply = new System.Windows.Forms.Button();
            this.buttonNotFocus1 = new LormeVan.UI.Components.ButtonNotFocus();
            this.lblSunday = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnMonthMinus = new System.Windows.Forms.Button();
            this.lblSaturday = new System.Windows.Forms.Label();
            this.lblFriday = new System.Windows.Forms.Label();
            this.lblThursday = new System.Windows.Forms.Label();
            this.lblWednesday = new System.Windows.Forms.Label();
            this.lblTuesday = new System.Windows.Forms.Label();
            this.lblMonday = new System.Windows.Forms.Label();
            this.miDaysLabel42 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel41 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel40 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.btnCurrentMonth = new System.Windows.Forms.Button();
            this.miDaysLabel39 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel38 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel37 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel36 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel35 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel34 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel33 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel32 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel31 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel30 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel29 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel28 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel27 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel26 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel25 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel24 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel23 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel22 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel21 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel20 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel19 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel18 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel17 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel16 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel15 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel14 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel13 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel12 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel11 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel10 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel9 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel8 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel7 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel6 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel5 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel4 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel3 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel2 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.miDaysLabel1 = new LormeVan.UI.Components.MiDaysLabelDay();
            this.btnMonthPLus = new System.Windows.Forms.Button();
            this.btnTimeMinus = new LormeVan.UI.Components.ButtonNotFocus();
            this.btnTimePlus = new LormeVan.UI.Components.ButtonNotFocus();
            this.btnM2 = new LormeVan.UI.Components.ButtonNotFocus();
            this.btnH2 = new LormeVan.UI.Components.ButtonNotFocus();
            this.btnH1 = new LormeVan.UI.Components.ButtonNotFocus();
            this.btnM1 = new LormeVan.UI.Components.ButtonNotFocus();
            this.tlpDays.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpDays
            // 
            this.tlpDays.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpDays.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpDays.ColumnCount = 21;
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.762406F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.762408F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.762408F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.760209F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.760209F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.762408F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.76266F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.76266F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.762659F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.761831F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.761831F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.761831F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.761829F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.761831F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.761831F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.761829F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.761831F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.761831F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.761829F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.761831F));
            this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.761829F));
            this.tlpDays.Controls.Add(this.btnApply, 0, 10);
            this.tlpDays.Controls.Add(this.buttonNotFocus1, 8, 0);
            this.tlpDays.Controls.Add(this.lblSunday, 18, 3);
            this.tlpDays.Controls.Add(this.btnClose, 11, 10);
            this.tlpDays.Controls.Add(this.btnMonthMinus, 0, 2);
            this.tlpDays.Controls.Add(this.lblSaturday, 15, 3);
            this.tlpDays.Controls.Add(this.lblFriday, 12, 3);
            this.tlpDays.Controls.Add(this.lblThursday, 9, 3);
            this.tlpDays.Controls.Add(this.lblWednesday, 6, 3);
            this.tlpDays.Controls.Add(this.lblTuesday, 3, 3);
            this.tlpDays.Controls.Add(this.lblMonday, 0, 3);
            this.tlpDays.Controls.Add(this.miDaysLabel42, 18, 9);
            this.tlpDays.Controls.Add(this.miDaysLabel41, 15, 9);
            this.tlpDays.Controls.Add(this.miDaysLabel40, 12, 9);
            this.tlpDays.Controls.Add(this.btnCurrentMonth, 3, 2);
            this.tlpDays.Controls.Add(this.miDaysLabel39, 9, 9);
            this.tlpDays.Controls.Add(this.miDaysLabel38, 6, 9);
            this.tlpDays.Controls.Add(this.miDaysLabel37, 3, 9);
            this.tlpDays.Controls.Add(this.miDaysLabel36, 0, 9);
            this.tlpDays.Controls.Add(this.miDaysLabel35, 18, 8);
            this.tlpDays.Controls.Add(this.miDaysLabel34, 15, 8);
            this.tlpDays.Controls.Add(this.miDaysLabel33, 12, 8);
            this.tlpDays.Controls.Add(this.miDaysLabel32, 9, 8);
            this.tlpDays.Controls.Add(this.miDaysLabel31, 6, 8);
            this.tlpDays.Controls.Add(this.miDaysLabel30, 3, 8);
            this.tlpDays.Controls.Add(this.miDaysLabel29, 0, 8);
            this.tlpDays.Controls.Add(this.miDaysLabel28, 18, 7);
            this.tlpDays.Controls.Add(this.miDaysLabel27, 15, 7);
            this.tlpDays.Controls.Add(this.miDaysLabel26, 12, 7);
            this.tlpDays.Controls.Add(this.miDaysLabel25, 9, 7);
            this.tlpDays.Controls.Add(this.miDaysLabel24, 6, 7);
            this.tlpDays.Controls.Add(this.miDaysLabel23, 3, 7);
            this.tlpDays.Controls.Add(this.miDaysLabel22, 0, 7);
            this.tlpDays.Controls.Add(this.miDaysLabel21, 18, 6);
            this.tlpDays.Controls.Add(this.miDaysLabel20, 15, 6);
            this.tlpDays.Controls.Add(this.miDaysLabel19, 12, 6);
            this.tlpDays.Controls.Add(this.miDaysLabel18, 9, 6);
            this.tlpDays.Controls.Add(this.miDaysLabel17, 6, 6);
            this.tlpDays.Controls.Add(this.miDaysLabel16, 3, 6);
            this.tlpDays.Controls.Add(this.miDaysLabel15, 0, 6);
            this.tlpDays.Controls.Add(this.miDaysLabel14, 18, 5);
            this.tlpDays.Controls.Add(this.miDaysLabel13, 15, 5);
            this.tlpDays.Controls.Add(this.miDaysLabel12, 12, 5);
            this.tlpDays.Controls.Add(this.miDaysLabel11, 9, 5);
            this.tlpDays.Controls.Add(this.miDaysLabel10, 6, 5);
            this.tlpDays.Controls.Add(this.miDaysLabel9, 3, 5);
            this.tlpDays.Controls.Add(this.miDaysLabel8, 0, 5);
            this.tlpDays.Controls.Add(this.miDaysLabel7, 18, 4);
            this.tlpDays.Controls.Add(this.miDaysLabel6, 15, 4);
            this.tlpDays.Controls.Add(this.miDaysLabel5, 12, 4);
            this.tlpDays.Controls.Add(this.miDaysLabel4, 9, 4);
            this.tlpDays.Controls.Add(this.miDaysLabel3, 6, 4);
            this.tlpDays.Controls.Add(this.miDaysLabel2, 3, 4);
            this.tlpDays.Controls.Add(this.miDaysLabel1, 0, 4);
            this.tlpDays.Controls.Add(this.btnMonthPLus, 18, 2);
            this.tlpDays.Controls.Add(this.btnTimeMinus, 14, 1);
            this.tlpDays.Controls.Add(this.btnTimePlus, 14, 0);
            this.tlpDays.Controls.Add(this.btnM2, 12, 0);
            this.tlpDays.Controls.Add(this.btnH2, 6, 0);
            this.tlpDays.Controls.Add(this.btnH1, 4, 0);
            this.tlpDays.Controls.Add(this.btnM1, 10, 0);
            this.tlpDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDays.Location = new System.Drawing.Point(0, 0);
            this.tlpDays.Margin = new System.Windows.Forms.Padding(0);
            this.tlpDays.Name = "tlpDays";
            this.tlpDays.RowCount = 11;
            this.tlpDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.575131F));
            this.tlpDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.575131F));
            this.tlpDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.882035F));
            this.tlpDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.575131F));
            this.tlpDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.63624F));
            this.tlpDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.63624F));
            this.tlpDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.63624F));
            this.tlpDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.63624F));
            this.tlpDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.63624F));
            this.tlpDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.63624F));
            this.tlpDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.575131F));
            this.tlpDays.Size = new System.Drawing.Size(1033, 590);
            this.tlpDays.TabIndex = 5;
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.DarkOrange;
            this.tlpDays.SetColumnSpan(this.btnApply, 10);
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnApply.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnApply.ForeColor = System.Drawing.Color.White;
            this.btnApply.Location = new System.Drawing.Point(0, 544);
            this.btnApply.Margin = new System.Windows.Forms.Padding(0);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(490, 46);
            this.btnApply.TabIndex = 58;
            this.btnApply.Text = "Применить";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // buttonNotFocus1
            // 
            this.buttonNotFocus1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpDays.SetColumnSpan(this.buttonNotFocus1, 2);
            this.buttonNotFocus1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonNotFocus1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNotFocus1.Font = new System.Drawing.Font("Century Gothic", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonNotFocus1.ForeColor = System.Drawing.Color.White;
            this.buttonNotFocus1.Location = new System.Drawing.Point(392, 0);
            this.buttonNotFocus1.Margin = new System.Windows.Forms.Padding(0);
            this.buttonNotFocus1.Name = "buttonNotFocus1";
            this.tlpDays.SetRowSpan(this.buttonNotFocus1, 2);
            this.buttonNotFocus1.Size = new System.Drawing.Size(98, 76);
            this.buttonNotFocus1.TabIndex = 57;
            this.buttonNotFocus1.Text = ":";
            this.buttonNotFocus1.UseVisualStyleBackColor = false;
            this.buttonNotFocus1.Click += new System.EventHandler(this.buttonNotFocus1_Click);
            // 
            // lblSunday
            // 
            this.lblSunday.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblSunday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.lblSunday, 3);
            this.lblSunday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSunday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSunday.Font = new System.Drawing.Font("Century Gothic", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSunday.ForeColor = System.Drawing.Color.Transparent;
            this.lblSunday.Location = new System.Drawing.Point(882, 134);
            this.lblSunday.Margin = new System.Windows.Forms.Padding(0);
            this.lblSunday.Name = "lblSunday";
            this.lblSunday.Size = new System.Drawing.Size(151, 38);
            this.lblSunday.TabIndex = 48;
            this.lblSunday.Text = "ВС";
            this.lblSunday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gray;
            this.tlpDays.SetColumnSpan(this.btnClose, 10);
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(539, 544);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(494, 46);
            this.btnClose.TabIndex = 52;
            this.btnClose.Text = "Закрыть";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnMonthMinus
            // 
            this.btnMonthMinus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpDays.SetColumnSpan(this.btnMonthMinus, 3);
            this.btnMonthMinus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMonthMinus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMonthMinus.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMonthMinus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonthMinus.Image = global::LormeVan.UI.Properties.Resources.btnLeftOrange;
            this.btnMonthMinus.Location = new System.Drawing.Point(0, 76);
            this.btnMonthMinus.Margin = new System.Windows.Forms.Padding(0);
            this.btnMonthMinus.Name = "btnMonthMinus";
            this.btnMonthMinus.Size = new System.Drawing.Size(147, 58);
            this.btnMonthMinus.TabIndex = 5;
            this.btnMonthMinus.UseVisualStyleBackColor = false;
            this.btnMonthMinus.Click += new System.EventHandler(this.btnMonthMinus_Click);
            // 
            // lblSaturday
            // 
            this.lblSaturday.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblSaturday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.lblSaturday, 3);
            this.lblSaturday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSaturday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSaturday.Font = new System.Drawing.Font("Century Gothic", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSaturday.ForeColor = System.Drawing.Color.Transparent;
            this.lblSaturday.Location = new System.Drawing.Point(735, 134);
            this.lblSaturday.Margin = new System.Windows.Forms.Padding(0);
            this.lblSaturday.Name = "lblSaturday";
            this.lblSaturday.Size = new System.Drawing.Size(147, 38);
            this.lblSaturday.TabIndex = 47;
            this.lblSaturday.Text = "СБ";
            this.lblSaturday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFriday
            // 
            this.lblFriday.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblFriday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.lblFriday, 3);
            this.lblFriday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFriday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblFriday.Font = new System.Drawing.Font("Century Gothic", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFriday.ForeColor = System.Drawing.Color.Transparent;
            this.lblFriday.Location = new System.Drawing.Point(588, 134);
            this.lblFriday.Margin = new System.Windows.Forms.Padding(0);
            this.lblFriday.Name = "lblFriday";
            this.lblFriday.Size = new System.Drawing.Size(147, 38);
            this.lblFriday.TabIndex = 46;
            this.lblFriday.Text = "ПТ";
            this.lblFriday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblThursday
            // 
            this.lblThursday.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblThursday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.lblThursday, 3);
            this.lblThursday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblThursday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblThursday.Font = new System.Drawing.Font("Century Gothic", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblThursday.ForeColor = System.Drawing.Color.Transparent;
            this.lblThursday.Location = new System.Drawing.Point(441, 134);
            this.lblThursday.Margin = new System.Windows.Forms.Padding(0);
            this.lblThursday.Name = "lblThursday";
            this.lblThursday.Size = new System.Drawing.Size(147, 38);
            this.lblThursday.TabIndex = 45;
            this.lblThursday.Text = "ЧТ";
            this.lblThursday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWednesday
            // 
            this.lblWednesday.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblWednesday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.lblWednesday, 3);
            this.lblWednesday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWednesday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblWednesday.Font = new System.Drawing.Font("Century Gothic", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWednesday.ForeColor = System.Drawing.Color.Transparent;
            this.lblWednesday.Location = new System.Drawing.Point(294, 134);
            this.lblWednesday.Margin = new System.Windows.Forms.Padding(0);
            this.lblWednesday.Name = "lblWednesday";
            this.lblWednesday.Size = new System.Drawing.Size(147, 38);
            this.lblWednesday.TabIndex = 44;
            this.lblWednesday.Text = "СР";
            this.lblWednesday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTuesday
            // 
            this.lblTuesday.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTuesday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.lblTuesday, 3);
            this.lblTuesday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTuesday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTuesday.Font = new System.Drawing.Font("Century Gothic", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTuesday.ForeColor = System.Drawing.Color.Transparent;
            this.lblTuesday.Location = new System.Drawing.Point(147, 134);
            this.lblTuesday.Margin = new System.Windows.Forms.Padding(0);
            this.lblTuesday.Name = "lblTuesday";
            this.lblTuesday.Size = new System.Drawing.Size(147, 38);
            this.lblTuesday.TabIndex = 43;
            this.lblTuesday.Text = "ВТ";
            this.lblTuesday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMonday
            // 
            this.lblMonday.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblMonday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.lblMonday, 3);
            this.lblMonday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMonday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblMonday.Font = new System.Drawing.Font("Century Gothic", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMonday.ForeColor = System.Drawing.Color.Transparent;
            this.lblMonday.Location = new System.Drawing.Point(0, 134);
            this.lblMonday.Margin = new System.Windows.Forms.Padding(0);
            this.lblMonday.Name = "lblMonday";
            this.lblMonday.Size = new System.Drawing.Size(147, 38);
            this.lblMonday.TabIndex = 42;
            this.lblMonday.Text = "ПН";
            this.lblMonday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // miDaysLabel42
            // 
            this.miDaysLabel42.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel42, 3);
            this.miDaysLabel42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel42.Location = new System.Drawing.Point(882, 482);
            this.miDaysLabel42.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel42.Name = "miDaysLabel42";
            this.miDaysLabel42.Size = new System.Drawing.Size(151, 62);
            this.miDaysLabel42.TabIndex = 41;
            // 
            // miDaysLabel41
            // 
            this.miDaysLabel41.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel41, 3);
            this.miDaysLabel41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel41.Location = new System.Drawing.Point(735, 482);
            this.miDaysLabel41.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel41.Name = "miDaysLabel41";
            this.miDaysLabel41.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel41.TabIndex = 40;
            // 
            // miDaysLabel40
            // 
            this.miDaysLabel40.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel40, 3);
            this.miDaysLabel40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel40.Location = new System.Drawing.Point(588, 482);
            this.miDaysLabel40.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel40.Name = "miDaysLabel40";
            this.miDaysLabel40.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel40.TabIndex = 39;
            // 
            // btnCurrentMonth
            // 
            this.btnCurrentMonth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCurrentMonth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpDays.SetColumnSpan(this.btnCurrentMonth, 15);
            this.btnCurrentMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCurrentMonth.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCurrentMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCurrentMonth.Font = new System.Drawing.Font("Century Gothic", 22.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCurrentMonth.ForeColor = System.Drawing.Color.Transparent;
            this.btnCurrentMonth.Location = new System.Drawing.Point(147, 76);
            this.btnCurrentMonth.Margin = new System.Windows.Forms.Padding(0);
            this.btnCurrentMonth.Name = "btnCurrentMonth";
            this.btnCurrentMonth.Size = new System.Drawing.Size(735, 58);
            this.btnCurrentMonth.TabIndex = 7;
            this.btnCurrentMonth.Text = "16 февраля 2023";
            this.btnCurrentMonth.UseVisualStyleBackColor = false;
            this.btnCurrentMonth.Click += new System.EventHandler(this.lblToDay_Click);
            // 
            // miDaysLabel39
            // 
            this.miDaysLabel39.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel39, 3);
            this.miDaysLabel39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel39.Location = new System.Drawing.Point(441, 482);
            this.miDaysLabel39.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel39.Name = "miDaysLabel39";
            this.miDaysLabel39.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel39.TabIndex = 38;
            // 
            // miDaysLabel38
            // 
            this.miDaysLabel38.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel38, 3);
            this.miDaysLabel38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel38.Location = new System.Drawing.Point(294, 482);
            this.miDaysLabel38.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel38.Name = "miDaysLabel38";
            this.miDaysLabel38.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel38.TabIndex = 37;
            // 
            // miDaysLabel37
            // 
            this.miDaysLabel37.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel37, 3);
            this.miDaysLabel37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel37.Location = new System.Drawing.Point(147, 482);
            this.miDaysLabel37.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel37.Name = "miDaysLabel37";
            this.miDaysLabel37.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel37.TabIndex = 36;
            // 
            // miDaysLabel36
            // 
            this.miDaysLabel36.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel36, 3);
            this.miDaysLabel36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel36.Location = new System.Drawing.Point(0, 482);
            this.miDaysLabel36.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel36.Name = "miDaysLabel36";
            this.miDaysLabel36.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel36.TabIndex = 35;
            // 
            // miDaysLabel35
            // 
            this.miDaysLabel35.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel35, 3);
            this.miDaysLabel35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel35.Location = new System.Drawing.Point(882, 420);
            this.miDaysLabel35.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel35.Name = "miDaysLabel35";
            this.miDaysLabel35.Size = new System.Drawing.Size(151, 62);
            this.miDaysLabel35.TabIndex = 34;
            // 
            // miDaysLabel34
            // 
            this.miDaysLabel34.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel34, 3);
            this.miDaysLabel34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel34.Location = new System.Drawing.Point(735, 420);
            this.miDaysLabel34.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel34.Name = "miDaysLabel34";
            this.miDaysLabel34.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel34.TabIndex = 33;
            // 
            // miDaysLabel33
            // 
            this.miDaysLabel33.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel33, 3);
            this.miDaysLabel33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel33.Location = new System.Drawing.Point(588, 420);
            this.miDaysLabel33.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel33.Name = "miDaysLabel33";
            this.miDaysLabel33.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel33.TabIndex = 32;
            // 
            // miDaysLabel32
            // 
            this.miDaysLabel32.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel32, 3);
            this.miDaysLabel32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel32.Location = new System.Drawing.Point(441, 420);
            this.miDaysLabel32.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel32.Name = "miDaysLabel32";
            this.miDaysLabel32.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel32.TabIndex = 31;
            // 
            // miDaysLabel31
            // 
            this.miDaysLabel31.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel31, 3);
            this.miDaysLabel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel31.Location = new System.Drawing.Point(294, 420);
            this.miDaysLabel31.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel31.Name = "miDaysLabel31";
            this.miDaysLabel31.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel31.TabIndex = 30;
            // 
            // miDaysLabel30
            // 
            this.miDaysLabel30.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel30, 3);
            this.miDaysLabel30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel30.Location = new System.Drawing.Point(147, 420);
            this.miDaysLabel30.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel30.Name = "miDaysLabel30";
            this.miDaysLabel30.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel30.TabIndex = 29;
            // 
            // miDaysLabel29
            // 
            this.miDaysLabel29.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel29, 3);
            this.miDaysLabel29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel29.Location = new System.Drawing.Point(0, 420);
            this.miDaysLabel29.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel29.Name = "miDaysLabel29";
            this.miDaysLabel29.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel29.TabIndex = 28;
            // 
            // miDaysLabel28
            // 
            this.miDaysLabel28.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel28, 3);
            this.miDaysLabel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel28.Location = new System.Drawing.Point(882, 358);
            this.miDaysLabel28.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel28.Name = "miDaysLabel28";
            this.miDaysLabel28.Size = new System.Drawing.Size(151, 62);
            this.miDaysLabel28.TabIndex = 27;
            // 
            // miDaysLabel27
            // 
            this.miDaysLabel27.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel27, 3);
            this.miDaysLabel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel27.Location = new System.Drawing.Point(735, 358);
            this.miDaysLabel27.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel27.Name = "miDaysLabel27";
            this.miDaysLabel27.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel27.TabIndex = 26;
            // 
            // miDaysLabel26
            // 
            this.miDaysLabel26.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel26, 3);
            this.miDaysLabel26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel26.Location = new System.Drawing.Point(588, 358);
            this.miDaysLabel26.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel26.Name = "miDaysLabel26";
            this.miDaysLabel26.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel26.TabIndex = 25;
            // 
            // miDaysLabel25
            // 
            this.miDaysLabel25.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel25, 3);
            this.miDaysLabel25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel25.Location = new System.Drawing.Point(441, 358);
            this.miDaysLabel25.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel25.Name = "miDaysLabel25";
            this.miDaysLabel25.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel25.TabIndex = 24;
            // 
            // miDaysLabel24
            // 
            this.miDaysLabel24.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel24, 3);
            this.miDaysLabel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel24.Location = new System.Drawing.Point(294, 358);
            this.miDaysLabel24.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel24.Name = "miDaysLabel24";
            this.miDaysLabel24.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel24.TabIndex = 23;
            // 
            // miDaysLabel23
            // 
            this.miDaysLabel23.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel23, 3);
            this.miDaysLabel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel23.Location = new System.Drawing.Point(147, 358);
            this.miDaysLabel23.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel23.Name = "miDaysLabel23";
            this.miDaysLabel23.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel23.TabIndex = 22;
            // 
            // miDaysLabel22
            // 
            this.miDaysLabel22.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel22, 3);
            this.miDaysLabel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel22.Location = new System.Drawing.Point(0, 358);
            this.miDaysLabel22.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel22.Name = "miDaysLabel22";
            this.miDaysLabel22.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel22.TabIndex = 21;
            // 
            // miDaysLabel21
            // 
            this.miDaysLabel21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel21, 3);
            this.miDaysLabel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel21.Location = new System.Drawing.Point(882, 296);
            this.miDaysLabel21.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel21.Name = "miDaysLabel21";
            this.miDaysLabel21.Size = new System.Drawing.Size(151, 62);
            this.miDaysLabel21.TabIndex = 20;
            // 
            // miDaysLabel20
            // 
            this.miDaysLabel20.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel20, 3);
            this.miDaysLabel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel20.Location = new System.Drawing.Point(735, 296);
            this.miDaysLabel20.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel20.Name = "miDaysLabel20";
            this.miDaysLabel20.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel20.TabIndex = 19;
            // 
            // miDaysLabel19
            // 
            this.miDaysLabel19.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel19, 3);
            this.miDaysLabel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel19.Location = new System.Drawing.Point(588, 296);
            this.miDaysLabel19.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel19.Name = "miDaysLabel19";
            this.miDaysLabel19.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel19.TabIndex = 18;
            // 
            // miDaysLabel18
            // 
            this.miDaysLabel18.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel18, 3);
            this.miDaysLabel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel18.Location = new System.Drawing.Point(441, 296);
            this.miDaysLabel18.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel18.Name = "miDaysLabel18";
            this.miDaysLabel18.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel18.TabIndex = 17;
            // 
            // miDaysLabel17
            // 
            this.miDaysLabel17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel17, 3);
            this.miDaysLabel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel17.Location = new System.Drawing.Point(294, 296);
            this.miDaysLabel17.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel17.Name = "miDaysLabel17";
            this.miDaysLabel17.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel17.TabIndex = 16;
            // 
            // miDaysLabel16
            // 
            this.miDaysLabel16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel16, 3);
            this.miDaysLabel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel16.Location = new System.Drawing.Point(147, 296);
            this.miDaysLabel16.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel16.Name = "miDaysLabel16";
            this.miDaysLabel16.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel16.TabIndex = 15;
            // 
            // miDaysLabel15
            // 
            this.miDaysLabel15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel15, 3);
            this.miDaysLabel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel15.Location = new System.Drawing.Point(0, 296);
            this.miDaysLabel15.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel15.Name = "miDaysLabel15";
            this.miDaysLabel15.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel15.TabIndex = 14;
            // 
            // miDaysLabel14
            // 
            this.miDaysLabel14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel14, 3);
            this.miDaysLabel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel14.Location = new System.Drawing.Point(882, 234);
            this.miDaysLabel14.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel14.Name = "miDaysLabel14";
            this.miDaysLabel14.Size = new System.Drawing.Size(151, 62);
            this.miDaysLabel14.TabIndex = 13;
            // 
            // miDaysLabel13
            // 
            this.miDaysLabel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel13, 3);
            this.miDaysLabel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel13.Location = new System.Drawing.Point(735, 234);
            this.miDaysLabel13.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel13.Name = "miDaysLabel13";
            this.miDaysLabel13.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel13.TabIndex = 12;
            // 
            // miDaysLabel12
            // 
            this.miDaysLabel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel12, 3);
            this.miDaysLabel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel12.Location = new System.Drawing.Point(588, 234);
            this.miDaysLabel12.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel12.Name = "miDaysLabel12";
            this.miDaysLabel12.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel12.TabIndex = 11;
            // 
            // miDaysLabel11
            // 
            this.miDaysLabel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel11, 3);
            this.miDaysLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel11.Location = new System.Drawing.Point(441, 234);
            this.miDaysLabel11.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel11.Name = "miDaysLabel11";
            this.miDaysLabel11.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel11.TabIndex = 10;
            // 
            // miDaysLabel10
            // 
            this.miDaysLabel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel10, 3);
            this.miDaysLabel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel10.Location = new System.Drawing.Point(294, 234);
            this.miDaysLabel10.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel10.Name = "miDaysLabel10";
            this.miDaysLabel10.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel10.TabIndex = 9;
            // 
            // miDaysLabel9
            // 
            this.miDaysLabel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel9, 3);
            this.miDaysLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel9.Location = new System.Drawing.Point(147, 234);
            this.miDaysLabel9.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel9.Name = "miDaysLabel9";
            this.miDaysLabel9.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel9.TabIndex = 8;
            // 
            // miDaysLabel8
            // 
            this.miDaysLabel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel8, 3);
            this.miDaysLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel8.Location = new System.Drawing.Point(0, 234);
            this.miDaysLabel8.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel8.Name = "miDaysLabel8";
            this.miDaysLabel8.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel8.TabIndex = 7;
            // 
            // miDaysLabel7
            // 
            this.miDaysLabel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel7, 3);
            this.miDaysLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel7.Location = new System.Drawing.Point(882, 172);
            this.miDaysLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel7.Name = "miDaysLabel7";
            this.miDaysLabel7.Size = new System.Drawing.Size(151, 62);
            this.miDaysLabel7.TabIndex = 6;
            // 
            // miDaysLabel6
            // 
            this.miDaysLabel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel6, 3);
            this.miDaysLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel6.Location = new System.Drawing.Point(735, 172);
            this.miDaysLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel6.Name = "miDaysLabel6";
            this.miDaysLabel6.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel6.TabIndex = 5;
            // 
            // miDaysLabel5
            // 
            this.miDaysLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel5, 3);
            this.miDaysLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel5.Location = new System.Drawing.Point(588, 172);
            this.miDaysLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel5.Name = "miDaysLabel5";
            this.miDaysLabel5.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel5.TabIndex = 4;
            // 
            // miDaysLabel4
            // 
            this.miDaysLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel4, 3);
            this.miDaysLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel4.Location = new System.Drawing.Point(441, 172);
            this.miDaysLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel4.Name = "miDaysLabel4";
            this.miDaysLabel4.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel4.TabIndex = 3;
            // 
            // miDaysLabel3
            // 
            this.miDaysLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel3, 3);
            this.miDaysLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel3.Location = new System.Drawing.Point(294, 172);
            this.miDaysLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel3.Name = "miDaysLabel3";
            this.miDaysLabel3.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel3.TabIndex = 2;
            // 
            // miDaysLabel2
            // 
            this.miDaysLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel2, 3);
            this.miDaysLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel2.Location = new System.Drawing.Point(147, 172);
            this.miDaysLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel2.Name = "miDaysLabel2";
            this.miDaysLabel2.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel2.TabIndex = 1;
            // 
            // miDaysLabel1
            // 
            this.miDaysLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.miDaysLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDays.SetColumnSpan(this.miDaysLabel1, 3);
            this.miDaysLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miDaysLabel1.Location = new System.Drawing.Point(0, 172);
            this.miDaysLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.miDaysLabel1.Name = "miDaysLabel1";
            this.miDaysLabel1.Size = new System.Drawing.Size(147, 62);
            this.miDaysLabel1.TabIndex = 0;
            // 
            // btnMonthPLus
            // 
            this.btnMonthPLus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpDays.SetColumnSpan(this.btnMonthPLus, 3);
            this.btnMonthPLus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMonthPLus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMonthPLus.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMonthPLus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonthPLus.Image = global::LormeVan.UI.Properties.Resources.btnRightOrange;
            this.btnMonthPLus.Location = new System.Drawing.Point(882, 76);
            this.btnMonthPLus.Margin = new System.Windows.Forms.Padding(0);
            this.btnMonthPLus.Name = "btnMonthPLus";
            this.btnMonthPLus.Size = new System.Drawing.Size(151, 58);
            this.btnMonthPLus.TabIndex = 6;
            this.btnMonthPLus.UseVisualStyleBackColor = false;
            this.btnMonthPLus.Click += new System.EventHandler(this.btnMonthPlus_Click);
            // 
            // btnTimeMinus
            // 
            this.btnTimeMinus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpDays.SetColumnSpan(this.btnTimeMinus, 3);
            this.btnTimeMinus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTimeMinus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTimeMinus.Font = new System.Drawing.Font("Century Gothic", 19.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTimeMinus.ForeColor = System.Drawing.Color.White;
            this.btnTimeMinus.Image = global::LormeVan.UI.Properties.Resources.btnDownOrange;
            this.btnTimeMinus.Location = new System.Drawing.Point(686, 38);
            this.btnTimeMinus.Margin = new System.Windows.Forms.Padding(0);
            this.btnTimeMinus.Name = "btnTimeMinus";
            this.btnTimeMinus.Size = new System.Drawing.Size(147, 38);
            this.btnTimeMinus.TabIndex = 6;
            this.btnTimeMinus.UseVisualStyleBackColor = false;
            this.btnTimeMinus.Click += new System.EventHandler(this.btnTimeMinus_Click);
            // 
            // btnTimePlus
            // 
            this.btnTimePlus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpDays.SetColumnSpan(this.btnTimePlus, 3);
            this.btnTimePlus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTimePlus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTimePlus.Font = new System.Drawing.Font("Century Gothic", 19.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTimePlus.ForeColor = System.Drawing.Color.White;
            this.btnTimePlus.Image = global::LormeVan.UI.Properties.Resources.btnUpOrange;
            this.btnTimePlus.Location = new System.Drawing.Point(686, 0);
            this.btnTimePlus.Margin = new System.Windows.Forms.Padding(0);
            this.btnTimePlus.Name = "btnTimePlus";
            this.btnTimePlus.Size = new System.Drawing.Size(147, 38);
            this.btnTimePlus.TabIndex = 5;
            this.btnTimePlus.UseVisualStyleBackColor = false;
            this.btnTimePlus.Click += new System.EventHandler(this.btnTimePlus_Click);
            // 
            // btnM2
            // 
            this.btnM2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpDays.SetColumnSpan(this.btnM2, 2);
            this.btnM2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnM2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnM2.Font = new System.Drawing.Font("Century Gothic", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnM2.ForeColor = System.Drawing.Color.White;
            this.btnM2.Location = new System.Drawing.Point(588, 0);
            this.btnM2.Margin = new System.Windows.Forms.Padding(0);
            this.btnM2.Name = "btnM2";
            this.tlpDays.SetRowSpan(this.btnM2, 2);
            this.btnM2.Size = new System.Drawing.Size(98, 76);
            this.btnM2.TabIndex = 56;
            this.btnM2.Text = "0";
            this.btnM2.UseVisualStyleBackColor = false;
            this.btnM2.Click += new System.EventHandler(this.btnMinutes_Click);
            // 
            // btnH2
            // 
            this.btnH2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpDays.SetColumnSpan(this.btnH2, 2);
            this.btnH2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnH2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnH2.Font = new System.Drawing.Font("Century Gothic", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnH2.ForeColor = System.Drawing.Color.White;
            this.btnH2.Location = new System.Drawing.Point(294, 0);
            this.btnH2.Margin = new System.Windows.Forms.Padding(0);
            this.btnH2.Name = "btnH2";
            this.tlpDays.SetRowSpan(this.btnH2, 2);
            this.btnH2.Size = new System.Drawing.Size(98, 76);
            this.btnH2.TabIndex = 4;
            this.btnH2.Text = "7";
            this.btnH2.UseVisualStyleBackColor = false;
            this.btnH2.Click += new System.EventHandler(this.btnHour_Click);
            // 
            // btnH1
            // 
            this.btnH1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpDays.SetColumnSpan(this.btnH1, 2);
            this.btnH1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnH1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnH1.Font = new System.Drawing.Font("Century Gothic", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnH1.ForeColor = System.Drawing.Color.White;
            this.btnH1.Location = new System.Drawing.Point(196, 0);
            this.btnH1.Margin = new System.Windows.Forms.Padding(0);
            this.btnH1.Name = "btnH1";
            this.tlpDays.SetRowSpan(this.btnH1, 2);
            this.btnH1.Size = new System.Drawing.Size(98, 76);
            this.btnH1.TabIndex = 0;
            this.btnH1.Text = "1";
            this.btnH1.UseVisualStyleBackColor = false;
            this.btnH1.Click += new System.EventHandler(this.btnHour_Click);
            // 
            // btnM1
            // 
            this.btnM1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpDays.SetColumnSpan(this.btnM1, 2);
            this.btnM1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnM1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnM1.Font = new System.Drawing.Font("Century Gothic", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnM1.ForeColor = System.Drawing.Color.White;
            this.btnM1.Location = new System.Drawing.Point(490, 0);
            this.btnM1.Margin = new System.Windows.Forms.Padding(0);
            this.btnM1.Name = "btnM1";
            this.tlpDays.SetRowSpan(this.btnM1, 2);
            this.btnM1.Size = new System.Drawing.Size(98, 76);
            this.btnM1.TabIndex = 55;
            this.btnM1.Text = "4";
            this.btnM1.UseVisualStyleBackColor = false;
            this.btnM1.Click += new System.EventHandler(this.btn10Minutes_Click);
            // 
            // TeltaRexCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpDays);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "TeltaRexCalendar";
            this.Size = new System.Drawing.Size(1033, 590);
            this.Load += new System.EventHandler(this.MiDaysCalendar_Load);
            this.tlpDays.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDays;
        private System.Windows.Forms.Label lblSunday;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnMonthMinus;
        private System.Windows.Forms.Label lblSaturday;
        private System.Windows.Forms.Label lblFriday;
        private System.Windows.Forms.Label lblThursday;
        private System.Windows.Forms.Label lblWednesday;
        private System.Windows.Forms.Label lblTuesday;
        private System.Windows.Forms.Label lblMonday;
        private UI.Components.MiDaysLabelDay miDaysLabel42;
        private UI.Components.MiDaysLabelDay miDaysLabel41;
        private UI.Components.MiDaysLabelDay miDaysLabel40;
        private System.Windows.Forms.Button btnCurrentMonth;
        private UI.Components.MiDaysLabelDay miDaysLabel39;
        private UI.Components.MiDaysLabelDay miDaysLabel38;
        private UI.Components.MiDaysLabelDay miDaysLabel37;
        private UI.Components.MiDaysLabelDay miDaysLabel36;
        private UI.Components.MiDaysLabelDay miDaysLabel35;
        private UI.Components.MiDaysLabelDay miDaysLabel34;
        private UI.Components.MiDaysLabelDay miDaysLabel33;
        private UI.Components.MiDaysLabelDay miDaysLabel32;
        private UI.Components.MiDaysLabelDay miDaysLabel31;
        private UI.Components.MiDaysLabelDay miDaysLabel30;
        private UI.Components.MiDaysLabelDay miDaysLabel29;
        private UI.Components.MiDaysLabelDay miDaysLabel28;
        private UI.Components.MiDaysLabelDay miDaysLabel27;
        private UI.Components.MiDaysLabelDay miDaysLabel26;
        private UI.Components.MiDaysLabelDay miDaysLabel25;
        private UI.Components.MiDaysLabelDay miDaysLabel24;
        private UI.Components.MiDaysLabelDay miDaysLabel23;
        private UI.Components.MiDaysLabelDay miDaysLabel22;
        private UI.Components.MiDaysLabelDay miDaysLabel21;
        private UI.Components.MiDaysLabelDay miDaysLabel20;
        private UI.Components.MiDaysLabelDay miDaysLabel19;
        private UI.Components.MiDaysLabelDay miDaysLabel18;
        private UI.Components.MiDaysLabelDay miDaysLabel17;
        private UI.Components.MiDaysLabelDay miDaysLabel16;
        private UI.Components.MiDaysLabelDay miDaysLabel15;
        private UI.Components.MiDaysLabelDay miDaysLabel14;
        private UI.Components.MiDaysLabelDay miDaysLabel13;
        private UI.Components.MiDaysLabelDay miDaysLabel12;
        private UI.Components.MiDaysLabelDay miDaysLabel11;
        private UI.Components.MiDaysLabelDay miDaysLabel10;
        private UI.Components.MiDaysLabelDay miDaysLabel9;
        private UI.Components.MiDaysLabelDay miDaysLabel8;
        private UI.Components.MiDaysLabelDay miDaysLabel7;
        private UI.Components.MiDaysLabelDay miDaysLabel6;
        private UI.Components.MiDaysLabelDay miDaysLabel5;
        private UI.Components.MiDaysLabelDay miDaysLabel4;
        private UI.Components.MiDaysLabelDay miDaysLabel3;
        private UI.Components.MiDaysLabelDay miDaysLabel2;
        private UI.Components.MiDaysLabelDay miDaysLabel1;
        private System.Windows.Forms.Button btnMonthPLus;
        private UI.Components.ButtonNotFocus btnM1;
        private UI.Components.ButtonNotFocus btnH2;
        private UI.Components.ButtonNotFocus btnH1;
        private UI.Components.ButtonNotFocus btnTimeMinus;
        private UI.Components.ButtonNotFocus btnTimePlus;
        private UI.Components.ButtonNotFocus btnM2;
        private UI.Components.ButtonNotFocus buttonNotFocus1;
        private System.Windows.Forms.Button btnApply;
    }
}
