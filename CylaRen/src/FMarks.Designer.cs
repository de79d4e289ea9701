using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.UI.Components;

namespace CylaRen {
    partial class FMarks {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpMain;
        private Panel pBottomButtons;
        private ButtonNotFocus btnCancel;
        private ButtonNotFocus btnOK;
        private Label lblMessage;
        private KryptonTextBox ktbSearch;
        private Label lblCapsLock;
        private ButtonNotFocus btnNotMark;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.tlpMain = new TableLayoutPanel();
            this.ktbSearch = new KryptonTextBox();
            this.pBottomButtons = new Panel();
            this.lblCapsLock = new Label();
            this.btnCancel = new ButtonNotFocus();
            this.btnOK = new ButtonNotFocus();
            this.lblMessage = new Label();
            this.btnNotMark = new ButtonNotFocus();
            this.tlpMain.SuspendLayout();
            this.pBottomButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.ktbSearch, 0, 0);
            this.tlpMain.Controls.Add(this.pBottomButtons, 0, 2);
            this.tlpMain.Controls.Add(this.lblMessage, 0, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.Size = new Size(684, 191);
            this.tlpMain.TabIndex = 14;
            // 
            // ktbSearch
            // 
            this.ktbSearch.CueHint.CueHintText = "Сканируйте марку";
            this.ktbSearch.CueHint.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ktbSearch.Dock = DockStyle.Fill;
            this.ktbSearch.Location = new Point(3, 3);
            this.ktbSearch.Name = "ktbSearch";
            this.ktbSearch.Size = new Size(678, 31);
            this.ktbSearch.StateCommon.Content.Font = new Font("Verdana", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ktbSearch.TabIndex = 13;
            this.ktbSearch.TextChanged += new System.EventHandler(this.TbSearch_TextChanged);
            // 
            // pBottomButtons
            // 
            this.pBottomButtons.BackColor = Color.White;
            this.pBottomButtons.BorderStyle = BorderStyle.FixedSingle;
            this.pBottomButtons.Controls.Add(this.btnNotMark);
            this.pBottomButtons.Controls.Add(this.lblCapsLock);
            this.pBottomButtons.Controls.Add(this.btnCancel);
            this.pBottomButtons.Controls.Add(this.btnOK);
            this.pBottomButtons.Dock = DockStyle.Fill;
            this.pBottomButtons.Location = new Point(0, 141);
            this.pBottomButtons.Margin = new Padding(0);
            this.pBottomButtons.Name = "pBottomButtons";
            this.pBottomButtons.Size = new Size(684, 50);
            this.pBottomButtons.TabIndex = 12;
            // 
            // lblCapsLock
            // 
            this.lblCapsLock.BackColor = Color.Tomato;
            this.lblCapsLock.BorderStyle = BorderStyle.FixedSingle;
            this.lblCapsLock.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCapsLock.ForeColor = Color.White;
            this.lblCapsLock.Location = new Point(314, 2);
            this.lblCapsLock.Name = "lblCapsLock";
            this.lblCapsLock.Size = new Size(227, 44);
            this.lblCapsLock.TabIndex = 13;
            this.lblCapsLock.Text = "Выключите CAPS LOCK \r\nперед сканированием";
            this.lblCapsLock.TextAlign = ContentAlignment.MiddleCenter;
            this.lblCapsLock.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.BackColor = Color.Gray;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(547, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(133, 44);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.DarkOrange;
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(2, 2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(150, 44);
            this.btnOK.TabIndex = 12;
            this.btnOK.Tag = "0";
            this.btnOK.Text = "ОК";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = Color.AntiqueWhite;
            this.lblMessage.BorderStyle = BorderStyle.FixedSingle;
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblMessage.Location = new Point(3, 37);
            this.lblMessage.Margin = new Padding(3, 0, 3, 3);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(678, 101);
            this.lblMessage.TabIndex = 16;
            this.lblMessage.Text = "При возникновении проблемы с маркой, здесь отобразится дополнительная информация";
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnNotMark
            // 
            this.btnNotMark.BackColor = Color.OliveDrab;
            this.btnNotMark.Cursor = Cursors.Hand;
            this.btnNotMark.FlatAppearance.BorderSize = 0;
            this.btnNotMark.FlatStyle = FlatStyle.Flat;
            this.btnNotMark.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.btnNotMark.ForeColor = Color.White;
            this.btnNotMark.Location = new Point(158, 2);
            this.btnNotMark.Name = "btnNotMark";
            this.btnNotMark.Size = new Size(150, 44);
            this.btnNotMark.TabIndex = 14;
            this.btnNotMark.Tag = "0";
            this.btnNotMark.Text = "Без марки";
            this.btnNotMark.UseVisualStyleBackColor = false;
            this.btnNotMark.Visible = false;
            this.btnNotMark.Click += new System.EventHandler(this.btnNotMark_Click);
            // 
            // FMarks
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(684, 191);
            this.Controls.Add(this.tlpMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(500, 150);
            this.Name = "FMarks";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Добавление марки к операции";
            this.Load += new System.EventHandler(this.FAttributes_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.pBottomButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
