namespace LormeVan.Modules.TelraTix
{
    partial class FTelraTix
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTelraTix));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpTopInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblDocument = new System.Windows.Forms.Label();
            this.lblObject = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.pBottomButtons = new System.Windows.Forms.Panel();
            this.btnEditDiscount = new System.Windows.Forms.Button();
            this.lblAttributeGroup = new System.Windows.Forms.Label();
            this.tbAttributeGroup = new System.Windows.Forms.TextBox();
            this.btnTelraTixDiscount = new System.Windows.Forms.Button();
            this.btnContinue = new System.Windows.Forms.Button();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.tlpLeft = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pGoods = new System.Windows.Forms.Panel();
            this.pGoodsButtons = new System.Windows.Forms.Panel();
            this.flpGoods = new System.Windows.Forms.FlowLayoutPanel();
            this.pTopGoods = new System.Windows.Forms.Panel();
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.btnCreateGood = new LormeVan.UI.Components.ButtonNotFocus();
            this.btnCreateGroup = new LormeVan.UI.Components.ButtonNotFocus();
            this.tvDictionary = new LormeVan.UI.Components.TreeViewDrawMode();
            this.btnDocEdit = new LormeVan.UI.Components.ButtonNotFocus();
            this.btnAttributeEdit = new LormeVan.UI.Components.ButtonNotFocus();
            this.btnDeleteAttribute = new LormeVan.UI.Components.ButtonNotFocus();
            this.btnPrintLastLabel = new LormeVan.UI.Components.ButtonNotFocus();
            this.btnGoodDown = new LormeVan.UI.Components.ButtonNotFocus();
            this.btnGoodUp = new LormeVan.UI.Components.ButtonNotFocus();
            this.tlpMain.SuspendLayout();
            this.tlpTopInfo.SuspendLayout();
            this.pBottomButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.tlpLeft.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pGoods.SuspendLayout();
            this.pGoodsButtons.SuspendLayout();
            this.pTopGoods.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tlpTopInfo, 0, 0);
            this.tlpMain.Controls.Add(this.pBottomButtons, 0, 2);
            this.tlpMain.Controls.Add(this.scMain, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.Size = new System.Drawing.Size(864, 561);
            this.tlpMain.TabIndex = 13;
            // 
            // tlpTopInfo
            // 
            this.tlpTopInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.tlpTopInfo.ColumnCount = 4;
            this.tlpTopInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTopInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTopInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTopInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTopInfo.Controls.Add(this.lblDocument, 0, 0);
            this.tlpTopInfo.Controls.Add(this.lblObject, 3, 0);
            this.tlpTopInfo.Controls.Add(this.lblClient, 2, 0);
            this.tlpTopInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTopInfo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tlpTopInfo.Location = new System.Drawing.Point(0, 0);
            this.tlpTopInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTopInfo.Name = "tlpTopInfo";
            this.tlpTopInfo.RowCount = 1;
            this.tlpTopInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTopInfo.Size = new System.Drawing.Size(864, 50);
            this.tlpTopInfo.TabIndex = 13;
            // 
            // lblDocument
            // 
            this.lblDocument.AutoSize = true;
            this.lblDocument.BackColor = System.Drawing.Color.Transparent;
            this.lblDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDocument.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDocument.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDocument.ForeColor = System.Drawing.Color.White;
            this.lblDocument.Location = new System.Drawing.Point(1, 1);
            this.lblDocument.Margin = new System.Windows.Forms.Padding(1);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(191, 48);
            this.lblDocument.TabIndex = 1;
            this.lblDocument.Text = "Документ прихода";
            this.lblDocument.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ttMain.SetToolTip(this.lblDocument, "Текущий пользователь");
            // 
            // lblObject
            // 
            this.lblObject.AutoSize = true;
            this.lblObject.BackColor = System.Drawing.Color.Gainsboro;
            this.lblObject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblObject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblObject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblObject.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblObject.ForeColor = System.Drawing.Color.Black;
            this.lblObject.Location = new System.Drawing.Point(729, 1);
            this.lblObject.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new System.Drawing.Size(134, 48);
            this.lblObject.TabIndex = 3;
            this.lblObject.Text = "Служебный объект";
            this.lblObject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ttMain.SetToolTip(this.lblObject, "Текущий объект");
            this.lblObject.Click += new System.EventHandler(this.LblObject_Click);
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.BackColor = System.Drawing.Color.BurlyWood;
            this.lblClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClient.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClient.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblClient.ForeColor = System.Drawing.Color.Black;
            this.lblClient.Location = new System.Drawing.Point(562, 1);
            this.lblClient.Margin = new System.Windows.Forms.Padding(1);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(166, 48);
            this.lblClient.TabIndex = 4;
            this.lblClient.Text = "Поставщик: Покупатель";
            this.lblClient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ttMain.SetToolTip(this.lblClient, "Текущий клиент");
            this.lblClient.Click += new System.EventHandler(this.LblClient_Click);
            // 
            // pBottomButtons
            // 
            this.pBottomButtons.BackColor = System.Drawing.Color.White;
            this.pBottomButtons.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pBottomButtons.BackgroundImage")));
            this.pBottomButtons.Controls.Add(this.btnEditDiscount);
            this.pBottomButtons.Controls.Add(this.lblAttributeGroup);
            this.pBottomButtons.Controls.Add(this.tbAttributeGroup);
            this.pBottomButtons.Controls.Add(this.btnTelraTixDiscount);
            this.pBottomButtons.Controls.Add(this.btnContinue);
            this.pBottomButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBottomButtons.Location = new System.Drawing.Point(0, 511);
            this.pBottomButtons.Margin = new System.Windows.Forms.Padding(0);
            this.pBottomButtons.Name = "pBottomButtons";
            this.pBottomButtons.Size = new System.Drawing.Size(864, 50);
            this.pBottomButtons.TabIndex = 11;
            // 
            // btnEditDiscount
            // 
            this.btnEditDiscount.BackColor = System.Drawing.Color.BurlyWood;
            this.btnEditDiscount.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnEditDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditDiscount.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnEditDiscount.ForeColor = System.Drawing.Color.Black;
            this.btnEditDiscount.Image = ((System.Drawing.Image)(resources.GetObject("btnEditDiscount.Image")));
            this.btnEditDiscount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditDiscount.Location = new System.Drawing.Point(407, 3);
            this.btnEditDiscount.Name = "btnEditDiscount";
            this.btnEditDiscount.Size = new System.Drawing.Size(174, 44);
            this.btnEditDiscount.TabIndex = 16;
            this.btnEditDiscount.Text = "Редактировать цикл";
            this.btnEditDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditDiscount.UseVisualStyleBackColor = false;
            this.btnEditDiscount.Click += new System.EventHandler(this.btnEditDiscount_Click);
            // 
            // lblAttributeGroup
            // 
            this.lblAttributeGroup.AutoSize = true;
            this.lblAttributeGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAttributeGroup.Location = new System.Drawing.Point(3, 3);
            this.lblAttributeGroup.Name = "lblAttributeGroup";
            this.lblAttributeGroup.Size = new System.Drawing.Size(69, 13);
            this.lblAttributeGroup.TabIndex = 15;
            this.lblAttributeGroup.Text = "Имя цикла";
            // 
            // tbAttributeGroup
            // 
            this.tbAttributeGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAttributeGroup.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbAttributeGroup.Location = new System.Drawing.Point(3, 20);
            this.tbAttributeGroup.Name = "tbAttributeGroup";
            this.tbAttributeGroup.Size = new System.Drawing.Size(220, 27);
            this.tbAttributeGroup.TabIndex = 14;
            // 
            // btnTelraTixDiscount
            // 
            this.btnTelraTixDiscount.BackColor = System.Drawing.Color.BurlyWood;
            this.btnTelraTixDiscount.Enabled = false;
            this.btnTelraTixDiscount.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnTelraTixDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTelraTixDiscount.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTelraTixDiscount.ForeColor = System.Drawing.Color.Black;
            this.btnTelraTixDiscount.Image = ((System.Drawing.Image)(resources.GetObject("btnTelraTixDiscount.Image")));
            this.btnTelraTixDiscount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTelraTixDiscount.Location = new System.Drawing.Point(227, 3);
            this.btnTelraTixDiscount.Name = "btnTelraTixDiscount";
            this.btnTelraTixDiscount.Size = new System.Drawing.Size(174, 44);
            this.btnTelraTixDiscount.TabIndex = 13;
            this.btnTelraTixDiscount.Text = "Скидки запущены";
            this.btnTelraTixDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTelraTixDiscount.UseVisualStyleBackColor = false;
            this.btnTelraTixDiscount.Click += new System.EventHandler(this.btnTelraTixDiscount_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContinue.BackColor = System.Drawing.Color.DarkOrange;
            this.btnContinue.FlatAppearance.BorderSize = 0;
            this.btnContinue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContinue.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnContinue.ForeColor = System.Drawing.Color.White;
            this.btnContinue.Location = new System.Drawing.Point(687, 3);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(174, 44);
            this.btnContinue.TabIndex = 12;
            this.btnContinue.Text = "Продолжить";
            this.btnContinue.UseVisualStyleBackColor = false;
            this.btnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            // 
            // scMain
            // 
            this.scMain.BackColor = System.Drawing.Color.Silver;
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.Location = new System.Drawing.Point(0, 50);
            this.scMain.Margin = new System.Windows.Forms.Padding(0);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.tlpLeft);
            this.scMain.Panel1.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.scMain.Panel1MinSize = 223;
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.pGoods);
            this.scMain.Panel2MinSize = 220;
            this.scMain.Size = new System.Drawing.Size(864, 461);
            this.scMain.SplitterDistance = 223;
            this.scMain.TabIndex = 12;
            // 
            // tlpLeft
            // 
            this.tlpLeft.ColumnCount = 1;
            this.tlpLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeft.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tlpLeft.Controls.Add(this.tvDictionary, 0, 1);
            this.tlpLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLeft.Location = new System.Drawing.Point(3, 3);
            this.tlpLeft.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLeft.Name = "tlpLeft";
            this.tlpLeft.RowCount = 2;
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLeft.Size = new System.Drawing.Size(220, 455);
            this.tlpLeft.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCreateGood);
            this.flowLayoutPanel1.Controls.Add(this.btnCreateGroup);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(220, 56);
            this.flowLayoutPanel1.TabIndex = 16;
            // 
            // pGoods
            // 
            this.pGoods.Controls.Add(this.pGoodsButtons);
            this.pGoods.Controls.Add(this.pTopGoods);
            this.pGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGoods.Location = new System.Drawing.Point(0, 0);
            this.pGoods.Margin = new System.Windows.Forms.Padding(0);
            this.pGoods.Name = "pGoods";
            this.pGoods.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pGoods.Size = new System.Drawing.Size(637, 461);
            this.pGoods.TabIndex = 4;
            // 
            // pGoodsButtons
            // 
            this.pGoodsButtons.BackColor = System.Drawing.Color.Silver;
            this.pGoodsButtons.Controls.Add(this.flpGoods);
            this.pGoodsButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGoodsButtons.Location = new System.Drawing.Point(0, 59);
            this.pGoodsButtons.Margin = new System.Windows.Forms.Padding(0);
            this.pGoodsButtons.Name = "pGoodsButtons";
            this.pGoodsButtons.Size = new System.Drawing.Size(637, 402);
            this.pGoodsButtons.TabIndex = 1;
            // 
            // flpGoods
            // 
            this.flpGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpGoods.AutoScroll = true;
            this.flpGoods.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpGoods.BackColor = System.Drawing.Color.Silver;
            this.flpGoods.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.flpGoods.Location = new System.Drawing.Point(0, 0);
            this.flpGoods.Margin = new System.Windows.Forms.Padding(0);
            this.flpGoods.Name = "flpGoods";
            this.flpGoods.Size = new System.Drawing.Size(662, 402);
            this.flpGoods.TabIndex = 4;
            // 
            // pTopGoods
            // 
            this.pTopGoods.BackColor = System.Drawing.Color.Silver;
            this.pTopGoods.Controls.Add(this.btnDocEdit);
            this.pTopGoods.Controls.Add(this.btnAttributeEdit);
            this.pTopGoods.Controls.Add(this.btnDeleteAttribute);
            this.pTopGoods.Controls.Add(this.btnPrintLastLabel);
            this.pTopGoods.Controls.Add(this.btnGoodDown);
            this.pTopGoods.Controls.Add(this.btnGoodUp);
            this.pTopGoods.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTopGoods.Location = new System.Drawing.Point(0, 3);
            this.pTopGoods.Margin = new System.Windows.Forms.Padding(0);
            this.pTopGoods.Name = "pTopGoods";
            this.pTopGoods.Size = new System.Drawing.Size(637, 56);
            this.pTopGoods.TabIndex = 0;
            // 
            // ttMain
            // 
            this.ttMain.AutoPopDelay = 5000;
            this.ttMain.InitialDelay = 0;
            this.ttMain.ReshowDelay = 100;
            this.ttMain.UseAnimation = false;
            // 
            // btnCreateGood
            // 
            this.btnCreateGood.BackColor = System.Drawing.Color.AntiqueWhite;
            this.btnCreateGood.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCreateGood.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateGood.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCreateGood.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateGood.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCreateGood.Location = new System.Drawing.Point(0, 0);
            this.btnCreateGood.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreateGood.Name = "btnCreateGood";
            this.btnCreateGood.Size = new System.Drawing.Size(110, 56);
            this.btnCreateGood.TabIndex = 11;
            this.btnCreateGood.Text = "Новый товар";
            this.ttMain.SetToolTip(this.btnCreateGood, "Удаление характеристик");
            this.btnCreateGood.UseVisualStyleBackColor = false;
            this.btnCreateGood.Click += new System.EventHandler(this.btnCreateGood_Click);
            // 
            // btnCreateGroup
            // 
            this.btnCreateGroup.BackColor = System.Drawing.Color.BurlyWood;
            this.btnCreateGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCreateGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateGroup.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCreateGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateGroup.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCreateGroup.Location = new System.Drawing.Point(110, 0);
            this.btnCreateGroup.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreateGroup.Name = "btnCreateGroup";
            this.btnCreateGroup.Size = new System.Drawing.Size(110, 56);
            this.btnCreateGroup.TabIndex = 12;
            this.btnCreateGroup.Text = "Новая группа";
            this.ttMain.SetToolTip(this.btnCreateGroup, "Удаление характеристик");
            this.btnCreateGroup.UseVisualStyleBackColor = false;
            this.btnCreateGroup.Click += new System.EventHandler(this.btnCreateGroup_Click);
            // 
            // tvDictionary
            // 
            this.tvDictionary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDictionary.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvDictionary.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tvDictionary.FullRowSelect = true;
            this.tvDictionary.HideSelection = false;
            this.tvDictionary.HotTracking = true;
            this.tvDictionary.Location = new System.Drawing.Point(0, 57);
            this.tvDictionary.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tvDictionary.Name = "tvDictionary";
            this.tvDictionary.ShowNodeToolTips = true;
            this.tvDictionary.Size = new System.Drawing.Size(220, 398);
            this.tvDictionary.TabIndex = 1;
            this.tvDictionary.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvDictionary_AfterSelect);
            // 
            // btnDocEdit
            // 
            this.btnDocEdit.BackColor = System.Drawing.Color.BurlyWood;
            this.btnDocEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDocEdit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDocEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDocEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDocEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnDocEdit.Image")));
            this.btnDocEdit.Location = new System.Drawing.Point(550, 0);
            this.btnDocEdit.Margin = new System.Windows.Forms.Padding(0);
            this.btnDocEdit.Name = "btnDocEdit";
            this.btnDocEdit.Size = new System.Drawing.Size(110, 56);
            this.btnDocEdit.TabIndex = 12;
            this.ttMain.SetToolTip(this.btnDocEdit, "Изменение цикла на документ");
            this.btnDocEdit.UseVisualStyleBackColor = false;
            this.btnDocEdit.Click += new System.EventHandler(this.btnDocEdit_Click);
            // 
            // btnAttributeEdit
            // 
            this.btnAttributeEdit.BackColor = System.Drawing.Color.BurlyWood;
            this.btnAttributeEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAttributeEdit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAttributeEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttributeEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnAttributeEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnAttributeEdit.Image")));
            this.btnAttributeEdit.Location = new System.Drawing.Point(440, 0);
            this.btnAttributeEdit.Margin = new System.Windows.Forms.Padding(0);
            this.btnAttributeEdit.Name = "btnAttributeEdit";
            this.btnAttributeEdit.Size = new System.Drawing.Size(110, 56);
            this.btnAttributeEdit.TabIndex = 11;
            this.ttMain.SetToolTip(this.btnAttributeEdit, "Редактирование характеристики");
            this.btnAttributeEdit.UseVisualStyleBackColor = false;
            this.btnAttributeEdit.Click += new System.EventHandler(this.btnAttributeEdit_Click);
            // 
            // btnDeleteAttribute
            // 
            this.btnDeleteAttribute.BackColor = System.Drawing.Color.BurlyWood;
            this.btnDeleteAttribute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteAttribute.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDeleteAttribute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteAttribute.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDeleteAttribute.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAttribute.Image")));
            this.btnDeleteAttribute.Location = new System.Drawing.Point(330, 0);
            this.btnDeleteAttribute.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteAttribute.Name = "btnDeleteAttribute";
            this.btnDeleteAttribute.Size = new System.Drawing.Size(110, 56);
            this.btnDeleteAttribute.TabIndex = 10;
            this.ttMain.SetToolTip(this.btnDeleteAttribute, "Удаление характеристик");
            this.btnDeleteAttribute.UseVisualStyleBackColor = false;
            this.btnDeleteAttribute.Click += new System.EventHandler(this.BtnDeleteAttribute_Click);
            // 
            // btnPrintLastLabel
            // 
            this.btnPrintLastLabel.BackColor = System.Drawing.Color.BurlyWood;
            this.btnPrintLastLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintLastLabel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnPrintLastLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintLastLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPrintLastLabel.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintLastLabel.Image")));
            this.btnPrintLastLabel.Location = new System.Drawing.Point(220, 0);
            this.btnPrintLastLabel.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrintLastLabel.Name = "btnPrintLastLabel";
            this.btnPrintLastLabel.Size = new System.Drawing.Size(110, 56);
            this.btnPrintLastLabel.TabIndex = 9;
            this.ttMain.SetToolTip(this.btnPrintLastLabel, "Повторная печать последней этикетки");
            this.btnPrintLastLabel.UseVisualStyleBackColor = false;
            this.btnPrintLastLabel.Click += new System.EventHandler(this.btnPrintLastLabel_Click);
            // 
            // btnGoodDown
            // 
            this.btnGoodDown.BackColor = System.Drawing.Color.AntiqueWhite;
            this.btnGoodDown.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnGoodDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGoodDown.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnGoodDown.Image = ((System.Drawing.Image)(resources.GetObject("btnGoodDown.Image")));
            this.btnGoodDown.Location = new System.Drawing.Point(110, 0);
            this.btnGoodDown.Margin = new System.Windows.Forms.Padding(0);
            this.btnGoodDown.Name = "btnGoodDown";
            this.btnGoodDown.Size = new System.Drawing.Size(110, 56);
            this.btnGoodDown.TabIndex = 8;
            this.btnGoodDown.UseVisualStyleBackColor = false;
            this.btnGoodDown.Click += new System.EventHandler(this.BtnGoodDown_Click);
            // 
            // btnGoodUp
            // 
            this.btnGoodUp.BackColor = System.Drawing.Color.AntiqueWhite;
            this.btnGoodUp.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnGoodUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGoodUp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnGoodUp.Image = ((System.Drawing.Image)(resources.GetObject("btnGoodUp.Image")));
            this.btnGoodUp.Location = new System.Drawing.Point(0, 0);
            this.btnGoodUp.Margin = new System.Windows.Forms.Padding(0);
            this.btnGoodUp.Name = "btnGoodUp";
            this.btnGoodUp.Size = new System.Drawing.Size(110, 56);
            this.btnGoodUp.TabIndex = 7;
            this.btnGoodUp.UseVisualStyleBackColor = false;
            this.btnGoodUp.Click += new System.EventHandler(this.BtnGoodUp_Click);
            // 
            // FTelraTix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 561);
            this.Controls.Add(this.tlpMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 593);
            this.Name = "FTelraTix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "МегаХенд приемка";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FTelraTix_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FTelraTix_FormClosed);
            this.Load += new System.EventHandler(this.FTelraTix_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpTopInfo.ResumeLayout(false);
            this.tlpTopInfo.PerformLayout();
            this.pBottomButtons.ResumeLayout(false);
            this.pBottomButtons.PerformLayout();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.tlpLeft.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pGoods.ResumeLayout(false);
            this.pGoodsButtons.ResumeLayout(false);
            this.pTopGoods.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel pBottomButtons;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.SplitContainer scMain;
        private LormeVan.UI.Components.TreeViewDrawMode tvDictionary;
        private System.Windows.Forms.Panel pGoods;
        private System.Windows.Forms.Panel pGoodsButtons;
        private System.Windows.Forms.FlowLayoutPanel flpGoods;
        private System.Windows.Forms.Panel pTopGoods;
        private LormeVan.UI.Components.ButtonNotFocus btnGoodDown;
        private LormeVan.UI.Components.ButtonNotFocus btnGoodUp;
        private System.Windows.Forms.ToolTip ttMain;
        private System.Windows.Forms.TableLayoutPanel tlpTopInfo;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.Label lblDocument;
        private System.Windows.Forms.Label lblObject;
        private System.Windows.Forms.Button btnTelraTixDiscount;
        private System.Windows.Forms.Label lblAttributeGroup;
        private System.Windows.Forms.TextBox tbAttributeGroup;
        private LormeVan.UI.Components.ButtonNotFocus btnPrintLastLabel;
        private LormeVan.UI.Components.ButtonNotFocus btnDeleteAttribute;
        private LormeVan.UI.Components.ButtonNotFocus btnAttributeEdit;
        private System.Windows.Forms.TableLayoutPanel tlpLeft;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private LormeVan.UI.Components.ButtonNotFocus btnCreateGood;
        private LormeVan.UI.Components.ButtonNotFocus btnCreateGroup;
        private LormeVan.UI.Components.ButtonNotFocus btnDocEdit;
        private System.Windows.Forms.Button btnEditDiscount;
    }
}
