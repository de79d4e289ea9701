/*
 * Lays out a borderless note dialog as a six-row table: a caption with a keyboard toggle, a note
 * entry panel, scroll buttons, a flow panel for quick-note buttons, a hidden on-screen keyboard,
 * and an OK/Cancel bar. Cancel closes through its DialogResult, while OK, the scroll buttons, the
 * keyboard toggle, combo selection, Load and FormClosing are wired to handlers in the companion
 * file. KeyPreview lets the form see key presses before the focused child does.
 */
namespace LormeVan.Modules.FrontOffice
{
	partial class FNote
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
			// Only the designer container is released here; child controls are disposed by the
			// base Form.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FNote));

			pBottom = new System.Windows.Forms.Panel();
			btnCancel = new System.Windows.Forms.Button();
			btnOK = new System.Windows.Forms.Button();
			tlpMain = new System.Windows.Forms.TableLayoutPanel();
			pMain = new System.Windows.Forms.Panel();
			flpMain = new System.Windows.Forms.FlowLayoutPanel();
			pFreeNote = new System.Windows.Forms.Panel();
			mtbNote = new System.Windows.Forms.MaskedTextBox();
			tbNote = new System.Windows.Forms.TextBox();
			cbNote = new System.Windows.Forms.ComboBox();
			lblNote = new System.Windows.Forms.Label();
			pButtonsScroll = new System.Windows.Forms.Panel();
			btnEmpty = new LormeVan.UI.Components.ButtonNotFocus();
			btnScrollUp = new LormeVan.UI.Components.ButtonNotFocus();
			btnScrollDown = new LormeVan.UI.Components.ButtonNotFocus();
			mkMain = new LormeVan.UI.Components.TeltaRexKeyboard();
			pTop = new System.Windows.Forms.Panel();
			lblCaption = new System.Windows.Forms.Label();
			btnKeyboard = new System.Windows.Forms.Button();
			pBottom.SuspendLayout();
			tlpMain.SuspendLayout();
			pMain.SuspendLayout();
			pFreeNote.SuspendLayout();
			pButtonsScroll.SuspendLayout();
			pTop.SuspendLayout();
			SuspendLayout();
			// 
			// pBottom
			// 
			pBottom.BackColor = System.Drawing.Color.Gainsboro;
			pBottom.Controls.Add(btnCancel);
			pBottom.Controls.Add(btnOK);
			pBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			pBottom.Location = new System.Drawing.Point(0, 460);
			pBottom.Margin = new System.Windows.Forms.Padding(0);
			pBottom.Name = "pBottom";
			pBottom.Size = new System.Drawing.Size(442, 57);
			pBottom.TabIndex = 13;
			// 
			// btnCancel
			// 
			btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			btnCancel.BackColor = System.Drawing.Color.Firebrick;
			btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
			btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnCancel.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			btnCancel.ForeColor = System.Drawing.Color.White;
			btnCancel.Image = (System.Drawing.Image)resources.GetObject("btnCancel.Image");
			btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnCancel.Location = new System.Drawing.Point(282, 0);
			btnCancel.Margin = new System.Windows.Forms.Padding(0);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(160, 56);
			btnCancel.TabIndex = 11;
			btnCancel.Text = "Отмена";
			btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnOK
			// 
			btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			btnOK.BackColor = System.Drawing.Color.DarkOrange;
			btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
			btnOK.FlatAppearance.BorderColor = System.Drawing.Color.White;
			btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnOK.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			btnOK.ForeColor = System.Drawing.Color.White;
			btnOK.Location = new System.Drawing.Point(0, 0);
			btnOK.Margin = new System.Windows.Forms.Padding(0);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(282, 56);
			btnOK.TabIndex = 12;
			btnOK.Text = "ОК";
			btnOK.UseVisualStyleBackColor = false;
			btnOK.Click += new System.EventHandler(btnOK_Click);
			// 
			// tlpMain
			// 
			tlpMain.ColumnCount = 1;
			tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tlpMain.Controls.Add(pBottom, 0, 5);
			tlpMain.Controls.Add(pMain, 0, 3);
			tlpMain.Controls.Add(pFreeNote, 0, 1);
			tlpMain.Controls.Add(pButtonsScroll, 0, 2);
			tlpMain.Controls.Add(mkMain, 0, 4);
			tlpMain.Controls.Add(pTop, 0, 0);
			tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			tlpMain.Location = new System.Drawing.Point(1, 0);
			tlpMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			tlpMain.Name = "tlpMain";
			tlpMain.RowCount = 6;
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 112F));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
			tlpMain.Size = new System.Drawing.Size(442, 517);
			tlpMain.TabIndex = 14;
			// 
			// pMain
			// 
			pMain.Controls.Add(flpMain);
			pMain.Dock = System.Windows.Forms.DockStyle.Fill;
			pMain.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			pMain.Location = new System.Drawing.Point(0, 224);
			pMain.Margin = new System.Windows.Forms.Padding(0);
			pMain.Name = "pMain";
			pMain.Size = new System.Drawing.Size(442, 118);
			pMain.TabIndex = 15;
			// 
			// flpMain
			// 
			flpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			flpMain.AutoScroll = true;
			flpMain.BackColor = System.Drawing.Color.Gainsboro;
			flpMain.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			flpMain.Location = new System.Drawing.Point(1, 0);
			flpMain.Margin = new System.Windows.Forms.Padding(0);
			flpMain.Name = "flpMain";
			flpMain.Size = new System.Drawing.Size(464, 118);
			flpMain.TabIndex = 1;
			// 
			// pFreeNote
			// 
			pFreeNote.BackColor = System.Drawing.Color.WhiteSmoke;
			pFreeNote.Controls.Add(mtbNote);
			pFreeNote.Controls.Add(tbNote);
			pFreeNote.Controls.Add(cbNote);
			pFreeNote.Controls.Add(lblNote);
			pFreeNote.Dock = System.Windows.Forms.DockStyle.Fill;
			pFreeNote.Location = new System.Drawing.Point(1, 56);
			pFreeNote.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			pFreeNote.Name = "pFreeNote";
			pFreeNote.Size = new System.Drawing.Size(440, 112);
			pFreeNote.TabIndex = 17;
			// 
			// mtbNote
			// 
			mtbNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			mtbNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			mtbNote.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			mtbNote.Location = new System.Drawing.Point(5, 61);
			mtbNote.Name = "mtbNote";
			mtbNote.Size = new System.Drawing.Size(431, 43);
			mtbNote.TabIndex = 18;
			mtbNote.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			mtbNote.Visible = false;
			// 
			// tbNote
			// 
			tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			tbNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tbNote.Location = new System.Drawing.Point(5, 61);
			tbNote.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			tbNote.MaxLength = 255;
			tbNote.Multiline = true;
			tbNote.Name = "tbNote";
			tbNote.Size = new System.Drawing.Size(431, 43);
			tbNote.TabIndex = 17;
			// 
			// cbNote
			// 
			cbNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			cbNote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbNote.FormattingEnabled = true;
			cbNote.Location = new System.Drawing.Point(5, 28);
			cbNote.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			cbNote.Name = "cbNote";
			cbNote.Size = new System.Drawing.Size(431, 25);
			cbNote.TabIndex = 17;
			cbNote.SelectionChangeCommitted += new System.EventHandler(cbNote_SelectionChangeCommitted);
			// 
			// lblNote
			// 
			lblNote.AutoSize = true;
			lblNote.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			lblNote.Location = new System.Drawing.Point(3, 10);
			lblNote.Name = "lblNote";
			lblNote.Size = new System.Drawing.Size(88, 14);
			lblNote.TabIndex = 16;
			lblNote.Text = "Примечание";
			// 
			// pButtonsScroll
			// 
			pButtonsScroll.Controls.Add(btnEmpty);
			pButtonsScroll.Controls.Add(btnScrollUp);
			pButtonsScroll.Controls.Add(btnScrollDown);
			pButtonsScroll.Dock = System.Windows.Forms.DockStyle.Fill;
			pButtonsScroll.Location = new System.Drawing.Point(1, 168);
			pButtonsScroll.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			pButtonsScroll.Name = "pButtonsScroll";
			pButtonsScroll.Size = new System.Drawing.Size(440, 56);
			pButtonsScroll.TabIndex = 12;
			// 
			// btnEmpty
			// 
			btnEmpty.BackColor = System.Drawing.Color.AntiqueWhite;
			btnEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
			btnEmpty.Enabled = false;
			btnEmpty.FlatAppearance.BorderColor = System.Drawing.Color.White;
			btnEmpty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnEmpty.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			btnEmpty.ForeColor = System.Drawing.Color.White;
			btnEmpty.Location = new System.Drawing.Point(110, 0);
			btnEmpty.Margin = new System.Windows.Forms.Padding(0);
			btnEmpty.Name = "btnEmpty";
			btnEmpty.Size = new System.Drawing.Size(220, 56);
			btnEmpty.TabIndex = 14;
			btnEmpty.UseVisualStyleBackColor = false;
			// 
			// btnScrollUp
			// 
			btnScrollUp.BackColor = System.Drawing.Color.AntiqueWhite;
			btnScrollUp.Cursor = System.Windows.Forms.Cursors.Hand;
			btnScrollUp.Dock = System.Windows.Forms.DockStyle.Left;
			btnScrollUp.FlatAppearance.BorderColor = System.Drawing.Color.White;
			btnScrollUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnScrollUp.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			btnScrollUp.ForeColor = System.Drawing.Color.White;
			btnScrollUp.Image = (System.Drawing.Image)resources.GetObject("btnScrollUp.Image");
			btnScrollUp.Location = new System.Drawing.Point(0, 0);
			btnScrollUp.Margin = new System.Windows.Forms.Padding(0);
			btnScrollUp.Name = "btnScrollUp";
			btnScrollUp.Size = new System.Drawing.Size(110, 56);
			btnScrollUp.TabIndex = 13;
			btnScrollUp.UseVisualStyleBackColor = false;
			btnScrollUp.Click += new System.EventHandler(btnScrollUp_Click);
			// 
			// btnScrollDown
			// 
			btnScrollDown.BackColor = System.Drawing.Color.AntiqueWhite;
			btnScrollDown.Cursor = System.Windows.Forms.Cursors.Hand;
			btnScrollDown.Dock = System.Windows.Forms.DockStyle.Right;
			btnScrollDown.FlatAppearance.BorderColor = System.Drawing.Color.White;
			btnScrollDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnScrollDown.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			btnScrollDown.ForeColor = System.Drawing.Color.White;
			btnScrollDown.Image = (System.Drawing.Image)resources.GetObject("btnScrollDown.Image");
			btnScrollDown.Location = new System.Drawing.Point(330, 0);
			btnScrollDown.Margin = new System.Windows.Forms.Padding(0);
			btnScrollDown.Name = "btnScrollDown";
			btnScrollDown.Size = new System.Drawing.Size(110, 56);
			btnScrollDown.TabIndex = 12;
			btnScrollDown.UseVisualStyleBackColor = false;
			btnScrollDown.Click += new System.EventHandler(btnScrollDown_Click);
			// 
			// mkMain
			// 
			mkMain.Dock = System.Windows.Forms.DockStyle.Fill;
			mkMain.Location = new System.Drawing.Point(0, 342);
			mkMain.Margin = new System.Windows.Forms.Padding(0);
			mkMain.Name = "mkMain";
			mkMain.Size = new System.Drawing.Size(442, 118);
			mkMain.TabIndex = 18;
			mkMain.TypeKeyboard = LormeVan.UI.Components.TeltaRexKeyboard.ETypeKeyboard.LAT;
			mkMain.Visible = false;
			// 
			// pTop
			// 
			pTop.Controls.Add(lblCaption);
			pTop.Controls.Add(btnKeyboard);
			pTop.Dock = System.Windows.Forms.DockStyle.Fill;
			pTop.Location = new System.Drawing.Point(1, 0);
			pTop.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			pTop.Name = "pTop";
			pTop.Size = new System.Drawing.Size(440, 56);
			pTop.TabIndex = 19;
			// 
			// lblCaption
			// 
			lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
			lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			lblCaption.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			lblCaption.ForeColor = System.Drawing.Color.White;
			lblCaption.Location = new System.Drawing.Point(0, 0);
			lblCaption.Margin = new System.Windows.Forms.Padding(0);
			lblCaption.Name = "lblCaption";
			lblCaption.Size = new System.Drawing.Size(384, 56);
			lblCaption.TabIndex = 16;
			lblCaption.Text = "Примечание";
			lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnKeyboard
			// 
			btnKeyboard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			btnKeyboard.Cursor = System.Windows.Forms.Cursors.Hand;
			btnKeyboard.Dock = System.Windows.Forms.DockStyle.Right;
			btnKeyboard.FlatAppearance.BorderColor = System.Drawing.Color.White;
			btnKeyboard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnKeyboard.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			btnKeyboard.ForeColor = System.Drawing.Color.Black;
			btnKeyboard.Image = (System.Drawing.Image)resources.GetObject("btnKeyboard.Image");
			btnKeyboard.Location = new System.Drawing.Point(384, 0);
			btnKeyboard.Margin = new System.Windows.Forms.Padding(0);
			btnKeyboard.Name = "btnKeyboard";
			btnKeyboard.Size = new System.Drawing.Size(56, 56);
			btnKeyboard.TabIndex = 17;
			btnKeyboard.UseVisualStyleBackColor = false;
			btnKeyboard.Click += new System.EventHandler(btnKeyboard_Click);
			// 
			// FNote
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(444, 517);
			Controls.Add(tlpMain);
			Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			KeyPreview = true;
			Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FNote";
			Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "Примечание к операции";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(FNote_FormClosing);
			Load += new System.EventHandler(FSelectObject_Load);
			pBottom.ResumeLayout(false);
			tlpMain.ResumeLayout(false);
			pMain.ResumeLayout(false);
			pFreeNote.ResumeLayout(false);
			pFreeNote.PerformLayout();
			pButtonsScroll.ResumeLayout(false);
			pTop.ResumeLayout(false);
			ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Panel pBottom;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private System.Windows.Forms.Panel pMain;
		/// <summary>
		/// Shares its location with mtbNote; the constructor shows only one of the two.
		/// </summary>
		private System.Windows.Forms.TextBox tbNote;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.ComboBox cbNote;
		private System.Windows.Forms.FlowLayoutPanel flpMain;
		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.Panel pFreeNote;
		private System.Windows.Forms.Panel pButtonsScroll;
		private UI.Components.ButtonNotFocus btnEmpty;
		private UI.Components.ButtonNotFocus btnScrollUp;
		private UI.Components.ButtonNotFocus btnScrollDown;
		/// <summary>
		/// Starts hidden, and its table row is collapsed until btnKeyboard_Click shows it.
		/// </summary>
		private UI.Components.TeltaRexKeyboard mkMain;
		private System.Windows.Forms.Panel pTop;
		private System.Windows.Forms.Button btnKeyboard;
		private System.Windows.Forms.MaskedTextBox mtbNote;
	} //- class FNote
} //- namespace LormeVan.Modules.FrontOffice
