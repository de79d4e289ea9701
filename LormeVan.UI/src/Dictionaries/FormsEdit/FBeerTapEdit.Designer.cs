namespace LormeVan.UI.Dictionaries.FormsEdit
{
    partial class FBeerTapEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBeerTapEdit));
            this.knMain = new Krypton.Navigator.KryptonNavigator();
            this.kpMain = new Krypton.Navigator.KryptonPage();
            this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
            this.ktbExpirationDate = new Krypton.Toolkit.KryptonTextBox();
            this.buttonSpecAny2 = new Krypton.Toolkit.ButtonSpecAny();
            this.ktbMark = new Krypton.Toolkit.KryptonTextBox();
            this.buttonSpecAny1 = new Krypton.Toolkit.ButtonSpecAny();
            this.ktbObject = new Krypton.Toolkit.KryptonTextBox();
            this.bsaOpenObjects = new Krypton.Toolkit.ButtonSpecAny();
            this.ktbGood = new Krypton.Toolkit.KryptonTextBox();
            this.bsaOpenGoods = new Krypton.Toolkit.ButtonSpecAny();
            this.lblName = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.lblGood = new System.Windows.Forms.Label();
            this.ktbName = new Krypton.Toolkit.KryptonTextBox();
            this.ktbNote = new Krypton.Toolkit.KryptonTextBox();
            this.lblObject = new System.Windows.Forms.Label();
            this.lblMark = new System.Windows.Forms.Label();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.lblOpenDate = new System.Windows.Forms.Label();
            this.ktbOpenDate = new Krypton.Toolkit.KryptonTextBox();
            this.buttonSpecAny3 = new Krypton.Toolkit.ButtonSpecAny();
            this.kpHistory = new Krypton.Navigator.KryptonPage();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.knMain)).BeginInit();
            this.knMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpMain)).BeginInit();
            this.kpMain.SuspendLayout();
            this.tlpCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpHistory)).BeginInit();
            this.tlpForm.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // knMain
            // 
            this.knMain.Bar.BarMapExtraText = Krypton.Navigator.MapKryptonPageText.None;
            this.knMain.Bar.BarMapImage = Krypton.Navigator.MapKryptonPageImage.Small;
            this.knMain.Bar.BarMapText = Krypton.Navigator.MapKryptonPageText.TextTitle;
            this.knMain.Bar.BarMultiline = Krypton.Navigator.BarMultiline.Singleline;
            this.knMain.Bar.BarOrientation = Krypton.Toolkit.VisualOrientation.Top;
            this.knMain.Bar.CheckButtonStyle = Krypton.Toolkit.ButtonStyle.Standalone;
            this.knMain.Bar.ItemAlignment = Krypton.Toolkit.RelativePositionAlign.Near;
            this.knMain.Bar.ItemMaximumSize = new System.Drawing.Size(200, 200);
            this.knMain.Bar.ItemMinimumSize = new System.Drawing.Size(20, 20);
            this.knMain.Bar.ItemOrientation = Krypton.Toolkit.ButtonOrientation.Auto;
            this.knMain.Bar.ItemSizing = Krypton.Navigator.BarItemSizing.SameHeight;
            this.knMain.Bar.TabBorderStyle = Krypton.Toolkit.TabBorderStyle.DockEqual;
            this.knMain.Bar.TabStyle = Krypton.Toolkit.TabStyle.OneNote;
            this.knMain.Button.ButtonDisplayLogic = Krypton.Navigator.ButtonDisplayLogic.NextPrevious;
            this.knMain.Button.CloseButtonAction = Krypton.Navigator.CloseButtonAction.RemovePageAndDispose;
            this.knMain.Button.CloseButtonDisplay = Krypton.Navigator.ButtonDisplay.Hide;
            this.knMain.Button.ContextButtonAction = Krypton.Navigator.ContextButtonAction.SelectPage;
            this.knMain.Button.ContextButtonDisplay = Krypton.Navigator.ButtonDisplay.Hide;
            this.knMain.Button.ContextMenuMapImage = Krypton.Navigator.MapKryptonPageImage.Small;
            this.knMain.Button.ContextMenuMapText = Krypton.Navigator.MapKryptonPageText.TextTitle;
            this.knMain.Button.NextButtonAction = Krypton.Navigator.DirectionButtonAction.ModeAppropriateAction;
            this.knMain.Button.NextButtonDisplay = Krypton.Navigator.ButtonDisplay.Logic;
            this.knMain.Button.PreviousButtonAction = Krypton.Navigator.DirectionButtonAction.ModeAppropriateAction;
            this.knMain.Button.PreviousButtonDisplay = Krypton.Navigator.ButtonDisplay.Logic;
            this.knMain.ControlKryptonFormFeatures = false;
            this.knMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knMain.Group.GroupBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.knMain.Group.GroupBorderStyle = Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.knMain.Location = new System.Drawing.Point(0, 50);
            this.knMain.Margin = new System.Windows.Forms.Padding(0);
            this.knMain.NavigatorMode = Krypton.Navigator.NavigatorMode.BarTabGroup;
            this.knMain.Owner = null;
            this.knMain.PageBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.knMain.Pages.AddRange(new Krypton.Navigator.KryptonPage[] {
            this.kpMain,
            this.kpHistory});
            this.knMain.SelectedIndex = 0;
            this.knMain.Size = new System.Drawing.Size(598, 294);
            this.knMain.StateCommon.HeaderGroup.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.knMain.StateCommon.HeaderGroup.Border.Rounding = 4F;
            this.knMain.StateCommon.Panel.Color1 = System.Drawing.Color.FromArgb(242, 242, 249);
            this.knMain.StateCommon.Panel.Color2 = System.Drawing.Color.FromArgb(242, 242, 249);
            this.knMain.TabIndex = 5;
            this.knMain.Text = "kryptonNavigator1";
            // 
            // kpMain
            // 
            this.kpMain.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kpMain.Controls.Add(this.tlpCommon);
            this.kpMain.Flags = 65534;
            this.kpMain.LastVisibleSet = true;
            this.kpMain.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpMain.Name = "kpMain";
            this.kpMain.Size = new System.Drawing.Size(594, 261);
            this.kpMain.Text = "Основная";
            this.kpMain.ToolTipTitle = "Page ToolTip";
            this.kpMain.UniqueName = "33eea5e7ef7949928c51e3ce9ae8e642";
            // 
            // tlpCommon
            // 
            this.tlpCommon.BackColor = System.Drawing.Color.Transparent;
            this.tlpCommon.ColumnCount = 2;
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCommon.Controls.Add(this.ktbExpirationDate, 0, 9);
            this.tlpCommon.Controls.Add(this.ktbMark, 0, 7);
            this.tlpCommon.Controls.Add(this.ktbObject, 1, 3);
            this.tlpCommon.Controls.Add(this.ktbGood, 1, 1);
            this.tlpCommon.Controls.Add(this.lblName, 0, 0);
            this.tlpCommon.Controls.Add(this.lblNote, 0, 4);
            this.tlpCommon.Controls.Add(this.lblStatus, 0, 2);
            this.tlpCommon.Controls.Add(this.cbStatus, 0, 3);
            this.tlpCommon.Controls.Add(this.lblGood, 1, 0);
            this.tlpCommon.Controls.Add(this.ktbName, 0, 1);
            this.tlpCommon.Controls.Add(this.ktbNote, 0, 5);
            this.tlpCommon.Controls.Add(this.lblObject, 1, 2);
            this.tlpCommon.Controls.Add(this.lblMark, 0, 6);
            this.tlpCommon.Controls.Add(this.lblExpirationDate, 0, 8);
            this.tlpCommon.Controls.Add(this.lblOpenDate, 1, 8);
            this.tlpCommon.Controls.Add(this.ktbOpenDate, 1, 9);
            this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommon.Location = new System.Drawing.Point(0, 0);
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.RowCount = 10;
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCommon.Size = new System.Drawing.Size(594, 261);
            this.tlpCommon.TabIndex = 0;
            // 
            // ktbExpirationDate
            // 
            this.ktbExpirationDate.AllowButtonSpecToolTips = true;
            this.ktbExpirationDate.ButtonSpecs.Add(this.buttonSpecAny2);
            this.ktbExpirationDate.CueHint.Color1 = System.Drawing.Color.Black;
            this.ktbExpirationDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbExpirationDate.Location = new System.Drawing.Point(3, 231);
            this.ktbExpirationDate.Name = "ktbExpirationDate";
            this.ktbExpirationDate.ReadOnly = true;
            this.ktbExpirationDate.Size = new System.Drawing.Size(291, 26);
            this.ktbExpirationDate.StateCommon.Back.Color1 = System.Drawing.Color.Silver;
            this.ktbExpirationDate.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
            this.ktbExpirationDate.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.ktbExpirationDate.StateCommon.Content.Color1 = System.Drawing.Color.DimGray;
            this.ktbExpirationDate.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbExpirationDate.StateCommon.Content.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.ktbExpirationDate.TabIndex = 80;
            this.ktbExpirationDate.WordWrap = false;
            // 
            // buttonSpecAny2
            // 
            this.buttonSpecAny2.Enabled = Krypton.Toolkit.ButtonEnabled.False;
            this.buttonSpecAny2.Image = ((System.Drawing.Image)(resources.GetObject("buttonSpecAny2.Image")));
            this.buttonSpecAny2.UniqueName = "d9c0abcc9731436d9232b9630681f55a";
            // 
            // ktbMark
            // 
            this.ktbMark.AllowButtonSpecToolTips = true;
            this.ktbMark.ButtonSpecs.Add(this.buttonSpecAny1);
            this.tlpCommon.SetColumnSpan(this.ktbMark, 2);
            this.ktbMark.CueHint.Color1 = System.Drawing.Color.Black;
            this.ktbMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbMark.Location = new System.Drawing.Point(3, 179);
            this.ktbMark.Name = "ktbMark";
            this.ktbMark.ReadOnly = true;
            this.ktbMark.Size = new System.Drawing.Size(588, 26);
            this.ktbMark.StateCommon.Back.Color1 = System.Drawing.Color.Silver;
            this.ktbMark.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
            this.ktbMark.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.ktbMark.StateCommon.Content.Color1 = System.Drawing.Color.DimGray;
            this.ktbMark.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbMark.StateCommon.Content.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.ktbMark.TabIndex = 78;
            this.ktbMark.WordWrap = false;
            // 
            // buttonSpecAny1
            // 
            this.buttonSpecAny1.Enabled = Krypton.Toolkit.ButtonEnabled.False;
            this.buttonSpecAny1.Image = ((System.Drawing.Image)(resources.GetObject("buttonSpecAny1.Image")));
            this.buttonSpecAny1.UniqueName = "d9c0abcc9731436d9232b9630681f55a";
            // 
            // ktbObject
            // 
            this.ktbObject.AllowButtonSpecToolTips = true;
            this.ktbObject.ButtonSpecs.Add(this.bsaOpenObjects);
            this.ktbObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbObject.Location = new System.Drawing.Point(300, 75);
            this.ktbObject.Name = "ktbObject";
            this.ktbObject.ReadOnly = true;
            this.ktbObject.Size = new System.Drawing.Size(291, 26);
            this.ktbObject.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
            this.ktbObject.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.ktbObject.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbObject.TabIndex = 75;
            this.ktbObject.WordWrap = false;
            // 
            // bsaOpenObjects
            // 
            this.bsaOpenObjects.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaOpenObjects.Text = "...";
            this.bsaOpenObjects.ToolTipTitle = "Выбор партнёра из справочника";
            this.bsaOpenObjects.UniqueName = "543240a82c034aa0b42800c884716fd9";
            this.bsaOpenObjects.Click += new System.EventHandler(this.bsaOpenObjects_Click);
            // 
            // ktbGood
            // 
            this.ktbGood.AllowButtonSpecToolTips = true;
            this.ktbGood.ButtonSpecs.Add(this.bsaOpenGoods);
            this.ktbGood.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbGood.Location = new System.Drawing.Point(300, 23);
            this.ktbGood.Name = "ktbGood";
            this.ktbGood.ReadOnly = true;
            this.ktbGood.Size = new System.Drawing.Size(291, 26);
            this.ktbGood.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
            this.ktbGood.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.ktbGood.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbGood.TabIndex = 72;
            this.ktbGood.WordWrap = false;
            // 
            // bsaOpenGoods
            // 
            this.bsaOpenGoods.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaOpenGoods.Text = "...";
            this.bsaOpenGoods.ToolTipTitle = "Выбор партнёра из справочника";
            this.bsaOpenGoods.UniqueName = "543240a82c034aa0b42800c884716fd9";
            this.bsaOpenGoods.Click += new System.EventHandler(this.bsaOpenGoods_Click);
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblName.Location = new System.Drawing.Point(3, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(291, 20);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Название";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblNote
            // 
            this.lblNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNote.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNote.Location = new System.Drawing.Point(3, 104);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(291, 20);
            this.lblNote.TabIndex = 2;
            this.lblNote.Text = "Примечание";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStatus.Location = new System.Drawing.Point(3, 52);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(291, 20);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Состояние";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Location = new System.Drawing.Point(3, 75);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(291, 26);
            this.cbStatus.TabIndex = 5;
            // 
            // lblGood
            // 
            this.lblGood.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGood.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGood.Location = new System.Drawing.Point(300, 0);
            this.lblGood.Name = "lblGood";
            this.lblGood.Size = new System.Drawing.Size(291, 20);
            this.lblGood.TabIndex = 6;
            this.lblGood.Text = "Товар";
            this.lblGood.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ktbName
            // 
            this.ktbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbName.Location = new System.Drawing.Point(3, 23);
            this.ktbName.Margin = new System.Windows.Forms.Padding(3, 3, 2, 3);
            this.ktbName.MaxLength = 50;
            this.ktbName.Name = "ktbName";
            this.ktbName.Size = new System.Drawing.Size(292, 26);
            this.ktbName.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
            this.ktbName.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.ktbName.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbName.StateCommon.Content.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.ktbName.StateNormal.Content.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbName.TabIndex = 73;
            // 
            // ktbNote
            // 
            this.tlpCommon.SetColumnSpan(this.ktbNote, 2);
            this.ktbNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbNote.Location = new System.Drawing.Point(3, 127);
            this.ktbNote.MaxLength = 255;
            this.ktbNote.Name = "ktbNote";
            this.ktbNote.Size = new System.Drawing.Size(588, 26);
            this.ktbNote.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
            this.ktbNote.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.ktbNote.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbNote.TabIndex = 74;
            // 
            // lblObject
            // 
            this.lblObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblObject.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblObject.Location = new System.Drawing.Point(300, 52);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new System.Drawing.Size(291, 20);
            this.lblObject.TabIndex = 76;
            this.lblObject.Text = "Объект";
            this.lblObject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblMark
            // 
            this.lblMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMark.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMark.Location = new System.Drawing.Point(3, 156);
            this.lblMark.Name = "lblMark";
            this.lblMark.Size = new System.Drawing.Size(291, 20);
            this.lblMark.TabIndex = 77;
            this.lblMark.Text = "Активная марка";
            this.lblMark.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExpirationDate.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblExpirationDate.Location = new System.Drawing.Point(3, 208);
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.Size = new System.Drawing.Size(291, 20);
            this.lblExpirationDate.TabIndex = 79;
            this.lblExpirationDate.Text = "Срок годности";
            this.lblExpirationDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblOpenDate
            // 
            this.lblOpenDate.AutoSize = true;
            this.lblOpenDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOpenDate.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOpenDate.Location = new System.Drawing.Point(300, 208);
            this.lblOpenDate.Name = "lblOpenDate";
            this.lblOpenDate.Size = new System.Drawing.Size(291, 20);
            this.lblOpenDate.TabIndex = 81;
            this.lblOpenDate.Text = "Дата подключения";
            this.lblOpenDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ktbOpenDate
            // 
            this.ktbOpenDate.AllowButtonSpecToolTips = true;
            this.ktbOpenDate.ButtonSpecs.Add(this.buttonSpecAny3);
            this.ktbOpenDate.CueHint.Color1 = System.Drawing.Color.Black;
            this.ktbOpenDate.Location = new System.Drawing.Point(300, 231);
            this.ktbOpenDate.Name = "ktbOpenDate";
            this.ktbOpenDate.ReadOnly = true;
            this.ktbOpenDate.Size = new System.Drawing.Size(291, 26);
            this.ktbOpenDate.StateCommon.Back.Color1 = System.Drawing.Color.Silver;
            this.ktbOpenDate.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
            this.ktbOpenDate.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.ktbOpenDate.StateCommon.Content.Color1 = System.Drawing.Color.DimGray;
            this.ktbOpenDate.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbOpenDate.StateCommon.Content.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.ktbOpenDate.TabIndex = 82;
            this.ktbOpenDate.WordWrap = false;
            // 
            // buttonSpecAny3
            // 
            this.buttonSpecAny3.Enabled = Krypton.Toolkit.ButtonEnabled.False;
            this.buttonSpecAny3.Image = ((System.Drawing.Image)(resources.GetObject("buttonSpecAny3.Image")));
            this.buttonSpecAny3.UniqueName = "d9c0abcc9731436d9232b9630681f55a";
            // 
            // kpHistory
            // 
            this.kpHistory.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kpHistory.Flags = 65534;
            this.kpHistory.LastVisibleSet = true;
            this.kpHistory.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpHistory.Name = "kpHistory";
            this.kpHistory.Size = new System.Drawing.Size(594, 261);
            this.kpHistory.Text = "История";
            this.kpHistory.ToolTipTitle = "Page ToolTip";
            this.kpHistory.UniqueName = "7c8ec6a6c71c46668f9899d4d9a2f17d";
            this.kpHistory.Visible = false;
            // 
            // tlpForm
            // 
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.flpTop, 0, 0);
            this.tlpForm.Controls.Add(this.knMain, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 2;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Size = new System.Drawing.Size(598, 344);
            this.tlpForm.TabIndex = 18;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(598, 50);
            this.flpTop.TabIndex = 78;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new System.Drawing.Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.Size = new System.Drawing.Size(202, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            this.kbSave.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new System.EventHandler(this.tsbSaveApply_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbClose.Location = new System.Drawing.Point(211, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            // 
            // FBeerTapEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 249);
            this.ClientSize = new System.Drawing.Size(604, 347);
            this.Controls.Add(this.tlpForm);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FBeerTapEdit";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Кран";
            this.Load += new System.EventHandler(this.FBeerTapEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.knMain)).EndInit();
            this.knMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpMain)).EndInit();
            this.kpMain.ResumeLayout(false);
            this.tlpCommon.ResumeLayout(false);
            this.tlpCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpHistory)).EndInit();
            this.tlpForm.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Krypton.Navigator.KryptonNavigator knMain;
        private Krypton.Navigator.KryptonPage kpMain;
        private Krypton.Navigator.KryptonPage kpHistory;
        private System.Windows.Forms.TableLayoutPanel tlpCommon;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Label lblGood;
        private Krypton.Toolkit.KryptonTextBox ktbGood;
        private Krypton.Toolkit.ButtonSpecAny bsaOpenGoods;
        private Krypton.Toolkit.KryptonTextBox ktbName;
        private Krypton.Toolkit.KryptonTextBox ktbNote;
        private Krypton.Toolkit.KryptonTextBox ktbObject;
        private Krypton.Toolkit.ButtonSpecAny bsaOpenObjects;
        private System.Windows.Forms.Label lblObject;
        private System.Windows.Forms.Label lblMark;
        private Krypton.Toolkit.KryptonTextBox ktbMark;
        private Krypton.Toolkit.ButtonSpecAny buttonSpecAny1;
        private Krypton.Toolkit.KryptonTextBox ktbExpirationDate;
        private Krypton.Toolkit.ButtonSpecAny buttonSpecAny2;
        private System.Windows.Forms.Label lblExpirationDate;
        private System.Windows.Forms.Label lblOpenDate;
        private Krypton.Toolkit.KryptonTextBox ktbOpenDate;
        private Krypton.Toolkit.ButtonSpecAny buttonSpecAny3;
        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
    }
}
