namespace LormeVan.UI
{
    partial class FSendSMS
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
            this.lblSender = new System.Windows.Forms.Label();
            this.tbSender = new System.Windows.Forms.TextBox();
            this.lblRecipients = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tbMessage = new System.Windows.Forms.TextBox();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.btnOK);
            this.flpTop.Controls.Add(this.btnClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Size = new System.Drawing.Size(480, 44);
            this.flpTop.TabIndex = 0;
            this.flpTop.Name = "flpTop";
            // 
            // btnOK
            // 
            this.btnOK.Size = new System.Drawing.Size(150, 36);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Отправить";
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
            // lblSender
            // 
            this.lblSender.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSender.Padding = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblSender.Size = new System.Drawing.Size(480, 26);
            this.lblSender.TabIndex = 1;
            this.lblSender.Text = "Отправитель";
            this.lblSender.Name = "lblSender";
            // 
            // tbSender
            // 
            this.tbSender.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbSender.Size = new System.Drawing.Size(480, 23);
            this.tbSender.TabIndex = 2;
            this.tbSender.Name = "tbSender";
            // 
            // lblRecipients
            // 
            this.lblRecipients.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRecipients.Padding = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblRecipients.Size = new System.Drawing.Size(480, 26);
            this.lblRecipients.TabIndex = 3;
            this.lblRecipients.Text = "Получатели";
            this.lblRecipients.Name = "lblRecipients";
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMessage.Padding = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblMessage.Size = new System.Drawing.Size(480, 26);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = LormeVan.Resources.Lang.Сообщение;
            this.lblMessage.Name = "lblMessage";
            // 
            // tbMessage
            // 
            this.tbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMessage.Multiline = true;
            this.tbMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbMessage.TabIndex = 5;
            this.tbMessage.Name = "tbMessage";
            // 
            // FSendSMS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.tbMessage);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblRecipients);
            this.Controls.Add(this.tbSender);
            this.Controls.Add(this.lblSender);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FSendSMS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Отправка SMS";
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblSender;
        private System.Windows.Forms.TextBox tbSender;
        private System.Windows.Forms.Label lblRecipients;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox tbMessage;
    }
}
