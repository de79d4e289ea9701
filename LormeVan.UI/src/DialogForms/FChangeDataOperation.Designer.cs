namespace LormeVan.UI.DialogForms
{
	using Krypton.Toolkit;
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	partial class FChangeDataOperation
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LormeVan.UI.DialogForms.FChangeDataOperation));
			this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
			this.kdtpDocInDate = new Krypton.Toolkit.KryptonDateTimePicker();
			this.ktbDocInNote = new Krypton.Toolkit.KryptonTextBox();
			this.bsaClearNoteTTN = new Krypton.Toolkit.ButtonSpecAny();
			this.ktbEmployee = new Krypton.Toolkit.KryptonTextBox();
			this.bsaClearEmployee = new Krypton.Toolkit.ButtonSpecAny();
			this.bsaSelectEmployee = new Krypton.Toolkit.ButtonSpecAny();
			this.ktbOrganization = new Krypton.Toolkit.KryptonTextBox();
			this.bsaSelectOrganization = new Krypton.Toolkit.ButtonSpecAny();
			this.ktbPartner = new Krypton.Toolkit.KryptonTextBox();
			this.bsaSelectPartner = new Krypton.Toolkit.ButtonSpecAny();
			this.lblPartner = new System.Windows.Forms.Label();
			this.lblOrganization = new System.Windows.Forms.Label();
			this.lblEmployee = new System.Windows.Forms.Label();
			this.lblNote = new System.Windows.Forms.Label();
			this.tbNote = new System.Windows.Forms.TextBox();
			this.lblDocInNote = new System.Windows.Forms.Label();
			this.lblDocInDate = new System.Windows.Forms.Label();
			this.lblHeader = new System.Windows.Forms.Label();
			this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.kbSave = new Krypton.Toolkit.KryptonButton();
			this.kbClose = new Krypton.Toolkit.KryptonButton();
			this.kgbMain = new Krypton.Toolkit.KryptonGroupBox();
			this.tlpCommon.SuspendLayout();
			this.flpTop.SuspendLayout();
			this.tlpMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kgbMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kgbMain.Panel)).BeginInit();
			this.kgbMain.Panel.SuspendLayout();
			this.kgbMain.SuspendLayout();
			this.SuspendLayout();
			//
			// tlpCommon
			//
			this.tlpCommon.BackColor = System.Drawing.Color.Transparent;
			this.tlpCommon.ColumnCount = 2;
			this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpCommon.Controls.Add(this.kdtpDocInDate, 1, 7);
			this.tlpCommon.Controls.Add(this.ktbDocInNote, 0, 7);
			this.tlpCommon.Controls.Add(this.ktbEmployee, 0, 5);
			this.tlpCommon.Controls.Add(this.ktbOrganization, 0, 3);
			this.tlpCommon.Controls.Add(this.ktbPartner, 0, 1);
			this.tlpCommon.Controls.Add(this.lblPartner, 0, 0);
			this.tlpCommon.Controls.Add(this.lblOrganization, 0, 2);
			this.tlpCommon.Controls.Add(this.lblEmployee, 0, 4);
			this.tlpCommon.Controls.Add(this.lblNote, 0, 8);
			this.tlpCommon.Controls.Add(this.tbNote, 0, 9);
			this.tlpCommon.Controls.Add(this.lblDocInNote, 0, 6);
			this.tlpCommon.Controls.Add(this.lblDocInDate, 1, 6);
			this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpCommon.Location = new System.Drawing.Point(3, 3);
			this.tlpCommon.Name = "tlpCommon";
			this.tlpCommon.RowCount = 10;
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpCommon.Size = new System.Drawing.Size(398, 276);
			this.tlpCommon.TabIndex = 0;
			//
			// kdtpDocInDate
			//
			this.kdtpDocInDate.CalendarTodayText = "Сегодня:";
			this.kdtpDocInDate.CustomFormat = "dd.MM.yyyy";
			this.kdtpDocInDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kdtpDocInDate.Enabled = false;
			this.kdtpDocInDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.kdtpDocInDate.Location = new System.Drawing.Point(202, 164);
			this.kdtpDocInDate.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.kdtpDocInDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.kdtpDocInDate.MinimumSize = new System.Drawing.Size(0, 24);
			this.kdtpDocInDate.Name = "kdtpDocInDate";
			this.kdtpDocInDate.Size = new System.Drawing.Size(193, 25);
			this.kdtpDocInDate.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
			this.kdtpDocInDate.StateCommon.Border.Rounding = 4F;
			this.kdtpDocInDate.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F);
			this.kdtpDocInDate.TabIndex = 47;
			//
			// ktbDocInNote
			//
			this.ktbDocInNote.ButtonSpecs.Add(this.bsaClearNoteTTN);
			this.ktbDocInNote.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.ktbDocInNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ktbDocInNote.Enabled = false;
			this.ktbDocInNote.Location = new System.Drawing.Point(3, 164);
			this.ktbDocInNote.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.ktbDocInNote.MaxLength = 50;
			this.ktbDocInNote.MinimumSize = new System.Drawing.Size(0, 24);
			this.ktbDocInNote.Name = "ktbDocInNote";
			this.ktbDocInNote.Size = new System.Drawing.Size(193, 24);
			this.ktbDocInNote.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
			this.ktbDocInNote.StateCommon.Border.Rounding = 4F;
			this.ktbDocInNote.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.ktbDocInNote.TabIndex = 48;
			this.ktbDocInNote.WordWrap = false;
			//
			// bsaClearNoteTTN
			//
			this.bsaClearNoteTTN.Image = ((System.Drawing.Image)(resources.GetObject("bsaClearNoteTTN.Image")));
			this.bsaClearNoteTTN.UniqueName = "b25baae5e82e43678d4b0ceeea987762";
			//
			// ktbEmployee
			//
			this.ktbEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ktbEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ktbEmployee.ButtonSpecs.Add(this.bsaClearEmployee);
			this.ktbEmployee.ButtonSpecs.Add(this.bsaSelectEmployee);
			this.tlpCommon.SetColumnSpan(this.ktbEmployee, 2);
			this.ktbEmployee.CueHint.Color1 = System.Drawing.Color.DarkGray;
			this.ktbEmployee.CueHint.CueHintText = "Консультант не выбран";
			this.ktbEmployee.CueHint.Padding = new System.Windows.Forms.Padding(0);
			this.ktbEmployee.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.ktbEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ktbEmployee.Enabled = false;
			this.ktbEmployee.Location = new System.Drawing.Point(3, 116);
			this.ktbEmployee.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.ktbEmployee.Name = "ktbEmployee";
			this.ktbEmployee.ReadOnly = true;
			this.ktbEmployee.Size = new System.Drawing.Size(392, 26);
			this.ktbEmployee.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
			this.ktbEmployee.StateCommon.Border.Rounding = 4F;
			this.ktbEmployee.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.ktbEmployee.TabIndex = 11;
			this.ktbEmployee.WordWrap = false;
			//
			// bsaClearEmployee
			//
			this.bsaClearEmployee.Image = ((System.Drawing.Image)(resources.GetObject("bsaClearEmployee.Image")));
			this.bsaClearEmployee.UniqueName = "aa2955b515f8407996085f309d24a928";
			this.bsaClearEmployee.Click += new System.EventHandler(this.bsaClearEmployee_Click);
			//
			// bsaSelectEmployee
			//
			this.bsaSelectEmployee.Text = "...";
			this.bsaSelectEmployee.UniqueName = "e553a2177fbb4ce0813cd6570925407e";
			this.bsaSelectEmployee.Click += new System.EventHandler(this.bsaSelectEmployee_Click);
			//
			// ktbOrganization
			//
			this.ktbOrganization.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ktbOrganization.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ktbOrganization.ButtonSpecs.Add(this.bsaSelectOrganization);
			this.tlpCommon.SetColumnSpan(this.ktbOrganization, 2);
			this.ktbOrganization.CueHint.Color1 = System.Drawing.Color.DarkGray;
			this.ktbOrganization.CueHint.CueHintText = "Организация не выбрана";
			this.ktbOrganization.CueHint.Padding = new System.Windows.Forms.Padding(0);
			this.ktbOrganization.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.ktbOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ktbOrganization.Enabled = false;
			this.ktbOrganization.Location = new System.Drawing.Point(3, 68);
			this.ktbOrganization.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.ktbOrganization.Name = "ktbOrganization";
			this.ktbOrganization.ReadOnly = true;
			this.ktbOrganization.Size = new System.Drawing.Size(392, 26);
			this.ktbOrganization.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
			this.ktbOrganization.StateCommon.Border.Rounding = 4F;
			this.ktbOrganization.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.ktbOrganization.TabIndex = 9;
			this.ktbOrganization.WordWrap = false;
			//
			// bsaSelectOrganization
			//
			this.bsaSelectOrganization.Text = "...";
			this.bsaSelectOrganization.UniqueName = "e553a2177fbb4ce0813cd6570925407e";
			this.bsaSelectOrganization.Click += new System.EventHandler(this.bsaSelectOrganization_Click);
			//
			// ktbPartner
			//
			this.ktbPartner.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ktbPartner.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ktbPartner.ButtonSpecs.Add(this.bsaSelectPartner);
			this.tlpCommon.SetColumnSpan(this.ktbPartner, 2);
			this.ktbPartner.CueHint.Color1 = System.Drawing.Color.DarkGray;
			this.ktbPartner.CueHint.CueHintText = "Партнёр не выбран";
			this.ktbPartner.CueHint.Padding = new System.Windows.Forms.Padding(0);
			this.ktbPartner.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.ktbPartner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ktbPartner.Enabled = false;
			this.ktbPartner.Location = new System.Drawing.Point(3, 20);
			this.ktbPartner.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.ktbPartner.Name = "ktbPartner";
			this.ktbPartner.ReadOnly = true;
			this.ktbPartner.Size = new System.Drawing.Size(392, 26);
			this.ktbPartner.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
			this.ktbPartner.StateCommon.Border.Rounding = 4F;
			this.ktbPartner.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.ktbPartner.TabIndex = 7;
			this.ktbPartner.WordWrap = false;
			//
			// bsaSelectPartner
			//
			this.bsaSelectPartner.Text = "...";
			this.bsaSelectPartner.UniqueName = "e553a2177fbb4ce0813cd6570925407e";
			this.bsaSelectPartner.Click += new System.EventHandler(this.bsaSelectPartner_Click);
			//
			// lblPartner
			//
			this.tlpCommon.SetColumnSpan(this.lblPartner, 2);
			this.lblPartner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPartner.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.lblPartner.Location = new System.Drawing.Point(3, 0);
			this.lblPartner.Name = "lblPartner";
			this.lblPartner.Size = new System.Drawing.Size(392, 20);
			this.lblPartner.TabIndex = 1;
			this.lblPartner.Text = "Партнёр";
			this.lblPartner.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// lblOrganization
			//
			this.tlpCommon.SetColumnSpan(this.lblOrganization, 2);
			this.lblOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblOrganization.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.lblOrganization.Location = new System.Drawing.Point(3, 48);
			this.lblOrganization.Name = "lblOrganization";
			this.lblOrganization.Size = new System.Drawing.Size(392, 20);
			this.lblOrganization.TabIndex = 8;
			this.lblOrganization.Text = "Организация";
			this.lblOrganization.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// lblEmployee
			//
			this.tlpCommon.SetColumnSpan(this.lblEmployee, 2);
			this.lblEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblEmployee.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.lblEmployee.Location = new System.Drawing.Point(3, 96);
			this.lblEmployee.Name = "lblEmployee";
			this.lblEmployee.Size = new System.Drawing.Size(392, 20);
			this.lblEmployee.TabIndex = 10;
			this.lblEmployee.Text = "Консультант";
			this.lblEmployee.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// lblNote
			//
			this.tlpCommon.SetColumnSpan(this.lblNote, 2);
			this.lblNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNote.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.lblNote.Location = new System.Drawing.Point(3, 192);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(392, 20);
			this.lblNote.TabIndex = 12;
			this.lblNote.Text = "Примечание";
			this.lblNote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// tbNote
			//
			this.tbNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tlpCommon.SetColumnSpan(this.tbNote, 2);
			this.tbNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbNote.Location = new System.Drawing.Point(3, 215);
			this.tbNote.Multiline = true;
			this.tbNote.Name = "tbNote";
			this.tbNote.Size = new System.Drawing.Size(392, 58);
			this.tbNote.TabIndex = 13;
			//
			// lblDocInNote
			//
			this.lblDocInNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDocInNote.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.lblDocInNote.Location = new System.Drawing.Point(3, 144);
			this.lblDocInNote.Name = "lblDocInNote";
			this.lblDocInNote.Size = new System.Drawing.Size(193, 20);
			this.lblDocInNote.TabIndex = 14;
			this.lblDocInNote.Text = "№ ТТН входящий";
			this.lblDocInNote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// lblDocInDate
			//
			this.lblDocInDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDocInDate.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.lblDocInDate.Location = new System.Drawing.Point(202, 144);
			this.lblDocInDate.Name = "lblDocInDate";
			this.lblDocInDate.Size = new System.Drawing.Size(193, 20);
			this.lblDocInDate.TabIndex = 15;
			this.lblDocInDate.Text = "Дата ТТН входящая";
			this.lblDocInDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// lblHeader
			//
			this.lblHeader.BackColor = System.Drawing.Color.Transparent;
			this.lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblHeader.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblHeader.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblHeader.Location = new System.Drawing.Point(0, 50);
			this.lblHeader.Margin = new System.Windows.Forms.Padding(0);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.lblHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblHeader.Size = new System.Drawing.Size(414, 30);
			this.lblHeader.TabIndex = 26;
			this.lblHeader.Text = "Документ №";
			this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.flpTop.Size = new System.Drawing.Size(414, 50);
			this.flpTop.TabIndex = 57;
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
			this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
			this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
			this.kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
			this.kbSave.StateTracking.Border.Rounding = 20F;
			this.kbSave.TabIndex = 21;
			this.kbSave.ToolTipValues.Description = "[F9]";
			this.kbSave.ToolTipValues.EnableToolTips = true;
			this.kbSave.ToolTipValues.Heading = "Сохранить и закрыть";
			this.kbSave.ToolTipValues.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
			this.kbSave.Values.DropDownArrowColor = System.Drawing.Color.Empty;
			this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
			this.kbSave.Values.Text = "Сохранить и закрыть";
			this.kbSave.Click += new System.EventHandler(this.btnOK_Click);
			//
			// kbClose
			//
			this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.kbClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
			this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
			this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
			this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
			this.kbClose.StateTracking.Border.Rounding = 20F;
			this.kbClose.TabIndex = 22;
			this.kbClose.ToolTipValues.Description = "[ESC]";
			this.kbClose.ToolTipValues.EnableToolTips = true;
			this.kbClose.ToolTipValues.Heading = "Закрыть без сохранения";
			this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
			this.kbClose.Values.Text = "Закрыть";
			//
			// tlpMain
			//
			this.tlpMain.ColumnCount = 1;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Controls.Add(this.lblHeader, 0, 1);
			this.tlpMain.Controls.Add(this.flpTop, 0, 0);
			this.tlpMain.Controls.Add(this.kgbMain, 0, 2);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(3, 0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 3;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Size = new System.Drawing.Size(414, 392);
			this.tlpMain.TabIndex = 1;
			//
			// kgbMain
			//
			this.kgbMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kgbMain.Location = new System.Drawing.Point(3, 83);
			//
			// kgbMain.Panel
			//
			this.kgbMain.Panel.Controls.Add(this.tlpCommon);
			this.kgbMain.Panel.Padding = new System.Windows.Forms.Padding(3);
			this.kgbMain.Size = new System.Drawing.Size(408, 306);
			this.kgbMain.TabIndex = 58;
			this.kgbMain.Values.Heading = "Данные";
			//
			// FChangeDataOperation
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
			this.ClientSize = new System.Drawing.Size(420, 395);
			this.Controls.Add(this.tlpMain);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FChangeDataOperation";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Изменение основных данных операции";
			this.Load += new System.EventHandler(this.FChangeDataOperation_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FChangeDataOperation_KeyDown);
			this.tlpCommon.ResumeLayout(false);
			this.tlpCommon.PerformLayout();
			this.flpTop.ResumeLayout(false);
			this.tlpMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kgbMain.Panel)).EndInit();
			this.kgbMain.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kgbMain)).EndInit();
			this.kgbMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tlpCommon;
		private System.Windows.Forms.Label lblPartner;
		private Krypton.Toolkit.KryptonTextBox ktbPartner;
		private Krypton.Toolkit.ButtonSpecAny bsaSelectPartner;
		private System.Windows.Forms.Label lblOrganization;
		private Krypton.Toolkit.KryptonTextBox ktbOrganization;
		private Krypton.Toolkit.ButtonSpecAny bsaSelectOrganization;
		private Krypton.Toolkit.KryptonTextBox ktbEmployee;
		private Krypton.Toolkit.ButtonSpecAny bsaSelectEmployee;
		private System.Windows.Forms.Label lblEmployee;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.TextBox tbNote;
		private System.Windows.Forms.Label lblDocInNote;
		private System.Windows.Forms.Label lblDocInDate;
		private Krypton.Toolkit.KryptonDateTimePicker kdtpDocInDate;
		private Krypton.Toolkit.KryptonTextBox ktbDocInNote;
		private Krypton.Toolkit.ButtonSpecAny bsaClearNoteTTN;
		private System.Windows.Forms.Label lblHeader;
		private Krypton.Toolkit.ButtonSpecAny bsaClearEmployee;
		private System.Windows.Forms.FlowLayoutPanel flpTop;
		private Krypton.Toolkit.KryptonButton kbSave;
		private Krypton.Toolkit.KryptonButton kbClose;
		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private Krypton.Toolkit.KryptonGroupBox kgbMain;
	}
}
