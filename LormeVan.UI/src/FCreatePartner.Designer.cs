namespace LormeVan.UI
{
    partial class FCreatePartner
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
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
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tlpData = new System.Windows.Forms.TableLayoutPanel();
            this.lblLastName = new System.Windows.Forms.Label();
            this.tbLastName = new System.Windows.Forms.TextBox();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.tbFirstName = new System.Windows.Forms.TextBox();
            this.lblSecondName = new System.Windows.Forms.Label();
            this.tbSecondName = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.dtpBirthday = new System.Windows.Forms.DateTimePicker();
            this.flpTop.SuspendLayout();
            this.tlpData.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.btnOK);
            this.flpTop.Controls.Add(this.btnClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Size = new System.Drawing.Size(380, 44);
            this.flpTop.TabIndex = 0;
            this.flpTop.Name = "flpTop";
            // 
            // btnOK
            // 
            this.btnOK.Size = new System.Drawing.Size(150, 36);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Сохранить и закрыть";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Size = new System.Drawing.Size(100, 36);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Закрыть";
            this.btnClose.Name = "btnClose";
            // 
            // tlpData
            // 
            this.tlpData.Controls.Add(this.lblLastName, 0, 0);
            this.tlpData.Controls.Add(this.tbLastName, 1, 0);
            this.tlpData.Controls.Add(this.lblFirstName, 0, 1);
            this.tlpData.Controls.Add(this.tbFirstName, 1, 1);
            this.tlpData.Controls.Add(this.lblSecondName, 0, 2);
            this.tlpData.Controls.Add(this.tbSecondName, 1, 2);
            this.tlpData.Controls.Add(this.lblPhone, 0, 3);
            this.tlpData.Controls.Add(this.tbPhone, 1, 3);
            this.tlpData.Controls.Add(this.lblEmail, 0, 4);
            this.tlpData.Controls.Add(this.tbEmail, 1, 4);
            this.tlpData.Controls.Add(this.lblBirthday, 0, 5);
            this.tlpData.Controls.Add(this.dtpBirthday, 1, 5);
            this.tlpData.ColumnCount = 2;
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpData.RowCount = 6;
            this.tlpData.TabIndex = 1;
            this.tlpData.Name = "tlpData";
            // 
            // lblLastName
            // 
            this.lblLastName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLastName.AutoSize = true;
            this.lblLastName.TabIndex = 0;
            this.lblLastName.Text = "Фамилия";
            this.lblLastName.Name = "lblLastName";
            // 
            // tbLastName
            // 
            this.tbLastName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLastName.TabIndex = 1;
            this.tbLastName.Name = "tbLastName";
            // 
            // lblFirstName
            // 
            this.lblFirstName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.TabIndex = 2;
            this.lblFirstName.Text = LormeVan.Resources.Lang.Имя;
            this.lblFirstName.Name = "lblFirstName";
            // 
            // tbFirstName
            // 
            this.tbFirstName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFirstName.TabIndex = 3;
            this.tbFirstName.Name = "tbFirstName";
            // 
            // lblSecondName
            // 
            this.lblSecondName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSecondName.AutoSize = true;
            this.lblSecondName.TabIndex = 4;
            this.lblSecondName.Text = "Отчество";
            this.lblSecondName.Name = "lblSecondName";
            // 
            // tbSecondName
            // 
            this.tbSecondName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSecondName.TabIndex = 5;
            this.tbSecondName.Name = "tbSecondName";
            // 
            // lblPhone
            // 
            this.lblPhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPhone.AutoSize = true;
            this.lblPhone.TabIndex = 6;
            this.lblPhone.Text = "Телефон";
            this.lblPhone.Name = "lblPhone";
            // 
            // tbPhone
            // 
            this.tbPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPhone.TabIndex = 7;
            this.tbPhone.Name = "tbPhone";
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmail.AutoSize = true;
            this.lblEmail.TabIndex = 8;
            this.lblEmail.Text = "E-mail";
            this.lblEmail.Name = "lblEmail";
            // 
            // tbEmail
            // 
            this.tbEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbEmail.TabIndex = 9;
            this.tbEmail.Name = "tbEmail";
            // 
            // lblBirthday
            // 
            this.lblBirthday.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.TabIndex = 10;
            this.lblBirthday.Text = "Дата рождения";
            this.lblBirthday.Name = "lblBirthday";
            // 
            // dtpBirthday
            // 
            this.dtpBirthday.Checked = false;
            this.dtpBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBirthday.ShowCheckBox = true;
            this.dtpBirthday.TabIndex = 11;
            this.dtpBirthday.Name = "dtpBirthday";
            // 
            // FCreatePartner
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(380, 230);
            this.Controls.Add(this.tlpData);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FCreatePartner";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Регистрация партнёра";
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.tlpData.ResumeLayout(false);
            this.tlpData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TableLayoutPanel tlpData;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox tbLastName;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.TextBox tbFirstName;
        private System.Windows.Forms.Label lblSecondName;
        private System.Windows.Forms.TextBox tbSecondName;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox tbPhone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.Label lblBirthday;
        private System.Windows.Forms.DateTimePicker dtpBirthday;
    }
}
