namespace LormeVan.UI
{
    partial class FCheckMarkRR
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCheckMarkRR));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblExpireDate = new System.Windows.Forms.Label();
            this.lblBlocked = new System.Windows.Forms.Label();
            this.lblSold = new System.Windows.Forms.Label();
            this.lblValid = new System.Windows.Forms.Label();
            this.lblUtilised = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblFoundCaption = new System.Windows.Forms.Label();
            this.lblUtilisedCaption = new System.Windows.Forms.Label();
            this.lblValidCaption = new System.Windows.Forms.Label();
            this.lblSoldCaption = new System.Windows.Forms.Label();
            this.lblBlockedCaption = new System.Windows.Forms.Label();
            this.lblExpireDateCaption = new System.Windows.Forms.Label();
            this.lblFound = new System.Windows.Forms.Label();
            this.lblSoldMarkCaption = new System.Windows.Forms.Label();
            this.lblSoldMark = new System.Windows.Forms.Label();
            this.lblQuestion = new System.Windows.Forms.Label();
            this.lblOwnerCaption = new System.Windows.Forms.Label();
            this.lblOwner = new System.Windows.Forms.Label();
            this.lblVerifiedCaption = new System.Windows.Forms.Label();
            this.lblVerified = new System.Windows.Forms.Label();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.lblVerified, 1, 4);
            this.tlpMain.Controls.Add(this.lblVerifiedCaption, 0, 4);
            this.tlpMain.Controls.Add(this.lblExpireDate, 1, 8);
            this.tlpMain.Controls.Add(this.lblBlocked, 1, 6);
            this.tlpMain.Controls.Add(this.lblSold, 1, 5);
            this.tlpMain.Controls.Add(this.lblValid, 1, 3);
            this.tlpMain.Controls.Add(this.lblUtilised, 1, 2);
            this.tlpMain.Controls.Add(this.btnApply, 0, 11);
            this.tlpMain.Controls.Add(this.btnCancel, 1, 11);
            this.tlpMain.Controls.Add(this.lblCaption, 0, 0);
            this.tlpMain.Controls.Add(this.lblFoundCaption, 0, 1);
            this.tlpMain.Controls.Add(this.lblUtilisedCaption, 0, 2);
            this.tlpMain.Controls.Add(this.lblValidCaption, 0, 3);
            this.tlpMain.Controls.Add(this.lblSoldCaption, 0, 5);
            this.tlpMain.Controls.Add(this.lblBlockedCaption, 0, 6);
            this.tlpMain.Controls.Add(this.lblExpireDateCaption, 0, 8);
            this.tlpMain.Controls.Add(this.lblFound, 1, 1);
            this.tlpMain.Controls.Add(this.lblSoldMarkCaption, 0, 7);
            this.tlpMain.Controls.Add(this.lblSoldMark, 1, 7);
            this.tlpMain.Controls.Add(this.lblQuestion, 0, 10);
            this.tlpMain.Controls.Add(this.lblOwnerCaption, 0, 9);
            this.tlpMain.Controls.Add(this.lblOwner, 1, 9);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(1, 1);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 12;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.Size = new System.Drawing.Size(798, 474);
            this.tlpMain.TabIndex = 0;
            // 
            // lblExpireDate
            // 
            this.lblExpireDate.BackColor = System.Drawing.Color.OliveDrab;
            this.lblExpireDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExpireDate.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblExpireDate.ForeColor = System.Drawing.Color.White;
            this.lblExpireDate.Location = new System.Drawing.Point(400, 296);
            this.lblExpireDate.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblExpireDate.Name = "lblExpireDate";
            this.lblExpireDate.Size = new System.Drawing.Size(398, 34);
            this.lblExpireDate.TabIndex = 23;
            this.lblExpireDate.Text = "ОК";
            this.lblExpireDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBlocked
            // 
            this.lblBlocked.BackColor = System.Drawing.Color.OliveDrab;
            this.lblBlocked.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBlocked.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblBlocked.ForeColor = System.Drawing.Color.White;
            this.lblBlocked.Location = new System.Drawing.Point(400, 226);
            this.lblBlocked.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblBlocked.Name = "lblBlocked";
            this.lblBlocked.Size = new System.Drawing.Size(398, 34);
            this.lblBlocked.TabIndex = 22;
            this.lblBlocked.Text = "ОК";
            this.lblBlocked.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSold
            // 
            this.lblSold.BackColor = System.Drawing.Color.OliveDrab;
            this.lblSold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSold.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSold.ForeColor = System.Drawing.Color.White;
            this.lblSold.Location = new System.Drawing.Point(400, 191);
            this.lblSold.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblSold.Name = "lblSold";
            this.lblSold.Size = new System.Drawing.Size(398, 34);
            this.lblSold.TabIndex = 21;
            this.lblSold.Text = "ОК";
            this.lblSold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValid
            // 
            this.lblValid.BackColor = System.Drawing.Color.OliveDrab;
            this.lblValid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValid.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblValid.ForeColor = System.Drawing.Color.White;
            this.lblValid.Location = new System.Drawing.Point(400, 121);
            this.lblValid.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblValid.Name = "lblValid";
            this.lblValid.Size = new System.Drawing.Size(398, 34);
            this.lblValid.TabIndex = 20;
            this.lblValid.Text = "ОК";
            this.lblValid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUtilised
            // 
            this.lblUtilised.BackColor = System.Drawing.Color.OliveDrab;
            this.lblUtilised.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUtilised.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblUtilised.ForeColor = System.Drawing.Color.White;
            this.lblUtilised.Location = new System.Drawing.Point(400, 86);
            this.lblUtilised.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblUtilised.Name = "lblUtilised";
            this.lblUtilised.Size = new System.Drawing.Size(398, 34);
            this.lblUtilised.TabIndex = 19;
            this.lblUtilised.Text = "ОК";
            this.lblUtilised.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnApply
            // 
            this.btnApply.AccessibleDescription = "Да";
            this.btnApply.BackColor = System.Drawing.Color.DarkOrange;
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnApply.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnApply.ForeColor = System.Drawing.Color.White;
            this.btnApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApply.Location = new System.Drawing.Point(0, 415);
            this.btnApply.Margin = new System.Windows.Forms.Padding(0);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(399, 59);
            this.btnApply.TabIndex = 11;
            this.btnApply.TabStop = false;
            this.btnApply.Text = "Да";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = "Нет";
            this.btnCancel.BackColor = System.Drawing.Color.Firebrick;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(399, 415);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(399, 59);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Нет";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.tlpMain.SetColumnSpan(this.lblCaption, 2);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(798, 50);
            this.lblCaption.TabIndex = 9;
            this.lblCaption.Text = "Результат проверки \"Честный Знак\"";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFoundCaption
            // 
            this.lblFoundCaption.BackColor = System.Drawing.Color.DimGray;
            this.lblFoundCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFoundCaption.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFoundCaption.ForeColor = System.Drawing.Color.White;
            this.lblFoundCaption.Location = new System.Drawing.Point(0, 50);
            this.lblFoundCaption.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.lblFoundCaption.Name = "lblFoundCaption";
            this.lblFoundCaption.Size = new System.Drawing.Size(398, 35);
            this.lblFoundCaption.TabIndex = 12;
            this.lblFoundCaption.Text = "Код найден";
            this.lblFoundCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUtilisedCaption
            // 
            this.lblUtilisedCaption.BackColor = System.Drawing.Color.DimGray;
            this.lblUtilisedCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUtilisedCaption.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblUtilisedCaption.ForeColor = System.Drawing.Color.White;
            this.lblUtilisedCaption.Location = new System.Drawing.Point(0, 86);
            this.lblUtilisedCaption.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lblUtilisedCaption.Name = "lblUtilisedCaption";
            this.lblUtilisedCaption.Size = new System.Drawing.Size(398, 34);
            this.lblUtilisedCaption.TabIndex = 13;
            this.lblUtilisedCaption.Text = "КИ нанесён на упаковку";
            this.lblUtilisedCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValidCaption
            // 
            this.lblValidCaption.AutoSize = true;
            this.lblValidCaption.BackColor = System.Drawing.Color.DimGray;
            this.lblValidCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValidCaption.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblValidCaption.ForeColor = System.Drawing.Color.White;
            this.lblValidCaption.Location = new System.Drawing.Point(0, 121);
            this.lblValidCaption.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lblValidCaption.Name = "lblValidCaption";
            this.lblValidCaption.Size = new System.Drawing.Size(398, 34);
            this.lblValidCaption.TabIndex = 14;
            this.lblValidCaption.Text = "Структура КМ валидна";
            this.lblValidCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSoldCaption
            // 
            this.lblSoldCaption.BackColor = System.Drawing.Color.DimGray;
            this.lblSoldCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSoldCaption.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSoldCaption.ForeColor = System.Drawing.Color.White;
            this.lblSoldCaption.Location = new System.Drawing.Point(0, 191);
            this.lblSoldCaption.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lblSoldCaption.Name = "lblSoldCaption";
            this.lblSoldCaption.Size = new System.Drawing.Size(398, 34);
            this.lblSoldCaption.TabIndex = 15;
            this.lblSoldCaption.Text = "Товар не выведен из оборота";
            this.lblSoldCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBlockedCaption
            // 
            this.lblBlockedCaption.BackColor = System.Drawing.Color.DimGray;
            this.lblBlockedCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBlockedCaption.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblBlockedCaption.ForeColor = System.Drawing.Color.White;
            this.lblBlockedCaption.Location = new System.Drawing.Point(0, 226);
            this.lblBlockedCaption.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lblBlockedCaption.Name = "lblBlockedCaption";
            this.lblBlockedCaption.Size = new System.Drawing.Size(398, 34);
            this.lblBlockedCaption.TabIndex = 16;
            this.lblBlockedCaption.Text = "Продукция не заблокирована по решению ОГВ";
            this.lblBlockedCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblExpireDateCaption
            // 
            this.lblExpireDateCaption.BackColor = System.Drawing.Color.DimGray;
            this.lblExpireDateCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExpireDateCaption.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblExpireDateCaption.ForeColor = System.Drawing.Color.White;
            this.lblExpireDateCaption.Location = new System.Drawing.Point(0, 296);
            this.lblExpireDateCaption.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lblExpireDateCaption.Name = "lblExpireDateCaption";
            this.lblExpireDateCaption.Size = new System.Drawing.Size(398, 34);
            this.lblExpireDateCaption.TabIndex = 17;
            this.lblExpireDateCaption.Text = "Срок годности продукции";
            this.lblExpireDateCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFound
            // 
            this.lblFound.BackColor = System.Drawing.Color.OliveDrab;
            this.lblFound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFound.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFound.ForeColor = System.Drawing.Color.White;
            this.lblFound.Location = new System.Drawing.Point(400, 50);
            this.lblFound.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lblFound.Name = "lblFound";
            this.lblFound.Size = new System.Drawing.Size(398, 35);
            this.lblFound.TabIndex = 18;
            this.lblFound.Text = "ОК";
            this.lblFound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSoldMarkCaption
            // 
            this.lblSoldMarkCaption.BackColor = System.Drawing.Color.DimGray;
            this.lblSoldMarkCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSoldMarkCaption.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSoldMarkCaption.ForeColor = System.Drawing.Color.White;
            this.lblSoldMarkCaption.Location = new System.Drawing.Point(0, 261);
            this.lblSoldMarkCaption.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lblSoldMarkCaption.Name = "lblSoldMarkCaption";
            this.lblSoldMarkCaption.Size = new System.Drawing.Size(398, 34);
            this.lblSoldMarkCaption.TabIndex = 24;
            this.lblSoldMarkCaption.Text = "КИ в обороте";
            this.lblSoldMarkCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSoldMark
            // 
            this.lblSoldMark.BackColor = System.Drawing.Color.OliveDrab;
            this.lblSoldMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSoldMark.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSoldMark.ForeColor = System.Drawing.Color.White;
            this.lblSoldMark.Location = new System.Drawing.Point(400, 261);
            this.lblSoldMark.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblSoldMark.Name = "lblSoldMark";
            this.lblSoldMark.Size = new System.Drawing.Size(398, 34);
            this.lblSoldMark.TabIndex = 25;
            this.lblSoldMark.Text = "ОК";
            this.lblSoldMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuestion
            // 
            this.lblQuestion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpMain.SetColumnSpan(this.lblQuestion, 2);
            this.lblQuestion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQuestion.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblQuestion.ForeColor = System.Drawing.Color.White;
            this.lblQuestion.Location = new System.Drawing.Point(0, 366);
            this.lblQuestion.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(798, 49);
            this.lblQuestion.TabIndex = 26;
            this.lblQuestion.Text = "Желаете всё равно добавить товар в чек?";
            this.lblQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOwnerCaption
            // 
            this.lblOwnerCaption.BackColor = System.Drawing.Color.DimGray;
            this.lblOwnerCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOwnerCaption.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOwnerCaption.ForeColor = System.Drawing.Color.White;
            this.lblOwnerCaption.Location = new System.Drawing.Point(0, 331);
            this.lblOwnerCaption.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lblOwnerCaption.Name = "lblOwnerCaption";
            this.lblOwnerCaption.Size = new System.Drawing.Size(398, 34);
            this.lblOwnerCaption.TabIndex = 27;
            this.lblOwnerCaption.Text = "КМ принадлежит текущей организации";
            this.lblOwnerCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOwner
            // 
            this.lblOwner.BackColor = System.Drawing.Color.OliveDrab;
            this.lblOwner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOwner.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOwner.ForeColor = System.Drawing.Color.White;
            this.lblOwner.Location = new System.Drawing.Point(400, 331);
            this.lblOwner.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(398, 34);
            this.lblOwner.TabIndex = 28;
            this.lblOwner.Text = "ОК";
            this.lblOwner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVerifiedCaption
            // 
            this.lblVerifiedCaption.AutoSize = true;
            this.lblVerifiedCaption.BackColor = System.Drawing.Color.DimGray;
            this.lblVerifiedCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVerifiedCaption.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVerifiedCaption.ForeColor = System.Drawing.Color.White;
            this.lblVerifiedCaption.Location = new System.Drawing.Point(0, 156);
            this.lblVerifiedCaption.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lblVerifiedCaption.Name = "lblVerifiedCaption";
            this.lblVerifiedCaption.Size = new System.Drawing.Size(398, 34);
            this.lblVerifiedCaption.TabIndex = 29;
            this.lblVerifiedCaption.Text = "Крипто-подпись КМ валидна";
            this.lblVerifiedCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVerified
            // 
            this.lblVerified.BackColor = System.Drawing.Color.OliveDrab;
            this.lblVerified.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVerified.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVerified.ForeColor = System.Drawing.Color.White;
            this.lblVerified.Location = new System.Drawing.Point(400, 156);
            this.lblVerified.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblVerified.Name = "lblVerified";
            this.lblVerified.Size = new System.Drawing.Size(398, 34);
            this.lblVerified.TabIndex = 30;
            this.lblVerified.Text = "ОК";
            this.lblVerified.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FCheckMarkRR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 476);
            this.Controls.Add(this.tlpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FCheckMarkRR";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Результат проверки в Честный Знак";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FCheckMarkRR_KeyUp);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblFoundCaption;
        private System.Windows.Forms.Label lblUtilisedCaption;
        private System.Windows.Forms.Label lblValidCaption;
        private System.Windows.Forms.Label lblSoldCaption;
        private System.Windows.Forms.Label lblBlockedCaption;
        private System.Windows.Forms.Label lblExpireDateCaption;
        private System.Windows.Forms.Label lblExpireDate;
        private System.Windows.Forms.Label lblBlocked;
        private System.Windows.Forms.Label lblSold;
        private System.Windows.Forms.Label lblValid;
        private System.Windows.Forms.Label lblUtilised;
        private System.Windows.Forms.Label lblFound;
        private System.Windows.Forms.Label lblSoldMarkCaption;
        private System.Windows.Forms.Label lblSoldMark;
        private System.Windows.Forms.Label lblQuestion;
        private System.Windows.Forms.Label lblOwnerCaption;
        private System.Windows.Forms.Label lblOwner;
        private System.Windows.Forms.Label lblVerifiedCaption;
        private System.Windows.Forms.Label lblVerified;
    }
}
