namespace LormeVan.UI
{
    partial class FLoyalityRuleEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLoyalityRuleEdit));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Общие условия");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Условия для позиций");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Общие действия");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Действия для позиций");
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.ktbNote = new Krypton.Toolkit.KryptonTextBox();
            this.tlpRule = new System.Windows.Forms.TableLayoutPanel();
            this.lblTypeStart = new System.Windows.Forms.Label();
            this.nudPriority = new System.Windows.Forms.NumericUpDown();
            this.lblPriority = new System.Windows.Forms.Label();
            this.dtpValidityDate = new System.Windows.Forms.DateTimePicker();
            this.lblValidityDate = new System.Windows.Forms.Label();
            this.ktbName = new Krypton.Toolkit.KryptonTextBox();
            this.ktbObject = new Krypton.Toolkit.KryptonTextBox();
            this.bsaClear = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaSelectObject = new Krypton.Toolkit.ButtonSpecAny();
            this.lblObject = new System.Windows.Forms.Label();
            this.lblRuleName = new System.Windows.Forms.Label();
            this.cbTypeStart = new System.Windows.Forms.ComboBox();
            this.kdnMain = new Krypton.Docking.KryptonDockableNavigator();
            this.kpWizard = new Krypton.Navigator.KryptonPage();
            this.tlpWizard = new System.Windows.Forms.TableLayoutPanel();
            this.khgDescription = new Krypton.Toolkit.KryptonHeaderGroup();
            this.fctbDescription = new FastColoredTextBoxNS.FastColoredTextBox();
            this.khgLeft = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgAddNode = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.cmsAddNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tvMain = new System.Windows.Forms.TreeView();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.kryptonPage2 = new Krypton.Navigator.KryptonPage();
            this.fctbScript = new FastColoredTextBoxNS.FastColoredTextBox();
            this.cbUseOnlyScript = new System.Windows.Forms.CheckBox();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.tlpMain.SuspendLayout();
            this.tlpRule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdnMain)).BeginInit();
            this.kdnMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpWizard)).BeginInit();
            this.kpWizard.SuspendLayout();
            this.tlpWizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgDescription.Panel)).BeginInit();
            this.khgDescription.Panel.SuspendLayout();
            this.khgDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fctbDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgLeft.Panel)).BeginInit();
            this.khgLeft.Panel.SuspendLayout();
            this.khgLeft.SuspendLayout();
            this.cmsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
            this.kryptonPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fctbScript)).BeginInit();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.ktbNote, 0, 3);
            this.tlpMain.Controls.Add(this.tlpRule, 0, 1);
            this.tlpMain.Controls.Add(this.kdnMain, 0, 2);
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(3, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(678, 519);
            this.tlpMain.TabIndex = 0;
            // 
            // ktbNote
            // 
            this.tlpMain.SetColumnSpan(this.ktbNote, 2);
            this.ktbNote.CueHint.Color1 = System.Drawing.Color.DarkGray;
            this.ktbNote.CueHint.CueHintText = "Примечание";
            this.ktbNote.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbNote.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbNote.Location = new System.Drawing.Point(3, 489);
            this.ktbNote.Name = "ktbNote";
            this.ktbNote.Size = new System.Drawing.Size(672, 27);
            this.ktbNote.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.ktbNote.StateCommon.Border.Rounding = 4F;
            this.ktbNote.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbNote.StateCommon.Content.Padding = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.ktbNote.TabIndex = 20;
            // 
            // tlpRule
            // 
            this.tlpRule.ColumnCount = 3;
            this.tlpRule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76.74419F));
            this.tlpRule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.25581F));
            this.tlpRule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 333F));
            this.tlpRule.Controls.Add(this.lblTypeStart, 2, 2);
            this.tlpRule.Controls.Add(this.nudPriority, 1, 3);
            this.tlpRule.Controls.Add(this.lblPriority, 1, 2);
            this.tlpRule.Controls.Add(this.dtpValidityDate, 0, 3);
            this.tlpRule.Controls.Add(this.lblValidityDate, 0, 2);
            this.tlpRule.Controls.Add(this.ktbName, 0, 1);
            this.tlpRule.Controls.Add(this.ktbObject, 2, 1);
            this.tlpRule.Controls.Add(this.lblObject, 2, 0);
            this.tlpRule.Controls.Add(this.lblRuleName, 0, 0);
            this.tlpRule.Controls.Add(this.cbTypeStart, 2, 3);
            this.tlpRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRule.Location = new System.Drawing.Point(0, 50);
            this.tlpRule.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRule.Name = "tlpRule";
            this.tlpRule.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tlpRule.RowCount = 5;
            this.tlpRule.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRule.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpRule.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRule.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRule.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRule.Size = new System.Drawing.Size(678, 105);
            this.tlpRule.TabIndex = 18;
            // 
            // lblTypeStart
            // 
            this.lblTypeStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTypeStart.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTypeStart.Location = new System.Drawing.Point(341, 54);
            this.lblTypeStart.Margin = new System.Windows.Forms.Padding(0);
            this.lblTypeStart.Name = "lblTypeStart";
            this.lblTypeStart.Size = new System.Drawing.Size(334, 20);
            this.lblTypeStart.TabIndex = 30;
            this.lblTypeStart.Text = "Тип запуска";
            this.lblTypeStart.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nudPriority
            // 
            this.nudPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudPriority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudPriority.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudPriority.Location = new System.Drawing.Point(266, 77);
            this.nudPriority.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudPriority.Name = "nudPriority";
            this.nudPriority.Size = new System.Drawing.Size(72, 21);
            this.nudPriority.TabIndex = 29;
            // 
            // lblPriority
            // 
            this.lblPriority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPriority.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPriority.Location = new System.Drawing.Point(263, 54);
            this.lblPriority.Margin = new System.Windows.Forms.Padding(0);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(78, 20);
            this.lblPriority.TabIndex = 28;
            this.lblPriority.Text = "Приоритет";
            this.lblPriority.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtpValidityDate
            // 
            this.dtpValidityDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpValidityDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtpValidityDate.Location = new System.Drawing.Point(6, 77);
            this.dtpValidityDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpValidityDate.Name = "dtpValidityDate";
            this.dtpValidityDate.Size = new System.Drawing.Size(254, 21);
            this.dtpValidityDate.TabIndex = 27;
            this.dtpValidityDate.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // lblValidityDate
            // 
            this.lblValidityDate.BackColor = System.Drawing.Color.Transparent;
            this.lblValidityDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValidityDate.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblValidityDate.Location = new System.Drawing.Point(3, 54);
            this.lblValidityDate.Margin = new System.Windows.Forms.Padding(0);
            this.lblValidityDate.Name = "lblValidityDate";
            this.lblValidityDate.Size = new System.Drawing.Size(260, 20);
            this.lblValidityDate.TabIndex = 26;
            this.lblValidityDate.Text = "Срок действия до";
            this.lblValidityDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ktbName
            // 
            this.tlpRule.SetColumnSpan(this.ktbName, 2);
            this.ktbName.CueHint.Color1 = System.Drawing.Color.DarkGray;
            this.ktbName.CueHint.CueHintText = "Введите название правила лояльности";
            this.ktbName.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbName.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbName.Cursor = System.Windows.Forms.Cursors.Cross;
            this.ktbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbName.Location = new System.Drawing.Point(6, 23);
            this.ktbName.Name = "ktbName";
            this.ktbName.Size = new System.Drawing.Size(332, 27);
            this.ktbName.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.ktbName.StateCommon.Border.Rounding = 4F;
            this.ktbName.StateCommon.Content.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbName.StateCommon.Content.Padding = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.ktbName.TabIndex = 0;
            // 
            // ktbObject
            // 
            this.ktbObject.ButtonSpecs.Add(this.bsaClear);
            this.ktbObject.ButtonSpecs.Add(this.bsaSelectObject);
            this.ktbObject.CueHint.Color1 = System.Drawing.Color.DarkGray;
            this.ktbObject.CueHint.CueHintText = "Объект не выбран";
            this.ktbObject.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbObject.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbObject.Location = new System.Drawing.Point(344, 23);
            this.ktbObject.Name = "ktbObject";
            this.ktbObject.ReadOnly = true;
            this.ktbObject.Size = new System.Drawing.Size(328, 27);
            this.ktbObject.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.ktbObject.StateCommon.Border.Rounding = 4F;
            this.ktbObject.StateCommon.Content.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbObject.StateCommon.Content.Padding = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.ktbObject.TabIndex = 25;
            this.ktbObject.WordWrap = false;
            // 
            // bsaClear
            // 
            this.bsaClear.Image = ((System.Drawing.Image)(resources.GetObject("bsaClear.Image")));
            this.bsaClear.UniqueName = "0877cd05562e48879371056c8da45223";
            // 
            // bsaSelectObject
            // 
            this.bsaSelectObject.Text = "...";
            this.bsaSelectObject.UniqueName = "a96feb0be3cf40c3bf16912ed2392356";
            this.bsaSelectObject.Click += new System.EventHandler(this.bsaSelectObject_Click);
            // 
            // lblObject
            // 
            this.lblObject.BackColor = System.Drawing.Color.Transparent;
            this.lblObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblObject.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblObject.Location = new System.Drawing.Point(344, 0);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new System.Drawing.Size(328, 20);
            this.lblObject.TabIndex = 7;
            this.lblObject.Text = "Объект";
            this.lblObject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblRuleName
            // 
            this.lblRuleName.BackColor = System.Drawing.Color.Transparent;
            this.tlpRule.SetColumnSpan(this.lblRuleName, 2);
            this.lblRuleName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRuleName.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRuleName.Location = new System.Drawing.Point(3, 0);
            this.lblRuleName.Margin = new System.Windows.Forms.Padding(0);
            this.lblRuleName.Name = "lblRuleName";
            this.lblRuleName.Size = new System.Drawing.Size(338, 20);
            this.lblRuleName.TabIndex = 1;
            this.lblRuleName.Text = "Название";
            this.lblRuleName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbTypeStart
            // 
            this.cbTypeStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTypeStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypeStart.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbTypeStart.FormattingEnabled = true;
            this.cbTypeStart.Items.AddRange(new object[] {
            "Везде",
            "Фронт",
            "Бэк"});
            this.cbTypeStart.Location = new System.Drawing.Point(344, 77);
            this.cbTypeStart.Name = "cbTypeStart";
            this.cbTypeStart.Size = new System.Drawing.Size(328, 21);
            this.cbTypeStart.TabIndex = 31;
            // 
            // kdnMain
            // 
            this.kdnMain.AllowPageReorder = false;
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
            this.kdnMain.Group.GroupBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kdnMain.Group.GroupBorderStyle = Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kdnMain.Location = new System.Drawing.Point(3, 158);
            this.kdnMain.NavigatorMode = Krypton.Navigator.NavigatorMode.BarTabGroup;
            this.kdnMain.Owner = null;
            this.kdnMain.PageBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kdnMain.Pages.AddRange(new Krypton.Navigator.KryptonPage[] {
            this.kpWizard,
            this.kryptonPage2});
            this.kdnMain.SelectedIndex = 0;
            this.kdnMain.Size = new System.Drawing.Size(672, 325);
            this.kdnMain.StateCommon.HeaderGroup.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kdnMain.StateCommon.HeaderGroup.Border.Rounding = 4F;
            this.kdnMain.StateCommon.Panel.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.kdnMain.StateCommon.Panel.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.kdnMain.StateCommon.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.kdnMain.StateCommon.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
            this.kdnMain.StateCommon.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
            this.kdnMain.StateCommon.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
            this.kdnMain.StateCommon.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
            this.kdnMain.StateCommon.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
            this.kdnMain.TabIndex = 19;
            this.kdnMain.Text = "kryptonDockableNavigator1";
            // 
            // kpWizard
            // 
            this.kpWizard.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kpWizard.Controls.Add(this.tlpWizard);
            this.kpWizard.Flags = 65534;
            this.kpWizard.ImageSmall = ((System.Drawing.Bitmap)(resources.GetObject("kpWizard.ImageSmall")));
            this.kpWizard.LastVisibleSet = true;
            this.kpWizard.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpWizard.Name = "kpWizard";
            this.kpWizard.Size = new System.Drawing.Size(668, 286);
            this.kpWizard.Text = "Мастер";
            this.kpWizard.ToolTipTitle = "Page ToolTip";
            this.kpWizard.UniqueName = "fbe2e75a5b7d4dd8b401c0ecc442360b";
            // 
            // tlpWizard
            // 
            this.tlpWizard.ColumnCount = 2;
            this.tlpWizard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpWizard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpWizard.Controls.Add(this.khgDescription, 1, 0);
            this.tlpWizard.Controls.Add(this.khgLeft, 0, 0);
            this.tlpWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpWizard.Location = new System.Drawing.Point(0, 0);
            this.tlpWizard.Name = "tlpWizard";
            this.tlpWizard.RowCount = 1;
            this.tlpWizard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpWizard.Size = new System.Drawing.Size(668, 286);
            this.tlpWizard.TabIndex = 0;
            // 
            // khgDescription
            // 
            this.khgDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgDescription.HeaderVisibleSecondary = false;
            this.khgDescription.Location = new System.Drawing.Point(334, 1);
            this.khgDescription.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            // 
            // khgDescription.Panel
            // 
            this.khgDescription.Panel.Controls.Add(this.fctbDescription);
            this.khgDescription.Size = new System.Drawing.Size(334, 285);
            this.khgDescription.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgDescription.TabIndex = 17;
            this.khgDescription.ValuesPrimary.Heading = "Описание";
            this.khgDescription.ValuesPrimary.Image = global::LormeVan.UI.Properties.Resources.ReportManager32;
            // 
            // fctbDescription
            // 
            this.fctbDescription.AutoCompleteBracketsList = new char[] {
        '(',
        ')',
        '{',
        '}',
        '[',
        ']',
        '\"',
        '\"',
        '\'',
        '\''};
            this.fctbDescription.AutoIndentCharsPatterns = "";
            this.fctbDescription.AutoScrollMinSize = new System.Drawing.Size(0, 14);
            this.fctbDescription.BackBrush = null;
            this.fctbDescription.CharHeight = 14;
            this.fctbDescription.CharWidth = 8;
            this.fctbDescription.CommentPrefix = null;
            this.fctbDescription.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.fctbDescription.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.fctbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fctbDescription.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.fctbDescription.IsReplaceMode = false;
            this.fctbDescription.LeftBracket = '<';
            this.fctbDescription.LeftBracket2 = '(';
            this.fctbDescription.Location = new System.Drawing.Point(0, 0);
            this.fctbDescription.Name = "fctbDescription";
            this.fctbDescription.Paddings = new System.Windows.Forms.Padding(0);
            this.fctbDescription.ReadOnly = true;
            this.fctbDescription.RightBracket = '>';
            this.fctbDescription.RightBracket2 = ')';
            this.fctbDescription.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.fctbDescription.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("fctbDescription.ServiceColors")));
            this.fctbDescription.ShowLineNumbers = false;
            this.fctbDescription.Size = new System.Drawing.Size(332, 248);
            this.fctbDescription.TabIndex = 1;
            this.fctbDescription.WordWrap = true;
            this.fctbDescription.Zoom = 100;
            this.fctbDescription.TextChanged += new System.EventHandler<FastColoredTextBoxNS.TextChangedEventArgs>(this.fctbDescription_TextChanged);
            // 
            // khgLeft
            // 
            this.khgLeft.ButtonSpecs.Add(this.bshgAddNode);
            this.khgLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgLeft.HeaderVisibleSecondary = false;
            this.khgLeft.Location = new System.Drawing.Point(0, 1);
            this.khgLeft.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            // 
            // khgLeft.Panel
            // 
            this.khgLeft.Panel.Controls.Add(this.tvMain);
            this.khgLeft.Size = new System.Drawing.Size(334, 285);
            this.khgLeft.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgLeft.TabIndex = 16;
            this.khgLeft.ValuesPrimary.Heading = "Условия и действия";
            this.khgLeft.ValuesPrimary.Image = global::LormeVan.UI.Properties.Resources.ReportManager32;
            // 
            // bshgAddNode
            // 
            this.bshgAddNode.ContextMenuStrip = this.cmsAddNode;
            this.bshgAddNode.Image = global::LormeVan.UI.Properties.Resources.Plus24;
            this.bshgAddNode.Text = "Добавить";
            this.bshgAddNode.UniqueName = "ffb11a6efb48486ebdbf84c098417925";
            // 
            // cmsAddNode
            // 
            this.cmsAddNode.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsAddNode.Name = "cmsAddNode";
            this.cmsAddNode.ShowImageMargin = false;
            this.cmsAddNode.Size = new System.Drawing.Size(36, 4);
            this.cmsAddNode.Opening += new System.ComponentModel.CancelEventHandler(this.cmsAddNode_Opening);
            this.cmsAddNode.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsAddNode_ItemClicked);
            // 
            // tvMain
            // 
            this.tvMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvMain.ContextMenuStrip = this.cmsMain;
            this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMain.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tvMain.Location = new System.Drawing.Point(0, 0);
            this.tvMain.Name = "tvMain";
            treeNode1.Name = "tnOperation";
            treeNode1.Text = "Общие условия";
            treeNode2.Name = "tnItemsOperation";
            treeNode2.Text = "Условия для позиций";
            treeNode3.Name = "tnAction";
            treeNode3.Text = "Общие действия";
            treeNode4.Name = "tnItemAction";
            treeNode4.Text = "Действия для позиций";
            this.tvMain.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            this.tvMain.Size = new System.Drawing.Size(332, 248);
            this.tvMain.TabIndex = 15;
            this.tvMain.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvMain_NodeMouseClick);
            // 
            // cmsMain
            // 
            this.cmsMain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEdit,
            this.toolStripMenuItem1,
            this.tsmiRemove});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(129, 54);
            this.cmsMain.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMain_Opening);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Size = new System.Drawing.Size(128, 22);
            this.tsmiEdit.Text = "Изменить";
            this.tsmiEdit.Click += new System.EventHandler(this.tsmiEdit_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(125, 6);
            // 
            // tsmiRemove
            // 
            this.tsmiRemove.Name = "tsmiRemove";
            this.tsmiRemove.Size = new System.Drawing.Size(128, 22);
            this.tsmiRemove.Text = "Удалить";
            this.tsmiRemove.Click += new System.EventHandler(this.tsmiRemove_Click);
            // 
            // kryptonPage2
            // 
            this.kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage2.Controls.Add(this.fctbScript);
            this.kryptonPage2.Controls.Add(this.cbUseOnlyScript);
            this.kryptonPage2.Flags = 65534;
            this.kryptonPage2.ImageSmall = ((System.Drawing.Bitmap)(resources.GetObject("kryptonPage2.ImageSmall")));
            this.kryptonPage2.LastVisibleSet = true;
            this.kryptonPage2.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage2.Name = "kryptonPage2";
            this.kryptonPage2.Size = new System.Drawing.Size(674, 286);
            this.kryptonPage2.Text = "Скрипт";
            this.kryptonPage2.ToolTipTitle = "Page ToolTip";
            this.kryptonPage2.UniqueName = "b4d999a5d1804d3cb462bc42346afa53";
            // 
            // fctbScript
            // 
            this.fctbScript.AutoCompleteBracketsList = new char[] {
        '(',
        ')',
        '{',
        '}',
        '[',
        ']',
        '\"',
        '\"',
        '\'',
        '\''};
            this.fctbScript.AutoIndentCharsPatterns = "\r\n^\\s*[\\w\\.]+(\\s\\w+)?\\s*(?<range>=)\\s*(?<range>[^;=]+);\r\n^\\s*(case|default)\\s*[^:]*(?<range>:)\\s*(?<range>[^;]+);\r\n";
            this.fctbScript.AutoScrollMinSize = new System.Drawing.Size(0, 14);
            this.fctbScript.BackBrush = null;
            this.fctbScript.BackColor = System.Drawing.Color.Transparent;
            this.fctbScript.BracketsHighlightStrategy = FastColoredTextBoxNS.BracketsHighlightStrategy.Strategy2;
            this.fctbScript.CharHeight = 14;
            this.fctbScript.CharWidth = 8;
            this.fctbScript.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.fctbScript.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.fctbScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fctbScript.IndentBackColor = System.Drawing.Color.Transparent;
            this.fctbScript.IsReplaceMode = false;
            this.fctbScript.Language = FastColoredTextBoxNS.Language.CSharp;
            this.fctbScript.LeftBracket = '(';
            this.fctbScript.LeftBracket2 = '{';
            this.fctbScript.Location = new System.Drawing.Point(0, 24);
            this.fctbScript.Name = "fctbScript";
            this.fctbScript.Paddings = new System.Windows.Forms.Padding(0);
            this.fctbScript.ReadOnly = true;
            this.fctbScript.RightBracket = ')';
            this.fctbScript.RightBracket2 = '}';
            this.fctbScript.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.fctbScript.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("fctbScript.ServiceColors")));
            this.fctbScript.Size = new System.Drawing.Size(674, 262);
            this.fctbScript.TabIndex = 1;
            this.fctbScript.WordWrap = true;
            this.fctbScript.Zoom = 100;
            // 
            // cbUseOnlyScript
            // 
            this.cbUseOnlyScript.BackColor = System.Drawing.Color.Transparent;
            this.cbUseOnlyScript.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbUseOnlyScript.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbUseOnlyScript.Location = new System.Drawing.Point(0, 0);
            this.cbUseOnlyScript.Name = "cbUseOnlyScript";
            this.cbUseOnlyScript.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.cbUseOnlyScript.Size = new System.Drawing.Size(674, 24);
            this.cbUseOnlyScript.TabIndex = 2;
            this.cbUseOnlyScript.Text = "Использовать только скрипт без мастера";
            this.cbUseOnlyScript.UseVisualStyleBackColor = false;
            this.cbUseOnlyScript.Click += new System.EventHandler(this.cbUseOnlyScript_Click);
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
            this.flpTop.Size = new System.Drawing.Size(678, 50);
            this.flpTop.TabIndex = 21;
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
            this.kbSave.ToolTipValues.Description = "[Ctrl + S] или [F9]";
            this.kbSave.ToolTipValues.EnableToolTips = true;
            this.kbSave.ToolTipValues.Heading = "Сохранить и закрыть";
            this.kbSave.ToolTipValues.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new System.EventHandler(this.tsbSaveApply_Click);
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
            this.kbClose.ToolTipValues.Description = "[ESC]";
            this.kbClose.ToolTipValues.EnableToolTips = true;
            this.kbClose.ToolTipValues.Heading = "Закрыть без сохранения";
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.kbClose_Click);
            // 
            // FLoyalityRuleEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(684, 522);
            this.Controls.Add(this.tlpMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "FLoyalityRuleEdit";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Правило лояльности";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FLoyalityRuleEdit_KeyDown);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpRule.ResumeLayout(false);
            this.tlpRule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kdnMain)).EndInit();
            this.kdnMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpWizard)).EndInit();
            this.kpWizard.ResumeLayout(false);
            this.tlpWizard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgDescription.Panel)).EndInit();
            this.khgDescription.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgDescription)).EndInit();
            this.khgDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fctbDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgLeft.Panel)).EndInit();
            this.khgLeft.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgLeft)).EndInit();
            this.khgLeft.ResumeLayout(false);
            this.cmsMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
            this.kryptonPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fctbScript)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TreeView tvMain;
        private Krypton.Toolkit.KryptonHeaderGroup khgLeft;
        private Krypton.Toolkit.KryptonHeaderGroup khgDescription;
        private System.Windows.Forms.TableLayoutPanel tlpRule;
        private System.Windows.Forms.Label lblRuleName;
        private System.Windows.Forms.Label lblObject;
        private Krypton.Toolkit.KryptonTextBox ktbObject;
        private Krypton.Toolkit.ButtonSpecAny bsaClear;
        private Krypton.Toolkit.ButtonSpecAny bsaSelectObject;
        private Krypton.Toolkit.KryptonTextBox ktbName;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgAddNode;
        private System.Windows.Forms.Label lblValidityDate;
        private System.Windows.Forms.DateTimePicker dtpValidityDate;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.NumericUpDown nudPriority;
        private System.Windows.Forms.Label lblTypeStart;
        private System.Windows.Forms.ComboBox cbTypeStart;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemove;
        private System.Windows.Forms.ContextMenuStrip cmsAddNode;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private Krypton.Docking.KryptonDockableNavigator kdnMain;
        private Krypton.Navigator.KryptonPage kpWizard;
        private Krypton.Navigator.KryptonPage kryptonPage2;
        private System.Windows.Forms.TableLayoutPanel tlpWizard;
        private FastColoredTextBoxNS.FastColoredTextBox fctbDescription;
        private FastColoredTextBoxNS.FastColoredTextBox fctbScript;
        private Krypton.Toolkit.KryptonTextBox ktbNote;
        private System.Windows.Forms.CheckBox cbUseOnlyScript;
        private Krypton.Toolkit.KryptonButton kbSave;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbClose;
    }
}
