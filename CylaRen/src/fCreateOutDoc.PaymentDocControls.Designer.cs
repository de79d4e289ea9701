namespace CylaRen
{
    partial class fCreateOutDoc
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Панель быстрого поиска товара (создаётся при первом поиске)
        /// </summary>
        private System.Windows.Forms.Panel fastPanelSearch;
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fCreateOutDoc));

        private void InitializeComponentPart5()
        {
            // 
            // dtpDateDoc
            // 
            this.dtpDateDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDateDoc.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateDoc.Location = new System.Drawing.Point(3, 32);
            this.dtpDateDoc.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtpDateDoc.Name = "dtpDateDoc";
            this.dtpDateDoc.Size = new System.Drawing.Size(329, 22);
            this.dtpDateDoc.TabIndex = 10;
            // 
            // kgbDocShipment
            // 
            this.kgbDocShipment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbDocShipment.Location = new System.Drawing.Point(351, 4);
            this.kgbDocShipment.Margin = new System.Windows.Forms.Padding(4);
            this.kgbDocShipment.Name = "kgbDocShipment";
            // 
            // kgbDocShipment.Panel
            // 
            this.kgbDocShipment.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kgbDocShipment.Size = new System.Drawing.Size(339, 156);
            this.kgbDocShipment.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kgbDocShipment.TabIndex = 9;
            this.kgbDocShipment.Values.Heading = "Документ об отгрузке";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ktbDocShipmentName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ktbDocShipmentNumber, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dtpDocShipmentDate, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(335, 128);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ktbDocShipmentName
            // 
            this.ktbDocShipmentName.CueHint.CueHintText = "Наименование документа";
            this.ktbDocShipmentName.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbDocShipmentName.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbDocShipmentName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbDocShipmentName.Location = new System.Drawing.Point(3, 2);
            this.ktbDocShipmentName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ktbDocShipmentName.Name = "ktbDocShipmentName";
            this.ktbDocShipmentName.Size = new System.Drawing.Size(329, 28);
            this.ktbDocShipmentName.TabIndex = 0;
            // 
            // ktbDocShipmentNumber
            // 
            this.ktbDocShipmentNumber.CueHint.CueHintText = "№";
            this.ktbDocShipmentNumber.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbDocShipmentNumber.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbDocShipmentNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbDocShipmentNumber.Location = new System.Drawing.Point(3, 34);
            this.ktbDocShipmentNumber.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ktbDocShipmentNumber.Name = "ktbDocShipmentNumber";
            this.ktbDocShipmentNumber.Size = new System.Drawing.Size(329, 28);
            this.ktbDocShipmentNumber.TabIndex = 1;
            // 
            // dtpDocShipmentDate
            // 
            this.dtpDocShipmentDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDocShipmentDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDocShipmentDate.Location = new System.Drawing.Point(3, 66);
            this.dtpDocShipmentDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtpDocShipmentDate.Name = "dtpDocShipmentDate";
            this.dtpDocShipmentDate.Size = new System.Drawing.Size(329, 22);
            this.dtpDocShipmentDate.TabIndex = 2;
            // 
            // kgbPayDoc
            // 
            this.kgbPayDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPayDoc.Location = new System.Drawing.Point(698, 4);
            this.kgbPayDoc.Margin = new System.Windows.Forms.Padding(4);
            this.kgbPayDoc.Name = "kgbPayDoc";
            // 
            // kgbPayDoc.Panel
            // 
            this.kgbPayDoc.Panel.Controls.Add(this.tableLayoutPanel3);
            this.kgbPayDoc.Size = new System.Drawing.Size(396, 156);
            this.kgbPayDoc.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kgbPayDoc.TabIndex = 10;
            this.kgbPayDoc.Values.Heading = "Платёжно-расчётный документ";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.ktbPayDoc, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.dtpDatePayDoc, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(392, 128);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // ktbPayDoc
            // 
            this.ktbPayDoc.CueHint.CueHintText = "№ платёжного документа";
            this.ktbPayDoc.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbPayDoc.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbPayDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbPayDoc.Location = new System.Drawing.Point(3, 2);
            this.ktbPayDoc.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ktbPayDoc.Name = "ktbPayDoc";
            this.ktbPayDoc.Size = new System.Drawing.Size(386, 28);
            this.ktbPayDoc.TabIndex = 0;
            // 
            // dtpDatePayDoc
            // 
            this.dtpDatePayDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDatePayDoc.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatePayDoc.Location = new System.Drawing.Point(3, 34);
            this.dtpDatePayDoc.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtpDatePayDoc.Name = "dtpDatePayDoc";
            this.dtpDatePayDoc.Size = new System.Drawing.Size(386, 22);
            this.dtpDatePayDoc.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.mdtbhSearchGood.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mdtbhSearchGood_KeyDown);
            // 
            // fCreateOutDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.tlpMain);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MinimumSize = new System.Drawing.Size(1000, 600);
            this.Name = "fCreateOutDoc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "УПД";
            this.tableLayoutPanel3.ResumeLayout(false);
            this.kgbPayDoc.ResumeLayout(false);
            this.kgbPayDoc.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPayDoc.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPayDoc)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.kgbDocShipment.ResumeLayout(false);
            this.kgbDocShipment.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocShipment.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocShipment)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.kgbUPD.ResumeLayout(false);
            this.kgbUPD.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbUPD.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbUPD)).EndInit();
            this.tlpInfoDoc.ResumeLayout(false);
            this.khgInfoDoc.ResumeLayout(false);
            this.khgInfoDoc.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgInfoDoc.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgInfoDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoods)).EndInit();
            this.tlpInfoGoods.ResumeLayout(false);
            this.kpInfoGoods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpInfoGoods)).EndInit();
            this.pnlConsigne.ResumeLayout(false);
            this.tlpBuyerAddress.ResumeLayout(false);
            this.kgbBuyerAddress.ResumeLayout(false);
            this.kgbBuyerAddress.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbBuyerAddress.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBuyerAddress)).EndInit();
            this.kgbBuyerFIO.ResumeLayout(false);
            this.kgbBuyerFIO.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbBuyerFIO.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBuyerFIO)).EndInit();
            this.kgbConsigneFIO.ResumeLayout(false);
            this.kgbConsigneFIO.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbConsigneFIO.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbConsigneFIO)).EndInit();
            this.tlpConsigneAddress.ResumeLayout(false);
            this.kgbConsigneAddress.ResumeLayout(false);
            this.kgbConsigneAddress.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbConsigneAddress.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbConsigneAddress)).EndInit();
            this.tlpInfoRecipient.ResumeLayout(false);
            this.kpInfoRecipient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpInfoRecipient)).EndInit();
            this.kgbSignerFIO.ResumeLayout(false);
            this.kgbSignerFIO.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbSignerFIO.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSignerFIO)).EndInit();
            this.tlpInfoSigner.ResumeLayout(false);
            this.kpInfoSigner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpInfoSigner)).EndInit();
            this.kgbShipmentFIO.ResumeLayout(false);
            this.kgbShipmentFIO.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbShipmentFIO.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbShipmentFIO)).EndInit();
            this.tlpInfoShipment.ResumeLayout(false);
            this.kpInfoShipment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpInfoShipment)).EndInit();
            this.kgbShipperFIO.ResumeLayout(false);
            this.kgbShipperFIO.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbShipperFIO.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbShipperFIO)).EndInit();
            this.tlpSenderAddress.ResumeLayout(false);
            this.kgbSenderAddress.ResumeLayout(false);
            this.kgbSenderAddress.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbSenderAddress.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSenderAddress)).EndInit();
            this.pnlShipper.ResumeLayout(false);
            this.kgbSenderFIO.ResumeLayout(false);
            this.kgbSenderFIO.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbSenderFIO.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSenderFIO)).EndInit();
            this.tlpShipperAddress.ResumeLayout(false);
            this.kgbShipperAddress.ResumeLayout(false);
            this.kgbShipperAddress.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbShipperAddress.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbShipperAddress)).EndInit();
            this.tlpInfoSender.ResumeLayout(false);
            this.kpInfoSender.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpInfoSender)).EndInit();
            this.knMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.knMain)).EndInit();
            this.pBottom.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel pBottom;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnSaveTemplate;
        private System.Windows.Forms.Button btnLoadTemplate;
        private System.Windows.Forms.Button btnCancel;
        private Krypton.Navigator.KryptonNavigator knMain;
        private Krypton.Navigator.KryptonPage kpInfoSender;
        private System.Windows.Forms.TableLayoutPanel tlpInfoSender;
        private Krypton.Toolkit.KryptonGroupBox kgbShipperAddress;
        private System.Windows.Forms.TableLayoutPanel tlpShipperAddress;
        private TeltaRexControls.TeltaRexTextBoxHeader tbShipperAddress;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhShipperCodeRegion;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhShipperIndex;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhShipperHouse;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhShipperCity;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhShipperStreet;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhShipperNasPunkt;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhShipperRaion;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhShipperAppartament;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhShipperKorpus;
        private Krypton.Toolkit.KryptonGroupBox kgbSenderFIO;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhSenderSecondName;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhSenderName;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhSenderFam;
        private System.Windows.Forms.ComboBox cbSenderOrg;
        private System.Windows.Forms.Label lblSender;
        private Krypton.Toolkit.KryptonTextBox ktbSenderFullName;
        private Krypton.Toolkit.ButtonSpecAny bsaSenderSelect;
        private System.Windows.Forms.Panel pnlShipper;
        private System.Windows.Forms.CheckBox chbShipper;
        private System.Windows.Forms.Label lblShipper;
        private Krypton.Toolkit.KryptonTextBox ktbShipperFullName;
        private Krypton.Toolkit.ButtonSpecAny bsaShipperSelect;
        private System.Windows.Forms.ComboBox cbShipperOrg;
        private TeltaRexControls.TeltaRexTextBoxHeader tbShipperINN;
        private TeltaRexControls.TeltaRexTextBoxHeader tbShipperKPP;
        private Krypton.Toolkit.KryptonGroupBox kgbSenderAddress;
        private System.Windows.Forms.TableLayoutPanel tlpSenderAddress;
        private TeltaRexControls.TeltaRexTextBoxHeader tbSenderAddress;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhSenderCodeRegion;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhSenderIndex;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhSenderHouse;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhSenderCity;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhSenderStreet;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhSenderNasPunkt;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhSenderRaion;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhSenderAppartament;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhSenderKorpus;
        private Krypton.Toolkit.KryptonGroupBox kgbShipperFIO;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhShipperName;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhShipperSecondName;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhShipperFam;
        private TeltaRexControls.TeltaRexTextBoxHeader tbSenderEDO;
        private TeltaRexControls.TeltaRexTextBoxHeader tbSenderINN;
        private TeltaRexControls.TeltaRexTextBoxHeader tbSenderKPP;
        private Krypton.Navigator.KryptonPage kpInfoShipment;
        private System.Windows.Forms.TableLayoutPanel tlpInfoShipment;
        private TeltaRexControls.TeltaRexTextBoxHeader tbReleasingPost;
        private Krypton.Toolkit.KryptonGroupBox kgbShipmentFIO;
        private TeltaRexControls.TeltaRexTextBoxHeader tbReleasingFam;
        private TeltaRexControls.TeltaRexTextBoxHeader tbReleasingName;
        private TeltaRexControls.TeltaRexTextBoxHeader tbReleasingSecondName;
        private System.Windows.Forms.Label lblShip;
        private System.Windows.Forms.Label lblOperationContains;
        private System.Windows.Forms.Label lblTypeOperation;
        private System.Windows.Forms.ComboBox cbOperationContains;
        private System.Windows.Forms.TextBox tbOperationContains;
        private System.Windows.Forms.DateTimePicker dtpDateOperation;
        private System.Windows.Forms.Label lblParentDoc;
        private System.Windows.Forms.TextBox tbParentDocName;
        private System.Windows.Forms.TextBox tbParentDocNumber;
        private System.Windows.Forms.DateTimePicker dtpParentDocDate;
        private System.Windows.Forms.Label lblParentDocName;
        private System.Windows.Forms.Label lblParentDocNumber;
        private System.Windows.Forms.Label lblReleasing;
        private System.Windows.Forms.Label lblDateOperation;
        private System.Windows.Forms.TextBox tbTypeOperation;
        private Krypton.Navigator.KryptonPage kpInfoSigner;
        private System.Windows.Forms.TableLayoutPanel tlpInfoSigner;
        private TeltaRexControls.TeltaRexTextBoxHeader tbSignerPost;
        private Krypton.Toolkit.KryptonGroupBox kgbSignerFIO;
        private TeltaRexControls.TeltaRexTextBoxHeader ktbSignerSecondName;
        private TeltaRexControls.TeltaRexTextBoxHeader ktbSignerName;
        private TeltaRexControls.TeltaRexTextBoxHeader ktbSignerFam;
        private System.Windows.Forms.TextBox tbCompanyName;
        private System.Windows.Forms.Label lblCompanyName;
        private TeltaRexControls.TeltaRexTextBoxHeader tbSignerINN;
        private System.Windows.Forms.Label lblSignerArea;
        private System.Windows.Forms.Label lblSignerStatus;
        private System.Windows.Forms.Label lblSignerFooting;
        private System.Windows.Forms.ComboBox cbSignerArea;
        private System.Windows.Forms.ComboBox cbSignerStatus;
        private System.Windows.Forms.TextBox tbSignerFooting;
        private System.Windows.Forms.ComboBox cbSignerOrg;
        private System.Windows.Forms.Label lblSigner;
        private System.Windows.Forms.Label lblHeaderSignerOrganization;
        private TeltaRexControls.TeltaRexTextBoxHeader tbRegistrationCert;
        private Krypton.Navigator.KryptonPage kpInfoRecipient;
        private System.Windows.Forms.TableLayoutPanel tlpInfoRecipient;
        private Krypton.Toolkit.KryptonGroupBox kgbConsigneAddress;
        private System.Windows.Forms.TableLayoutPanel tlpConsigneAddress;
        private TeltaRexControls.TeltaRexTextBoxHeader tbConsigneAddress;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhConsigneCodeRegion;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhConsigneIndex;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhConsigneHouse;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhConsigneCity;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhConsigneStreet;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhConsigneNasPunkt;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhConsigneRaion;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhConsigneAppartament;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhConsigneKorpus;
        private Krypton.Toolkit.KryptonGroupBox kgbConsigneFIO;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhConsigneSecondName;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhConsigneName;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhConsigneFam;
        private Krypton.Toolkit.KryptonGroupBox kgbBuyerFIO;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhBuyerSecondName;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhBuyerName;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhBuyerFam;
        private Krypton.Toolkit.KryptonGroupBox kgbBuyerAddress;
        private System.Windows.Forms.TableLayoutPanel tlpBuyerAddress;
        private TeltaRexControls.TeltaRexTextBoxHeader tbBuyerAddress;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhBuyerCodeRegion;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhBuyerIndex;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhBuyerHouse;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhBuyerCity;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhBuyerStreet;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhBuyerNasPunkt;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhBuyerRaion;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhBuyerAppartament;
        private TeltaRexControls.TeltaRexTextBoxHeader mdtbhBuyerKorpus;
        private TeltaRexControls.TeltaRexTextBoxHeader tbBuyerEDO;
        private System.Windows.Forms.ComboBox cbBuyerOrg;
        private System.Windows.Forms.Panel pnlConsigne;
        private System.Windows.Forms.Label lblConsigne;
        private System.Windows.Forms.Label lblBuyer;
        private Krypton.Toolkit.KryptonTextBox ktbBuyerFullName;
        private Krypton.Toolkit.ButtonSpecAny bsaBuyerSelect;
        private System.Windows.Forms.ComboBox cbConsigneOrg;
        private Krypton.Toolkit.KryptonTextBox ktbConsigneFullName;
        private Krypton.Toolkit.ButtonSpecAny bsaConsigneSelect;
        private TeltaRexControls.TeltaRexTextBoxHeader tbBuyerINN;
        private TeltaRexControls.TeltaRexTextBoxHeader tbBuyerKPP;
        private TeltaRexControls.TeltaRexTextBoxHeader tbConsigneINN;
        private TeltaRexControls.TeltaRexTextBoxHeader tbConsigneKPP;
        private Krypton.Navigator.KryptonPage kpInfoGoods;
        private System.Windows.Forms.TableLayoutPanel tlpInfoGoods;
        private System.Windows.Forms.Label lblTotalVat;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblTotalNotVat;
        private System.Windows.Forms.Label lblTotalNotVatText;
        private System.Windows.Forms.Label lblTotalVatText;
        private System.Windows.Forms.Label lblTotalText;
        private System.Windows.Forms.DataGridView dgvGoods;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn SumPrice;
        private Krypton.Toolkit.KryptonTextBox mdtbhSearchGood;
        private Krypton.Toolkit.KryptonHeaderGroup khgInfoDoc;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgHideInfoDoc;
        private System.Windows.Forms.TableLayoutPanel tlpInfoDoc;
        private TeltaRexControls.TeltaRexTextBoxHeader ktbContractIdentity;
        private Krypton.Toolkit.KryptonGroupBox kgbUPD;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Krypton.Toolkit.KryptonTextBox ktbDocNumber;
        private Krypton.Toolkit.ButtonSpecAny bsaSelectOperation;
        private System.Windows.Forms.Label lblStatusUPD;
        private System.Windows.Forms.ComboBox cbStatusUPD;
        private System.Windows.Forms.DateTimePicker dtpDateDoc;
        private Krypton.Toolkit.KryptonGroupBox kgbDocShipment;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Krypton.Toolkit.KryptonTextBox ktbDocShipmentName;
        private Krypton.Toolkit.KryptonTextBox ktbDocShipmentNumber;
        private System.Windows.Forms.DateTimePicker dtpDocShipmentDate;
        private Krypton.Toolkit.KryptonGroupBox kgbPayDoc;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Krypton.Toolkit.KryptonTextBox ktbPayDoc;
        private System.Windows.Forms.DateTimePicker dtpDatePayDoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    }
}
