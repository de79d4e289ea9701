namespace CylaRen
{
    public partial class fCreateOutDoc : System.Windows.Forms.Form
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fCreateOutDoc));
            this.lblReleasing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpInfoShipment.SetColumnSpan(this.lblReleasing, 4);
            this.lblReleasing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReleasing.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblReleasing.ForeColor = System.Drawing.Color.White;
            this.lblReleasing.Location = new System.Drawing.Point(3, 198);
            this.lblReleasing.Name = "lblReleasing";
            this.lblReleasing.Size = new System.Drawing.Size(990, 25);
            this.lblReleasing.TabIndex = 14;
            this.lblReleasing.Text = "Отпускающий груз";
            this.lblReleasing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDateOperation
            // 
            this.lblDateOperation.BackColor = System.Drawing.Color.Transparent;
            this.lblDateOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDateOperation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDateOperation.ForeColor = System.Drawing.Color.Black;
            this.lblDateOperation.Location = new System.Drawing.Point(573, 62);
            this.lblDateOperation.Name = "lblDateOperation";
            this.lblDateOperation.Size = new System.Drawing.Size(167, 37);
            this.lblDateOperation.TabIndex = 3;
            this.lblDateOperation.Text = "Дата отгрузки, передачи (сдачи)";
            this.lblDateOperation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTypeOperation
            // 
            this.tbTypeOperation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbTypeOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTypeOperation.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbTypeOperation.Location = new System.Drawing.Point(231, 64);
            this.tbTypeOperation.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbTypeOperation.Name = "tbTypeOperation";
            this.tbTypeOperation.Size = new System.Drawing.Size(336, 26);
            this.tbTypeOperation.TabIndex = 6;
            // 
            // kpInfoSigner
            // 
            this.kpInfoSigner.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kpInfoSigner.AutoScroll = true;
            this.kpInfoSigner.Controls.Add(this.tlpInfoSigner);
            this.kpInfoSigner.Flags = 65534;
            this.kpInfoSigner.ImageSmall = ((System.Drawing.Bitmap)(resources.GetObject("kpInfoSigner.ImageSmall")));
            this.kpInfoSigner.LastVisibleSet = true;
            this.kpInfoSigner.Margin = new System.Windows.Forms.Padding(4);
            this.kpInfoSigner.MinimumSize = new System.Drawing.Size(67, 62);
            this.kpInfoSigner.Name = "kpInfoSigner";
            this.kpInfoSigner.Size = new System.Drawing.Size(996, 449);
            this.kpInfoSigner.Text = "Подписант";
            this.kpInfoSigner.ToolTipTitle = "Page ToolTip";
            this.kpInfoSigner.UniqueName = "2598ae92f4154bd18a3be6efac4a6275";
            // 
            // tlpInfoSigner
            // 
            this.tlpInfoSigner.AutoSize = true;
            this.tlpInfoSigner.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpInfoSigner.BackColor = System.Drawing.Color.GhostWhite;
            this.tlpInfoSigner.ColumnCount = 4;
            this.tlpInfoSigner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.tlpInfoSigner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpInfoSigner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpInfoSigner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpInfoSigner.Controls.Add(this.tbSignerPost, 0, 7);
            this.tlpInfoSigner.Controls.Add(this.kgbSignerFIO, 0, 8);
            this.tlpInfoSigner.Controls.Add(this.tbCompanyName, 1, 5);
            this.tlpInfoSigner.Controls.Add(this.lblCompanyName, 0, 5);
            this.tlpInfoSigner.Controls.Add(this.tbSignerINN, 3, 6);
            this.tlpInfoSigner.Controls.Add(this.lblSignerArea, 0, 1);
            this.tlpInfoSigner.Controls.Add(this.lblSignerStatus, 0, 2);
            this.tlpInfoSigner.Controls.Add(this.lblSignerFooting, 0, 3);
            this.tlpInfoSigner.Controls.Add(this.cbSignerArea, 1, 1);
            this.tlpInfoSigner.Controls.Add(this.cbSignerStatus, 1, 2);
            this.tlpInfoSigner.Controls.Add(this.tbSignerFooting, 1, 3);
            this.tlpInfoSigner.Controls.Add(this.cbSignerOrg, 3, 5);
            this.tlpInfoSigner.Controls.Add(this.lblSigner, 0, 0);
            this.tlpInfoSigner.Controls.Add(this.lblHeaderSignerOrganization, 0, 4);
            this.tlpInfoSigner.Controls.Add(this.tbRegistrationCert, 0, 6);
            this.tlpInfoSigner.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpInfoSigner.Location = new System.Drawing.Point(0, 0);
            this.tlpInfoSigner.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tlpInfoSigner.Name = "tlpInfoSigner";
            this.tlpInfoSigner.RowCount = 10;
            this.tlpInfoSigner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpInfoSigner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfoSigner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfoSigner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfoSigner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpInfoSigner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfoSigner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfoSigner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfoSigner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.tlpInfoSigner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInfoSigner.Size = new System.Drawing.Size(975, 452);
            this.tlpInfoSigner.TabIndex = 1;
            // 
            // tbSignerPost
            // 
            this.tbSignerPost.BackColor = System.Drawing.Color.White;
            this.tbSignerPost.BorderColor = System.Drawing.Color.DarkGray;
            this.tbSignerPost.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpInfoSigner.SetColumnSpan(this.tbSignerPost, 2);
            this.tbSignerPost.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbSignerPost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSignerPost.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSignerPost.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSignerPost.ForeColor = System.Drawing.Color.Black;
            this.tbSignerPost.Location = new System.Drawing.Point(4, 236);
            this.tbSignerPost.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbSignerPost.Name = "tbSignerPost";
            this.tbSignerPost.ReadOnly = false;
            this.tbSignerPost.SelectionStart = 0;
            this.tbSignerPost.Size = new System.Drawing.Size(416, 44);
            this.tbSignerPost.TabIndex = 21;
            this.tbSignerPost.TextInput = "";
            this.tbSignerPost.TextPreview = "Должность";
            this.tbSignerPost.UseSystemPasswordChar = false;
            // 
            // kgbSignerFIO
            // 
            this.tlpInfoSigner.SetColumnSpan(this.kgbSignerFIO, 2);
            this.kgbSignerFIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbSignerFIO.Location = new System.Drawing.Point(4, 284);
            this.kgbSignerFIO.Margin = new System.Windows.Forms.Padding(4);
            this.kgbSignerFIO.Name = "kgbSignerFIO";
            this.kgbSignerFIO.Panel.AutoScroll = true;
            this.kgbSignerFIO.Panel.Controls.Add(this.ktbSignerSecondName);
            this.kgbSignerFIO.Panel.Controls.Add(this.ktbSignerName);
            this.kgbSignerFIO.Panel.Controls.Add(this.ktbSignerFam);
            this.kgbSignerFIO.Panel.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kgbSignerFIO.Size = new System.Drawing.Size(416, 164);
            this.kgbSignerFIO.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kgbSignerFIO.TabIndex = 8;
            this.kgbSignerFIO.Values.Heading = "ФИО";
            // 
            // ktbSignerSecondName
            // 
            this.ktbSignerSecondName.BackColor = System.Drawing.Color.White;
            this.ktbSignerSecondName.BorderColor = System.Drawing.Color.DarkGray;
            this.ktbSignerSecondName.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.ktbSignerSecondName.Cursor = System.Windows.Forms.Cursors.Default;
            this.ktbSignerSecondName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ktbSignerSecondName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSignerSecondName.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSignerSecondName.ForeColor = System.Drawing.Color.Black;
            this.ktbSignerSecondName.Location = new System.Drawing.Point(4, 88);
            this.ktbSignerSecondName.Margin = new System.Windows.Forms.Padding(0);
            this.ktbSignerSecondName.Name = "ktbSignerSecondName";
            this.ktbSignerSecondName.ReadOnly = false;
            this.ktbSignerSecondName.SelectionStart = 0;
            this.ktbSignerSecondName.Size = new System.Drawing.Size(404, 44);
            this.ktbSignerSecondName.TabIndex = 21;
            this.ktbSignerSecondName.TextInput = "";
            this.ktbSignerSecondName.TextPreview = "Отчество";
            this.ktbSignerSecondName.UseSystemPasswordChar = false;
            // 
            // ktbSignerName
            // 
            this.ktbSignerName.BackColor = System.Drawing.Color.White;
            this.ktbSignerName.BorderColor = System.Drawing.Color.DarkGray;
            this.ktbSignerName.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.ktbSignerName.Cursor = System.Windows.Forms.Cursors.Default;
            this.ktbSignerName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ktbSignerName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSignerName.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSignerName.ForeColor = System.Drawing.Color.Black;
            this.ktbSignerName.Location = new System.Drawing.Point(4, 44);
            this.ktbSignerName.Margin = new System.Windows.Forms.Padding(0);
            this.ktbSignerName.Name = "ktbSignerName";
            this.ktbSignerName.ReadOnly = false;
            this.ktbSignerName.SelectionStart = 0;
            this.ktbSignerName.Size = new System.Drawing.Size(404, 44);
            this.ktbSignerName.TabIndex = 18;
            this.ktbSignerName.TextInput = "";
            this.ktbSignerName.TextPreview = "Имя";
            this.ktbSignerName.UseSystemPasswordChar = false;
            // 
            // ktbSignerFam
            // 
            this.ktbSignerFam.BackColor = System.Drawing.Color.White;
            this.ktbSignerFam.BorderColor = System.Drawing.Color.DarkGray;
            this.ktbSignerFam.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.ktbSignerFam.Cursor = System.Windows.Forms.Cursors.Default;
            this.ktbSignerFam.Dock = System.Windows.Forms.DockStyle.Top;
            this.ktbSignerFam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSignerFam.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSignerFam.ForeColor = System.Drawing.Color.Black;
            this.ktbSignerFam.Location = new System.Drawing.Point(4, 0);
            this.ktbSignerFam.Margin = new System.Windows.Forms.Padding(0);
            this.ktbSignerFam.Name = "ktbSignerFam";
            this.ktbSignerFam.ReadOnly = false;
            this.ktbSignerFam.SelectionStart = 0;
            this.ktbSignerFam.Size = new System.Drawing.Size(404, 44);
            this.ktbSignerFam.TabIndex = 17;
            this.ktbSignerFam.TextInput = "";
            this.ktbSignerFam.TextPreview = "Фамилия";
            this.ktbSignerFam.UseSystemPasswordChar = false;
            // 
            // tbCompanyName
            // 
            this.tlpInfoSigner.SetColumnSpan(this.tbCompanyName, 2);
            this.tbCompanyName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCompanyName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbCompanyName.Location = new System.Drawing.Point(152, 158);
            this.tbCompanyName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.Size = new System.Drawing.Size(544, 24);
            this.tbCompanyName.TabIndex = 25;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.lblCompanyName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCompanyName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCompanyName.ForeColor = System.Drawing.Color.Black;
            this.lblCompanyName.Location = new System.Drawing.Point(3, 156);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(143, 36);
            this.lblCompanyName.TabIndex = 24;
            this.lblCompanyName.Text = "Наименование";
            this.lblCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSignerINN
            // 
            this.tbSignerINN.BackColor = System.Drawing.Color.White;
            this.tbSignerINN.BorderColor = System.Drawing.Color.DarkGray;
            this.tbSignerINN.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tbSignerINN.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbSignerINN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSignerINN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSignerINN.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSignerINN.ForeColor = System.Drawing.Color.Black;
            this.tbSignerINN.Location = new System.Drawing.Point(703, 192);
            this.tbSignerINN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbSignerINN.Name = "tbSignerINN";
            this.tbSignerINN.ReadOnly = false;
            this.tbSignerINN.SelectionStart = 0;
            this.tbSignerINN.Size = new System.Drawing.Size(268, 44);
            this.tbSignerINN.TabIndex = 10;
            this.tbSignerINN.TextInput = "";
            this.tbSignerINN.TextPreview = "ИНН";
            this.tbSignerINN.UseSystemPasswordChar = false;
            // 
            // lblSignerArea
            // 
            this.lblSignerArea.BackColor = System.Drawing.Color.Transparent;
            this.lblSignerArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSignerArea.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSignerArea.ForeColor = System.Drawing.Color.Black;
            this.lblSignerArea.Location = new System.Drawing.Point(3, 25);
            this.lblSignerArea.Name = "lblSignerArea";
            this.lblSignerArea.Size = new System.Drawing.Size(143, 36);
            this.lblSignerArea.TabIndex = 1;
            this.lblSignerArea.Text = "Область";
            this.lblSignerArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSignerStatus
            // 
            this.lblSignerStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblSignerStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSignerStatus.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSignerStatus.ForeColor = System.Drawing.Color.Black;
            this.lblSignerStatus.Location = new System.Drawing.Point(3, 61);
            this.lblSignerStatus.Name = "lblSignerStatus";
            this.lblSignerStatus.Size = new System.Drawing.Size(143, 36);
            this.lblSignerStatus.TabIndex = 2;
            this.lblSignerStatus.Text = "Статус";
            this.lblSignerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSignerFooting
            // 
            this.lblSignerFooting.BackColor = System.Drawing.Color.Transparent;
            this.lblSignerFooting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSignerFooting.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSignerFooting.ForeColor = System.Drawing.Color.Black;
            this.lblSignerFooting.Location = new System.Drawing.Point(3, 97);
            this.lblSignerFooting.Name = "lblSignerFooting";
            this.lblSignerFooting.Size = new System.Drawing.Size(143, 34);
            this.lblSignerFooting.TabIndex = 3;
            this.lblSignerFooting.Text = "Основание";
            this.lblSignerFooting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSignerArea
            // 
            this.tlpInfoSigner.SetColumnSpan(this.cbSignerArea, 3);
            this.cbSignerArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSignerArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSignerArea.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbSignerArea.FormattingEnabled = true;
            this.cbSignerArea.Items.AddRange(new object[] {
            "Лицо, ответственное за подписание счетов-фактур",
            "Лицо, совершившее сделку, операцию",
            "Лицо, совершившее сделку, операцию и ответственное за её оформление",
            "Лицо, ответственное за оформление свершившегося события",
            "Лицо, свершившее сделку, операцию и ответственное за подписание счетов-фактур",
            "Лицо, свершившее сделку, операцию и ответственное за её оформление и подписание" +
                " счетов-фактур",
            "Лицо, ответственное за оформление свершившегося события и за подписание счетов-ф" +
                "актур"});
            this.cbSignerArea.Location = new System.Drawing.Point(152, 27);
            this.cbSignerArea.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbSignerArea.Name = "cbSignerArea";
            this.cbSignerArea.Size = new System.Drawing.Size(820, 25);
            this.cbSignerArea.TabIndex = 4;
            // 
            // cbSignerStatus
            // 
            this.tlpInfoSigner.SetColumnSpan(this.cbSignerStatus, 2);
            this.cbSignerStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSignerStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSignerStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbSignerStatus.FormattingEnabled = true;
            this.cbSignerStatus.Items.AddRange(new object[] {
            "Сотрудник продавца;",
            "Сотрудник организации, составившей файл продавца;",
            "Сотрудник иной уполномоченной организации;",
            "Уполномоченное физическое лицо (в том числе ИП)."});
            this.cbSignerStatus.Location = new System.Drawing.Point(152, 63);
            this.cbSignerStatus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbSignerStatus.Name = "cbSignerStatus";
            this.cbSignerStatus.Size = new System.Drawing.Size(544, 25);
            this.cbSignerStatus.TabIndex = 22;
            // 
            // tbSignerFooting
            // 
            this.tbSignerFooting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpInfoSigner.SetColumnSpan(this.tbSignerFooting, 2);
            this.tbSignerFooting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSignerFooting.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSignerFooting.Location = new System.Drawing.Point(152, 99);
            this.tbSignerFooting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbSignerFooting.Name = "tbSignerFooting";
            this.tbSignerFooting.Size = new System.Drawing.Size(544, 24);
            this.tbSignerFooting.TabIndex = 23;
            this.tbSignerFooting.Text = "Должностные обязанности";
            // 
            // cbSignerOrg
            // 
            this.cbSignerOrg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSignerOrg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbSignerOrg.FormattingEnabled = true;
            this.cbSignerOrg.Items.AddRange(new object[] {
            "ИП (Индивидуальный предприниматель)",
            "ООО (Организация)"});
            this.cbSignerOrg.Location = new System.Drawing.Point(702, 158);
            this.cbSignerOrg.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbSignerOrg.Name = "cbSignerOrg";
            this.cbSignerOrg.Size = new System.Drawing.Size(263, 25);
            this.cbSignerOrg.TabIndex = 47;
            // 
            // lblSigner
            // 
            this.lblSigner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpInfoSigner.SetColumnSpan(this.lblSigner, 4);
            this.lblSigner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSigner.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSigner.ForeColor = System.Drawing.Color.White;
            this.lblSigner.Location = new System.Drawing.Point(0, 0);
            this.lblSigner.Margin = new System.Windows.Forms.Padding(0);
            this.lblSigner.Name = "lblSigner";
            this.lblSigner.Size = new System.Drawing.Size(975, 25);
            this.lblSigner.TabIndex = 48;
            this.lblSigner.Text = "Полномочия";
            this.lblSigner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeaderSignerOrganization
            // 
            this.lblHeaderSignerOrganization.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpInfoSigner.SetColumnSpan(this.lblHeaderSignerOrganization, 4);
            this.lblHeaderSignerOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderSignerOrganization.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHeaderSignerOrganization.ForeColor = System.Drawing.Color.White;
            this.lblHeaderSignerOrganization.Location = new System.Drawing.Point(0, 131);
            this.lblHeaderSignerOrganization.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeaderSignerOrganization.Name = "lblHeaderSignerOrganization";
            this.lblHeaderSignerOrganization.Size = new System.Drawing.Size(975, 25);
            this.lblHeaderSignerOrganization.TabIndex = 49;
            this.lblHeaderSignerOrganization.Text = "Данные организации";
            this.lblHeaderSignerOrganization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbRegistrationCert
            // 
            this.tbRegistrationCert.BackColor = System.Drawing.Color.White;
            this.tbRegistrationCert.BorderColor = System.Drawing.Color.DarkGray;
            this.tbRegistrationCert.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpInfoSigner.SetColumnSpan(this.tbRegistrationCert, 3);
            this.tbRegistrationCert.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbRegistrationCert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRegistrationCert.Font = new System.Drawing.Font("Verdana", 9F);
            this.tbRegistrationCert.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            this.tbRegistrationCert.ForeColor = System.Drawing.Color.Black;
            this.tbRegistrationCert.Location = new System.Drawing.Point(4, 192);
            this.tbRegistrationCert.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbRegistrationCert.Name = "tbRegistrationCert";
            this.tbRegistrationCert.ReadOnly = false;
            this.tbRegistrationCert.SelectionStart = 0;
            this.tbRegistrationCert.Size = new System.Drawing.Size(691, 44);
            this.tbRegistrationCert.TabIndex = 23;
            this.tbRegistrationCert.TextInput = "";
            this.tbRegistrationCert.TextPreview = "Св-во о гос. регистрации";
            this.tbRegistrationCert.UseSystemPasswordChar = false;
            // 
            // kpInfoRecipient
            // 
            this.kpInfoRecipient.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kpInfoRecipient.AutoScroll = true;
            this.kpInfoRecipient.Controls.Add(this.tlpInfoRecipient);
            this.kpInfoRecipient.Flags = 65534;
            this.kpInfoRecipient.ImageSmall = ((System.Drawing.Bitmap)(resources.GetObject("kpInfoRecipient.ImageSmall")));
            this.kpInfoRecipient.LastVisibleSet = true;
            this.kpInfoRecipient.Margin = new System.Windows.Forms.Padding(4);
            this.kpInfoRecipient.MinimumSize = new System.Drawing.Size(67, 62);
            this.kpInfoRecipient.Name = "kpInfoRecipient";
            this.kpInfoRecipient.Size = new System.Drawing.Size(996, 449);
            this.kpInfoRecipient.Text = "Получатель";
            this.kpInfoRecipient.ToolTipTitle = "Page ToolTip";
            this.kpInfoRecipient.UniqueName = "b2ddbfdd6e314df894f04a4f59139544";
            // 
            // tlpInfoRecipient
            // 
            this.tlpInfoRecipient.AutoSize = true;
            this.tlpInfoRecipient.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpInfoRecipient.BackColor = System.Drawing.Color.GhostWhite;
            this.tlpInfoRecipient.ColumnCount = 8;
            this.tlpInfoRecipient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.tlpInfoRecipient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpInfoRecipient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpInfoRecipient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpInfoRecipient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.tlpInfoRecipient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpInfoRecipient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpInfoRecipient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpInfoRecipient.Controls.Add(this.kgbConsigneAddress, 4, 3);
            this.tlpInfoRecipient.Controls.Add(this.kgbConsigneFIO, 6, 3);
            this.tlpInfoRecipient.Controls.Add(this.kgbBuyerFIO, 2, 3);
            this.tlpInfoRecipient.Controls.Add(this.kgbBuyerAddress, 0, 3);
            this.tlpInfoRecipient.Controls.Add(this.tbBuyerEDO, 3, 2);
            this.tlpInfoRecipient.Controls.Add(this.cbBuyerOrg, 2, 1);
            this.tlpInfoRecipient.Controls.Add(this.pnlConsigne, 4, 0);
            this.tlpInfoRecipient.Controls.Add(this.lblBuyer, 0, 0);
            this.tlpInfoRecipient.Controls.Add(this.ktbBuyerFullName, 0, 1);
            this.tlpInfoRecipient.Controls.Add(this.cbConsigneOrg, 6, 1);
            this.tlpInfoRecipient.Controls.Add(this.ktbConsigneFullName, 4, 1);
            this.tlpInfoRecipient.Controls.Add(this.tbBuyerINN, 0, 2);
            this.tlpInfoRecipient.Controls.Add(this.tbBuyerKPP, 2, 2);
            this.tlpInfoRecipient.Controls.Add(this.tbConsigneINN, 4, 2);
            this.tlpInfoRecipient.Controls.Add(this.tbConsigneKPP, 6, 2);
            this.tlpInfoRecipient.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpInfoRecipient.Location = new System.Drawing.Point(0, 0);
            this.tlpInfoRecipient.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tlpInfoRecipient.Name = "tlpInfoRecipient";
            this.tlpInfoRecipient.RowCount = 5;
            this.tlpInfoRecipient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpInfoRecipient.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfoRecipient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlpInfoRecipient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 315F));
            this.tlpInfoRecipient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInfoRecipient.Size = new System.Drawing.Size(996, 417);
            this.tlpInfoRecipient.TabIndex = 1;
            // 
            // kgbConsigneAddress
            // 
            this.tlpInfoRecipient.SetColumnSpan(this.kgbConsigneAddress, 2);
            this.kgbConsigneAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbConsigneAddress.Location = new System.Drawing.Point(500, 105);
            this.kgbConsigneAddress.Margin = new System.Windows.Forms.Padding(4);
            this.kgbConsigneAddress.Name = "kgbConsigneAddress";
            this.kgbConsigneAddress.Panel.Controls.Add(this.tlpConsigneAddress);
            this.tlpInfoRecipient.SetRowSpan(this.kgbConsigneAddress, 2);
            this.kgbConsigneAddress.Size = new System.Drawing.Size(246, 308);
            this.kgbConsigneAddress.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kgbConsigneAddress.TabIndex = 49;
            this.kgbConsigneAddress.Values.Heading = "Адрес";
            // 
            // tlpConsigneAddress
            // 
            this.tlpConsigneAddress.AutoSize = true;
            this.tlpConsigneAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpConsigneAddress.ColumnCount = 4;
            this.tlpConsigneAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpConsigneAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpConsigneAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpConsigneAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpConsigneAddress.Controls.Add(this.tbConsigneAddress, 0, 5);
            this.tlpConsigneAddress.Controls.Add(this.mdtbhConsigneCodeRegion, 0, 0);
            this.tlpConsigneAddress.Controls.Add(this.mdtbhConsigneIndex, 2, 0);
            this.tlpConsigneAddress.Controls.Add(this.mdtbhConsigneHouse, 0, 4);
            this.tlpConsigneAddress.Controls.Add(this.mdtbhConsigneCity, 0, 1);
            this.tlpConsigneAddress.Controls.Add(this.mdtbhConsigneStreet, 0, 3);
            this.tlpConsigneAddress.Controls.Add(this.mdtbhConsigneNasPunkt, 2, 1);
            this.tlpConsigneAddress.Controls.Add(this.mdtbhConsigneRaion, 0, 2);
            this.tlpConsigneAddress.Controls.Add(this.mdtbhConsigneAppartament, 2, 4);
            this.tlpConsigneAddress.Controls.Add(this.mdtbhConsigneKorpus, 1, 4);
            this.tlpConsigneAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpConsigneAddress.Location = new System.Drawing.Point(0, 0);
            this.tlpConsigneAddress.Margin = new System.Windows.Forms.Padding(4);
            this.tlpConsigneAddress.Name = "tlpConsigneAddress";
            this.tlpConsigneAddress.RowCount = 6;
            this.tlpConsigneAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConsigneAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConsigneAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConsigneAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConsigneAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConsigneAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConsigneAddress.Size = new System.Drawing.Size(242, 280);
            this.tlpConsigneAddress.TabIndex = 0;
            // 
            // tbConsigneAddress
            // 
            this.tbConsigneAddress.BackColor = System.Drawing.Color.White;
            this.tbConsigneAddress.BorderColor = System.Drawing.Color.DarkGray;
            this.tbConsigneAddress.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpConsigneAddress.SetColumnSpan(this.tbConsigneAddress, 4);
            this.tbConsigneAddress.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbConsigneAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbConsigneAddress.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbConsigneAddress.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbConsigneAddress.ForeColor = System.Drawing.Color.Black;
            this.tbConsigneAddress.Location = new System.Drawing.Point(4, 222);
            this.tbConsigneAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbConsigneAddress.Name = "tbConsigneAddress";
            this.tbConsigneAddress.ReadOnly = false;
            this.tbConsigneAddress.SelectionStart = 0;
            this.tbConsigneAddress.Size = new System.Drawing.Size(234, 58);
            this.tbConsigneAddress.TabIndex = 48;
            this.tbConsigneAddress.TextInput = "";
            this.tbConsigneAddress.TextPreview = "Адрес";
            this.tbConsigneAddress.UseSystemPasswordChar = false;
            // 
            // mdtbhConsigneCodeRegion
            // 
            this.mdtbhConsigneCodeRegion.BackColor = System.Drawing.Color.White;
            this.mdtbhConsigneCodeRegion.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneCodeRegion.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpConsigneAddress.SetColumnSpan(this.mdtbhConsigneCodeRegion, 2);
            this.mdtbhConsigneCodeRegion.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhConsigneCodeRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhConsigneCodeRegion.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneCodeRegion.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneCodeRegion.ForeColor = System.Drawing.Color.Black;
            this.mdtbhConsigneCodeRegion.Location = new System.Drawing.Point(4, 0);
            this.mdtbhConsigneCodeRegion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhConsigneCodeRegion.Name = "mdtbhConsigneCodeRegion";
            this.mdtbhConsigneCodeRegion.ReadOnly = false;
            this.mdtbhConsigneCodeRegion.SelectionStart = 0;
            this.mdtbhConsigneCodeRegion.Size = new System.Drawing.Size(124, 44);
            this.mdtbhConsigneCodeRegion.TabIndex = 27;
            this.mdtbhConsigneCodeRegion.TextInput = "";
            this.mdtbhConsigneCodeRegion.TextPreview = "Код региона";
            this.mdtbhConsigneCodeRegion.UseSystemPasswordChar = false;
            // 
            // mdtbhConsigneIndex
            // 
            this.mdtbhConsigneIndex.BackColor = System.Drawing.Color.White;
            this.mdtbhConsigneIndex.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneIndex.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpConsigneAddress.SetColumnSpan(this.mdtbhConsigneIndex, 2);
            this.mdtbhConsigneIndex.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhConsigneIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhConsigneIndex.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneIndex.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneIndex.ForeColor = System.Drawing.Color.Black;
            this.mdtbhConsigneIndex.Location = new System.Drawing.Point(136, 0);
            this.mdtbhConsigneIndex.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhConsigneIndex.Name = "mdtbhConsigneIndex";
            this.mdtbhConsigneIndex.ReadOnly = false;
            this.mdtbhConsigneIndex.SelectionStart = 0;
            this.mdtbhConsigneIndex.Size = new System.Drawing.Size(102, 44);
            this.mdtbhConsigneIndex.TabIndex = 28;
            this.mdtbhConsigneIndex.TextInput = "";
            this.mdtbhConsigneIndex.TextPreview = "Индекс";
            this.mdtbhConsigneIndex.UseSystemPasswordChar = false;
            // 
            // mdtbhConsigneHouse
            // 
            this.mdtbhConsigneHouse.BackColor = System.Drawing.Color.White;
            this.mdtbhConsigneHouse.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneHouse.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneHouse.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhConsigneHouse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhConsigneHouse.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneHouse.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneHouse.ForeColor = System.Drawing.Color.Black;
            this.mdtbhConsigneHouse.Location = new System.Drawing.Point(4, 176);
            this.mdtbhConsigneHouse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhConsigneHouse.Name = "mdtbhConsigneHouse";
            this.mdtbhConsigneHouse.ReadOnly = false;
            this.mdtbhConsigneHouse.SelectionStart = 0;
            this.mdtbhConsigneHouse.Size = new System.Drawing.Size(52, 46);
            this.mdtbhConsigneHouse.TabIndex = 33;
            this.mdtbhConsigneHouse.TextInput = "";
            this.mdtbhConsigneHouse.TextPreview = "Дом";
            this.mdtbhConsigneHouse.UseSystemPasswordChar = false;
            // 
            // mdtbhConsigneCity
            // 
            this.mdtbhConsigneCity.BackColor = System.Drawing.Color.White;
            this.mdtbhConsigneCity.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneCity.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpConsigneAddress.SetColumnSpan(this.mdtbhConsigneCity, 2);
            this.mdtbhConsigneCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhConsigneCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhConsigneCity.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneCity.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneCity.ForeColor = System.Drawing.Color.Black;
            this.mdtbhConsigneCity.Location = new System.Drawing.Point(4, 44);
            this.mdtbhConsigneCity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhConsigneCity.Name = "mdtbhConsigneCity";
            this.mdtbhConsigneCity.ReadOnly = false;
            this.mdtbhConsigneCity.SelectionStart = 0;
            this.mdtbhConsigneCity.Size = new System.Drawing.Size(124, 44);
            this.mdtbhConsigneCity.TabIndex = 29;
            this.mdtbhConsigneCity.TextInput = "";
            this.mdtbhConsigneCity.TextPreview = "Город";
            this.mdtbhConsigneCity.UseSystemPasswordChar = false;
            // 
            // mdtbhConsigneStreet
            // 
            this.mdtbhConsigneStreet.BackColor = System.Drawing.Color.White;
            this.mdtbhConsigneStreet.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneStreet.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpConsigneAddress.SetColumnSpan(this.mdtbhConsigneStreet, 4);
            this.mdtbhConsigneStreet.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhConsigneStreet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhConsigneStreet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneStreet.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneStreet.ForeColor = System.Drawing.Color.Black;
            this.mdtbhConsigneStreet.Location = new System.Drawing.Point(4, 132);
            this.mdtbhConsigneStreet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhConsigneStreet.Name = "mdtbhConsigneStreet";
            this.mdtbhConsigneStreet.ReadOnly = false;
            this.mdtbhConsigneStreet.SelectionStart = 0;
            this.mdtbhConsigneStreet.Size = new System.Drawing.Size(234, 44);
            this.mdtbhConsigneStreet.TabIndex = 32;
            this.mdtbhConsigneStreet.TextInput = "";
            this.mdtbhConsigneStreet.TextPreview = "Улица";
            this.mdtbhConsigneStreet.UseSystemPasswordChar = false;
            // 
            // mdtbhConsigneNasPunkt
            // 
            this.mdtbhConsigneNasPunkt.BackColor = System.Drawing.Color.White;
            this.mdtbhConsigneNasPunkt.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneNasPunkt.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpConsigneAddress.SetColumnSpan(this.mdtbhConsigneNasPunkt, 2);
            this.mdtbhConsigneNasPunkt.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhConsigneNasPunkt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhConsigneNasPunkt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneNasPunkt.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneNasPunkt.ForeColor = System.Drawing.Color.Black;
            this.mdtbhConsigneNasPunkt.Location = new System.Drawing.Point(136, 44);
            this.mdtbhConsigneNasPunkt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhConsigneNasPunkt.Name = "mdtbhConsigneNasPunkt";
            this.mdtbhConsigneNasPunkt.ReadOnly = false;
            this.mdtbhConsigneNasPunkt.SelectionStart = 0;
            this.mdtbhConsigneNasPunkt.Size = new System.Drawing.Size(102, 44);
            this.mdtbhConsigneNasPunkt.TabIndex = 30;
            this.mdtbhConsigneNasPunkt.TextInput = "";
            this.mdtbhConsigneNasPunkt.TextPreview = "Нас пункт";
            this.mdtbhConsigneNasPunkt.UseSystemPasswordChar = false;
            // 
            // mdtbhConsigneRaion
            // 
            this.mdtbhConsigneRaion.BackColor = System.Drawing.Color.White;
            this.mdtbhConsigneRaion.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneRaion.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpConsigneAddress.SetColumnSpan(this.mdtbhConsigneRaion, 4);
            this.mdtbhConsigneRaion.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhConsigneRaion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhConsigneRaion.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneRaion.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneRaion.ForeColor = System.Drawing.Color.Black;
            this.mdtbhConsigneRaion.Location = new System.Drawing.Point(4, 88);
            this.mdtbhConsigneRaion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhConsigneRaion.Name = "mdtbhConsigneRaion";
            this.mdtbhConsigneRaion.ReadOnly = false;
            this.mdtbhConsigneRaion.SelectionStart = 0;
            this.mdtbhConsigneRaion.Size = new System.Drawing.Size(234, 44);
            this.mdtbhConsigneRaion.TabIndex = 31;
            this.mdtbhConsigneRaion.TextInput = "";
            this.mdtbhConsigneRaion.TextPreview = "Район";
            this.mdtbhConsigneRaion.UseSystemPasswordChar = false;
            // 
            // mdtbhConsigneAppartament
            // 
            this.mdtbhConsigneAppartament.BackColor = System.Drawing.Color.White;
            this.mdtbhConsigneAppartament.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneAppartament.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpConsigneAddress.SetColumnSpan(this.mdtbhConsigneAppartament, 2);
            this.mdtbhConsigneAppartament.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhConsigneAppartament.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhConsigneAppartament.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneAppartament.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneAppartament.ForeColor = System.Drawing.Color.Black;
            this.mdtbhConsigneAppartament.Location = new System.Drawing.Point(136, 176);
            this.mdtbhConsigneAppartament.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhConsigneAppartament.Name = "mdtbhConsigneAppartament";
            this.mdtbhConsigneAppartament.ReadOnly = false;
            this.mdtbhConsigneAppartament.SelectionStart = 0;
            this.mdtbhConsigneAppartament.Size = new System.Drawing.Size(102, 46);
            this.mdtbhConsigneAppartament.TabIndex = 35;
            this.mdtbhConsigneAppartament.TextInput = "";
            this.mdtbhConsigneAppartament.TextPreview = "Квартира";
            this.mdtbhConsigneAppartament.UseSystemPasswordChar = false;
            // 
            // mdtbhConsigneKorpus
            // 
            this.mdtbhConsigneKorpus.BackColor = System.Drawing.Color.White;
            this.mdtbhConsigneKorpus.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneKorpus.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneKorpus.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhConsigneKorpus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhConsigneKorpus.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneKorpus.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneKorpus.ForeColor = System.Drawing.Color.Black;
            this.mdtbhConsigneKorpus.Location = new System.Drawing.Point(64, 176);
            this.mdtbhConsigneKorpus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhConsigneKorpus.Name = "mdtbhConsigneKorpus";
            this.mdtbhConsigneKorpus.ReadOnly = false;
            this.mdtbhConsigneKorpus.SelectionStart = 0;
            this.mdtbhConsigneKorpus.Size = new System.Drawing.Size(64, 46);
            this.mdtbhConsigneKorpus.TabIndex = 34;
            this.mdtbhConsigneKorpus.TextInput = "";
            this.mdtbhConsigneKorpus.TextPreview = "Корпус";
            this.mdtbhConsigneKorpus.UseSystemPasswordChar = false;
            // 
            // kgbConsigneFIO
            // 
            this.tlpInfoRecipient.SetColumnSpan(this.kgbConsigneFIO, 2);
            this.kgbConsigneFIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbConsigneFIO.Location = new System.Drawing.Point(754, 105);
            this.kgbConsigneFIO.Margin = new System.Windows.Forms.Padding(4);
            this.kgbConsigneFIO.Name = "kgbConsigneFIO";
            this.kgbConsigneFIO.Panel.Controls.Add(this.mdtbhConsigneSecondName);
            this.kgbConsigneFIO.Panel.Controls.Add(this.mdtbhConsigneName);
            this.kgbConsigneFIO.Panel.Controls.Add(this.mdtbhConsigneFam);
            this.kgbConsigneFIO.Panel.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tlpInfoRecipient.SetRowSpan(this.kgbConsigneFIO, 2);
            this.kgbConsigneFIO.Size = new System.Drawing.Size(238, 308);
            this.kgbConsigneFIO.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kgbConsigneFIO.TabIndex = 48;
            this.kgbConsigneFIO.Values.Heading = "ФИО";
            // 
            // mdtbhConsigneSecondName
            // 
            this.mdtbhConsigneSecondName.BackColor = System.Drawing.Color.White;
            this.mdtbhConsigneSecondName.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneSecondName.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneSecondName.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhConsigneSecondName.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdtbhConsigneSecondName.Font = new System.Drawing.Font("Verdana", 9F);
            this.mdtbhConsigneSecondName.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            this.mdtbhConsigneSecondName.ForeColor = System.Drawing.Color.Black;
            this.mdtbhConsigneSecondName.Location = new System.Drawing.Point(4, 88);
            this.mdtbhConsigneSecondName.Margin = new System.Windows.Forms.Padding(0);
            this.mdtbhConsigneSecondName.Name = "mdtbhConsigneSecondName";
            this.mdtbhConsigneSecondName.ReadOnly = true;
            this.mdtbhConsigneSecondName.SelectionStart = 0;
            this.mdtbhConsigneSecondName.Size = new System.Drawing.Size(226, 44);
            this.mdtbhConsigneSecondName.TabIndex = 20;
            this.mdtbhConsigneSecondName.TextInput = "";
            this.mdtbhConsigneSecondName.TextPreview = "Отчество";
            this.mdtbhConsigneSecondName.UseSystemPasswordChar = false;
            // 
            // mdtbhConsigneName
            // 
            this.mdtbhConsigneName.BackColor = System.Drawing.Color.White;
            this.mdtbhConsigneName.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneName.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneName.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhConsigneName.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdtbhConsigneName.Font = new System.Drawing.Font("Verdana", 9F);
            this.mdtbhConsigneName.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            this.mdtbhConsigneName.ForeColor = System.Drawing.Color.Black;
            this.mdtbhConsigneName.Location = new System.Drawing.Point(4, 44);
            this.mdtbhConsigneName.Margin = new System.Windows.Forms.Padding(0);
            this.mdtbhConsigneName.Name = "mdtbhConsigneName";
            this.mdtbhConsigneName.ReadOnly = true;
            this.mdtbhConsigneName.SelectionStart = 0;
            this.mdtbhConsigneName.Size = new System.Drawing.Size(226, 44);
            this.mdtbhConsigneName.TabIndex = 19;
            this.mdtbhConsigneName.TextInput = "";
            this.mdtbhConsigneName.TextPreview = "Имя";
            this.mdtbhConsigneName.UseSystemPasswordChar = false;
            // 
            // mdtbhConsigneFam
            // 
            this.mdtbhConsigneFam.BackColor = System.Drawing.Color.White;
            this.mdtbhConsigneFam.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneFam.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhConsigneFam.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhConsigneFam.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdtbhConsigneFam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhConsigneFam.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            this.mdtbhConsigneFam.ForeColor = System.Drawing.Color.Black;
            this.mdtbhConsigneFam.Location = new System.Drawing.Point(4, 0);
            this.mdtbhConsigneFam.Margin = new System.Windows.Forms.Padding(0);
            this.mdtbhConsigneFam.Name = "mdtbhConsigneFam";
            this.mdtbhConsigneFam.ReadOnly = true;
            this.mdtbhConsigneFam.SelectionStart = 0;
            this.mdtbhConsigneFam.Size = new System.Drawing.Size(226, 44);
            this.mdtbhConsigneFam.TabIndex = 18;
            this.mdtbhConsigneFam.TextInput = "";
            this.mdtbhConsigneFam.TextPreview = "Фамилия";
            this.mdtbhConsigneFam.UseSystemPasswordChar = false;
            // 
            // kgbBuyerFIO
            // 
            this.tlpInfoRecipient.SetColumnSpan(this.kgbBuyerFIO, 2);
            this.kgbBuyerFIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbBuyerFIO.Location = new System.Drawing.Point(258, 105);
            this.kgbBuyerFIO.Margin = new System.Windows.Forms.Padding(4);
            this.kgbBuyerFIO.Name = "kgbBuyerFIO";
            this.kgbBuyerFIO.Panel.Controls.Add(this.mdtbhBuyerSecondName);
            this.kgbBuyerFIO.Panel.Controls.Add(this.mdtbhBuyerName);
            this.kgbBuyerFIO.Panel.Controls.Add(this.mdtbhBuyerFam);
            this.kgbBuyerFIO.Panel.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tlpInfoRecipient.SetRowSpan(this.kgbBuyerFIO, 2);
            this.kgbBuyerFIO.Size = new System.Drawing.Size(234, 308);
            this.kgbBuyerFIO.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kgbBuyerFIO.TabIndex = 47;
            this.kgbBuyerFIO.Values.Heading = "ФИО";
            // 
            // mdtbhBuyerSecondName
            // 
            this.mdtbhBuyerSecondName.BackColor = System.Drawing.Color.White;
            this.mdtbhBuyerSecondName.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerSecondName.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerSecondName.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhBuyerSecondName.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdtbhBuyerSecondName.Font = new System.Drawing.Font("Verdana", 9F);
            this.mdtbhBuyerSecondName.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            this.mdtbhBuyerSecondName.ForeColor = System.Drawing.Color.Black;
            this.mdtbhBuyerSecondName.Location = new System.Drawing.Point(4, 88);
            this.mdtbhBuyerSecondName.Margin = new System.Windows.Forms.Padding(0);
            this.mdtbhBuyerSecondName.Name = "mdtbhBuyerSecondName";
            this.mdtbhBuyerSecondName.ReadOnly = true;
            this.mdtbhBuyerSecondName.SelectionStart = 0;
            this.mdtbhBuyerSecondName.Size = new System.Drawing.Size(222, 44);
            this.mdtbhBuyerSecondName.TabIndex = 20;
            this.mdtbhBuyerSecondName.TextInput = "";
            this.mdtbhBuyerSecondName.TextPreview = "Отчество";
            this.mdtbhBuyerSecondName.UseSystemPasswordChar = false;
            // 
            // mdtbhBuyerName
            // 
            this.mdtbhBuyerName.BackColor = System.Drawing.Color.White;
            this.mdtbhBuyerName.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerName.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhBuyerName.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhBuyerName.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdtbhBuyerName.Font = new System.Drawing.Font("Verdana", 9F);
            this.mdtbhBuyerName.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            this.mdtbhBuyerName.ForeColor = System.Drawing.Color.Black;
            this.mdtbhBuyerName.Location = new System.Drawing.Point(4, 44);
            this.mdtbhBuyerName.Margin = new System.Windows.Forms.Padding(0);
            this.mdtbhBuyerName.Name = "mdtbhBuyerName";
            this.mdtbhBuyerName.ReadOnly = true;
            this.mdtbhBuyerName.SelectionStart = 0;
            this.mdtbhBuyerName.Size = new System.Drawing.Size(222, 44);
            this.mdtbhBuyerName.TabIndex = 19;
            this.mdtbhBuyerName.TextInput = "";
        }
    }
}
