namespace CylaRen {

	partial class FParametrsWithDravalTurnover {

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing ) {
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FParametrsWithDravalTurnover));
			this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
			this.lblProductGroup = new System.Windows.Forms.Label();
			this.cbProductGroup = new System.Windows.Forms.ComboBox();
			this.lblINN = new System.Windows.Forms.Label();
			this.tbINN = new System.Windows.Forms.TextBox();
			this.lblReason = new System.Windows.Forms.Label();
			this.cbReason = new System.Windows.Forms.ComboBox();
			this.lblActionDate = new System.Windows.Forms.Label();
			this.dtpActionDate = new System.Windows.Forms.DateTimePicker();
			this.lblOtherReason = new System.Windows.Forms.Label();
			this.tbOtherReason = new System.Windows.Forms.TextBox();
			this.lblPrimaryDocType = new System.Windows.Forms.Label();
			this.lblPrimaryDocNumber = new System.Windows.Forms.Label();
			this.tbPrimaryDocNumber = new System.Windows.Forms.TextBox();
			this.lblPrimaryDocDate = new System.Windows.Forms.Label();
			this.lblKPP = new System.Windows.Forms.Label();
			this.tbKPP = new System.Windows.Forms.TextBox();
			this.lblFIAS = new System.Windows.Forms.Label();
			this.tbFIAS = new System.Windows.Forms.TextBox();
			this.dtpPrimaryDocDate = new System.Windows.Forms.DateTimePicker();
			this.cbPrimaryDocType = new System.Windows.Forms.ComboBox();
			this.pBottomButtons = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.tlpCommon.SuspendLayout();
			this.pBottomButtons.SuspendLayout();
			this.tlpMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpCommon
			// 
			this.tlpCommon.BackColor = System.Drawing.Color.Transparent;
			this.tlpCommon.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tlpCommon.ColumnCount = 2;
			this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.tlpCommon.Controls.Add(this.lblProductGroup, 0, 0);
			this.tlpCommon.Controls.Add(this.cbProductGroup, 1, 0);
			this.tlpCommon.Controls.Add(this.lblINN, 0, 1);
			this.tlpCommon.Controls.Add(this.tbINN, 1, 1);
			this.tlpCommon.Controls.Add(this.lblReason, 0, 3);
			this.tlpCommon.Controls.Add(this.cbReason, 1, 3);
			this.tlpCommon.Controls.Add(this.lblActionDate, 0, 2);
			this.tlpCommon.Controls.Add(this.dtpActionDate, 1, 2);
			this.tlpCommon.Controls.Add(this.lblOtherReason, 0, 4);
			this.tlpCommon.Controls.Add(this.tbOtherReason, 1, 4);
			this.tlpCommon.Controls.Add(this.lblPrimaryDocType, 0, 5);
			this.tlpCommon.Controls.Add(this.lblPrimaryDocNumber, 0, 6);
			this.tlpCommon.Controls.Add(this.tbPrimaryDocNumber, 1, 6);
			this.tlpCommon.Controls.Add(this.lblPrimaryDocDate, 0, 7);
			this.tlpCommon.Controls.Add(this.lblKPP, 0, 8);
			this.tlpCommon.Controls.Add(this.tbKPP, 1, 8);
			this.tlpCommon.Controls.Add(this.lblFIAS, 0, 9);
			this.tlpCommon.Controls.Add(this.tbFIAS, 1, 9);
			this.tlpCommon.Controls.Add(this.dtpPrimaryDocDate, 1, 7);
			this.tlpCommon.Controls.Add(this.cbPrimaryDocType, 1, 5);
			this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpCommon.Location = new System.Drawing.Point(3, 3);
			this.tlpCommon.Name = "tlpCommon";
			this.tlpCommon.RowCount = 12;
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpCommon.Size = new System.Drawing.Size(498, 281);
			this.tlpCommon.TabIndex = 0;
			// 
			// lblProductGroup
			// 
			this.lblProductGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblProductGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblProductGroup.Location = new System.Drawing.Point(4, 1);
			this.lblProductGroup.Name = "lblProductGroup";
			this.lblProductGroup.Size = new System.Drawing.Size(192, 27);
			this.lblProductGroup.TabIndex = 0;
			this.lblProductGroup.Text = "Товарная группа";
			this.lblProductGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbProductGroup
			// 
			this.cbProductGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProductGroup.Location = new System.Drawing.Point(203, 4);
			this.cbProductGroup.Name = "cbProductGroup";
			this.cbProductGroup.Size = new System.Drawing.Size(291, 21);
			this.cbProductGroup.TabIndex = 1;
			// 
			// lblINN
			// 
			this.lblINN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblINN.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblINN.Location = new System.Drawing.Point(4, 29);
			this.lblINN.Name = "lblINN";
			this.lblINN.Size = new System.Drawing.Size(192, 27);
			this.lblINN.TabIndex = 2;
			this.lblINN.Text = "ИНН";
			this.lblINN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbINN
			// 
			this.tbINN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbINN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbINN.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tbINN.Location = new System.Drawing.Point(203, 32);
			this.tbINN.Name = "tbINN";
			this.tbINN.Size = new System.Drawing.Size(291, 21);
			this.tbINN.TabIndex = 3;
			// 
			// lblReason
			// 
			this.lblReason.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblReason.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblReason.Location = new System.Drawing.Point(4, 85);
			this.lblReason.Name = "lblReason";
			this.lblReason.Size = new System.Drawing.Size(192, 27);
			this.lblReason.TabIndex = 4;
			this.lblReason.Text = "Причина выбытия";
			this.lblReason.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbReason
			// 
			this.cbReason.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbReason.Location = new System.Drawing.Point(203, 88);
			this.cbReason.Name = "cbReason";
			this.cbReason.Size = new System.Drawing.Size(291, 21);
			this.cbReason.TabIndex = 5;
			this.cbReason.SelectedIndexChanged += new System.EventHandler(this.сbReason_SelectedIndexChanged);
			// 
			// lblActionDate
			// 
			this.lblActionDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblActionDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblActionDate.Location = new System.Drawing.Point(4, 57);
			this.lblActionDate.Name = "lblActionDate";
			this.lblActionDate.Size = new System.Drawing.Size(192, 27);
			this.lblActionDate.TabIndex = 6;
			this.lblActionDate.Text = "Дата действия";
			this.lblActionDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpActionDate
			// 
			this.dtpActionDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtpActionDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.dtpActionDate.Location = new System.Drawing.Point(203, 60);
			this.dtpActionDate.Name = "dtpActionDate";
			this.dtpActionDate.Size = new System.Drawing.Size(291, 21);
			this.dtpActionDate.TabIndex = 7;
			// 
			// lblOtherReason
			// 
			this.lblOtherReason.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblOtherReason.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblOtherReason.Location = new System.Drawing.Point(4, 113);
			this.lblOtherReason.Name = "lblOtherReason";
			this.lblOtherReason.Size = new System.Drawing.Size(192, 27);
			this.lblOtherReason.TabIndex = 8;
			this.lblOtherReason.Text = "Другая причина";
			this.lblOtherReason.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbOtherReason
			// 
			this.tbOtherReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbOtherReason.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbOtherReason.Enabled = false;
			this.tbOtherReason.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tbOtherReason.Location = new System.Drawing.Point(203, 116);
			this.tbOtherReason.MaxLength = 1024;
			this.tbOtherReason.Name = "tbOtherReason";
			this.tbOtherReason.Size = new System.Drawing.Size(291, 21);
			this.tbOtherReason.TabIndex = 9;
			// 
			// lblPrimaryDocType
			// 
			this.lblPrimaryDocType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPrimaryDocType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblPrimaryDocType.Location = new System.Drawing.Point(4, 141);
			this.lblPrimaryDocType.Name = "lblPrimaryDocType";
			this.lblPrimaryDocType.Size = new System.Drawing.Size(192, 27);
			this.lblPrimaryDocType.TabIndex = 10;
			this.lblPrimaryDocType.Text = "Тип первичного документа";
			this.lblPrimaryDocType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPrimaryDocNumber
			// 
			this.lblPrimaryDocNumber.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPrimaryDocNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblPrimaryDocNumber.Location = new System.Drawing.Point(4, 169);
			this.lblPrimaryDocNumber.Name = "lblPrimaryDocNumber";
			this.lblPrimaryDocNumber.Size = new System.Drawing.Size(192, 27);
			this.lblPrimaryDocNumber.TabIndex = 12;
			this.lblPrimaryDocNumber.Text = "Номер первичного документа";
			this.lblPrimaryDocNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbPrimaryDocNumber
			// 
			this.tbPrimaryDocNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbPrimaryDocNumber.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbPrimaryDocNumber.Enabled = false;
			this.tbPrimaryDocNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tbPrimaryDocNumber.Location = new System.Drawing.Point(203, 172);
			this.tbPrimaryDocNumber.Name = "tbPrimaryDocNumber";
			this.tbPrimaryDocNumber.Size = new System.Drawing.Size(291, 21);
			this.tbPrimaryDocNumber.TabIndex = 13;
			// 
			// lblPrimaryDocDate
			// 
			this.lblPrimaryDocDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPrimaryDocDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblPrimaryDocDate.Location = new System.Drawing.Point(4, 197);
			this.lblPrimaryDocDate.Name = "lblPrimaryDocDate";
			this.lblPrimaryDocDate.Size = new System.Drawing.Size(192, 27);
			this.lblPrimaryDocDate.TabIndex = 14;
			this.lblPrimaryDocDate.Text = "Дата первичного документа";
			this.lblPrimaryDocDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblKPP
			// 
			this.lblKPP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblKPP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblKPP.Location = new System.Drawing.Point(4, 225);
			this.lblKPP.Name = "lblKPP";
			this.lblKPP.Size = new System.Drawing.Size(192, 27);
			this.lblKPP.TabIndex = 16;
			this.lblKPP.Text = "КПП";
			this.lblKPP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbKPP
			// 
			this.tbKPP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbKPP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbKPP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tbKPP.Location = new System.Drawing.Point(203, 228);
			this.tbKPP.Name = "tbKPP";
			this.tbKPP.Size = new System.Drawing.Size(291, 21);
			this.tbKPP.TabIndex = 17;
			// 
			// lblFIAS
			// 
			this.lblFIAS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFIAS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblFIAS.Location = new System.Drawing.Point(4, 253);
			this.lblFIAS.Name = "lblFIAS";
			this.lblFIAS.Size = new System.Drawing.Size(192, 27);
			this.lblFIAS.TabIndex = 18;
			this.lblFIAS.Text = "ФИАС ИД";
			this.lblFIAS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbFIAS
			// 
			this.tbFIAS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbFIAS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbFIAS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tbFIAS.Location = new System.Drawing.Point(203, 256);
			this.tbFIAS.Name = "tbFIAS";
			this.tbFIAS.Size = new System.Drawing.Size(291, 21);
			this.tbFIAS.TabIndex = 19;
			// 
			// dtpPrimaryDocDate
			// 
			this.dtpPrimaryDocDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtpPrimaryDocDate.Enabled = false;
			this.dtpPrimaryDocDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.dtpPrimaryDocDate.Location = new System.Drawing.Point(203, 200);
			this.dtpPrimaryDocDate.Name = "dtpPrimaryDocDate";
			this.dtpPrimaryDocDate.Size = new System.Drawing.Size(291, 21);
			this.dtpPrimaryDocDate.TabIndex = 22;
			// 
			// cbPrimaryDocType
			// 
			this.cbPrimaryDocType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbPrimaryDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPrimaryDocType.FormattingEnabled = true;
			this.cbPrimaryDocType.Location = new System.Drawing.Point(203, 144);
			this.cbPrimaryDocType.Name = "cbPrimaryDocType";
			this.cbPrimaryDocType.Size = new System.Drawing.Size(291, 21);
			this.cbPrimaryDocType.TabIndex = 23;
			this.cbPrimaryDocType.SelectedIndexChanged += new System.EventHandler(this.cbPrimaryDocType_SelectedIndexChanged);
			// 
			// pBottomButtons
			// 
			this.pBottomButtons.BackColor = System.Drawing.Color.White;
			this.pBottomButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pBottomButtons.Controls.Add(this.button1);
			this.pBottomButtons.Controls.Add(this.btnSave);
			this.pBottomButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pBottomButtons.Location = new System.Drawing.Point(0, 287);
			this.pBottomButtons.Margin = new System.Windows.Forms.Padding(0);
			this.pBottomButtons.Name = "pBottomButtons";
			this.pBottomButtons.Size = new System.Drawing.Size(504, 50);
			this.pBottomButtons.TabIndex = 24;
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.BackColor = System.Drawing.Color.Gray;
			this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button1.ForeColor = System.Drawing.Color.White;
			this.button1.Location = new System.Drawing.Point(381, 2);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(120, 44);
			this.button1.TabIndex = 5;
			this.button1.Text = "Отмена";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.DarkOrange;
			this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSave.FlatAppearance.BorderSize = 0;
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnSave.ForeColor = System.Drawing.Color.White;
			this.btnSave.Location = new System.Drawing.Point(2, 2);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(120, 44);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "Сохранить";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// tlpMain
			// 
			this.tlpMain.BackColor = System.Drawing.Color.Transparent;
			this.tlpMain.ColumnCount = 1;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMain.Controls.Add(this.pBottomButtons, 0, 1);
			this.tlpMain.Controls.Add(this.tlpCommon, 0, 0);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 2;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpMain.Size = new System.Drawing.Size(504, 337);
			this.tlpMain.TabIndex = 1;
			// 
			// FParametrsWithDravalTurnover
			// 
			this.ClientSize = new System.Drawing.Size(504, 337);
			this.Controls.Add(this.tlpMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FParametrsWithDravalTurnover";
			this.Text = "Параметры выбытия";
			this.tlpCommon.ResumeLayout(false);
			this.tlpCommon.PerformLayout();
			this.pBottomButtons.ResumeLayout(false);
			this.tlpMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tlpCommon;
		private System.Windows.Forms.Label lblProductGroup;
		private System.Windows.Forms.ComboBox cbProductGroup;
		private System.Windows.Forms.Label lblINN;
		private System.Windows.Forms.TextBox tbINN;
		private System.Windows.Forms.Label lblReason;
		private System.Windows.Forms.ComboBox cbReason;
		private System.Windows.Forms.Label lblActionDate;
		private System.Windows.Forms.DateTimePicker dtpActionDate;
		private System.Windows.Forms.Label lblOtherReason;
		private System.Windows.Forms.TextBox tbOtherReason;
		private System.Windows.Forms.Label lblPrimaryDocType;
		private System.Windows.Forms.Label lblPrimaryDocNumber;
		private System.Windows.Forms.TextBox tbPrimaryDocNumber;
		private System.Windows.Forms.Label lblPrimaryDocDate;
		private System.Windows.Forms.Label lblKPP;
		private System.Windows.Forms.TextBox tbKPP;
		private System.Windows.Forms.Label lblFIAS;
		private System.Windows.Forms.TextBox tbFIAS;
		private System.Windows.Forms.DateTimePicker dtpPrimaryDocDate;
		private System.Windows.Forms.ComboBox cbPrimaryDocType;
		private System.Windows.Forms.Panel pBottomButtons;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.TableLayoutPanel tlpMain;
	}
}
