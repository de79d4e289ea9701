namespace LormeVan.UI
{
	partial class FAutoRequest
	{
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FAutoRequest));
			this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
			this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
			this.kbSave = new Krypton.Toolkit.KryptonButton();
			this.kbClose = new Krypton.Toolkit.KryptonButton();
			this.kgbMain = new Krypton.Toolkit.KryptonGroupBox();
			this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
			this.ktbGoodsGroups = new Krypton.Toolkit.KryptonTextBox();
			this.bsaClear = new Krypton.Toolkit.ButtonSpecAny();
			this.bsaOpenGroups = new Krypton.Toolkit.ButtonSpecAny();
			this.cbMethod = new System.Windows.Forms.ComboBox();
			this.lblPartner = new System.Windows.Forms.Label();
			this.lblGoodsGroups = new System.Windows.Forms.Label();
			this.lblMethod = new System.Windows.Forms.Label();
			this.ktbPartner = new Krypton.Toolkit.KryptonTextBox();
			this.bsaOpenPartners = new Krypton.Toolkit.ButtonSpecAny();
			this.lblObjects = new System.Windows.Forms.Label();
			this.cbObjects = new System.Windows.Forms.ComboBox();
			this.chbExcludeHiddenGoods = new System.Windows.Forms.CheckBox();
			this.ttMain = new System.Windows.Forms.ToolTip(this.components);
			this.tlpForm.SuspendLayout();
			this.flpTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kgbMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kgbMain.Panel)).BeginInit();
			this.kgbMain.Panel.SuspendLayout();
			this.kgbMain.SuspendLayout();
			this.tlpCommon.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpForm
			// 
			this.tlpForm.BackColor = System.Drawing.Color.Transparent;
			this.tlpForm.ColumnCount = 1;
			this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpForm.Controls.Add(this.flpTop, 0, 0);
			this.tlpForm.Controls.Add(this.kgbMain, 0, 1);
			this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpForm.Location = new System.Drawing.Point(3, 0);
			this.tlpForm.Name = "tlpForm";
			this.tlpForm.RowCount = 2;
			this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpForm.Size = new System.Drawing.Size(349, 284);
			this.tlpForm.TabIndex = 14;
			// 
			// flpTop
			// 
			this.flpTop.BackColor = System.Drawing.Color.Transparent;
			this.tlpForm.SetColumnSpan(this.flpTop, 2);
			this.flpTop.Controls.Add(this.kbSave);
			this.flpTop.Controls.Add(this.kbClose);
			this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flpTop.Location = new System.Drawing.Point(0, 0);
			this.flpTop.Margin = new System.Windows.Forms.Padding(0);
			this.flpTop.Name = "flpTop";
			this.flpTop.Size = new System.Drawing.Size(349, 50);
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
			this.kbSave.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.kbSave.Size = new System.Drawing.Size(202, 44);
			this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
			this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
			this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
			this.kbSave.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.kbSave.StateCommon.Border.Rounding = 20F;
			this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
			this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
			this.kbSave.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.kbSave.StateTracking.Border.Rounding = 20F;
			this.kbSave.TabIndex = 21;
			this.kbSave.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbSave.Values.Image")));
			this.kbSave.Values.Text = "Создать и закрыть";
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
			this.kbClose.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.kbClose.OverrideDefault.Border.Rounding = 20F;
			this.kbClose.Size = new System.Drawing.Size(94, 44);
			this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
			this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
			this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
			this.kbClose.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.kbClose.StateCommon.Border.Rounding = 20F;
			this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
			this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
			this.kbClose.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.kbClose.StateTracking.Border.Rounding = 20F;
			this.kbClose.TabIndex = 22;
			this.kbClose.Values.Text = "Закрыть";
			// 
			// kgbMain
			// 
			this.kgbMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kgbMain.Location = new System.Drawing.Point(3, 53);
			this.kgbMain.Name = "kgbMain";
			this.kgbMain.PaletteMode = Krypton.Toolkit.PaletteMode.ApplicationGeneric;
			// 
			// kgbMain.Panel
			// 
			this.kgbMain.Panel.Controls.Add(this.tlpCommon);
			this.kgbMain.Size = new System.Drawing.Size(343, 228);
			this.kgbMain.TabIndex = 58;
			this.kgbMain.Values.Heading = "";
			// 
			// tlpCommon
			// 
			this.tlpCommon.BackColor = System.Drawing.Color.Transparent;
			this.tlpCommon.ColumnCount = 1;
			this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpCommon.Controls.Add(this.ktbGoodsGroups, 0, 7);
			this.tlpCommon.Controls.Add(this.cbMethod, 0, 5);
			this.tlpCommon.Controls.Add(this.lblPartner, 0, 0);
			this.tlpCommon.Controls.Add(this.lblGoodsGroups, 0, 6);
			this.tlpCommon.Controls.Add(this.lblMethod, 0, 4);
			this.tlpCommon.Controls.Add(this.ktbPartner, 0, 1);
			this.tlpCommon.Controls.Add(this.lblObjects, 0, 2);
			this.tlpCommon.Controls.Add(this.cbObjects, 0, 3);
			this.tlpCommon.Controls.Add(this.chbExcludeHiddenGoods, 0, 8);
			this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpCommon.Location = new System.Drawing.Point(0, 0);
			this.tlpCommon.Name = "tlpCommon";
			this.tlpCommon.RowCount = 10;
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpCommon.Size = new System.Drawing.Size(339, 222);
			this.tlpCommon.TabIndex = 24;
			// 
			// ktbGoodsGroups
			// 
			this.ktbGoodsGroups.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaClear,
            this.bsaOpenGroups});
			this.ktbGoodsGroups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ktbGoodsGroups.Location = new System.Drawing.Point(3, 169);
			this.ktbGoodsGroups.Name = "ktbGoodsGroups";
			this.ktbGoodsGroups.ReadOnly = true;
			this.ktbGoodsGroups.Size = new System.Drawing.Size(333, 26);
			this.ktbGoodsGroups.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.ktbGoodsGroups.StateCommon.Border.Rounding = 4F;
			this.ktbGoodsGroups.TabIndex = 25;
			this.ktbGoodsGroups.WordWrap = false;
			// 
			// bsaClear
			// 
			this.bsaClear.Image = ((System.Drawing.Image)(resources.GetObject("bsaClear.Image")));
			this.bsaClear.UniqueName = "eb83170f85004ec1981aeaee49cb61c3";
			this.bsaClear.Click += new System.EventHandler(this.btnClearGoodsGroups_Click);
			// 
			// bsaOpenGroups
			// 
			this.bsaOpenGroups.Text = "...";
			this.bsaOpenGroups.UniqueName = "b4d6fb21f37d444cbef342c0c6fdc70d";
			this.bsaOpenGroups.Click += new System.EventHandler(this.btnOpenGoodsGroups_Click);
			// 
			// cbMethod
			// 
			this.cbMethod.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMethod.FormattingEnabled = true;
			this.cbMethod.Items.AddRange(new object[] {
            "Заказать до минимальных количеств"});
			this.cbMethod.Location = new System.Drawing.Point(3, 122);
			this.cbMethod.Name = "cbMethod";
			this.cbMethod.Size = new System.Drawing.Size(333, 21);
			this.cbMethod.TabIndex = 22;
			// 
			// lblPartner
			// 
			this.lblPartner.BackColor = System.Drawing.Color.Transparent;
			this.lblPartner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPartner.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblPartner.ForeColor = System.Drawing.Color.Black;
			this.lblPartner.Location = new System.Drawing.Point(3, 0);
			this.lblPartner.Name = "lblPartner";
			this.lblPartner.Size = new System.Drawing.Size(333, 20);
			this.lblPartner.TabIndex = 18;
			this.lblPartner.Text = "Партнёр";
			this.lblPartner.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblGoodsGroups
			// 
			this.lblGoodsGroups.BackColor = System.Drawing.Color.Transparent;
			this.lblGoodsGroups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblGoodsGroups.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblGoodsGroups.ForeColor = System.Drawing.Color.Black;
			this.lblGoodsGroups.Location = new System.Drawing.Point(3, 146);
			this.lblGoodsGroups.Name = "lblGoodsGroups";
			this.lblGoodsGroups.Size = new System.Drawing.Size(333, 20);
			this.lblGoodsGroups.TabIndex = 11;
			this.lblGoodsGroups.Text = "Для групп товаров";
			this.lblGoodsGroups.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblMethod
			// 
			this.lblMethod.BackColor = System.Drawing.Color.Transparent;
			this.lblMethod.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMethod.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblMethod.ForeColor = System.Drawing.Color.Black;
			this.lblMethod.Location = new System.Drawing.Point(3, 99);
			this.lblMethod.Name = "lblMethod";
			this.lblMethod.Size = new System.Drawing.Size(333, 20);
			this.lblMethod.TabIndex = 21;
			this.lblMethod.Text = "Метод";
			this.lblMethod.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// ktbPartner
			// 
			this.ktbPartner.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaOpenPartners});
			this.ktbPartner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ktbPartner.Location = new System.Drawing.Point(3, 23);
			this.ktbPartner.Name = "ktbPartner";
			this.ktbPartner.Size = new System.Drawing.Size(333, 26);
			this.ktbPartner.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.ktbPartner.StateCommon.Border.Rounding = 4F;
			this.ktbPartner.TabIndex = 19;
			this.ktbPartner.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPartner_KeyDown);
			// 
			// bsaOpenPartners
			// 
			this.bsaOpenPartners.Text = "...";
			this.bsaOpenPartners.UniqueName = "2a92b535998d487a949be7f92e198b3d";
			this.bsaOpenPartners.Click += new System.EventHandler(this.btnOpenPartners_Click);
			// 
			// lblObjects
			// 
			this.lblObjects.BackColor = System.Drawing.Color.Transparent;
			this.lblObjects.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblObjects.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblObjects.ForeColor = System.Drawing.Color.Black;
			this.lblObjects.Location = new System.Drawing.Point(3, 52);
			this.lblObjects.Name = "lblObjects";
			this.lblObjects.Size = new System.Drawing.Size(333, 20);
			this.lblObjects.TabIndex = 19;
			this.lblObjects.Text = "Объект";
			this.lblObjects.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cbObjects
			// 
			this.cbObjects.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbObjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbObjects.FormattingEnabled = true;
			this.cbObjects.Location = new System.Drawing.Point(3, 75);
			this.cbObjects.Name = "cbObjects";
			this.cbObjects.Size = new System.Drawing.Size(333, 21);
			this.cbObjects.TabIndex = 20;
			// 
			// chbExcludeHiddenGoods
			// 
			this.chbExcludeHiddenGoods.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chbExcludeHiddenGoods.Location = new System.Drawing.Point(3, 201);
			this.chbExcludeHiddenGoods.Name = "chbExcludeHiddenGoods";
			this.chbExcludeHiddenGoods.Size = new System.Drawing.Size(333, 17);
			this.chbExcludeHiddenGoods.TabIndex = 26;
			this.chbExcludeHiddenGoods.Text = "Не включать в заказ скрытые товары";
			this.chbExcludeHiddenGoods.UseVisualStyleBackColor = true;
			// 
			// FAutoRequest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
			this.ClientSize = new System.Drawing.Size(355, 287);
			this.Controls.Add(this.tlpForm);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FAutoRequest";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Автозаказ";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FCalcPrice_FormClosing);
			this.Load += new System.EventHandler(this.FCalcPrice_Load);
			this.tlpForm.ResumeLayout(false);
			this.flpTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kgbMain.Panel)).EndInit();
			this.kgbMain.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kgbMain)).EndInit();
			this.kgbMain.ResumeLayout(false);
			this.tlpCommon.ResumeLayout(false);
			this.tlpCommon.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tlpForm;
		private System.Windows.Forms.Label lblGoodsGroups;
		private System.Windows.Forms.ToolTip ttMain;
		private System.Windows.Forms.ComboBox cbMethod;
		private System.Windows.Forms.Label lblMethod;
		private System.Windows.Forms.ComboBox cbObjects;
		private System.Windows.Forms.Label lblObjects;
		private System.Windows.Forms.Label lblPartner;
		private System.Windows.Forms.FlowLayoutPanel flpTop;
		private Krypton.Toolkit.KryptonButton kbSave;
		private Krypton.Toolkit.KryptonButton kbClose;
		private Krypton.Toolkit.KryptonGroupBox kgbMain;
		private System.Windows.Forms.TableLayoutPanel tlpCommon;
		private Krypton.Toolkit.KryptonTextBox ktbPartner;
		private Krypton.Toolkit.ButtonSpecAny bsaOpenPartners;
		private Krypton.Toolkit.KryptonTextBox ktbGoodsGroups;
		private Krypton.Toolkit.ButtonSpecAny bsaClear;
		private Krypton.Toolkit.ButtonSpecAny bsaOpenGroups;
		private System.Windows.Forms.CheckBox chbExcludeHiddenGoods;
	}
}
