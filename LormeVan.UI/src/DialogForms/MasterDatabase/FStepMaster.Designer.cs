namespace LormeVan.UI.DialogForms.MasterDatabase
{
    partial class FStepMaster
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.flpSteps = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOrganization = new System.Windows.Forms.Button();
            this.btnObject = new System.Windows.Forms.Button();
            this.btnUser = new System.Windows.Forms.Button();
            this.flpBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.flpSteps.SuspendLayout();
            this.flpBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.lblInfo.Size = new System.Drawing.Size(400, 56);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "База данных создана. Заполните основные данные: организацию, объект и пользователя (их можно изменить позже в справочниках).";
            this.lblInfo.Name = "lblInfo";
            // 
            // flpSteps
            // 
            this.flpSteps.Controls.Add(this.btnOrganization);
            this.flpSteps.Controls.Add(this.btnObject);
            this.flpSteps.Controls.Add(this.btnUser);
            this.flpSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSteps.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSteps.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.flpSteps.TabIndex = 1;
            this.flpSteps.Name = "flpSteps";
            // 
            // btnOrganization
            // 
            this.btnOrganization.Size = new System.Drawing.Size(380, 44);
            this.btnOrganization.TabIndex = 0;
            this.btnOrganization.Text = "1. Организация";
            this.btnOrganization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrganization.Name = "btnOrganization";
            this.btnOrganization.Click += new System.EventHandler(this.btnOrganization_Click);
            // 
            // btnObject
            // 
            this.btnObject.Size = new System.Drawing.Size(380, 44);
            this.btnObject.TabIndex = 1;
            this.btnObject.Text = "2. Объект (магазин, склад)";
            this.btnObject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnObject.Name = "btnObject";
            this.btnObject.Click += new System.EventHandler(this.btnObject_Click);
            // 
            // btnUser
            // 
            this.btnUser.Size = new System.Drawing.Size(380, 44);
            this.btnUser.TabIndex = 2;
            this.btnUser.Text = "3. Пользователь (имя и пароль)";
            this.btnUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUser.Name = "btnUser";
            this.btnUser.Click += new System.EventHandler(this.btnUser_Click);
            // 
            // flpBottom
            // 
            this.flpBottom.Controls.Add(this.btnClose);
            this.flpBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpBottom.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpBottom.Size = new System.Drawing.Size(400, 44);
            this.flpBottom.TabIndex = 2;
            this.flpBottom.Name = "flpBottom";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Size = new System.Drawing.Size(120, 36);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Готово";
            this.btnClose.Name = "btnClose";
            // 
            // FStepMaster
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(400, 260);
            this.Controls.Add(this.flpSteps);
            this.Controls.Add(this.flpBottom);
            this.Controls.Add(this.lblInfo);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FStepMaster";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Мастер начальной настройки";
            this.flpSteps.ResumeLayout(false);
            this.flpSteps.PerformLayout();
            this.flpBottom.ResumeLayout(false);
            this.flpBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.FlowLayoutPanel flpSteps;
        private System.Windows.Forms.Button btnOrganization;
        private System.Windows.Forms.Button btnObject;
        private System.Windows.Forms.Button btnUser;
        private System.Windows.Forms.FlowLayoutPanel flpBottom;
        private System.Windows.Forms.Button btnClose;
    }
}
