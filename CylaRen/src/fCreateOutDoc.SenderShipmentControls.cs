/*
 * Sets layout, fonts, hints and event handlers for the sender, shipper and shipment controls.
 */
namespace CylaRen
{
    public partial class fCreateOutDoc : System.Windows.Forms.Form
    {
        /// <summary>
        /// No controls are created here, so every one must already be constructed before this runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fCreateOutDoc));
            ktbSenderFullName.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] { bsaSenderSelect });
            tlpInfoSender.SetColumnSpan(ktbSenderFullName, 2);
            ktbSenderFullName.CueHint.CueHintText = "Наименование";
            ktbSenderFullName.CueHint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ktbSenderFullName.CueHint.Padding = new System.Windows.Forms.Padding(0);
            ktbSenderFullName.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            ktbSenderFullName.Dock = System.Windows.Forms.DockStyle.Fill;
            ktbSenderFullName.Location = new System.Drawing.Point(3, 27);
            ktbSenderFullName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            ktbSenderFullName.Name = "ktbSenderFullName";
            ktbSenderFullName.ReadOnly = true;
            ktbSenderFullName.Size = new System.Drawing.Size(248, 28);
            ktbSenderFullName.TabIndex = 1;
            bsaSenderSelect.Text = "...";
            bsaSenderSelect.UniqueName = "6cc56a6905ec4d1bbf4fb6637604dd71";
            bsaSenderSelect.Click += bsSenderSelect_Click;

            pnlShipper.BackColor = System.Drawing.Color.DarkGray;
            tlpInfoSender.SetColumnSpan(pnlShipper, 4);
            pnlShipper.Controls.Add(chbShipper);
            pnlShipper.Controls.Add(lblShipper);
            pnlShipper.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlShipper.Location = new System.Drawing.Point(497, 0);
            pnlShipper.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            pnlShipper.Name = "pnlShipper";
            pnlShipper.Size = new System.Drawing.Size(499, 25);
            pnlShipper.TabIndex = 8;

            chbShipper.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chbShipper.AutoSize = true;
            chbShipper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chbShipper.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            chbShipper.ForeColor = System.Drawing.Color.White;
            chbShipper.Location = new System.Drawing.Point(287, 2);
            chbShipper.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            chbShipper.Name = "chbShipper";
            chbShipper.Size = new System.Drawing.Size(205, 21);
            chbShipper.TabIndex = 1;
            chbShipper.Text = "Совпадает с продавцом";
            chbShipper.UseVisualStyleBackColor = false;
            chbShipper.CheckedChanged += chbShipper_CheckedChanged;

            lblShipper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            lblShipper.Dock = System.Windows.Forms.DockStyle.Fill;
            lblShipper.ForeColor = System.Drawing.Color.White;
            lblShipper.Location = new System.Drawing.Point(0, 0);
            lblShipper.Margin = new System.Windows.Forms.Padding(0);
            lblShipper.Name = "lblShipper";
            lblShipper.Size = new System.Drawing.Size(499, 25);
            lblShipper.TabIndex = 0;
            lblShipper.Text = "Грузоотправитель";
            lblShipper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            ktbShipperFullName.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] { bsaShipperSelect });
            tlpInfoSender.SetColumnSpan(ktbShipperFullName, 2);
            ktbShipperFullName.CueHint.CueHintText = "Наименование";
            ktbShipperFullName.CueHint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ktbShipperFullName.CueHint.Padding = new System.Windows.Forms.Padding(0);
            ktbShipperFullName.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            ktbShipperFullName.Dock = System.Windows.Forms.DockStyle.Fill;
            ktbShipperFullName.Location = new System.Drawing.Point(499, 27);
            ktbShipperFullName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            ktbShipperFullName.Name = "ktbShipperFullName";
            ktbShipperFullName.ReadOnly = true;
            ktbShipperFullName.Size = new System.Drawing.Size(248, 28);
            ktbShipperFullName.TabIndex = 9;
            bsaShipperSelect.Text = "...";
            bsaShipperSelect.UniqueName = "af7f6307281b43a88fe80dd3a97d7032";
            bsaShipperSelect.Click += bsaShipperSelect_Click;

            tlpInfoSender.SetColumnSpan(cbShipperOrg, 2);
            cbShipperOrg.Dock = System.Windows.Forms.DockStyle.Fill;
            cbShipperOrg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbShipperOrg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            cbShipperOrg.FormattingEnabled = true;
            cbShipperOrg.Items.AddRange(new object[] { "ИП (Индивидуальный предприниматель)", "ООО (Организация)" });
            cbShipperOrg.Location = new System.Drawing.Point(753, 27);
            cbShipperOrg.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            cbShipperOrg.Name = "cbShipperOrg";
            cbShipperOrg.Size = new System.Drawing.Size(240, 26);
            cbShipperOrg.TabIndex = 46;
            cbShipperOrg.SelectedIndexChanged += cbTypeOrg_SelectedIndexChanged;

            tbShipperINN.BackColor = System.Drawing.Color.White;
            tbShipperINN.BorderColor = System.Drawing.Color.DarkGray;
            tbShipperINN.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tlpInfoSender.SetColumnSpan(tbShipperINN, 2);
            tbShipperINN.Cursor = System.Windows.Forms.Cursors.Default;
            tbShipperINN.Dock = System.Windows.Forms.DockStyle.Fill;
            tbShipperINN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbShipperINN.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbShipperINN.ForeColor = System.Drawing.Color.Black;
            tbShipperINN.Location = new System.Drawing.Point(500, 57);
            tbShipperINN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            tbShipperINN.Name = "tbShipperINN";
            tbShipperINN.ReadOnly = false;
            tbShipperINN.SelectionStart = 0;
            tbShipperINN.Size = new System.Drawing.Size(246, 44);
            tbShipperINN.TabIndex = 11;
            tbShipperINN.TextInput = "";
            tbShipperINN.TextPreview = "ИНН";
            tbShipperINN.UseSystemPasswordChar = false;

            tbShipperKPP.BackColor = System.Drawing.Color.White;
            tbShipperKPP.BorderColor = System.Drawing.Color.DarkGray;
            tbShipperKPP.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tlpInfoSender.SetColumnSpan(tbShipperKPP, 2);
            tbShipperKPP.Cursor = System.Windows.Forms.Cursors.Default;
            tbShipperKPP.Dock = System.Windows.Forms.DockStyle.Fill;
            tbShipperKPP.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbShipperKPP.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbShipperKPP.ForeColor = System.Drawing.Color.Black;
            tbShipperKPP.Location = new System.Drawing.Point(754, 57);
            tbShipperKPP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            tbShipperKPP.Name = "tbShipperKPP";
            tbShipperKPP.ReadOnly = false;
            tbShipperKPP.SelectionStart = 0;
            tbShipperKPP.Size = new System.Drawing.Size(238, 44);
            tbShipperKPP.TabIndex = 12;
            tbShipperKPP.TextInput = "";
            tbShipperKPP.TextPreview = "КПП";
            tbShipperKPP.UseSystemPasswordChar = false;

            tlpInfoSender.SetColumnSpan(kgbSenderAddress, 2);
            kgbSenderAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            kgbSenderAddress.Location = new System.Drawing.Point(4, 105);
            kgbSenderAddress.Margin = new System.Windows.Forms.Padding(4);
            kgbSenderAddress.Name = "kgbSenderAddress";
            // 
            // kgbSenderAddress.Panel
            // 
            kgbSenderAddress.Panel.Controls.Add(tlpSenderAddress);
            tlpInfoSender.SetRowSpan(kgbSenderAddress, 2);
            kgbSenderAddress.Size = new System.Drawing.Size(246, 308);
            kgbSenderAddress.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            kgbSenderAddress.TabIndex = 47;
            kgbSenderAddress.Values.Heading = "Адрес";

            tlpSenderAddress.AutoSize = true;
            tlpSenderAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpSenderAddress.ColumnCount = 4;
            tlpSenderAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpSenderAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            tlpSenderAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpSenderAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tlpSenderAddress.Controls.Add(tbSenderAddress, 0, 5);
            tlpSenderAddress.Controls.Add(mdtbhSenderCodeRegion, 0, 0);
            tlpSenderAddress.Controls.Add(mdtbhSenderIndex, 2, 0);
            tlpSenderAddress.Controls.Add(mdtbhSenderHouse, 0, 4);
            tlpSenderAddress.Controls.Add(mdtbhSenderCity, 0, 1);
            tlpSenderAddress.Controls.Add(mdtbhSenderStreet, 0, 3);
            tlpSenderAddress.Controls.Add(mdtbhSenderNasPunkt, 2, 1);
            tlpSenderAddress.Controls.Add(mdtbhSenderRaion, 0, 2);
            tlpSenderAddress.Controls.Add(mdtbhSenderAppartament, 2, 4);
            tlpSenderAddress.Controls.Add(mdtbhSenderKorpus, 1, 4);
            tlpSenderAddress.Dock = System.Windows.Forms.DockStyle.Top;
            tlpSenderAddress.Location = new System.Drawing.Point(0, 0);
            tlpSenderAddress.Margin = new System.Windows.Forms.Padding(4);
            tlpSenderAddress.Name = "tlpSenderAddress";
            tlpSenderAddress.RowCount = 6;
            tlpSenderAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpSenderAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpSenderAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpSenderAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpSenderAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpSenderAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpSenderAddress.Size = new System.Drawing.Size(242, 259);
            tlpSenderAddress.TabIndex = 0;

            tbSenderAddress.BackColor = System.Drawing.Color.White;
            tbSenderAddress.BorderColor = System.Drawing.Color.DarkGray;
            tbSenderAddress.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tlpSenderAddress.SetColumnSpan(tbSenderAddress, 4);
            tbSenderAddress.Cursor = System.Windows.Forms.Cursors.Default;
            tbSenderAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            tbSenderAddress.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbSenderAddress.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbSenderAddress.ForeColor = System.Drawing.Color.Black;
            tbSenderAddress.Location = new System.Drawing.Point(4, 222);
            tbSenderAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            tbSenderAddress.Name = "tbSenderAddress";
            tbSenderAddress.ReadOnly = false;
            tbSenderAddress.SelectionStart = 0;
            tbSenderAddress.Size = new System.Drawing.Size(234, 37);
            tbSenderAddress.TabIndex = 48;
            tbSenderAddress.TextInput = "";
            tbSenderAddress.TextPreview = "Адрес";
            tbSenderAddress.UseSystemPasswordChar = false;

            mdtbhSenderCodeRegion.BackColor = System.Drawing.Color.White;
            mdtbhSenderCodeRegion.BorderColor = System.Drawing.Color.DarkGray;
            mdtbhSenderCodeRegion.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tlpSenderAddress.SetColumnSpan(mdtbhSenderCodeRegion, 2);
            mdtbhSenderCodeRegion.Cursor = System.Windows.Forms.Cursors.Default;
            mdtbhSenderCodeRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            mdtbhSenderCodeRegion.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderCodeRegion.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderCodeRegion.ForeColor = System.Drawing.Color.Black;
            mdtbhSenderCodeRegion.Location = new System.Drawing.Point(4, 0);
            mdtbhSenderCodeRegion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            mdtbhSenderCodeRegion.Name = "mdtbhSenderCodeRegion";
            mdtbhSenderCodeRegion.ReadOnly = false;
            mdtbhSenderCodeRegion.SelectionStart = 0;
            mdtbhSenderCodeRegion.Size = new System.Drawing.Size(124, 44);
            mdtbhSenderCodeRegion.TabIndex = 27;
            mdtbhSenderCodeRegion.TextInput = "";
            mdtbhSenderCodeRegion.TextPreview = "Код региона";
            mdtbhSenderCodeRegion.UseSystemPasswordChar = false;

            mdtbhSenderIndex.BackColor = System.Drawing.Color.White;
            mdtbhSenderIndex.BorderColor = System.Drawing.Color.DarkGray;
            mdtbhSenderIndex.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tlpSenderAddress.SetColumnSpan(mdtbhSenderIndex, 2);
            mdtbhSenderIndex.Cursor = System.Windows.Forms.Cursors.Default;
            mdtbhSenderIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            mdtbhSenderIndex.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderIndex.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderIndex.ForeColor = System.Drawing.Color.Black;
            mdtbhSenderIndex.Location = new System.Drawing.Point(136, 0);
            mdtbhSenderIndex.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            mdtbhSenderIndex.Name = "mdtbhSenderIndex";
            mdtbhSenderIndex.ReadOnly = false;
            mdtbhSenderIndex.SelectionStart = 0;
            mdtbhSenderIndex.Size = new System.Drawing.Size(102, 44);
            mdtbhSenderIndex.TabIndex = 28;
            mdtbhSenderIndex.TextInput = "";
            mdtbhSenderIndex.TextPreview = "Индекс";
            mdtbhSenderIndex.UseSystemPasswordChar = false;

            mdtbhSenderHouse.BackColor = System.Drawing.Color.White;
            mdtbhSenderHouse.BorderColor = System.Drawing.Color.DarkGray;
            mdtbhSenderHouse.BorderColorNotActive = System.Drawing.Color.DarkGray;
            mdtbhSenderHouse.Cursor = System.Windows.Forms.Cursors.Default;
            mdtbhSenderHouse.Dock = System.Windows.Forms.DockStyle.Fill;
            mdtbhSenderHouse.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderHouse.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderHouse.ForeColor = System.Drawing.Color.Black;
            mdtbhSenderHouse.Location = new System.Drawing.Point(4, 176);
            mdtbhSenderHouse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            mdtbhSenderHouse.Name = "mdtbhSenderHouse";
            mdtbhSenderHouse.ReadOnly = false;
            mdtbhSenderHouse.SelectionStart = 0;
            mdtbhSenderHouse.Size = new System.Drawing.Size(52, 46);
            mdtbhSenderHouse.TabIndex = 33;
            mdtbhSenderHouse.TextInput = "";
            mdtbhSenderHouse.TextPreview = "Дом";
            mdtbhSenderHouse.UseSystemPasswordChar = false;

            mdtbhSenderCity.BackColor = System.Drawing.Color.White;
            mdtbhSenderCity.BorderColor = System.Drawing.Color.DarkGray;
            mdtbhSenderCity.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tlpSenderAddress.SetColumnSpan(mdtbhSenderCity, 2);
            mdtbhSenderCity.Cursor = System.Windows.Forms.Cursors.Default;
            mdtbhSenderCity.Dock = System.Windows.Forms.DockStyle.Fill;
            mdtbhSenderCity.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderCity.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderCity.ForeColor = System.Drawing.Color.Black;
            mdtbhSenderCity.Location = new System.Drawing.Point(4, 44);
            mdtbhSenderCity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            mdtbhSenderCity.Name = "mdtbhSenderCity";
            mdtbhSenderCity.ReadOnly = false;
            mdtbhSenderCity.SelectionStart = 0;
            mdtbhSenderCity.Size = new System.Drawing.Size(124, 44);
            mdtbhSenderCity.TabIndex = 29;
            mdtbhSenderCity.TextInput = "";
            mdtbhSenderCity.TextPreview = "Город";
            mdtbhSenderCity.UseSystemPasswordChar = false;

            mdtbhSenderStreet.BackColor = System.Drawing.Color.White;
            mdtbhSenderStreet.BorderColor = System.Drawing.Color.DarkGray;
            mdtbhSenderStreet.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tlpSenderAddress.SetColumnSpan(mdtbhSenderStreet, 4);
            mdtbhSenderStreet.Cursor = System.Windows.Forms.Cursors.Default;
            mdtbhSenderStreet.Dock = System.Windows.Forms.DockStyle.Fill;
            mdtbhSenderStreet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderStreet.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderStreet.ForeColor = System.Drawing.Color.Black;
            mdtbhSenderStreet.Location = new System.Drawing.Point(4, 132);
            mdtbhSenderStreet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            mdtbhSenderStreet.Name = "mdtbhSenderStreet";
            mdtbhSenderStreet.ReadOnly = false;
            mdtbhSenderStreet.SelectionStart = 0;
            mdtbhSenderStreet.Size = new System.Drawing.Size(234, 44);
            mdtbhSenderStreet.TabIndex = 32;
            mdtbhSenderStreet.TextInput = "";
            mdtbhSenderStreet.TextPreview = "Улица";
            mdtbhSenderStreet.UseSystemPasswordChar = false;

            mdtbhSenderNasPunkt.BackColor = System.Drawing.Color.White;
            mdtbhSenderNasPunkt.BorderColor = System.Drawing.Color.DarkGray;
            mdtbhSenderNasPunkt.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tlpSenderAddress.SetColumnSpan(mdtbhSenderNasPunkt, 2);
            mdtbhSenderNasPunkt.Cursor = System.Windows.Forms.Cursors.Default;
            mdtbhSenderNasPunkt.Dock = System.Windows.Forms.DockStyle.Fill;
            mdtbhSenderNasPunkt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderNasPunkt.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderNasPunkt.ForeColor = System.Drawing.Color.Black;
            mdtbhSenderNasPunkt.Location = new System.Drawing.Point(136, 44);
            mdtbhSenderNasPunkt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            mdtbhSenderNasPunkt.Name = "mdtbhSenderNasPunkt";
            mdtbhSenderNasPunkt.ReadOnly = false;
            mdtbhSenderNasPunkt.SelectionStart = 0;
            mdtbhSenderNasPunkt.Size = new System.Drawing.Size(102, 44);
            mdtbhSenderNasPunkt.TabIndex = 30;
            mdtbhSenderNasPunkt.TextInput = "";
            mdtbhSenderNasPunkt.TextPreview = "Нас пункт";
            mdtbhSenderNasPunkt.UseSystemPasswordChar = false;

            mdtbhSenderRaion.BackColor = System.Drawing.Color.White;
            mdtbhSenderRaion.BorderColor = System.Drawing.Color.DarkGray;
            mdtbhSenderRaion.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tlpSenderAddress.SetColumnSpan(mdtbhSenderRaion, 4);
            mdtbhSenderRaion.Cursor = System.Windows.Forms.Cursors.Default;
            mdtbhSenderRaion.Dock = System.Windows.Forms.DockStyle.Fill;
            mdtbhSenderRaion.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderRaion.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderRaion.ForeColor = System.Drawing.Color.Black;
            mdtbhSenderRaion.Location = new System.Drawing.Point(4, 88);
            mdtbhSenderRaion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            mdtbhSenderRaion.Name = "mdtbhSenderRaion";
            mdtbhSenderRaion.ReadOnly = false;
            mdtbhSenderRaion.SelectionStart = 0;
            mdtbhSenderRaion.Size = new System.Drawing.Size(234, 44);
            mdtbhSenderRaion.TabIndex = 31;
            mdtbhSenderRaion.TextInput = "";
            mdtbhSenderRaion.TextPreview = "Район";
            mdtbhSenderRaion.UseSystemPasswordChar = false;

            mdtbhSenderAppartament.BackColor = System.Drawing.Color.White;
            mdtbhSenderAppartament.BorderColor = System.Drawing.Color.DarkGray;
            mdtbhSenderAppartament.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tlpSenderAddress.SetColumnSpan(mdtbhSenderAppartament, 2);
            mdtbhSenderAppartament.Cursor = System.Windows.Forms.Cursors.Default;
            mdtbhSenderAppartament.Dock = System.Windows.Forms.DockStyle.Fill;
            mdtbhSenderAppartament.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderAppartament.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderAppartament.ForeColor = System.Drawing.Color.Black;
            mdtbhSenderAppartament.Location = new System.Drawing.Point(136, 176);
            mdtbhSenderAppartament.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            mdtbhSenderAppartament.Name = "mdtbhSenderAppartament";
            mdtbhSenderAppartament.ReadOnly = false;
            mdtbhSenderAppartament.SelectionStart = 0;
            mdtbhSenderAppartament.Size = new System.Drawing.Size(102, 46);
            mdtbhSenderAppartament.TabIndex = 35;
            mdtbhSenderAppartament.TextInput = "";
            mdtbhSenderAppartament.TextPreview = "Квартира";
            mdtbhSenderAppartament.UseSystemPasswordChar = false;

            mdtbhSenderKorpus.BackColor = System.Drawing.Color.White;
            mdtbhSenderKorpus.BorderColor = System.Drawing.Color.DarkGray;
            mdtbhSenderKorpus.BorderColorNotActive = System.Drawing.Color.DarkGray;
            mdtbhSenderKorpus.Cursor = System.Windows.Forms.Cursors.Default;
            mdtbhSenderKorpus.Dock = System.Windows.Forms.DockStyle.Fill;
            mdtbhSenderKorpus.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderKorpus.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhSenderKorpus.ForeColor = System.Drawing.Color.Black;
            mdtbhSenderKorpus.Location = new System.Drawing.Point(64, 176);
            mdtbhSenderKorpus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            mdtbhSenderKorpus.Name = "mdtbhSenderKorpus";
            mdtbhSenderKorpus.ReadOnly = false;
            mdtbhSenderKorpus.SelectionStart = 0;
            mdtbhSenderKorpus.Size = new System.Drawing.Size(64, 46);
            mdtbhSenderKorpus.TabIndex = 34;
            mdtbhSenderKorpus.TextInput = "";
            mdtbhSenderKorpus.TextPreview = "Корпус";
            mdtbhSenderKorpus.UseSystemPasswordChar = false;

            tlpInfoSender.SetColumnSpan(kgbShipperFIO, 2);
            kgbShipperFIO.Dock = System.Windows.Forms.DockStyle.Fill;
            kgbShipperFIO.Location = new System.Drawing.Point(754, 105);
            kgbShipperFIO.Margin = new System.Windows.Forms.Padding(4);
            kgbShipperFIO.Name = "kgbShipperFIO";
            // 
            // kgbShipperFIO.Panel
            // 
            kgbShipperFIO.Panel.Controls.Add(mdtbhShipperName);
            kgbShipperFIO.Panel.Controls.Add(mdtbhShipperSecondName);
            kgbShipperFIO.Panel.Controls.Add(mdtbhShipperFam);
            kgbShipperFIO.Panel.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            tlpInfoSender.SetRowSpan(kgbShipperFIO, 2);
            kgbShipperFIO.Size = new System.Drawing.Size(238, 308);
            kgbShipperFIO.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            kgbShipperFIO.TabIndex = 47;
            kgbShipperFIO.Values.Heading = "ФИО";
            // 
            // mdtbhShipperName
            // 
            mdtbhShipperName.BackColor = System.Drawing.Color.White;
            mdtbhShipperName.BorderColor = System.Drawing.Color.DarkGray;
            mdtbhShipperName.BorderColorNotActive = System.Drawing.Color.DarkGray;
            mdtbhShipperName.Cursor = System.Windows.Forms.Cursors.Default;
            mdtbhShipperName.Dock = System.Windows.Forms.DockStyle.Top;
            mdtbhShipperName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhShipperName.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhShipperName.ForeColor = System.Drawing.Color.Black;
            mdtbhShipperName.Location = new System.Drawing.Point(4, 88);
            mdtbhShipperName.Margin = new System.Windows.Forms.Padding(0);
            mdtbhShipperName.Name = "mdtbhShipperName";
            mdtbhShipperName.ReadOnly = true;
            mdtbhShipperName.SelectionStart = 0;
            mdtbhShipperName.Size = new System.Drawing.Size(226, 44);
            mdtbhShipperName.TabIndex = 22;
            mdtbhShipperName.TextInput = "";
            mdtbhShipperName.TextPreview = "Имя";
            mdtbhShipperName.UseSystemPasswordChar = false;
            // 
            // mdtbhShipperSecondName
            // 
            mdtbhShipperSecondName.BackColor = System.Drawing.Color.White;
            mdtbhShipperSecondName.BorderColor = System.Drawing.Color.DarkGray;
            mdtbhShipperSecondName.BorderColorNotActive = System.Drawing.Color.DarkGray;
            mdtbhShipperSecondName.Cursor = System.Windows.Forms.Cursors.Default;
            mdtbhShipperSecondName.Dock = System.Windows.Forms.DockStyle.Top;
            mdtbhShipperSecondName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhShipperSecondName.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhShipperSecondName.ForeColor = System.Drawing.Color.Black;
            mdtbhShipperSecondName.Location = new System.Drawing.Point(4, 44);
            mdtbhShipperSecondName.Margin = new System.Windows.Forms.Padding(0);
            mdtbhShipperSecondName.Name = "mdtbhShipperSecondName";
            mdtbhShipperSecondName.ReadOnly = true;
            mdtbhShipperSecondName.SelectionStart = 0;
            mdtbhShipperSecondName.Size = new System.Drawing.Size(226, 44);
            mdtbhShipperSecondName.TabIndex = 23;
            mdtbhShipperSecondName.TextInput = "";
            mdtbhShipperSecondName.TextPreview = "Отчество";
            mdtbhShipperSecondName.UseSystemPasswordChar = false;
            // 
            // mdtbhShipperFam
            // 
            mdtbhShipperFam.BackColor = System.Drawing.Color.White;
            mdtbhShipperFam.BorderColor = System.Drawing.Color.DarkGray;
            mdtbhShipperFam.BorderColorNotActive = System.Drawing.Color.DarkGray;
            mdtbhShipperFam.Cursor = System.Windows.Forms.Cursors.Default;
            mdtbhShipperFam.Dock = System.Windows.Forms.DockStyle.Top;
            mdtbhShipperFam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhShipperFam.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            mdtbhShipperFam.ForeColor = System.Drawing.Color.Black;
            mdtbhShipperFam.Location = new System.Drawing.Point(4, 0);
            mdtbhShipperFam.Margin = new System.Windows.Forms.Padding(0);
            mdtbhShipperFam.Name = "mdtbhShipperFam";
            mdtbhShipperFam.ReadOnly = true;
            mdtbhShipperFam.SelectionStart = 0;
            mdtbhShipperFam.Size = new System.Drawing.Size(226, 44);
            mdtbhShipperFam.TabIndex = 21;
            mdtbhShipperFam.TextInput = "";
            mdtbhShipperFam.TextPreview = "Фамилия";
            mdtbhShipperFam.UseSystemPasswordChar = false;

            //
            // tbSenderEDO
            // 
            tbSenderEDO.BackColor = System.Drawing.Color.White;
            tbSenderEDO.BorderColor = System.Drawing.Color.DarkGray;
            tbSenderEDO.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tbSenderEDO.Cursor = System.Windows.Forms.Cursors.Default;
            tbSenderEDO.Dock = System.Windows.Forms.DockStyle.Fill;
            tbSenderEDO.Font = new System.Drawing.Font("Verdana", 9F);
            tbSenderEDO.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            tbSenderEDO.ForeColor = System.Drawing.Color.Black;
            tbSenderEDO.Location = new System.Drawing.Point(379, 57);
            tbSenderEDO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            tbSenderEDO.Name = "tbSenderEDO";
            tbSenderEDO.ReadOnly = false;
            tbSenderEDO.SelectionStart = 0;
            tbSenderEDO.Size = new System.Drawing.Size(113, 44);
            tbSenderEDO.TabIndex = 48;
            tbSenderEDO.TextInput = "";
            tbSenderEDO.TextPreview = "ЭДО ИД";
            tbSenderEDO.UseSystemPasswordChar = false;

            tbSenderINN.BackColor = System.Drawing.Color.White;
            tbSenderINN.BorderColor = System.Drawing.Color.DarkGray;
            tbSenderINN.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tlpInfoSender.SetColumnSpan(tbSenderINN, 2);
            tbSenderINN.Cursor = System.Windows.Forms.Cursors.Default;
            tbSenderINN.Dock = System.Windows.Forms.DockStyle.Fill;
            tbSenderINN.Font = new System.Drawing.Font("Verdana", 9F);
            tbSenderINN.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            tbSenderINN.ForeColor = System.Drawing.Color.Black;
            tbSenderINN.Location = new System.Drawing.Point(4, 57);
            tbSenderINN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            tbSenderINN.Name = "tbSenderINN";
            tbSenderINN.ReadOnly = false;
            tbSenderINN.SelectionStart = 0;
            tbSenderINN.Size = new System.Drawing.Size(246, 44);
            tbSenderINN.TabIndex = 3;
            tbSenderINN.TextInput = "";
            tbSenderINN.TextPreview = "ИНН";
            tbSenderINN.UseSystemPasswordChar = false;

            tbSenderKPP.BackColor = System.Drawing.Color.White;
            tbSenderKPP.BorderColor = System.Drawing.Color.DarkGray;
            tbSenderKPP.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tbSenderKPP.Cursor = System.Windows.Forms.Cursors.Default;
            tbSenderKPP.Dock = System.Windows.Forms.DockStyle.Fill;
            tbSenderKPP.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbSenderKPP.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbSenderKPP.ForeColor = System.Drawing.Color.Black;
            tbSenderKPP.Location = new System.Drawing.Point(258, 57);
            tbSenderKPP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            tbSenderKPP.Name = "tbSenderKPP";
            tbSenderKPP.ReadOnly = false;
            tbSenderKPP.SelectionStart = 0;
            tbSenderKPP.Size = new System.Drawing.Size(113, 44);
            tbSenderKPP.TabIndex = 4;
            tbSenderKPP.TextInput = "";
            tbSenderKPP.TextPreview = "КПП";
            tbSenderKPP.UseSystemPasswordChar = false;

            kpInfoShipment.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            kpInfoShipment.AutoScroll = true;
            kpInfoShipment.Controls.Add(tlpInfoShipment);
            kpInfoShipment.Flags = 65534;
            kpInfoShipment.ImageSmall = (System.Drawing.Bitmap)resources.GetObject("kpInfoShipment.ImageSmall");
            kpInfoShipment.LastVisibleSet = true;
            kpInfoShipment.Margin = new System.Windows.Forms.Padding(4);
            kpInfoShipment.MinimumSize = new System.Drawing.Size(67, 62);
            kpInfoShipment.Name = "kpInfoShipment";
            kpInfoShipment.Size = new System.Drawing.Size(996, 449);
            kpInfoShipment.Text = "Отгрузка";
            kpInfoShipment.ToolTipTitle = "Page ToolTip";
            kpInfoShipment.UniqueName = "8e7670768fee499199ad4f27a34bec6e";
            // 
            // tlpInfoShipment
            // 
            tlpInfoShipment.AutoSize = true;
            tlpInfoShipment.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpInfoShipment.BackColor = System.Drawing.Color.GhostWhite;
            tlpInfoShipment.ColumnCount = 4;
            tlpInfoShipment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 228F));
            tlpInfoShipment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.59036F));
            tlpInfoShipment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 173F));
            tlpInfoShipment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.40964F));
            tlpInfoShipment.Controls.Add(tbReleasingPost, 0, 8);
            tlpInfoShipment.Controls.Add(kgbShipmentFIO, 0, 9);
            tlpInfoShipment.Controls.Add(lblShip, 0, 0);
            tlpInfoShipment.Controls.Add(lblOperationContains, 0, 1);
            tlpInfoShipment.Controls.Add(lblTypeOperation, 0, 2);
            tlpInfoShipment.Controls.Add(cbOperationContains, 1, 1);
            tlpInfoShipment.Controls.Add(tbOperationContains, 3, 1);
            tlpInfoShipment.Controls.Add(dtpDateOperation, 3, 2);
            tlpInfoShipment.Controls.Add(lblParentDoc, 0, 4);
            tlpInfoShipment.Controls.Add(tbParentDocName, 1, 5);
            tlpInfoShipment.Controls.Add(tbParentDocNumber, 1, 6);
            tlpInfoShipment.Controls.Add(dtpParentDocDate, 3, 6);
            tlpInfoShipment.Controls.Add(lblParentDocName, 0, 5);
            tlpInfoShipment.Controls.Add(lblParentDocNumber, 0, 6);
            tlpInfoShipment.Controls.Add(lblReleasing, 0, 7);
            tlpInfoShipment.Controls.Add(lblDateOperation, 2, 2);
            tlpInfoShipment.Controls.Add(tbTypeOperation, 1, 2);
            tlpInfoShipment.Dock = System.Windows.Forms.DockStyle.Top;
            tlpInfoShipment.Location = new System.Drawing.Point(0, 0);
            tlpInfoShipment.Margin = new System.Windows.Forms.Padding(0);
            tlpInfoShipment.Name = "tlpInfoShipment";
            tlpInfoShipment.RowCount = 11;
            tlpInfoShipment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpInfoShipment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpInfoShipment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpInfoShipment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpInfoShipment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpInfoShipment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpInfoShipment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpInfoShipment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpInfoShipment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpInfoShipment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 177F));
            tlpInfoShipment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpInfoShipment.Size = new System.Drawing.Size(996, 444);
            tlpInfoShipment.TabIndex = 0;
            //
            // tbReleasingPost
            // 
            tbReleasingPost.BackColor = System.Drawing.Color.White;
            tbReleasingPost.BorderColor = System.Drawing.Color.DarkGray;
            tbReleasingPost.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tlpInfoShipment.SetColumnSpan(tbReleasingPost, 2);
            tbReleasingPost.Cursor = System.Windows.Forms.Cursors.Default;
            tbReleasingPost.Dock = System.Windows.Forms.DockStyle.Fill;
            tbReleasingPost.Font = new System.Drawing.Font("Verdana", 9F);
            tbReleasingPost.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            tbReleasingPost.ForeColor = System.Drawing.Color.Black;
            tbReleasingPost.Location = new System.Drawing.Point(4, 223);
            tbReleasingPost.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            tbReleasingPost.Name = "tbReleasingPost";
            tbReleasingPost.ReadOnly = true;
            tbReleasingPost.SelectionStart = 0;
            tbReleasingPost.Size = new System.Drawing.Size(562, 44);
            tbReleasingPost.TabIndex = 21;
            tbReleasingPost.TextInput = "";
            tbReleasingPost.TextPreview = "Должность";
            tbReleasingPost.UseSystemPasswordChar = false;
            // 
            // kgbShipmentFIO
            // 
            tlpInfoShipment.SetColumnSpan(kgbShipmentFIO, 2);
            kgbShipmentFIO.Dock = System.Windows.Forms.DockStyle.Fill;
            kgbShipmentFIO.Location = new System.Drawing.Point(4, 271);
            kgbShipmentFIO.Margin = new System.Windows.Forms.Padding(4);
            kgbShipmentFIO.Name = "kgbShipmentFIO";
            // 
            // kgbShipmentFIO.Panel
            // 
            kgbShipmentFIO.Panel.Controls.Add(tbReleasingFam);
            kgbShipmentFIO.Panel.Controls.Add(tbReleasingName);
            kgbShipmentFIO.Panel.Controls.Add(tbReleasingSecondName);
            kgbShipmentFIO.Panel.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kgbShipmentFIO.Size = new System.Drawing.Size(562, 169);
            kgbShipmentFIO.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            kgbShipmentFIO.TabIndex = 7;
            kgbShipmentFIO.Values.Heading = "ФИО";
            // 
            // tbReleasingFam
            // 
            tbReleasingFam.BackColor = System.Drawing.Color.White;
            tbReleasingFam.BorderColor = System.Drawing.Color.DarkGray;
            tbReleasingFam.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tbReleasingFam.Cursor = System.Windows.Forms.Cursors.Default;
            tbReleasingFam.Dock = System.Windows.Forms.DockStyle.Top;
            tbReleasingFam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbReleasingFam.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbReleasingFam.ForeColor = System.Drawing.Color.Black;
            tbReleasingFam.Location = new System.Drawing.Point(4, 88);
            tbReleasingFam.Margin = new System.Windows.Forms.Padding(0);
            tbReleasingFam.Name = "tbReleasingFam";
            tbReleasingFam.ReadOnly = false;
            tbReleasingFam.SelectionStart = 0;
            tbReleasingFam.Size = new System.Drawing.Size(550, 44);
            tbReleasingFam.TabIndex = 17;
            tbReleasingFam.TextInput = "";
            tbReleasingFam.TextPreview = "Фамилия";
            tbReleasingFam.UseSystemPasswordChar = false;
            // 
            // tbReleasingName
            // 
            tbReleasingName.BackColor = System.Drawing.Color.White;
            tbReleasingName.BorderColor = System.Drawing.Color.DarkGray;
            tbReleasingName.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tbReleasingName.Cursor = System.Windows.Forms.Cursors.Default;
            tbReleasingName.Dock = System.Windows.Forms.DockStyle.Top;
            tbReleasingName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbReleasingName.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbReleasingName.ForeColor = System.Drawing.Color.Black;
            tbReleasingName.Location = new System.Drawing.Point(4, 44);
            tbReleasingName.Margin = new System.Windows.Forms.Padding(0);
            tbReleasingName.Name = "tbReleasingName";
            tbReleasingName.ReadOnly = false;
            tbReleasingName.SelectionStart = 0;
            tbReleasingName.Size = new System.Drawing.Size(550, 44);
            tbReleasingName.TabIndex = 18;
            tbReleasingName.TextInput = "";
            tbReleasingName.TextPreview = "Имя";
            tbReleasingName.UseSystemPasswordChar = false;
            // 
            // tbReleasingSecondName
            // 
            tbReleasingSecondName.BackColor = System.Drawing.Color.White;
            tbReleasingSecondName.BorderColor = System.Drawing.Color.DarkGray;
            tbReleasingSecondName.BorderColorNotActive = System.Drawing.Color.DarkGray;
            tbReleasingSecondName.Cursor = System.Windows.Forms.Cursors.Default;
            tbReleasingSecondName.Dock = System.Windows.Forms.DockStyle.Top;
            tbReleasingSecondName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbReleasingSecondName.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbReleasingSecondName.ForeColor = System.Drawing.Color.Black;
            tbReleasingSecondName.Location = new System.Drawing.Point(4, 0);
            tbReleasingSecondName.Margin = new System.Windows.Forms.Padding(0);
            tbReleasingSecondName.Name = "tbReleasingSecondName";
            tbReleasingSecondName.ReadOnly = false;
            tbReleasingSecondName.SelectionStart = 0;
            tbReleasingSecondName.Size = new System.Drawing.Size(550, 44);
            tbReleasingSecondName.TabIndex = 21;
            tbReleasingSecondName.TextInput = "";
            tbReleasingSecondName.TextPreview = "Отчество";
            tbReleasingSecondName.UseSystemPasswordChar = false;
            // 
            // lblShip
            // 
            lblShip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            tlpInfoShipment.SetColumnSpan(lblShip, 4);
            lblShip.Dock = System.Windows.Forms.DockStyle.Fill;
            lblShip.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblShip.ForeColor = System.Drawing.Color.White;
            lblShip.Location = new System.Drawing.Point(0, 0);
            lblShip.Margin = new System.Windows.Forms.Padding(0);
            lblShip.Name = "lblShip";
            lblShip.Size = new System.Drawing.Size(996, 25);
            lblShip.TabIndex = 0;
            lblShip.Text = "Сведения о передаче (сдаче) товаров (результатов работ)";
            lblShip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOperationContains
            // 
            lblOperationContains.BackColor = System.Drawing.Color.Transparent;
            lblOperationContains.Dock = System.Windows.Forms.DockStyle.Fill;
            lblOperationContains.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblOperationContains.ForeColor = System.Drawing.Color.Black;
            lblOperationContains.Location = new System.Drawing.Point(3, 25);
            lblOperationContains.Name = "lblOperationContains";
            lblOperationContains.Size = new System.Drawing.Size(222, 37);
            lblOperationContains.TabIndex = 1;
            lblOperationContains.Text = "Содержание операции";
            lblOperationContains.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTypeOperation
            // 
            lblTypeOperation.BackColor = System.Drawing.Color.Transparent;
            lblTypeOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTypeOperation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblTypeOperation.ForeColor = System.Drawing.Color.Black;
            lblTypeOperation.Location = new System.Drawing.Point(3, 62);
            lblTypeOperation.Name = "lblTypeOperation";
            lblTypeOperation.Size = new System.Drawing.Size(222, 37);
            lblTypeOperation.TabIndex = 2;
            lblTypeOperation.Text = "Вид операции";
            lblTypeOperation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOperationContains
            // 
            tlpInfoShipment.SetColumnSpan(cbOperationContains, 2);
            cbOperationContains.Dock = System.Windows.Forms.DockStyle.Fill;
            cbOperationContains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbOperationContains.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            cbOperationContains.FormattingEnabled = true;
            cbOperationContains.Items.AddRange(new object[] { "Товары переданы", "Результаты работ сдал", "Услуги оказаны в полном объеме", "Другое" });
            cbOperationContains.Location = new System.Drawing.Point(231, 27);
            cbOperationContains.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            cbOperationContains.Name = "cbOperationContains";
            cbOperationContains.Size = new System.Drawing.Size(509, 26);
            cbOperationContains.TabIndex = 4;
            cbOperationContains.SelectedIndexChanged += cbOperationContains_SelectedIndexChanged;
            // 
            // tbOperationContains
            // 
            tbOperationContains.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tbOperationContains.Dock = System.Windows.Forms.DockStyle.Fill;
            tbOperationContains.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tbOperationContains.Location = new System.Drawing.Point(746, 27);
            tbOperationContains.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tbOperationContains.Name = "tbOperationContains";
            tbOperationContains.Size = new System.Drawing.Size(247, 26);
            tbOperationContains.TabIndex = 5;
            // 
            // dtpDateOperation
            // 
            dtpDateOperation.Checked = false;
            dtpDateOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            dtpDateOperation.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dtpDateOperation.Location = new System.Drawing.Point(746, 64);
            dtpDateOperation.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dtpDateOperation.Name = "dtpDateOperation";
            dtpDateOperation.ShowCheckBox = true;
            dtpDateOperation.Size = new System.Drawing.Size(247, 26);
            dtpDateOperation.TabIndex = 7;
            // 
            // lblParentDoc
            // 
            lblParentDoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            tlpInfoShipment.SetColumnSpan(lblParentDoc, 4);
            lblParentDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            lblParentDoc.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblParentDoc.ForeColor = System.Drawing.Color.White;
            lblParentDoc.Location = new System.Drawing.Point(0, 99);
            lblParentDoc.Margin = new System.Windows.Forms.Padding(0);
            lblParentDoc.Name = "lblParentDoc";
            lblParentDoc.Size = new System.Drawing.Size(996, 25);
            lblParentDoc.TabIndex = 8;
            lblParentDoc.Text = "Основание отгрузки товаров (передачи результатов работ), передачи имущественных прав (предъявления оказанных услуг)";
            lblParentDoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbParentDocName
            // 
            tbParentDocName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tlpInfoShipment.SetColumnSpan(tbParentDocName, 3);
            tbParentDocName.Dock = System.Windows.Forms.DockStyle.Fill;
            tbParentDocName.Font = new System.Drawing.Font("Verdana", 9F);
            tbParentDocName.Location = new System.Drawing.Point(231, 126);
            tbParentDocName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tbParentDocName.Name = "tbParentDocName";
            tbParentDocName.Size = new System.Drawing.Size(762, 26);
            tbParentDocName.TabIndex = 9;
            // 
            // tbParentDocNumber
            // 
            tbParentDocNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tlpInfoShipment.SetColumnSpan(tbParentDocNumber, 2);
            tbParentDocNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            tbParentDocNumber.Font = new System.Drawing.Font("Verdana", 9F);
            tbParentDocNumber.Location = new System.Drawing.Point(231, 163);
            tbParentDocNumber.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tbParentDocNumber.Name = "tbParentDocNumber";
            tbParentDocNumber.Size = new System.Drawing.Size(509, 26);
            tbParentDocNumber.TabIndex = 10;
            // 
            // dtpParentDocDate
            // 
            dtpParentDocDate.Checked = false;
            dtpParentDocDate.Dock = System.Windows.Forms.DockStyle.Fill;
            dtpParentDocDate.Font = new System.Drawing.Font("Verdana", 9F);
            dtpParentDocDate.Location = new System.Drawing.Point(746, 163);
            dtpParentDocDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dtpParentDocDate.Name = "dtpParentDocDate";
            dtpParentDocDate.ShowCheckBox = true;
            dtpParentDocDate.Size = new System.Drawing.Size(247, 26);
            dtpParentDocDate.TabIndex = 11;
            // 
            // lblParentDocName
            // 
            lblParentDocName.BackColor = System.Drawing.Color.Transparent;
            lblParentDocName.Dock = System.Windows.Forms.DockStyle.Fill;
            lblParentDocName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblParentDocName.ForeColor = System.Drawing.Color.Black;
            lblParentDocName.Location = new System.Drawing.Point(3, 124);
            lblParentDocName.Name = "lblParentDocName";
            lblParentDocName.Size = new System.Drawing.Size(222, 37);
            lblParentDocName.TabIndex = 12;
            lblParentDocName.Text = "Наименование документа";
            lblParentDocName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblParentDocNumber
            // 
            lblParentDocNumber.BackColor = System.Drawing.Color.Transparent;
            lblParentDocNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            lblParentDocNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblParentDocNumber.ForeColor = System.Drawing.Color.Black;
            lblParentDocNumber.Location = new System.Drawing.Point(3, 161);
            lblParentDocNumber.Name = "lblParentDocNumber";
            lblParentDocNumber.Size = new System.Drawing.Size(222, 37);
            lblParentDocNumber.TabIndex = 13;
            lblParentDocNumber.Text = "Номер/Дата документа";
            lblParentDocNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        }
    }
}
