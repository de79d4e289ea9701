namespace LormeVan.UI.Dictionaries.FormsEdit
{
    partial class FAlcohoEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FAlcohoEdit));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.lblAlcoCode = new System.Windows.Forms.Label();
            this.tbAlcoCode = new System.Windows.Forms.TextBox();
            this.lblCapacity = new System.Windows.Forms.Label();
            this.lblVolume = new System.Windows.Forms.Label();
            this.lblCodeAP = new System.Windows.Forms.Label();
            this.nudVolume = new System.Windows.Forms.NumericUpDown();
            this.nudCapacity = new System.Windows.Forms.NumericUpDown();
            this.lblProducer = new System.Windows.Forms.Label();
            this.lblImporter = new System.Windows.Forms.Label();
            this.ktbImporter = new Krypton.Toolkit.KryptonTextBox();
            this.bsaImporterEdit = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaOpenImporter = new Krypton.Toolkit.ButtonSpecAny();
            this.ktbProducer = new Krypton.Toolkit.KryptonTextBox();
            this.bsaProducerEdit = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaOpenProducer = new Krypton.Toolkit.ButtonSpecAny();
            this.nudCodeAP = new System.Windows.Forms.NumericUpDown();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.kgbMain = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpMain.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCodeAP)).BeginInit();
            this.tlpForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain.Panel)).BeginInit();
            this.kgbMain.Panel.SuspendLayout();
            this.kgbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpMain.Controls.Add(this.lblAlcoCode, 0, 0);
            this.tlpMain.Controls.Add(this.tbAlcoCode, 0, 1);
            this.tlpMain.Controls.Add(this.lblCapacity, 1, 2);
            this.tlpMain.Controls.Add(this.lblVolume, 2, 2);
            this.tlpMain.Controls.Add(this.lblCodeAP, 0, 2);
            this.tlpMain.Controls.Add(this.nudVolume, 2, 3);
            this.tlpMain.Controls.Add(this.nudCapacity, 1, 3);
            this.tlpMain.Controls.Add(this.lblProducer, 0, 4);
            this.tlpMain.Controls.Add(this.lblImporter, 0, 6);
            this.tlpMain.Controls.Add(this.ktbImporter, 0, 7);
            this.tlpMain.Controls.Add(this.ktbProducer, 0, 5);
            this.tlpMain.Controls.Add(this.nudCodeAP, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 9;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(388, 194);
            this.tlpMain.TabIndex = 0;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(398, 50);
            this.flpTop.TabIndex = 78;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new System.Drawing.Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.Size = new System.Drawing.Size(202, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.Location = new System.Drawing.Point(211, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblAlcoCode
            // 
            this.tlpMain.SetColumnSpan(this.lblAlcoCode, 3);
            this.lblAlcoCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAlcoCode.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAlcoCode.Location = new System.Drawing.Point(3, 0);
            this.lblAlcoCode.Name = "lblAlcoCode";
            this.lblAlcoCode.Size = new System.Drawing.Size(382, 20);
            this.lblAlcoCode.TabIndex = 1;
            this.lblAlcoCode.Text = "Алко код";
            this.lblAlcoCode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbAlcoCode
            // 
            this.tbAlcoCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpMain.SetColumnSpan(this.tbAlcoCode, 3);
            this.tbAlcoCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAlcoCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbAlcoCode.Location = new System.Drawing.Point(3, 23);
            this.tbAlcoCode.MaxLength = 19;
            this.tbAlcoCode.Name = "tbAlcoCode";
            this.tbAlcoCode.Size = new System.Drawing.Size(382, 21);
            this.tbAlcoCode.TabIndex = 2;
            // 
            // lblCapacity
            // 
            this.lblCapacity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCapacity.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCapacity.Location = new System.Drawing.Point(132, 47);
            this.lblCapacity.Name = "lblCapacity";
            this.lblCapacity.Size = new System.Drawing.Size(123, 20);
            this.lblCapacity.TabIndex = 3;
            this.lblCapacity.Text = "Литраж";
            this.lblCapacity.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblVolume
            // 
            this.lblVolume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVolume.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVolume.Location = new System.Drawing.Point(261, 47);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(124, 20);
            this.lblVolume.TabIndex = 4;
            this.lblVolume.Text = "Градусы";
            this.lblVolume.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblCodeAP
            // 
            this.lblCodeAP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCodeAP.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCodeAP.Location = new System.Drawing.Point(3, 47);
            this.lblCodeAP.Name = "lblCodeAP";
            this.lblCodeAP.Size = new System.Drawing.Size(123, 20);
            this.lblCodeAP.TabIndex = 5;
            this.lblCodeAP.Text = "Код АП";
            this.lblCodeAP.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nudVolume
            // 
            this.nudVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudVolume.DecimalPlaces = 4;
            this.nudVolume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudVolume.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudVolume.Location = new System.Drawing.Point(261, 70);
            this.nudVolume.Name = "nudVolume";
            this.nudVolume.Size = new System.Drawing.Size(124, 21);
            this.nudVolume.TabIndex = 6;
            // 
            // nudCapacity
            // 
            this.nudCapacity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudCapacity.DecimalPlaces = 4;
            this.nudCapacity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudCapacity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudCapacity.Location = new System.Drawing.Point(132, 70);
            this.nudCapacity.Name = "nudCapacity";
            this.nudCapacity.Size = new System.Drawing.Size(123, 21);
            this.nudCapacity.TabIndex = 7;
            // 
            // lblProducer
            // 
            this.tlpMain.SetColumnSpan(this.lblProducer, 3);
            this.lblProducer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProducer.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblProducer.Location = new System.Drawing.Point(3, 94);
            this.lblProducer.Name = "lblProducer";
            this.lblProducer.Size = new System.Drawing.Size(382, 20);
            this.lblProducer.TabIndex = 9;
            this.lblProducer.Text = "Производитель";
            this.lblProducer.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblImporter
            // 
            this.tlpMain.SetColumnSpan(this.lblImporter, 3);
            this.lblImporter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImporter.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblImporter.Location = new System.Drawing.Point(3, 144);
            this.lblImporter.Name = "lblImporter";
            this.lblImporter.Size = new System.Drawing.Size(382, 20);
            this.lblImporter.TabIndex = 10;
            this.lblImporter.Text = "Импортёр";
            this.lblImporter.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ktbImporter
            // 
            this.ktbImporter.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaImporterEdit,
            this.bsaOpenImporter});
            this.tlpMain.SetColumnSpan(this.ktbImporter, 3);
            this.ktbImporter.CueHint.Color1 = System.Drawing.Color.Gray;
            this.ktbImporter.CueHint.CueHintText = "Укажите ФСРАР ИД";
            this.ktbImporter.CueHint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbImporter.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbImporter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbImporter.Location = new System.Drawing.Point(3, 167);
            this.ktbImporter.MaxLength = 12;
            this.ktbImporter.Name = "ktbImporter";
            this.ktbImporter.Size = new System.Drawing.Size(382, 24);
            this.ktbImporter.TabIndex = 12;
            // 
            // bsaImporterEdit
            // 
            this.bsaImporterEdit.Image = ((System.Drawing.Image)(resources.GetObject("bsaImporterEdit.Image")));
            this.bsaImporterEdit.UniqueName = "86416064b3284fd6b171090331bdf7f1";
            this.bsaImporterEdit.Click += new System.EventHandler(this.bsaImporterEdit_Click);
            // 
            // bsaOpenImporter
            // 
            this.bsaOpenImporter.Text = "...";
            this.bsaOpenImporter.UniqueName = "128df961b128461ca846993b6815070c";
            this.bsaOpenImporter.Click += new System.EventHandler(this.bsaOpenImporter_Click);
            // 
            // ktbProducer
            // 
            this.ktbProducer.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaProducerEdit,
            this.bsaOpenProducer});
            this.tlpMain.SetColumnSpan(this.ktbProducer, 3);
            this.ktbProducer.CueHint.Color1 = System.Drawing.Color.Gray;
            this.ktbProducer.CueHint.CueHintText = "Укажите ФСРАР ИД";
            this.ktbProducer.CueHint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbProducer.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbProducer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbProducer.Location = new System.Drawing.Point(3, 117);
            this.ktbProducer.MaxLength = 12;
            this.ktbProducer.Name = "ktbProducer";
            this.ktbProducer.Size = new System.Drawing.Size(382, 24);
            this.ktbProducer.TabIndex = 11;
            // 
            // bsaProducerEdit
            // 
            this.bsaProducerEdit.Image = ((System.Drawing.Image)(resources.GetObject("bsaProducerEdit.Image")));
            this.bsaProducerEdit.UniqueName = "e33c166d1ead479c924d8919e0327ea6";
            this.bsaProducerEdit.Click += new System.EventHandler(this.bsaProducerEdit_Click);
            // 
            // bsaOpenProducer
            // 
            this.bsaOpenProducer.Text = "...";
            this.bsaOpenProducer.UniqueName = "c6f9574c24df411096697bb6931f8ccf";
            this.bsaOpenProducer.Click += new System.EventHandler(this.bsaOpenProducer_Click);
            // 
            // nudCodeAP
            // 
            this.nudCodeAP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudCodeAP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudCodeAP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudCodeAP.Location = new System.Drawing.Point(3, 70);
            this.nudCodeAP.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudCodeAP.Name = "nudCodeAP";
            this.nudCodeAP.Size = new System.Drawing.Size(123, 21);
            this.nudCodeAP.TabIndex = 13;
            // 
            // tlpForm
            // 
            this.tlpForm.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpForm.Controls.Add(this.flpTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgbMain, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 2;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Size = new System.Drawing.Size(398, 256);
            this.tlpForm.TabIndex = 1;
            // 
            // kgbMain
            // 
            this.kgbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbMain.Location = new System.Drawing.Point(3, 53);
            this.kgbMain.Name = "kgbMain";
            // 
            // kgbMain.Panel
            // 
            this.kgbMain.Panel.Controls.Add(this.tlpMain);
            this.kgbMain.Size = new System.Drawing.Size(392, 200);
            this.kgbMain.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbMain.TabIndex = 79;
            this.kgbMain.Values.Heading = "";
            // 
            // FAlcohoEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(404, 259);
            this.Controls.Add(this.tlpForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FAlcohoEdit";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Алкогольный товар";
            this.Load += new System.EventHandler(this.FAlcohoEdit_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCodeAP)).EndInit();
            this.tlpForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain.Panel)).EndInit();
            this.kgbMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain)).EndInit();
            this.kgbMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblAlcoCode;
        private System.Windows.Forms.TextBox tbAlcoCode;
        private System.Windows.Forms.Label lblCapacity;
        private System.Windows.Forms.Label lblVolume;
        private System.Windows.Forms.Label lblCodeAP;
        private System.Windows.Forms.NumericUpDown nudVolume;
        private System.Windows.Forms.NumericUpDown nudCapacity;
        private System.Windows.Forms.Label lblProducer;
        private System.Windows.Forms.Label lblImporter;
        private Krypton.Toolkit.KryptonTextBox ktbImporter;
        private Krypton.Toolkit.KryptonTextBox ktbProducer;
        private System.Windows.Forms.NumericUpDown nudCodeAP;
        private Krypton.Toolkit.ButtonSpecAny bsaOpenImporter;
        private Krypton.Toolkit.ButtonSpecAny bsaOpenProducer;
        private Krypton.Toolkit.ButtonSpecAny bsaImporterEdit;
        private Krypton.Toolkit.ButtonSpecAny bsaProducerEdit;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private Krypton.Toolkit.KryptonGroupBox kgbMain;
    }
}
