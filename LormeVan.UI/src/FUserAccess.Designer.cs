namespace LormeVan.UI
{
    partial class FUserAccess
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FUserAccess));
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.kgbUsers = new Krypton.Toolkit.KryptonGroupBox();
            this.tvUsers = new System.Windows.Forms.TreeView();
            this.kdnMain = new Krypton.Navigator.KryptonNavigator();
            this.kpConfigurations = new Krypton.Navigator.KryptonPage();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tlpConfigurations = new System.Windows.Forms.TableLayoutPanel();
            this.kpAccessMenu = new Krypton.Navigator.KryptonPage();
            this.tvMenu = new System.Windows.Forms.TreeView();
            this.lblMenuHint = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ktbSearch = new Krypton.Toolkit.KryptonTextBox();
            this.bsaClear = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaSearch = new Krypton.Toolkit.ButtonSpecAny();
            this.cmsUsers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCopyRules = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiApplyRules = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiApplyToGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpForm.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbUsers.Panel)).BeginInit();
            this.kgbUsers.Panel.SuspendLayout();
            this.kgbUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kdnMain)).BeginInit();
            this.kdnMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpConfigurations)).BeginInit();
            this.kpConfigurations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpAccessMenu)).BeginInit();
            this.kpAccessMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cmsUsers.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpForm
            // 
            this.tlpForm.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.ColumnCount = 2;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 246F));
            this.tlpForm.Controls.Add(this.flpTop, 0, 0);
            this.tlpForm.Controls.Add(this.tlpMain, 0, 1);
            this.tlpForm.Controls.Add(this.panel1, 1, 0);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 2;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Size = new System.Drawing.Size(690, 422);
            this.tlpForm.TabIndex = 14;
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
            this.flpTop.Size = new System.Drawing.Size(372, 50);
            this.flpTop.TabIndex = 57;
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
            this.kbSave.Values.Image = LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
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
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpForm.SetColumnSpan(this.tlpMain, 2);
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.kgbUsers, 0, 0);
            this.tlpMain.Controls.Add(this.kdnMain, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 50);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 372F));
            this.tlpMain.Size = new System.Drawing.Size(690, 372);
            this.tlpMain.TabIndex = 14;
            // 
            // kgbUsers
            // 
            this.kgbUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbUsers.Location = new System.Drawing.Point(3, 3);
            this.kgbUsers.Panel.Controls.Add(this.tvUsers);
            this.kgbUsers.Size = new System.Drawing.Size(254, 366);
            this.kgbUsers.TabIndex = 2;
            this.kgbUsers.Values.Heading = "Пользователи";
            // 
            // tvUsers
            // 
            this.tvUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvUsers.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tvUsers.FullRowSelect = true;
            this.tvUsers.HideSelection = false;
            this.tvUsers.Location = new System.Drawing.Point(0, 0);
            this.tvUsers.Name = "tvUsers";
            this.tvUsers.ShowNodeToolTips = true;
            this.tvUsers.Size = new System.Drawing.Size(250, 342);
            this.tvUsers.TabIndex = 0;
            this.tvUsers.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvUsers_BeforeCollapse);
            this.tvUsers.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvUsers_BeforeExpand);
            this.tvUsers.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvUsers_BeforeSelect);
            this.tvUsers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvUsers_AfterSelect);
            this.tvUsers.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvUsers_NodeMouseClick);
            // 
            // kdnMain
            // 
            this.kdnMain.Bar.BarMapExtraText = Krypton.Navigator.MapKryptonPageText.None;
            this.kdnMain.Bar.BarMapImage = Krypton.Navigator.MapKryptonPageImage.Small;
            this.kdnMain.Bar.BarMapText = Krypton.Navigator.MapKryptonPageText.TextTitle;
            this.kdnMain.Bar.BarMultiline = Krypton.Navigator.BarMultiline.Singleline;
            this.kdnMain.Bar.BarOrientation = Krypton.Toolkit.VisualOrientation.Top;
            this.kdnMain.Bar.CheckButtonStyle = Krypton.Toolkit.ButtonStyle.Standalone;
            this.kdnMain.Bar.ItemAlignment = Krypton.Toolkit.RelativePositionAlign.Near;
            this.kdnMain.Bar.ItemMaximumSize = new System.Drawing.Size(200, 200);
            this.kdnMain.Bar.ItemMinimumSize = new System.Drawing.Size(20, 20);
            this.kdnMain.Bar.ItemOrientation = Krypton.Toolkit.ButtonOrientation.Auto;
            this.kdnMain.Bar.ItemSizing = Krypton.Navigator.BarItemSizing.SameHeight;
            this.kdnMain.Bar.TabBorderStyle = Krypton.Toolkit.TabBorderStyle.OneNote;
            this.kdnMain.Bar.TabStyle = Krypton.Toolkit.TabStyle.OneNote;
            this.kdnMain.Button.ButtonDisplayLogic = Krypton.Navigator.ButtonDisplayLogic.NextPrevious;
            this.kdnMain.Button.CloseButtonAction = Krypton.Navigator.CloseButtonAction.RemovePageAndDispose;
            this.kdnMain.Button.CloseButtonDisplay = Krypton.Navigator.ButtonDisplay.Hide;
            this.kdnMain.Button.ContextButtonAction = Krypton.Navigator.ContextButtonAction.SelectPage;
            this.kdnMain.Button.ContextButtonDisplay = Krypton.Navigator.ButtonDisplay.Hide;
            this.kdnMain.Button.ContextMenuMapImage = Krypton.Navigator.MapKryptonPageImage.Small;
            this.kdnMain.Button.ContextMenuMapText = Krypton.Navigator.MapKryptonPageText.TextTitle;
            this.kdnMain.Button.NextButtonAction = Krypton.Navigator.DirectionButtonAction.ModeAppropriateAction;
            this.kdnMain.Button.NextButtonDisplay = Krypton.Navigator.ButtonDisplay.Logic;
            this.kdnMain.Button.PreviousButtonAction = Krypton.Navigator.DirectionButtonAction.ModeAppropriateAction;
            this.kdnMain.Button.PreviousButtonDisplay = Krypton.Navigator.ButtonDisplay.Logic;
            this.kdnMain.ControlKryptonFormFeatures = false;
            this.kdnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kdnMain.Location = new System.Drawing.Point(191, 3);
            this.kdnMain.NavigatorMode = Krypton.Navigator.NavigatorMode.BarTabGroup;
            this.kdnMain.Owner = null;
            this.kdnMain.PageBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kdnMain.Pages.AddRange(new Krypton.Navigator.KryptonPage[] {
            this.kpConfigurations,
            this.kpAccessMenu});
            this.kdnMain.SelectedIndex = 0;
            this.kdnMain.Size = new System.Drawing.Size(424, 366);
            this.kdnMain.StateCommon.HeaderGroup.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kdnMain.StateCommon.HeaderGroup.Border.Rounding = 4F;
            this.kdnMain.StateCommon.Panel.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.kdnMain.StateCommon.Panel.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.kdnMain.TabIndex = 3;
            this.kdnMain.Text = "kryptonDockableNavigator1";
            this.kdnMain.Selecting += new System.EventHandler<Krypton.Navigator.KryptonPageCancelEventArgs>(this.kdnMain_Selecting);
            // 
            // kpConfigurations
            // 
            this.kpConfigurations.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kpConfigurations.AutoScroll = true;
            this.kpConfigurations.Controls.Add(this.lblMessage);
            this.kpConfigurations.Controls.Add(this.tlpConfigurations);
            this.kpConfigurations.Flags = 65534;
            this.kpConfigurations.LastVisibleSet = true;
            this.kpConfigurations.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpConfigurations.Name = "kpConfigurations";
            this.kpConfigurations.Size = new System.Drawing.Size(420, 333);
            this.kpConfigurations.StateCommon.HeaderGroup.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.kpConfigurations.StateCommon.HeaderGroup.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.kpConfigurations.Text = "Настройки";
            this.kpConfigurations.ToolTipTitle = "Page ToolTip";
            this.kpConfigurations.UniqueName = "a3d214ce19e846b29adf8e5866df67f4";
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMessage.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMessage.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblMessage.Location = new System.Drawing.Point(0, 295);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(420, 27);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "Совпадений не найдено";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMessage.Visible = false;
            // 
            // tlpConfigurations
            // 
            this.tlpConfigurations.AutoSize = true;
            this.tlpConfigurations.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpConfigurations.BackColor = System.Drawing.Color.Transparent;
            this.tlpConfigurations.ColumnCount = 2;
            this.tlpConfigurations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpConfigurations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConfigurations.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpConfigurations.Location = new System.Drawing.Point(0, 0);
            this.tlpConfigurations.Margin = new System.Windows.Forms.Padding(0);
            this.tlpConfigurations.Name = "tlpConfigurations";
            this.tlpConfigurations.RowCount = 1;
            this.tlpConfigurations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 295F));
            this.tlpConfigurations.Size = new System.Drawing.Size(420, 295);
            this.tlpConfigurations.TabIndex = 0;
            // 
            // kpAccessMenu
            // 
            this.kpAccessMenu.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kpAccessMenu.Controls.Add(this.lblMenuHint);
            this.kpAccessMenu.Controls.Add(this.tvMenu);
            this.kpAccessMenu.Flags = 65534;
            this.kpAccessMenu.LastVisibleSet = true;
            this.kpAccessMenu.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpAccessMenu.Name = "kpAccessMenu";
            this.kpAccessMenu.Size = new System.Drawing.Size(400, 269);
            this.kpAccessMenu.Text = "Доступ к меню";
            this.kpAccessMenu.ToolTipTitle = "Page ToolTip";
            this.kpAccessMenu.UniqueName = "de95b38c71b04f8aaa4408211d0f89db";
            // 
            // tvMenu
            // 
            this.tvMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvMenu.CheckBoxes = true;
            this.tvMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMenu.Location = new System.Drawing.Point(0, 0);
            this.tvMenu.Name = "tvMenu";
            this.tvMenu.Size = new System.Drawing.Size(400, 269);
            this.tvMenu.TabIndex = 0;
            this.tvMenu.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvMenu_AfterCheck);
            // 
            // lblMenuHint
            // 
            this.lblMenuHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMenuHint.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMenuHint.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblMenuHint.Location = new System.Drawing.Point(0, 0);
            this.lblMenuHint.Name = "lblMenuHint";
            this.lblMenuHint.Size = new System.Drawing.Size(400, 269);
            this.lblMenuHint.TabIndex = 1;
            this.lblMenuHint.Text = "У группы нет своих прав. Выберите пользователя.";
            this.lblMenuHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMenuHint.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.ktbSearch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(372, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(246, 50);
            this.panel1.TabIndex = 58;
            // 
            // ktbSearch
            // 
            this.ktbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ktbSearch.ButtonSpecs.Add(this.bsaClear);
            this.ktbSearch.ButtonSpecs.Add(this.bsaSearch);
            this.ktbSearch.CueHint.Color1 = System.Drawing.Color.DimGray;
            this.ktbSearch.CueHint.CueHintText = "Поиск";
            this.ktbSearch.CueHint.Font = new System.Drawing.Font("Segoe UI Variable Display", 12F);
            this.ktbSearch.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbSearch.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbSearch.Location = new System.Drawing.Point(12, 10);
            this.ktbSearch.Name = "ktbSearch";
            this.ktbSearch.Size = new System.Drawing.Size(225, 31);
            this.ktbSearch.StateActive.Back.Color1 = System.Drawing.Color.White;
            this.ktbSearch.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ktbSearch.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.ktbSearch.StateCommon.Border.Rounding = 4F;
            this.ktbSearch.StateCommon.Content.Font = new System.Drawing.Font("Segoe UI Variable Display", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSearch.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ktbSearch.TabIndex = 0;
            this.ktbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ktbSearch_KeyDown);
            // 
            // bsaClear
            // 
            this.bsaClear.Image = ((System.Drawing.Image)(resources.GetObject("bsaClear.Image")));
            this.bsaClear.UniqueName = "4a2e486d1b0e4b7982aa09a654241ef8";
            this.bsaClear.Click += new System.EventHandler(this.bsaClear_Click);
            // 
            // bsaSearch
            // 
            this.bsaSearch.Image = ((System.Drawing.Image)(resources.GetObject("bsaSearch.Image")));
            this.bsaSearch.UniqueName = "3d5900441b10422fa318c89825575cfb";
            this.bsaSearch.Click += new System.EventHandler(this.bsaSearch_Click);
            // 
            // cmsUsers
            // 
            this.cmsUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCopyRules,
            this.tsmiApplyRules,
            this.tsmiApplyToGroup,
            this.toolStripMenuItem1,
            this.tsmiDefault});
            this.cmsUsers.Name = "cmsUsers";
            this.cmsUsers.Size = new System.Drawing.Size(160, 76);
            this.cmsUsers.Opening += new System.ComponentModel.CancelEventHandler(this.CmsUsers_Opening);
            // 
            // tsmiCopyRules
            // 
            this.tsmiCopyRules.Image = LormeVan.UI.Properties.Resources.Copy;
            this.tsmiCopyRules.Name = "tsmiCopyRules";
            this.tsmiCopyRules.Size = new System.Drawing.Size(159, 22);
            this.tsmiCopyRules.Text = "Копировать";
            this.tsmiCopyRules.Click += new System.EventHandler(this.tsmiCopyRules_Click);
            // 
            // tsmiApplyRules
            // 
            this.tsmiApplyRules.Image = LormeVan.UI.Properties.Resources.OK_Black;
            this.tsmiApplyRules.Name = "tsmiApplyRules";
            this.tsmiApplyRules.Size = new System.Drawing.Size(159, 22);
            this.tsmiApplyRules.Text = "Применить";
            this.tsmiApplyRules.Click += new System.EventHandler(this.tsmiApplyRules_Click);
            // 
            // tsmiApplyToGroup
            // 
            this.tsmiApplyToGroup.Image = LormeVan.UI.Properties.Resources.OK_Black;
            this.tsmiApplyToGroup.Name = "tsmiApplyToGroup";
            this.tsmiApplyToGroup.Size = new System.Drawing.Size(159, 22);
            this.tsmiApplyToGroup.Text = "Применить к группе";
            this.tsmiApplyToGroup.Visible = false;
            this.tsmiApplyToGroup.Click += new System.EventHandler(this.tsmiApplyToGroup_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(156, 6);
            // 
            // tsmiDefault
            // 
            this.tsmiDefault.Name = "tsmiDefault";
            this.tsmiDefault.Size = new System.Drawing.Size(159, 22);
            this.tsmiDefault.Text = "По умолчанию";
            this.tsmiDefault.Click += new System.EventHandler(this.tsmiDefault_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ID";
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn2.HeaderText = "Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "LanguageID";
            this.dataGridViewTextBoxColumn3.HeaderText = "LanguageID";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "DocFileName";
            this.dataGridViewTextBoxColumn4.HeaderText = "FileName";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "DocFilePath";
            this.dataGridViewTextBoxColumn5.HeaderText = "FilePath";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Priority";
            this.dataGridViewTextBoxColumn6.HeaderText = "Priority";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "Country";
            this.dataGridViewTextBoxColumn7.HeaderText = "Country";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Visible = false;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "Language";
            this.dataGridViewTextBoxColumn8.HeaderText = "Language";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Visible = false;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn9.DataPropertyName = "ID";
            this.dataGridViewTextBoxColumn9.HeaderText = "ID";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Visible = false;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn10.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn10.HeaderText = "Name";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Visible = false;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "LanguageID";
            this.dataGridViewTextBoxColumn11.HeaderText = "LanguageID";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Visible = false;
            // 
            // FUserAccess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(696, 425);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(712, 100);
            this.Name = "FUserAccess";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Права доступа";
            this.Load += new System.EventHandler(this.FUserAccess_Load);
            this.tlpForm.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbUsers.Panel)).EndInit();
            this.kgbUsers.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbUsers)).EndInit();
            this.kgbUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kdnMain)).EndInit();
            this.kdnMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpConfigurations)).EndInit();
            this.kpConfigurations.ResumeLayout(false);
            this.kpConfigurations.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpAccessMenu)).EndInit();
            this.kpAccessMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.cmsUsers.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TreeView tvUsers;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.TreeView tvMenu;
        private System.Windows.Forms.Label lblMenuHint;
        private System.Windows.Forms.TableLayoutPanel tlpConfigurations;
        private System.Windows.Forms.ContextMenuStrip cmsUsers;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyRules;
        private System.Windows.Forms.ToolStripMenuItem tsmiApplyRules;
        private System.Windows.Forms.ToolStripMenuItem tsmiApplyToGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiDefault;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonGroupBox kgbUsers;
        private System.Windows.Forms.Panel panel1;
        private Krypton.Toolkit.KryptonTextBox ktbSearch;
        private Krypton.Toolkit.ButtonSpecAny bsaSearch;
        private Krypton.Navigator.KryptonNavigator kdnMain;
        private Krypton.Navigator.KryptonPage kpConfigurations;
        private Krypton.Navigator.KryptonPage kpAccessMenu;
        private Krypton.Toolkit.ButtonSpecAny bsaClear;
        private System.Windows.Forms.Label lblMessage;
    }
}
