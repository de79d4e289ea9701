using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NortaDor
{
    public partial class FMain : System.Windows.Forms.Form
    {

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMain));
            tlpMain = new TableLayoutPanel();
            wizardStepBar = new WizardStepBar();
            tcMain = new TabControl();
            // ===== Step 1 – «Тип конвертации». Там только карточки сценариев. =====
            tpSelectTypeconvert = new TabPage();
            tlpScenario = new TableLayoutPanel();
            lblScenarioIntro = new Label();
            cardMicMid = new ScenarioCard();
            cardMidMid = new ScenarioCard();
            tpConnection = new TabPage();
            gbMiDaysDatabase = new GroupBox();
            lblConnStatusIn = new Label();
            tlpConnMid = new TableLayoutPanel();
            label10 = new Label();
            label9 = new Label();
            label8 = new Label();
            tbServerIn = new TextBox();
            tbUserIn = new TextBox();
            tbPasswordIn = new TextBox();
            lblDatabaseMiDays = new Label();
            cbDBNameIn = new ComboBox();
            chbIsWinAuthIn = new CheckBox();
            cbTypeDBIn = new ComboBox();
            btnCreateDatabase = new Button();
            gbMicroinvestDatabase = new GroupBox();
            lblConnStatusOut = new Label();
            tlpConnMic = new TableLayoutPanel();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            tbServerOut = new TextBox();
            tbUserOut = new TextBox();
            tbPasswordOut = new TextBox();
            label6 = new Label();
            cbDBNameOut = new ComboBox();
            chbIsWinAuthOut = new CheckBox();
            cbTypeDBOut = new ComboBox();
            chbOneSrv = new CheckBox();
            // ===== Step 3 – «Опции» (микро) =====
            tpOptionsMic = new TabPage();
            tlpOptions = new TableLayoutPanel();
            chbIsCheckDB = new CheckBox();
            flpMicOptionsTop = new FlowLayoutPanel();
            chbAllIn = new CheckBox();
            lblMicInfo = new Label();
            gbGoods = new GroupBox();
            chbAllInOp = new CheckBox();
            chbAllGoods = new CheckBox();
            gbOperations = new GroupBox();
            tlpMicOpTypes = new TableLayoutPanel();
            chbOpTypeALL = new CheckBox();
            chbOpType1 = new CheckBox();
            chbOpType13 = new CheckBox();
            chbOpType2 = new CheckBox();
            chbOpType19 = new CheckBox();
            chbOpType11 = new CheckBox();
            chbOpType12 = new CheckBox();
            chbOpType3 = new CheckBox();
            chbOpType56 = new CheckBox();
            chbOpType38 = new CheckBox();
            chbOpType2021 = new CheckBox();
            chbOpType34 = new CheckBox();
            chbOpType4 = new CheckBox();
            chbOpType78 = new CheckBox();
            // ===== Step 3 – «Опции» (MiDays → MiDays) =====
            tpOptionsMid = new TabPage();
            tableLayoutPanel1 = new TableLayoutPanel();
            flpMidOptionsTop = new FlowLayoutPanel();
            chbAllInMid = new CheckBox();
            lblInfo = new Label();
            gbOptions = new GroupBox();
            pnlMidOptionsScroll = new Panel();
            tlpMidOptionsStack = new TableLayoutPanel();
            chbNomenclMid = new CheckBox();
            tlpMidCatalog = new TableLayoutPanel();
            chbGoods = new CheckBox();
            chbStore = new CheckBox();
            chbMenu = new CheckBox();
            chbRecipes = new CheckBox();
            chbSubscriptions = new CheckBox();
            chbSets = new CheckBox();
            chbRates = new CheckBox();
            chbEquipment = new CheckBox();
            chbModifiers = new CheckBox();
            chbAnalogs = new CheckBox();
            chbAttributes = new CheckBox();
            chbCertificates = new CheckBox();
            chbPartners = new CheckBox();
            chbBonuses = new CheckBox();
            chbPrepayments = new CheckBox();
            chbUsers = new CheckBox();
            chbUsersRoles = new CheckBox();
            chbObjects = new CheckBox();
            chbOrganizations = new CheckBox();
            chbTables = new CheckBox();
            chbOtherData = new CheckBox();
            tlpMidOther = new TableLayoutPanel();
            chbOperations = new CheckBox();
            chbOrders = new CheckBox();
            chbEGAIS = new CheckBox();
            chbConfig = new CheckBox();
            chbNotifications = new CheckBox();
            chbAdvertistings = new CheckBox();
            chbSheduler = new CheckBox();
            chbSystemLoyality = new CheckBox();
            pProgressBanner = new Panel();
            lblProgressStep = new Label();
            pBottom = new Panel();
            btnCancel = new Button();
            btnStart = new Button();
            label1 = new Label();
            btnTestIn = new Button();
            btnTestOut = new Button();
            lnkMicDetails = new LinkLabel();
            lnkMidDetails = new LinkLabel();
            ssInfo = new StatusStrip();
            tsslProgress = new ToolStripStatusLabel();
            helpProvider1 = new HelpProvider();
            ttMain = new ToolTip(components);
            tlpMain.SuspendLayout();
            tcMain.SuspendLayout();
            tpSelectTypeconvert.SuspendLayout();
            tlpScenario.SuspendLayout();
            tpConnection.SuspendLayout();
            gbMiDaysDatabase.SuspendLayout();
            tlpConnMid.SuspendLayout();
            gbMicroinvestDatabase.SuspendLayout();
            tlpConnMic.SuspendLayout();
            tpOptionsMic.SuspendLayout();
            tlpOptions.SuspendLayout();
            flpMicOptionsTop.SuspendLayout();
            gbGoods.SuspendLayout();
            gbOperations.SuspendLayout();
            tlpMicOpTypes.SuspendLayout();
            tpOptionsMid.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            flpMidOptionsTop.SuspendLayout();
            gbOptions.SuspendLayout();
            pnlMidOptionsScroll.SuspendLayout();
            tlpMidOptionsStack.SuspendLayout();
            tlpMidCatalog.SuspendLayout();
            tlpMidOther.SuspendLayout();
            pProgressBanner.SuspendLayout();
            pBottom.SuspendLayout();
            ssInfo.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain — корневой макет: степ-бар сверху, табы в центре, баннер прогресса и панель навигации снизу.
            // 
            tlpMain.BackColor = System.Drawing.Color.FromArgb(247, 247, 248);
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(wizardStepBar, 0, 0);
            tlpMain.Controls.Add(tcMain, 0, 1);
            tlpMain.Controls.Add(pProgressBanner, 0, 2);
            tlpMain.Controls.Add(pBottom, 0, 3);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Margin = new Padding(0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 4;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // Баннер прогресса схлопнут: прогресс показан в строке состояния.
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 64F));
            tlpMain.Size = new System.Drawing.Size(600, 738);
            tlpMain.TabIndex = 0;
            // 
            // wizardStepBar
            // 
            wizardStepBar.BackColor = System.Drawing.Color.FromArgb(247, 247, 248);
            wizardStepBar.Dock = DockStyle.Fill;
            wizardStepBar.Location = new System.Drawing.Point(0, 0);
            wizardStepBar.Margin = new Padding(0);
            wizardStepBar.Name = "wizardStepBar";
            wizardStepBar.Size = new System.Drawing.Size(600, 56);
            wizardStepBar.TabIndex = 0;
            wizardStepBar.TabStop = false;
            // 
            // tcMain
            // 
            tcMain.Appearance = TabAppearance.FlatButtons;
            tcMain.Controls.Add(tpSelectTypeconvert);
            tcMain.Controls.Add(tpConnection);
            tcMain.Controls.Add(tpOptionsMic);
            tcMain.Controls.Add(tpOptionsMid);
            tcMain.Dock = DockStyle.Fill;
            tcMain.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            tcMain.ItemSize = new System.Drawing.Size(120, 28);
            tcMain.Location = new System.Drawing.Point(0, 56);
            tcMain.Margin = new Padding(0);
            tcMain.Name = "tcMain";
            tcMain.SelectedIndex = 0;
            tcMain.Size = new System.Drawing.Size(600, 618);
            tcMain.SizeMode = TabSizeMode.Fixed;
            tcMain.TabIndex = 11;
            tcMain.TabStop = false;
            tcMain.SelectedIndexChanged += tcMain_SelectedIndexChanged;
            tcMain.Selecting += tcMain_Selecting;
            // 
            // tpSelectTypeconvert  —  Step 1 «Тип конвертации»
            // ----------------------------------------------------
            // Вкладка заполнена только карточками сценариев: выбор
            // направления конвертации. Подсказка к каждому сценарию
            // выводится в описании карточки.
            // 
            tpSelectTypeconvert.BackColor = System.Drawing.Color.FromArgb(247, 247, 248);
            tpSelectTypeconvert.Controls.Add(tlpScenario);
            tpSelectTypeconvert.Location = new System.Drawing.Point(4, 32);
            tpSelectTypeconvert.Margin = new Padding(3, 2, 3, 2);
            tpSelectTypeconvert.Name = "tpSelectTypeconvert";
            tpSelectTypeconvert.Padding = new Padding(3, 2, 3, 2);
            tpSelectTypeconvert.Size = new System.Drawing.Size(592, 582);
            tpSelectTypeconvert.TabIndex = 2;
            tpSelectTypeconvert.Text = "Тип конвертации";
            // 
            // tlpScenario  -  две карточки сценариев + короткий вводный заголовок.
            // 
            tlpScenario.BackColor = System.Drawing.Color.FromArgb(247, 247, 248);
            tlpScenario.ColumnCount = 1;
            tlpScenario.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpScenario.Controls.Add(lblScenarioIntro, 0, 0);
            tlpScenario.Controls.Add(cardMicMid, 0, 1);
            tlpScenario.Controls.Add(cardMidMid, 0, 2);
            tlpScenario.Dock = DockStyle.Fill;
            tlpScenario.Location = new System.Drawing.Point(3, 2);
            tlpScenario.Name = "tlpScenario";
            tlpScenario.Padding = new Padding(20, 16, 20, 16);
            tlpScenario.RowCount = 4;
            tlpScenario.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tlpScenario.RowStyles.Add(new RowStyle(SizeType.Absolute, 128F));
            tlpScenario.RowStyles.Add(new RowStyle(SizeType.Absolute, 128F));
            tlpScenario.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpScenario.Size = new System.Drawing.Size(586, 578);
            tlpScenario.TabIndex = 0;
            // 
            // lblScenarioIntro
            // 
            lblScenarioIntro.Dock = DockStyle.Fill;
            lblScenarioIntro.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lblScenarioIntro.ForeColor = System.Drawing.Color.FromArgb(28, 28, 30);
            lblScenarioIntro.Location = new System.Drawing.Point(23, 16);
            lblScenarioIntro.Name = "lblScenarioIntro";
            lblScenarioIntro.Size = new System.Drawing.Size(540, 36);
            lblScenarioIntro.TabIndex = 0;
            lblScenarioIntro.Text = "Выберите сценарий переноса";
            lblScenarioIntro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cardMicMid  -  сценарий «Microinvest → MiDays»
            // 
            cardMicMid.BackColor = System.Drawing.Color.White;
            cardMicMid.Cursor = System.Windows.Forms.Cursors.Hand;
            cardMicMid.Description = "Перенос из старой базы Microinvest в чистую базу MiDays.";
            cardMicMid.Dock = DockStyle.Fill;
            cardMicMid.Location = new System.Drawing.Point(23, 52);
            cardMicMid.Margin = new Padding(3, 0, 3, 10);
            cardMicMid.Name = "cardMicMid";
            cardMicMid.Padding = new Padding(18, 14, 18, 12);
            cardMicMid.Size = new System.Drawing.Size(540, 118);
            cardMicMid.TabIndex = 1;
            cardMicMid.Tag = "false";
            cardMicMid.Title = "С Microinvest";
            cardMicMid.Click += ScenarioCard_Click;
            // 
            // cardMidMid  -  сценарий «MiDays → MiDays» (копия между базами)
            // 
            cardMidMid.BackColor = System.Drawing.Color.White;
            cardMidMid.Cursor = System.Windows.Forms.Cursors.Hand;
            cardMidMid.Description = "Копия между базами одной версии (MSSQL / PostgreSQL).";
            cardMidMid.Dock = DockStyle.Fill;
            cardMidMid.Location = new System.Drawing.Point(23, 180);
            cardMidMid.Margin = new Padding(3, 0, 3, 0);
            cardMidMid.Name = "cardMidMid";
            cardMidMid.Padding = new Padding(18, 14, 18, 12);
            cardMidMid.Size = new System.Drawing.Size(540, 128);
            cardMidMid.TabIndex = 2;
            cardMidMid.Tag = "true";
            cardMidMid.Title = "MiDays → MiDays";
            cardMidMid.Click += ScenarioCard_Click;
            // 
            // tpConnection  —  Step 2 «Подключение»
            // ----------------------------------------------------
            // Две карточки подключения — «Откуда» (Microinvest) и
            // «Куда» (MiDays) — стэкаются вертикально (Dock.Top).
            // Поля MiDays (server / user / пароль / db) и кнопка
            // «Создать новую базу» находятся здесь.
            // 
            tpConnection.BackColor = System.Drawing.Color.FromArgb(247, 247, 248);
            tpConnection.Controls.Add(gbMiDaysDatabase);
            tpConnection.Controls.Add(gbMicroinvestDatabase);
            tpConnection.Location = new System.Drawing.Point(4, 32);
            tpConnection.Margin = new Padding(4);
            tpConnection.Name = "tpConnection";
            tpConnection.Size = new System.Drawing.Size(592, 582);
            tpConnection.TabIndex = 0;
            tpConnection.Text = "Подключение";
            // 
            // gbMiDaysDatabase  —  секция «Куда» (MiDays)
            // 
            gbMiDaysDatabase.Controls.Add(lblConnStatusIn);
            gbMiDaysDatabase.Controls.Add(tlpConnMid);
            gbMiDaysDatabase.Dock = DockStyle.Top;
            gbMiDaysDatabase.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            gbMiDaysDatabase.ForeColor = System.Drawing.Color.FromArgb(28, 28, 30);
            gbMiDaysDatabase.Location = new System.Drawing.Point(0, 200);
            gbMiDaysDatabase.Margin = new Padding(4);
            gbMiDaysDatabase.Name = "gbMiDaysDatabase";
            gbMiDaysDatabase.Padding = new Padding(10, 8, 10, 8);
            gbMiDaysDatabase.Size = new System.Drawing.Size(592, 200);
            gbMiDaysDatabase.TabIndex = 1;
            gbMiDaysDatabase.TabStop = false;
            gbMiDaysDatabase.Text = "Куда (MiDays)";
            // 
            // lblConnStatusIn
            // 
            lblConnStatusIn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblConnStatusIn.AutoSize = true;
            lblConnStatusIn.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblConnStatusIn.ForeColor = System.Drawing.Color.FromArgb(34, 139, 70);
            lblConnStatusIn.Location = new System.Drawing.Point(470, 0);
            lblConnStatusIn.Name = "lblConnStatusIn";
            lblConnStatusIn.Size = new System.Drawing.Size(0, 20);
            lblConnStatusIn.TabIndex = 20;
            lblConnStatusIn.Visible = false;
            // 
            // tlpConnMid
            // 
            tlpConnMid.ColumnCount = 4;
            tlpConnMid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22F));
            tlpConnMid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28F));
            tlpConnMid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpConnMid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpConnMid.Controls.Add(label10, 0, 0);
            tlpConnMid.Controls.Add(label9, 2, 0);
            tlpConnMid.Controls.Add(label8, 3, 0);
            tlpConnMid.Controls.Add(tbServerIn, 0, 1);
            tlpConnMid.Controls.Add(tbUserIn, 2, 1);
            tlpConnMid.Controls.Add(tbPasswordIn, 3, 1);
            tlpConnMid.Controls.Add(lblDatabaseMiDays, 0, 2);
            tlpConnMid.Controls.Add(cbDBNameIn, 1, 2);
            tlpConnMid.Controls.Add(chbIsWinAuthIn, 0, 3);
            tlpConnMid.Controls.Add(cbTypeDBIn, 3, 3);
            tlpConnMid.Controls.Add(btnCreateDatabase, 2, 4);
            tlpConnMid.Dock = DockStyle.Fill;
            tlpConnMid.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            tlpConnMid.Location = new System.Drawing.Point(10, 30);
            tlpConnMid.Name = "tlpConnMid";
            tlpConnMid.RowCount = 6;
            tlpConnMid.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpConnMid.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpConnMid.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpConnMid.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpConnMid.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tlpConnMid.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpConnMid.Size = new System.Drawing.Size(572, 162);
            tlpConnMid.TabIndex = 19;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Dock = DockStyle.Fill;
            label10.Location = new System.Drawing.Point(3, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(119, 24);
            label10.TabIndex = 0;
            label10.Text = "Сервер";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Dock = DockStyle.Fill;
            label9.Location = new System.Drawing.Point(288, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(137, 24);
            label9.TabIndex = 1;
            label9.Text = "Пользователь";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Dock = DockStyle.Fill;
            label8.Location = new System.Drawing.Point(431, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(138, 24);
            label8.TabIndex = 2;
            label8.Text = "Пароль";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbServerIn
            // 
            tlpConnMid.SetColumnSpan(tbServerIn, 2);
            tbServerIn.Dock = DockStyle.Fill;
            tbServerIn.Location = new System.Drawing.Point(3, 26);
            tbServerIn.Margin = new Padding(3, 2, 3, 2);
            tbServerIn.Name = "tbServerIn";
            tbServerIn.Size = new System.Drawing.Size(279, 27);
            tbServerIn.TabIndex = 13;
            // 
            // tbUserIn
            // 
            tbUserIn.Dock = DockStyle.Fill;
            tbUserIn.Location = new System.Drawing.Point(288, 26);
            tbUserIn.Margin = new Padding(3, 2, 3, 2);
            tbUserIn.Name = "tbUserIn";
            tbUserIn.Size = new System.Drawing.Size(137, 27);
            tbUserIn.TabIndex = 14;
            // 
            // tbPasswordIn
            // 
            tbPasswordIn.Dock = DockStyle.Fill;
            tbPasswordIn.Location = new System.Drawing.Point(431, 26);
            tbPasswordIn.Margin = new Padding(3, 2, 3, 2);
            tbPasswordIn.Name = "tbPasswordIn";
            tbPasswordIn.Size = new System.Drawing.Size(138, 27);
            tbPasswordIn.TabIndex = 15;
            // 
            // lblDatabaseMiDays
            // 
            lblDatabaseMiDays.AutoSize = true;
            lblDatabaseMiDays.Dock = DockStyle.Fill;
            lblDatabaseMiDays.Location = new System.Drawing.Point(3, 54);
            lblDatabaseMiDays.Name = "lblDatabaseMiDays";
            lblDatabaseMiDays.Size = new System.Drawing.Size(119, 30);
            lblDatabaseMiDays.TabIndex = 16;
            lblDatabaseMiDays.Text = "Имя БД";
            lblDatabaseMiDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDBNameIn
            // 
            tlpConnMid.SetColumnSpan(cbDBNameIn, 3);
            cbDBNameIn.Dock = DockStyle.Fill;
            cbDBNameIn.FormattingEnabled = true;
            cbDBNameIn.Location = new System.Drawing.Point(128, 56);
            cbDBNameIn.Margin = new Padding(3, 2, 3, 2);
            cbDBNameIn.Name = "cbDBNameIn";
            cbDBNameIn.Size = new System.Drawing.Size(441, 28);
            cbDBNameIn.TabIndex = 9;
            // 
            // chbIsWinAuthIn
            // 
            chbIsWinAuthIn.Anchor = AnchorStyles.Left;
            chbIsWinAuthIn.AutoSize = true;
            tlpConnMid.SetColumnSpan(chbIsWinAuthIn, 2);
            chbIsWinAuthIn.Location = new System.Drawing.Point(3, 87);
            chbIsWinAuthIn.Margin = new Padding(3, 2, 3, 2);
            chbIsWinAuthIn.Name = "chbIsWinAuthIn";
            chbIsWinAuthIn.Size = new System.Drawing.Size(150, 24);
            chbIsWinAuthIn.TabIndex = 17;
            chbIsWinAuthIn.Text = "Аккаунт Windows";
            chbIsWinAuthIn.UseVisualStyleBackColor = true;
            // 
            // cbTypeDBIn
            // 
            cbTypeDBIn.Dock = DockStyle.Fill;
            cbTypeDBIn.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTypeDBIn.FormattingEnabled = true;
            cbTypeDBIn.Items.AddRange(new object[] { "MSSQL", "MSSQL (LocalDB)", "PostgreSQL" });
            cbTypeDBIn.Location = new System.Drawing.Point(431, 86);
            cbTypeDBIn.Margin = new Padding(3, 2, 3, 2);
            cbTypeDBIn.Name = "cbTypeDBIn";
            cbTypeDBIn.Size = new System.Drawing.Size(138, 28);
            cbTypeDBIn.TabIndex = 19;
            // 
            // btnCreateDatabase
            // 
            btnCreateDatabase.BackColor = Color.White;
            tlpConnMid.SetColumnSpan(btnCreateDatabase, 2);
            btnCreateDatabase.Dock = DockStyle.Fill;
            btnCreateDatabase.FlatAppearance.BorderColor = Color.FromArgb(170, 170, 176);
            btnCreateDatabase.FlatStyle = FlatStyle.Flat;
            btnCreateDatabase.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnCreateDatabase.Location = new System.Drawing.Point(288, 116);
            btnCreateDatabase.Margin = new Padding(3, 2, 3, 2);
            btnCreateDatabase.Name = "btnCreateDatabase";
            btnCreateDatabase.Size = new System.Drawing.Size(281, 32);
            btnCreateDatabase.TabIndex = 16;
            btnCreateDatabase.Text = "Создать новую базу";
            ttMain.SetToolTip(btnCreateDatabase, "Создание базы данных MiDays с указанным значением в поле \"Имя БД\"");
            btnCreateDatabase.UseVisualStyleBackColor = false;
            btnCreateDatabase.Click += btnCreateDatabase_Click;
            // 
            // gbMicroinvestDatabase  —  секция «Откуда» (Microinvest)
            // 
            gbMicroinvestDatabase.Controls.Add(lblConnStatusOut);
            gbMicroinvestDatabase.Controls.Add(tlpConnMic);
            gbMicroinvestDatabase.Dock = DockStyle.Top;
            gbMicroinvestDatabase.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            gbMicroinvestDatabase.ForeColor = System.Drawing.Color.FromArgb(28, 28, 30);
            gbMicroinvestDatabase.Location = new System.Drawing.Point(0, 0);
            gbMicroinvestDatabase.Margin = new Padding(4);
            gbMicroinvestDatabase.Name = "gbMicroinvestDatabase";
            gbMicroinvestDatabase.Padding = new Padding(10, 8, 10, 8);
            gbMicroinvestDatabase.Size = new System.Drawing.Size(592, 200);
            gbMicroinvestDatabase.TabIndex = 0;
            gbMicroinvestDatabase.TabStop = false;
            gbMicroinvestDatabase.Text = "Откуда (Microinvest)";
            // 
            // lblConnStatusOut  —  индикатор результата проверки подключения
            // 
            lblConnStatusOut.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblConnStatusOut.AutoSize = true;
            lblConnStatusOut.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblConnStatusOut.ForeColor = System.Drawing.Color.FromArgb(34, 139, 70);
            lblConnStatusOut.Location = new System.Drawing.Point(470, 0);
            lblConnStatusOut.Name = "lblConnStatusOut";
            lblConnStatusOut.Size = new System.Drawing.Size(0, 20);
            lblConnStatusOut.TabIndex = 14;
            lblConnStatusOut.Visible = false;
            // 
            // tlpConnMic
            // 
            tlpConnMic.ColumnCount = 4;
            tlpConnMic.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22F));
            tlpConnMic.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28F));
            tlpConnMic.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpConnMic.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpConnMic.Controls.Add(label3, 0, 0);
            tlpConnMic.Controls.Add(label4, 2, 0);
            tlpConnMic.Controls.Add(label5, 3, 0);
            tlpConnMic.Controls.Add(tbServerOut, 0, 1);
            tlpConnMic.Controls.Add(tbUserOut, 2, 1);
            tlpConnMic.Controls.Add(tbPasswordOut, 3, 1);
            tlpConnMic.Controls.Add(label6, 0, 2);
            tlpConnMic.Controls.Add(cbDBNameOut, 1, 2);
            tlpConnMic.Controls.Add(chbIsWinAuthOut, 0, 3);
            tlpConnMic.Controls.Add(cbTypeDBOut, 3, 3);
            tlpConnMic.Controls.Add(chbOneSrv, 0, 4);
            tlpConnMic.Dock = DockStyle.Fill;
            tlpConnMic.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            tlpConnMic.Location = new System.Drawing.Point(10, 30);
            tlpConnMic.Name = "tlpConnMic";
            tlpConnMic.RowCount = 6;
            tlpConnMic.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpConnMic.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpConnMic.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpConnMic.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpConnMic.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tlpConnMic.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpConnMic.Size = new System.Drawing.Size(572, 162);
            tlpConnMic.TabIndex = 13;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Dock = DockStyle.Fill;
            label3.Location = new System.Drawing.Point(3, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(119, 24);
            label3.TabIndex = 0;
            label3.Text = "Сервер";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Dock = DockStyle.Fill;
            label4.Location = new System.Drawing.Point(288, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(137, 24);
            label4.TabIndex = 1;
            label4.Text = "Пользователь";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Dock = DockStyle.Fill;
            label5.Location = new System.Drawing.Point(431, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(138, 24);
            label5.TabIndex = 2;
            label5.Text = "Пароль";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbServerOut
            // 
            tlpConnMic.SetColumnSpan(tbServerOut, 2);
            tbServerOut.Dock = DockStyle.Fill;
            tbServerOut.Location = new System.Drawing.Point(3, 26);
            tbServerOut.Margin = new Padding(3, 2, 3, 2);
            tbServerOut.Name = "tbServerOut";
            tbServerOut.Size = new System.Drawing.Size(279, 27);
            tbServerOut.TabIndex = 5;
            tbServerOut.Text = "localhost";
            tbServerOut.TextChanged += tbSrvMiName_TextChanged;
            // 
            // tbUserOut
            // 
            tbUserOut.Dock = DockStyle.Fill;
            tbUserOut.Location = new System.Drawing.Point(288, 26);
            tbUserOut.Margin = new Padding(3, 2, 3, 2);
            tbUserOut.Name = "tbUserOut";
            tbUserOut.Size = new System.Drawing.Size(137, 27);
            tbUserOut.TabIndex = 6;
            tbUserOut.TextChanged += tbUsrMiName_TextChanged;
            // 
            // tbPasswordOut
            // 
            tbPasswordOut.Dock = DockStyle.Fill;
            tbPasswordOut.Location = new System.Drawing.Point(431, 26);
            tbPasswordOut.Margin = new Padding(3, 2, 3, 2);
            tbPasswordOut.Name = "tbPasswordOut";
            tbPasswordOut.Size = new System.Drawing.Size(138, 27);
            tbPasswordOut.TabIndex = 7;
            tbPasswordOut.TextChanged += tbPswMi_TextChanged;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Dock = DockStyle.Fill;
            label6.Location = new System.Drawing.Point(3, 54);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(119, 30);
            label6.TabIndex = 11;
            label6.Text = "Имя БД";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDBNameOut
            // 
            tlpConnMic.SetColumnSpan(cbDBNameOut, 3);
            cbDBNameOut.Dock = DockStyle.Fill;
            cbDBNameOut.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDBNameOut.FormattingEnabled = true;
            cbDBNameOut.Location = new System.Drawing.Point(128, 56);
            cbDBNameOut.Margin = new Padding(3, 2, 3, 2);
            cbDBNameOut.Name = "cbDBNameOut";
            cbDBNameOut.Size = new System.Drawing.Size(441, 28);
            cbDBNameOut.TabIndex = 8;
            // 
            // chbIsWinAuthOut
            // 
            chbIsWinAuthOut.Anchor = AnchorStyles.Left;
            chbIsWinAuthOut.AutoSize = true;
            tlpConnMic.SetColumnSpan(chbIsWinAuthOut, 2);
            chbIsWinAuthOut.Location = new System.Drawing.Point(3, 87);
            chbIsWinAuthOut.Margin = new Padding(3, 2, 3, 2);
            chbIsWinAuthOut.Name = "chbIsWinAuthOut";
            chbIsWinAuthOut.Size = new System.Drawing.Size(150, 24);
            chbIsWinAuthOut.TabIndex = 11;
            chbIsWinAuthOut.Text = "Аккаунт Windows";
            chbIsWinAuthOut.UseVisualStyleBackColor = true;
            // 
            // cbTypeDBOut
            // 
            cbTypeDBOut.Dock = DockStyle.Fill;
            cbTypeDBOut.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTypeDBOut.FormattingEnabled = true;
            cbTypeDBOut.Items.AddRange(new object[] { "MSSQL", "MSSQL (LocalDB)", "PostgreSQL" });
            cbTypeDBOut.Location = new System.Drawing.Point(431, 86);
            cbTypeDBOut.Margin = new Padding(3, 2, 3, 2);
            cbTypeDBOut.Name = "cbTypeDBOut";
            cbTypeDBOut.Size = new System.Drawing.Size(138, 28);
            cbTypeDBOut.TabIndex = 13;
            // 
            // chbOneSrv
            // 
            chbOneSrv.Anchor = AnchorStyles.Left;
            chbOneSrv.AutoSize = true;
            tlpConnMic.SetColumnSpan(chbOneSrv, 2);
            chbOneSrv.Location = new System.Drawing.Point(3, 120);
            chbOneSrv.Margin = new Padding(3, 2, 3, 2);
            chbOneSrv.Name = "chbOneSrv";
            chbOneSrv.Size = new System.Drawing.Size(121, 24);
            chbOneSrv.TabIndex = 10;
            chbOneSrv.Text = "Один сервер";
            chbOneSrv.UseVisualStyleBackColor = true;
            chbOneSrv.CheckedChanged += chbOneSrv_CheckedChanged;
            // 
            // tpOptionsMic  —  Step 3 «Опции»  (микроинвест)
            // 
            tpOptionsMic.BackColor = System.Drawing.Color.FromArgb(247, 247, 248);
            tpOptionsMic.Controls.Add(tlpOptions);
            tpOptionsMic.Location = new System.Drawing.Point(4, 32);
            tpOptionsMic.Margin = new Padding(4);
            tpOptionsMic.Name = "tpOptionsMic";
            tpOptionsMic.Size = new System.Drawing.Size(592, 582);
            tpOptionsMic.TabIndex = 1;
            tpOptionsMic.Text = "Опции Microinvest";
            // 
            // tlpOptions
            // 
            tlpOptions.ColumnCount = 1;
            tlpOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpOptions.Controls.Add(chbIsCheckDB, 0, 0);
            tlpOptions.Controls.Add(flpMicOptionsTop, 0, 1);
            tlpOptions.Controls.Add(lblMicInfo, 0, 2);
            tlpOptions.Controls.Add(gbGoods, 0, 3);
            tlpOptions.Controls.Add(gbOperations, 0, 4);
            tlpOptions.Dock = DockStyle.Fill;
            tlpOptions.Location = new System.Drawing.Point(0, 0);
            tlpOptions.Margin = new Padding(4);
            tlpOptions.Name = "tlpOptions";
            tlpOptions.Padding = new Padding(8);
            tlpOptions.RowCount = 5;
            tlpOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tlpOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            tlpOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            tlpOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpOptions.Size = new System.Drawing.Size(592, 582);
            tlpOptions.TabIndex = 0;
            // 
            // chbIsCheckDB  —  опция предварительной проверки данных
            // 
            chbIsCheckDB.Dock = DockStyle.Fill;
            chbIsCheckDB.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            chbIsCheckDB.Location = new System.Drawing.Point(12, 12);
            chbIsCheckDB.Margin = new Padding(4);
            chbIsCheckDB.Name = "chbIsCheckDB";
            chbIsCheckDB.Padding = new Padding(0, 2, 0, 0);
            chbIsCheckDB.Size = new System.Drawing.Size(568, 22);
            chbIsCheckDB.TabIndex = 11;
            chbIsCheckDB.Text = "Предварительная проверка данных";
            chbIsCheckDB.UseVisualStyleBackColor = true;
            // 
            // flpMicOptionsTop  —  «выбрать всё»
            // 
            flpMicOptionsTop.Controls.Add(chbAllIn);
            flpMicOptionsTop.Dock = DockStyle.Fill;
            flpMicOptionsTop.Location = new System.Drawing.Point(11, 41);
            flpMicOptionsTop.Name = "flpMicOptionsTop";
            flpMicOptionsTop.Size = new System.Drawing.Size(570, 28);
            flpMicOptionsTop.TabIndex = 12;
            // 
            // chbAllIn
            // 
            chbAllIn.AutoSize = true;
            chbAllIn.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            chbAllIn.Location = new System.Drawing.Point(3, 3);
            chbAllIn.Name = "chbAllIn";
            chbAllIn.Size = new System.Drawing.Size(146, 25);
            chbAllIn.TabIndex = 9;
            chbAllIn.Text = "Перенести всё";
            chbAllIn.UseVisualStyleBackColor = true;
            chbAllIn.CheckedChanged += chbAllIn_CheckedChanged;
            // 
            // lblMicInfo
            // 
            lblMicInfo.Dock = DockStyle.Fill;
            lblMicInfo.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblMicInfo.ForeColor = Color.FromArgb(120, 70, 20);
            lblMicInfo.Location = new System.Drawing.Point(11, 72);
            lblMicInfo.Name = "lblMicInfo";
            lblMicInfo.Padding = new Padding(2);
            lblMicInfo.Size = new System.Drawing.Size(570, 54);
            lblMicInfo.TabIndex = 13;
            lblMicInfo.Text = "По умолчанию переносится всё. Для выборочного переноса снимите «Перенести всё»." +
    "\r\nОбратите внимание: данные в базе-приёмнике будут очищены перед конвертацией." +
    "";
            // 
            // gbGoods  —  товары (выборочный перенос)
            // 
            gbGoods.Controls.Add(chbAllInOp);
            gbGoods.Controls.Add(chbAllGoods);
            gbGoods.Dock = DockStyle.Fill;
            gbGoods.Location = new System.Drawing.Point(11, 128);
            gbGoods.Margin = new Padding(3, 2, 3, 2);
            gbGoods.Name = "gbGoods";
            gbGoods.Padding = new Padding(8, 4, 8, 4);
            gbGoods.Size = new System.Drawing.Size(570, 40);
            gbGoods.TabIndex = 4;
            gbGoods.TabStop = false;
            gbGoods.Text = "Товары";
            gbGoods.Visible = false;
            // 
            // chbAllInOp
            // 
            chbAllInOp.AutoSize = true;
            chbAllInOp.Location = new System.Drawing.Point(5, 48);
            chbAllInOp.Margin = new Padding(3, 2, 3, 2);
            chbAllInOp.Name = "chbAllInOp";
            chbAllInOp.Size = new System.Drawing.Size(229, 24);
            chbAllInOp.TabIndex = 2;
            chbAllInOp.Text = "Только товары из операций";
            chbAllInOp.UseVisualStyleBackColor = true;
            chbAllInOp.Visible = false;
            chbAllInOp.CheckedChanged += chbAllInOp_CheckedChanged;
            // 
            // chbAllGoods
            // 
            chbAllGoods.AutoCheck = false;
            chbAllGoods.AutoSize = true;
            helpProvider1.SetHelpKeyword(chbAllGoods, "");
            chbAllGoods.Location = new System.Drawing.Point(8, 18);
            chbAllGoods.Margin = new Padding(3, 2, 3, 2);
            chbAllGoods.Name = "chbAllGoods";
            helpProvider1.SetShowHelp(chbAllGoods, true);
            chbAllGoods.Size = new System.Drawing.Size(110, 24);
            chbAllGoods.TabIndex = 0;
            chbAllGoods.Text = "Все товары";
            chbAllGoods.UseVisualStyleBackColor = true;
            // 
            // gbOperations  —  типы операций (выборочный перенос)
            // 
            gbOperations.Controls.Add(tlpMicOpTypes);
            gbOperations.Dock = DockStyle.Fill;
            gbOperations.Location = new System.Drawing.Point(11, 172);
            gbOperations.Margin = new Padding(3, 2, 3, 2);
            gbOperations.Name = "gbOperations";
            gbOperations.Padding = new Padding(3, 2, 3, 2);
            gbOperations.Size = new System.Drawing.Size(570, 400);
            gbOperations.TabIndex = 10;
            gbOperations.TabStop = false;
            gbOperations.Text = "Операции";
            gbOperations.Visible = false;
            // 
            // tlpMicOpTypes
            // 
            tlpMicOpTypes.ColumnCount = 2;
            tlpMicOpTypes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpMicOpTypes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpMicOpTypes.Controls.Add(chbOpTypeALL, 0, 0);
            tlpMicOpTypes.Controls.Add(chbOpType1, 0, 1);
            tlpMicOpTypes.Controls.Add(chbOpType13, 1, 1);
            tlpMicOpTypes.Controls.Add(chbOpType2, 0, 2);
            tlpMicOpTypes.Controls.Add(chbOpType19, 1, 2);
            tlpMicOpTypes.Controls.Add(chbOpType11, 0, 3);
            tlpMicOpTypes.Controls.Add(chbOpType12, 1, 3);
            tlpMicOpTypes.Controls.Add(chbOpType3, 0, 4);
            tlpMicOpTypes.Controls.Add(chbOpType56, 1, 4);
            tlpMicOpTypes.Controls.Add(chbOpType38, 0, 5);
            tlpMicOpTypes.Controls.Add(chbOpType2021, 1, 5);
            tlpMicOpTypes.Controls.Add(chbOpType34, 0, 6);
            tlpMicOpTypes.Controls.Add(chbOpType4, 0, 7);
            tlpMicOpTypes.Controls.Add(chbOpType78, 0, 8);
            tlpMicOpTypes.Dock = DockStyle.Fill;
            tlpMicOpTypes.Location = new System.Drawing.Point(3, 22);
            tlpMicOpTypes.Name = "tlpMicOpTypes";
            tlpMicOpTypes.Padding = new Padding(6, 4, 6, 6);
            tlpMicOpTypes.RowCount = 10;
            tlpMicOpTypes.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMicOpTypes.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMicOpTypes.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMicOpTypes.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMicOpTypes.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMicOpTypes.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMicOpTypes.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMicOpTypes.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMicOpTypes.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMicOpTypes.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMicOpTypes.Size = new System.Drawing.Size(564, 376);
            tlpMicOpTypes.TabIndex = 0;
            // 
            // chbOpTypeALL
            // 
            chbOpTypeALL.AutoSize = true;
            tlpMicOpTypes.SetColumnSpan(chbOpTypeALL, 2);
            chbOpTypeALL.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbOpTypeALL, "");
            chbOpTypeALL.Location = new System.Drawing.Point(12, 6);
            chbOpTypeALL.Margin = new Padding(6, 2, 6, 2);
            chbOpTypeALL.Name = "chbOpTypeALL";
            helpProvider1.SetShowHelp(chbOpTypeALL, true);
            chbOpTypeALL.Size = new System.Drawing.Size(540, 24);
            chbOpTypeALL.TabIndex = 0;
            chbOpTypeALL.Text = "Все";
            chbOpTypeALL.UseVisualStyleBackColor = true;
            chbOpTypeALL.CheckedChanged += chbOpTypeALL_CheckedChanged;
            // 
            // chbOpType1  (типы операций Microinvest, код типа в Tag)
            // 
            chbOpType1.AutoSize = true;
            chbOpType1.Dock = DockStyle.Fill;
            chbOpType1.Location = new System.Drawing.Point(12, 34);
            chbOpType1.Margin = new Padding(6, 2, 6, 2);
            chbOpType1.Name = "chbOpType1";
            chbOpType1.Size = new System.Drawing.Size(264, 24);
            chbOpType1.TabIndex = 2;
            chbOpType1.Tag = "1";
            chbOpType1.Text = "Приходы";
            chbOpType1.UseVisualStyleBackColor = true;
            chbOpType1.CheckedChanged += chbOpType_CheckedChanged;
            // 
            // chbOpType13
            // 
            chbOpType13.AutoSize = true;
            chbOpType13.Dock = DockStyle.Fill;
            chbOpType13.Location = new System.Drawing.Point(288, 34);
            chbOpType13.Margin = new Padding(6, 2, 6, 2);
            chbOpType13.Name = "chbOpType13";
            chbOpType13.Size = new System.Drawing.Size(264, 24);
            chbOpType13.TabIndex = 14;
            chbOpType13.Tag = "13";
            chbOpType13.Text = "Счет на оплату";
            chbOpType13.UseVisualStyleBackColor = true;
            // 
            // chbOpType2
            // 
            chbOpType2.AutoSize = true;
            chbOpType2.Dock = DockStyle.Fill;
            chbOpType2.Location = new System.Drawing.Point(12, 62);
            chbOpType2.Margin = new Padding(6, 2, 6, 2);
            chbOpType2.Name = "chbOpType2";
            chbOpType2.Size = new System.Drawing.Size(264, 24);
            chbOpType2.TabIndex = 4;
            chbOpType2.Tag = "2";
            chbOpType2.Text = "Продажи";
            chbOpType2.UseVisualStyleBackColor = true;
            chbOpType2.CheckedChanged += chbOpType_CheckedChanged;
            // 
            // chbOpType19
            // 
            chbOpType19.AutoSize = true;
            chbOpType19.Dock = DockStyle.Fill;
            chbOpType19.Location = new System.Drawing.Point(288, 62);
            chbOpType19.Margin = new Padding(6, 2, 6, 2);
            chbOpType19.Name = "chbOpType19";
            chbOpType19.Size = new System.Drawing.Size(264, 24);
            chbOpType19.TabIndex = 15;
            chbOpType19.Tag = "19";
            chbOpType19.Text = "Клиентский заказ";
            chbOpType19.UseVisualStyleBackColor = true;
            // 
            // chbOpType11
            // 
            chbOpType11.AutoSize = true;
            chbOpType11.Dock = DockStyle.Fill;
            chbOpType11.Location = new System.Drawing.Point(12, 90);
            chbOpType11.Margin = new Padding(6, 2, 6, 2);
            chbOpType11.Name = "chbOpType11";
            chbOpType11.Size = new System.Drawing.Size(264, 24);
            chbOpType11.TabIndex = 5;
            chbOpType11.Tag = "11";
            chbOpType11.Text = "Списания";
            chbOpType11.UseVisualStyleBackColor = true;
            chbOpType11.CheckedChanged += chbOpType_CheckedChanged;
            // 
            // chbOpType12
            // 
            chbOpType12.AutoSize = true;
            chbOpType12.Dock = DockStyle.Fill;
            chbOpType12.Location = new System.Drawing.Point(288, 90);
            chbOpType12.Margin = new Padding(6, 2, 6, 2);
            chbOpType12.Name = "chbOpType12";
            chbOpType12.Size = new System.Drawing.Size(264, 24);
            chbOpType12.TabIndex = 16;
            chbOpType12.Tag = "12";
            chbOpType12.Text = "Заказ поставщику";
            chbOpType12.UseVisualStyleBackColor = true;
            // 
            // chbOpType3
            // 
            chbOpType3.AutoSize = true;
            chbOpType3.Dock = DockStyle.Fill;
            chbOpType3.Location = new System.Drawing.Point(12, 118);
            chbOpType3.Margin = new Padding(6, 2, 6, 2);
            chbOpType3.Name = "chbOpType3";
            chbOpType3.Size = new System.Drawing.Size(264, 24);
            chbOpType3.TabIndex = 6;
            chbOpType3.Tag = "3";
            chbOpType3.Text = "Брак";
            chbOpType3.UseVisualStyleBackColor = true;
            chbOpType3.CheckedChanged += chbOpType_CheckedChanged;
            // 
            // chbOpType56
            // 
            chbOpType56.AutoSize = true;
            chbOpType56.Dock = DockStyle.Fill;
            chbOpType56.Location = new System.Drawing.Point(288, 118);
            chbOpType56.Margin = new Padding(6, 2, 6, 2);
            chbOpType56.Name = "chbOpType56";
            chbOpType56.Size = new System.Drawing.Size(264, 24);
            chbOpType56.TabIndex = 10;
            chbOpType56.Text = "Производство";
            chbOpType56.UseVisualStyleBackColor = true;
            chbOpType56.CheckedChanged += chbOpType_CheckedChanged;
            // 
            // chbOpType38
            // 
            chbOpType38.AutoSize = true;
            chbOpType38.Dock = DockStyle.Fill;
            chbOpType38.Location = new System.Drawing.Point(12, 146);
            chbOpType38.Margin = new Padding(6, 2, 6, 2);
            chbOpType38.Name = "chbOpType38";
            chbOpType38.Size = new System.Drawing.Size(264, 24);
            chbOpType38.TabIndex = 7;
            chbOpType38.Tag = "38";
            chbOpType38.Text = "Возврат поставщику";
            chbOpType38.UseVisualStyleBackColor = true;
            chbOpType38.CheckedChanged += chbOpType_CheckedChanged;
            // 
            // chbOpType2021
            // 
            chbOpType2021.AutoSize = true;
            chbOpType2021.Dock = DockStyle.Fill;
            chbOpType2021.Location = new System.Drawing.Point(288, 146);
            chbOpType2021.Margin = new Padding(6, 2, 6, 2);
            chbOpType2021.Name = "chbOpType2021";
            chbOpType2021.Size = new System.Drawing.Size(264, 24);
            chbOpType2021.TabIndex = 9;
            chbOpType2021.Text = "Рецепты";
            chbOpType2021.UseVisualStyleBackColor = true;
            chbOpType2021.CheckedChanged += chbOpType_CheckedChanged;
            // 
            // chbOpType34
            // 
            chbOpType34.AutoSize = true;
            chbOpType34.Dock = DockStyle.Fill;
            chbOpType34.Location = new System.Drawing.Point(12, 174);
            chbOpType34.Margin = new Padding(6, 2, 6, 2);
            chbOpType34.Name = "chbOpType34";
            chbOpType34.Size = new System.Drawing.Size(264, 24);
            chbOpType34.TabIndex = 8;
            chbOpType34.Tag = "34";
            chbOpType34.Text = "Возврат от покупателя";
            chbOpType34.UseVisualStyleBackColor = true;
            chbOpType34.CheckedChanged += chbOpType_CheckedChanged;
            // 
            // chbOpType4
            // 
            chbOpType4.AutoSize = true;
            chbOpType4.Dock = DockStyle.Fill;
            chbOpType4.Location = new System.Drawing.Point(12, 202);
            chbOpType4.Margin = new Padding(6, 2, 6, 2);
            chbOpType4.Name = "chbOpType4";
            chbOpType4.Size = new System.Drawing.Size(264, 24);
            chbOpType4.TabIndex = 11;
            chbOpType4.Tag = "4";
            chbOpType4.Text = "Переучет";
            chbOpType4.UseVisualStyleBackColor = true;
            // 
            // chbOpType78
            // 
            chbOpType78.AutoSize = true;
            chbOpType78.Dock = DockStyle.Fill;
            chbOpType78.Location = new System.Drawing.Point(12, 230);
            chbOpType78.Margin = new Padding(6, 2, 6, 2);
            chbOpType78.Name = "chbOpType78";
            chbOpType78.Size = new System.Drawing.Size(264, 24);
            chbOpType78.TabIndex = 12;
            chbOpType78.Tag = "7,8";
            chbOpType78.Text = "Перемещения";
            chbOpType78.UseVisualStyleBackColor = true;
            // 
            // tpOptionsMid  —  Step 3 «Опции»  (MiDays → MiDays)
            // 
            tpOptionsMid.BackColor = System.Drawing.Color.FromArgb(247, 247, 248);
            tpOptionsMid.Controls.Add(tableLayoutPanel1);
            tpOptionsMid.Location = new System.Drawing.Point(4, 32);
            tpOptionsMid.Margin = new Padding(3, 2, 3, 2);
            tpOptionsMid.Name = "tpOptionsMid";
            tpOptionsMid.Padding = new Padding(3, 2, 3, 2);
            tpOptionsMid.Size = new System.Drawing.Size(592, 582);
            tpOptionsMid.TabIndex = 3;
            tpOptionsMid.Text = "Опции MiDays";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(flpMidOptionsTop, 0, 0);
            tableLayoutPanel1.Controls.Add(lblInfo, 0, 1);
            tableLayoutPanel1.Controls.Add(gbOptions, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 2);
            tableLayoutPanel1.Margin = new Padding(4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(8);
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(586, 578);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // flpMidOptionsTop
            // 
            flpMidOptionsTop.Controls.Add(chbAllInMid);
            flpMidOptionsTop.Dock = DockStyle.Fill;
            flpMidOptionsTop.Location = new System.Drawing.Point(11, 11);
            flpMidOptionsTop.Name = "flpMidOptionsTop";
            flpMidOptionsTop.Size = new System.Drawing.Size(564, 28);
            flpMidOptionsTop.TabIndex = 11;
            // 
            // chbAllInMid
            // 
            chbAllInMid.AutoSize = true;
            chbAllInMid.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            chbAllInMid.Location = new System.Drawing.Point(3, 3);
            chbAllInMid.Name = "chbAllInMid";
            chbAllInMid.Size = new System.Drawing.Size(146, 25);
            chbAllInMid.TabIndex = 9;
            chbAllInMid.Text = "Перенести всё";
            chbAllInMid.UseVisualStyleBackColor = true;
            chbAllInMid.CheckedChanged += chbAllInMid_CheckedChanged;
            // 
            // lblInfo
            // 
            lblInfo.Dock = DockStyle.Fill;
            lblInfo.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblInfo.ForeColor = Color.FromArgb(120, 70, 20);
            lblInfo.Location = new System.Drawing.Point(11, 42);
            lblInfo.Name = "lblInfo";
            lblInfo.Padding = new Padding(2);
            lblInfo.Size = new System.Drawing.Size(564, 54);
            lblInfo.TabIndex = 10;
            lblInfo.Text = "По умолчанию переносится всё. Для выборочного переноса снимите «Перенести всё»." +
    "\r\nОбратите внимание: данные в базе-приёмнике будут очищены перед конвертацией." +
    "";
            // 
            // gbOptions
            // 
            gbOptions.Controls.Add(pnlMidOptionsScroll);
            gbOptions.Dock = DockStyle.Fill;
            gbOptions.Location = new System.Drawing.Point(8, 96);
            gbOptions.Margin = new Padding(0);
            gbOptions.Name = "gbOptions";
            gbOptions.Padding = new Padding(0);
            gbOptions.Size = new System.Drawing.Size(570, 474);
            gbOptions.TabIndex = 4;
            gbOptions.TabStop = false;
            gbOptions.Visible = false;
            // 
            // pnlMidOptionsScroll  —  прокручиваемая область опций
            // 
            pnlMidOptionsScroll.AutoScroll = true;
            pnlMidOptionsScroll.Controls.Add(tlpMidOptionsStack);
            pnlMidOptionsScroll.Dock = DockStyle.Fill;
            pnlMidOptionsScroll.Location = new System.Drawing.Point(0, 20);
            pnlMidOptionsScroll.Name = "pnlMidOptionsScroll";
            pnlMidOptionsScroll.Padding = new Padding(4);
            pnlMidOptionsScroll.Size = new System.Drawing.Size(570, 454);
            pnlMidOptionsScroll.TabIndex = 0;
            // 
            // tlpMidOptionsStack  —  вертикальная цепочка секций
            // 
            tlpMidOptionsStack.AutoSize = true;
            tlpMidOptionsStack.ColumnCount = 1;
            tlpMidOptionsStack.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMidOptionsStack.Controls.Add(chbNomenclMid, 0, 0);
            tlpMidOptionsStack.Controls.Add(tlpMidCatalog, 0, 1);
            tlpMidOptionsStack.Controls.Add(chbOtherData, 0, 2);
            tlpMidOptionsStack.Controls.Add(tlpMidOther, 0, 3);
            tlpMidOptionsStack.Dock = DockStyle.Top;
            tlpMidOptionsStack.Location = new System.Drawing.Point(4, 4);
            tlpMidOptionsStack.Margin = new Padding(0);
            tlpMidOptionsStack.Name = "tlpMidOptionsStack";
            tlpMidOptionsStack.RowCount = 4;
            tlpMidOptionsStack.RowStyles.Add(new RowStyle());
            tlpMidOptionsStack.RowStyles.Add(new RowStyle());
            tlpMidOptionsStack.RowStyles.Add(new RowStyle());
            tlpMidOptionsStack.RowStyles.Add(new RowStyle());
            tlpMidOptionsStack.Size = new System.Drawing.Size(541, 454);
            tlpMidOptionsStack.TabIndex = 0;
            // 
            // chbNomenclMid  —  Step 3 → заголовок секции «Справочники»
            // 
            chbNomenclMid.AutoSize = true;
            chbNomenclMid.BackColor = System.Drawing.Color.FromArgb(255, 236, 220);
            chbNomenclMid.Dock = DockStyle.Top;
            chbNomenclMid.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            chbNomenclMid.ForeColor = System.Drawing.Color.FromArgb(28, 28, 30);
            helpProvider1.SetHelpKeyword(chbNomenclMid, "");
            chbNomenclMid.Location = new System.Drawing.Point(0, 4);
            chbNomenclMid.Margin = new Padding(0, 4, 0, 2);
            chbNomenclMid.Name = "chbNomenclMid";
            chbNomenclMid.Padding = new Padding(8, 6, 8, 6);
            helpProvider1.SetShowHelp(chbNomenclMid, true);
            chbNomenclMid.Size = new System.Drawing.Size(541, 37);
            chbNomenclMid.TabIndex = 0;
            chbNomenclMid.Text = "Справочники";
            chbNomenclMid.UseVisualStyleBackColor = false;
            chbNomenclMid.CheckedChanged += chbNomenclMid_CheckedChanged;
            // 
            // tlpMidCatalog  —  три колонки; цвет только на «Справочники»
            // 
            tlpMidCatalog.AutoSize = true;
            tlpMidCatalog.ColumnCount = 3;
            tlpMidCatalog.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tlpMidCatalog.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tlpMidCatalog.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tlpMidCatalog.Controls.Add(chbGoods, 0, 0);
            tlpMidCatalog.Controls.Add(chbStore, 1, 0);
            tlpMidCatalog.Controls.Add(chbMenu, 0, 1);
            tlpMidCatalog.Controls.Add(chbRecipes, 1, 1);
            tlpMidCatalog.Controls.Add(chbSubscriptions, 2, 1);
            tlpMidCatalog.Controls.Add(chbSets, 0, 2);
            tlpMidCatalog.Controls.Add(chbRates, 1, 2);
            tlpMidCatalog.Controls.Add(chbEquipment, 2, 2);
            tlpMidCatalog.Controls.Add(chbModifiers, 0, 3);
            tlpMidCatalog.Controls.Add(chbAnalogs, 1, 3);
            tlpMidCatalog.Controls.Add(chbAttributes, 2, 3);
            tlpMidCatalog.Controls.Add(chbCertificates, 0, 4);
            tlpMidCatalog.Controls.Add(chbPartners, 0, 5);
            tlpMidCatalog.Controls.Add(chbBonuses, 1, 5);
            tlpMidCatalog.Controls.Add(chbPrepayments, 2, 5);
            tlpMidCatalog.Controls.Add(chbUsers, 0, 6);
            tlpMidCatalog.Controls.Add(chbUsersRoles, 1, 6);
            tlpMidCatalog.Controls.Add(chbObjects, 0, 7);
            tlpMidCatalog.Controls.Add(chbOrganizations, 1, 7);
            tlpMidCatalog.Controls.Add(chbTables, 2, 7);
            tlpMidCatalog.Dock = DockStyle.Top;
            tlpMidCatalog.Location = new System.Drawing.Point(0, 43);
            tlpMidCatalog.Margin = new Padding(0, 0, 0, 4);
            tlpMidCatalog.Name = "tlpMidCatalog";
            tlpMidCatalog.Padding = new Padding(10, 2, 6, 10);
            tlpMidCatalog.RowCount = 8;
            tlpMidCatalog.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMidCatalog.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMidCatalog.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMidCatalog.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMidCatalog.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMidCatalog.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMidCatalog.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMidCatalog.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMidCatalog.Size = new System.Drawing.Size(541, 236);
            tlpMidCatalog.TabIndex = 1;
            // 
            // chbGoods  —  слегка светлый фон у ведущих пунктов
            // 
            chbGoods.AutoSize = true;
            chbGoods.BackColor = Color.FromArgb(245, 245, 246);
            chbGoods.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbGoods, "");
            chbGoods.Location = new System.Drawing.Point(14, 4);
            chbGoods.Margin = new Padding(4, 2, 4, 2);
            chbGoods.Name = "chbGoods";
            helpProvider1.SetShowHelp(chbGoods, true);
            chbGoods.Size = new System.Drawing.Size(167, 24);
            chbGoods.TabIndex = 3;
            chbGoods.Text = "Товары";
            chbGoods.UseVisualStyleBackColor = false;
            chbGoods.CheckedChanged += chbGoods_CheckedChanged;
            // 
            // chbStore
            // 
            chbStore.AutoSize = true;
            chbStore.Dock = DockStyle.Fill;
            chbStore.Location = new System.Drawing.Point(189, 4);
            chbStore.Margin = new Padding(4, 2, 4, 2);
            chbStore.Name = "chbStore";
            chbStore.Size = new System.Drawing.Size(167, 24);
            chbStore.TabIndex = 2;
            chbStore.Text = "Остатки";
            chbStore.UseVisualStyleBackColor = true;
            chbStore.CheckedChanged += chbStore_CheckedChanged;
            // 
            // chbMenu
            // 
            chbMenu.AutoSize = true;
            chbMenu.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbMenu, "");
            chbMenu.Location = new System.Drawing.Point(14, 32);
            chbMenu.Margin = new Padding(4, 2, 4, 2);
            chbMenu.Name = "chbMenu";
            helpProvider1.SetShowHelp(chbMenu, true);
            chbMenu.Size = new System.Drawing.Size(167, 24);
            chbMenu.TabIndex = 8;
            chbMenu.Text = "Меню";
            chbMenu.UseVisualStyleBackColor = true;
            chbMenu.CheckedChanged += chbLinkGood_CheckedChanged;
            // 
            // chbRecipes
            // 
            chbRecipes.AutoSize = true;
            chbRecipes.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbRecipes, "");
            chbRecipes.Location = new System.Drawing.Point(189, 32);
            chbRecipes.Margin = new Padding(4, 2, 4, 2);
            chbRecipes.Name = "chbRecipes";
            helpProvider1.SetShowHelp(chbRecipes, true);
            chbRecipes.Size = new System.Drawing.Size(167, 24);
            chbRecipes.TabIndex = 10;
            chbRecipes.Text = "Рецепты";
            chbRecipes.UseVisualStyleBackColor = true;
            chbRecipes.CheckedChanged += chbLinkGood_CheckedChanged;
            // 
            // chbSubscriptions
            // 
            chbSubscriptions.AutoSize = true;
            chbSubscriptions.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbSubscriptions, "");
            chbSubscriptions.Location = new System.Drawing.Point(364, 32);
            chbSubscriptions.Margin = new Padding(4, 2, 4, 2);
            chbSubscriptions.Name = "chbSubscriptions";
            helpProvider1.SetShowHelp(chbSubscriptions, true);
            chbSubscriptions.Size = new System.Drawing.Size(167, 24);
            chbSubscriptions.TabIndex = 9;
            chbSubscriptions.Text = "Абонементы";
            chbSubscriptions.UseVisualStyleBackColor = true;
            chbSubscriptions.CheckedChanged += chbLinkGood_CheckedChanged;
            // 
            // chbSets
            // 
            chbSets.AutoSize = true;
            chbSets.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbSets, "");
            chbSets.Location = new System.Drawing.Point(14, 60);
            chbSets.Margin = new Padding(4, 2, 4, 2);
            chbSets.Name = "chbSets";
            helpProvider1.SetShowHelp(chbSets, true);
            chbSets.Size = new System.Drawing.Size(167, 24);
            chbSets.TabIndex = 12;
            chbSets.Text = "Наборы";
            chbSets.UseVisualStyleBackColor = true;
            chbSets.CheckedChanged += chbLinkGood_CheckedChanged;
            // 
            // chbRates
            // 
            chbRates.AutoSize = true;
            chbRates.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbRates, "");
            chbRates.Location = new System.Drawing.Point(189, 60);
            chbRates.Margin = new Padding(4, 2, 4, 2);
            chbRates.Name = "chbRates";
            helpProvider1.SetShowHelp(chbRates, true);
            chbRates.Size = new System.Drawing.Size(167, 24);
            chbRates.TabIndex = 11;
            chbRates.Text = "Тарифы";
            chbRates.UseVisualStyleBackColor = true;
            chbRates.CheckedChanged += chbLinkGood_CheckedChanged;
            // 
            // chbEquipment
            // 
            chbEquipment.AutoSize = true;
            chbEquipment.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbEquipment, "");
            chbEquipment.Location = new System.Drawing.Point(364, 60);
            chbEquipment.Margin = new Padding(4, 2, 4, 2);
            chbEquipment.Name = "chbEquipment";
            helpProvider1.SetShowHelp(chbEquipment, true);
            chbEquipment.Size = new System.Drawing.Size(167, 24);
            chbEquipment.TabIndex = 15;
            chbEquipment.Text = "Краны";
            chbEquipment.UseVisualStyleBackColor = true;
            chbEquipment.CheckedChanged += chbLinkGood_CheckedChanged;
            // 
            // chbModifiers
            // 
            chbModifiers.AutoSize = true;
            chbModifiers.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbModifiers, "");
            chbModifiers.Location = new System.Drawing.Point(14, 88);
            chbModifiers.Margin = new Padding(4, 2, 4, 2);
            chbModifiers.Name = "chbModifiers";
            helpProvider1.SetShowHelp(chbModifiers, true);
            chbModifiers.Size = new System.Drawing.Size(167, 24);
            chbModifiers.TabIndex = 23;
            chbModifiers.Text = "Модификаторы";
            chbModifiers.UseVisualStyleBackColor = true;
            chbModifiers.CheckedChanged += chbLinkGood_CheckedChanged;
            // 
            // chbAnalogs
            // 
            chbAnalogs.AutoSize = true;
            chbAnalogs.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbAnalogs, "");
            chbAnalogs.Location = new System.Drawing.Point(189, 88);
            chbAnalogs.Margin = new Padding(4, 2, 4, 2);
            chbAnalogs.Name = "chbAnalogs";
            helpProvider1.SetShowHelp(chbAnalogs, true);
            chbAnalogs.Size = new System.Drawing.Size(167, 24);
            chbAnalogs.TabIndex = 24;
            chbAnalogs.Text = "Аналоги";
            chbAnalogs.UseVisualStyleBackColor = true;
            chbAnalogs.CheckedChanged += chbLinkGood_CheckedChanged;
            // 
            // chbAttributes
            // 
            chbAttributes.AutoSize = true;
            chbAttributes.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbAttributes, "");
            chbAttributes.Location = new System.Drawing.Point(364, 88);
            chbAttributes.Margin = new Padding(4, 2, 4, 2);
            chbAttributes.Name = "chbAttributes";
            helpProvider1.SetShowHelp(chbAttributes, true);
            chbAttributes.Size = new System.Drawing.Size(167, 24);
            chbAttributes.TabIndex = 27;
            chbAttributes.Text = "Характеристики";
            chbAttributes.UseVisualStyleBackColor = true;
            chbAttributes.CheckedChanged += chbLinkGood_CheckedChanged;
            // 
            // chbCertificates
            // 
            chbCertificates.AutoSize = true;
            tlpMidCatalog.SetColumnSpan(chbCertificates, 3);
            chbCertificates.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbCertificates, "");
            chbCertificates.Location = new System.Drawing.Point(14, 116);
            chbCertificates.Margin = new Padding(4, 2, 4, 2);
            chbCertificates.Name = "chbCertificates";
            helpProvider1.SetShowHelp(chbCertificates, true);
            chbCertificates.Size = new System.Drawing.Size(517, 24);
            chbCertificates.TabIndex = 30;
            chbCertificates.Text = "Сертификаты";
            chbCertificates.UseVisualStyleBackColor = true;
            // 
            // chbPartners
            // 
            chbPartners.AutoSize = true;
            chbPartners.BackColor = Color.FromArgb(245, 245, 246);
            chbPartners.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbPartners, "");
            chbPartners.Location = new System.Drawing.Point(14, 144);
            chbPartners.Margin = new Padding(4, 2, 4, 2);
            chbPartners.Name = "chbPartners";
            helpProvider1.SetShowHelp(chbPartners, true);
            chbPartners.Size = new System.Drawing.Size(167, 24);
            chbPartners.TabIndex = 4;
            chbPartners.Text = "Партнёры";
            chbPartners.UseVisualStyleBackColor = false;
            chbPartners.CheckedChanged += chbPartners_CheckedChanged;
            // 
            // chbBonuses
            // 
            chbBonuses.AutoSize = true;
            chbBonuses.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbBonuses, "");
            chbBonuses.Location = new System.Drawing.Point(189, 144);
            chbBonuses.Margin = new Padding(4, 2, 4, 2);
            chbBonuses.Name = "chbBonuses";
            helpProvider1.SetShowHelp(chbBonuses, true);
            chbBonuses.Size = new System.Drawing.Size(167, 24);
            chbBonuses.TabIndex = 29;
            chbBonuses.Text = "Бонусы";
            chbBonuses.UseVisualStyleBackColor = true;
            chbBonuses.CheckedChanged += chbLinkPartner_CheckedChanged;
            // 
            // chbPrepayments
            // 
            chbPrepayments.AutoSize = true;
            chbPrepayments.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbPrepayments, "");
            chbPrepayments.Location = new System.Drawing.Point(364, 144);
            chbPrepayments.Margin = new Padding(4, 2, 4, 2);
            chbPrepayments.Name = "chbPrepayments";
            helpProvider1.SetShowHelp(chbPrepayments, true);
            chbPrepayments.Size = new System.Drawing.Size(167, 24);
            chbPrepayments.TabIndex = 32;
            chbPrepayments.Text = "Предоплаты";
            chbPrepayments.UseVisualStyleBackColor = true;
            // 
            // chbUsers
            // 
            chbUsers.AutoSize = true;
            chbUsers.BackColor = Color.FromArgb(245, 245, 246);
            chbUsers.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbUsers, "");
            chbUsers.Location = new System.Drawing.Point(14, 172);
            chbUsers.Margin = new Padding(4, 2, 4, 2);
            chbUsers.Name = "chbUsers";
            helpProvider1.SetShowHelp(chbUsers, true);
            chbUsers.Size = new System.Drawing.Size(167, 24);
            chbUsers.TabIndex = 6;
            chbUsers.Text = "Пользователи";
            chbUsers.UseVisualStyleBackColor = false;
            chbUsers.CheckedChanged += chbUsers_CheckedChanged;
            // 
            // chbUsersRoles
            // 
            chbUsersRoles.AutoSize = true;
            chbUsersRoles.BackColor = Color.FromArgb(245, 245, 246);
            tlpMidCatalog.SetColumnSpan(chbUsersRoles, 2);
            chbUsersRoles.Dock = DockStyle.Fill;
            chbUsersRoles.Location = new System.Drawing.Point(189, 172);
            chbUsersRoles.Margin = new Padding(4, 2, 4, 2);
            chbUsersRoles.Name = "chbUsersRoles";
            chbUsersRoles.Size = new System.Drawing.Size(342, 24);
            chbUsersRoles.TabIndex = 7;
            chbUsersRoles.Text = "Права пользователей";
            chbUsersRoles.UseVisualStyleBackColor = false;
            chbUsersRoles.CheckedChanged += chbUsersRoles_CheckedChanged;
            // 
            // chbObjects
            // 
            chbObjects.AutoSize = true;
            chbObjects.BackColor = Color.FromArgb(245, 245, 246);
            chbObjects.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbObjects, "");
            chbObjects.Location = new System.Drawing.Point(14, 200);
            chbObjects.Margin = new Padding(4, 2, 4, 2);
            chbObjects.Name = "chbObjects";
            helpProvider1.SetShowHelp(chbObjects, true);
            chbObjects.Size = new System.Drawing.Size(167, 24);
            chbObjects.TabIndex = 25;
            chbObjects.Text = "Объекты";
            chbObjects.UseVisualStyleBackColor = false;
            chbObjects.CheckedChanged += chbObjects_CheckedChanged;
            // 
            // chbOrganizations
            // 
            chbOrganizations.AutoSize = true;
            chbOrganizations.BackColor = Color.FromArgb(245, 245, 246);
            chbOrganizations.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbOrganizations, "");
            chbOrganizations.Location = new System.Drawing.Point(189, 200);
            chbOrganizations.Margin = new Padding(4, 2, 4, 2);
            chbOrganizations.Name = "chbOrganizations";
            helpProvider1.SetShowHelp(chbOrganizations, true);
            chbOrganizations.Size = new System.Drawing.Size(167, 24);
            chbOrganizations.TabIndex = 26;
            chbOrganizations.Text = "Организации";
            chbOrganizations.UseVisualStyleBackColor = false;
            chbOrganizations.CheckedChanged += chbOrganizations_CheckedChanged;
            // 
            // chbTables
            // 
            chbTables.AutoSize = true;
            chbTables.BackColor = Color.FromArgb(245, 245, 246);
            chbTables.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbTables, "");
            chbTables.Location = new System.Drawing.Point(364, 200);
            chbTables.Margin = new Padding(4, 2, 4, 2);
            chbTables.Name = "chbTables";
            helpProvider1.SetShowHelp(chbTables, true);
            chbTables.Size = new System.Drawing.Size(167, 24);
            chbTables.TabIndex = 5;
            chbTables.Text = "Столы";
            chbTables.UseVisualStyleBackColor = false;
            // 
            // chbOtherData  —  Step 3 → заголовок секции «Остальные данные». Тот же BackColor, что у «Справочники».
            // 
            chbOtherData.AutoSize = true;
            chbOtherData.BackColor = Color.FromArgb(255, 236, 220);
            chbOtherData.Dock = DockStyle.Top;
            chbOtherData.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            chbOtherData.ForeColor = System.Drawing.Color.FromArgb(28, 28, 30);
            helpProvider1.SetHelpKeyword(chbOtherData, "");
            chbOtherData.Location = new System.Drawing.Point(0, 287);
            chbOtherData.Margin = new Padding(0, 4, 0, 2);
            chbOtherData.Name = "chbOtherData";
            chbOtherData.Padding = new Padding(8, 6, 8, 6);
            helpProvider1.SetShowHelp(chbOtherData, true);
            chbOtherData.Size = new System.Drawing.Size(541, 37);
            chbOtherData.TabIndex = 13;
            chbOtherData.Text = "Остальные данные";
            chbOtherData.UseVisualStyleBackColor = false;
            chbOtherData.CheckedChanged += chbOtherData_CheckedChanged;
            // 
            // tlpMidOther  —  три колонки; последняя строка — на всю ширину
            // 
            tlpMidOther.AutoSize = true;
            tlpMidOther.ColumnCount = 3;
            tlpMidOther.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tlpMidOther.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tlpMidOther.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tlpMidOther.Controls.Add(chbOperations, 0, 0);
            tlpMidOther.Controls.Add(chbOrders, 2, 0);
            tlpMidOther.Controls.Add(chbEGAIS, 0, 1);
            tlpMidOther.Controls.Add(chbConfig, 2, 1);
            tlpMidOther.Controls.Add(chbNotifications, 0, 2);
            tlpMidOther.Controls.Add(chbAdvertistings, 1, 2);
            tlpMidOther.Controls.Add(chbSheduler, 2, 2);
            tlpMidOther.Controls.Add(chbSystemLoyality, 0, 3);
            tlpMidOther.Dock = DockStyle.Top;
            tlpMidOther.Location = new System.Drawing.Point(0, 326);
            tlpMidOther.Margin = new Padding(0, 0, 0, 4);
            tlpMidOther.Name = "tlpMidOther";
            tlpMidOther.Padding = new Padding(10, 2, 6, 10);
            tlpMidOther.RowCount = 4;
            tlpMidOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMidOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMidOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMidOther.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMidOther.Size = new System.Drawing.Size(541, 124);
            tlpMidOther.TabIndex = 2;
            // 
            // chbOperations
            // 
            chbOperations.AutoSize = true;
            tlpMidOther.SetColumnSpan(chbOperations, 2);
            chbOperations.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbOperations, "");
            chbOperations.Location = new System.Drawing.Point(14, 4);
            chbOperations.Margin = new Padding(4, 2, 4, 2);
            chbOperations.Name = "chbOperations";
            helpProvider1.SetShowHelp(chbOperations, true);
            chbOperations.Size = new System.Drawing.Size(342, 24);
            chbOperations.TabIndex = 16;
            chbOperations.Text = "Операции/оплаты/чеки/КУДиР";
            chbOperations.UseVisualStyleBackColor = true;
            chbOperations.CheckedChanged += chbOperations_CheckedChanged;
            // 
            // chbOrders
            // 
            chbOrders.AutoSize = true;
            chbOrders.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbOrders, "");
            chbOrders.Location = new System.Drawing.Point(364, 4);
            chbOrders.Margin = new Padding(4, 2, 4, 2);
            chbOrders.Name = "chbOrders";
            helpProvider1.SetShowHelp(chbOrders, true);
            chbOrders.Size = new System.Drawing.Size(167, 24);
            chbOrders.TabIndex = 31;
            chbOrders.Text = "Заказы";
            chbOrders.UseVisualStyleBackColor = true;
            chbOrders.CheckedChanged += chbOperations_CheckedChanged;
            // 
            // chbEGAIS
            // 
            chbEGAIS.AutoSize = true;
            tlpMidOther.SetColumnSpan(chbEGAIS, 2);
            chbEGAIS.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbEGAIS, "");
            chbEGAIS.Location = new System.Drawing.Point(14, 32);
            chbEGAIS.Margin = new Padding(4, 2, 4, 2);
            chbEGAIS.Name = "chbEGAIS";
            helpProvider1.SetShowHelp(chbEGAIS, true);
            chbEGAIS.Size = new System.Drawing.Size(342, 24);
            chbEGAIS.TabIndex = 17;
            chbEGAIS.Text = "Данные по ЕГАИС";
            chbEGAIS.UseVisualStyleBackColor = true;
            chbEGAIS.CheckedChanged += chbEGAIS_CheckedChanged;
            // 
            // chbConfig
            // 
            chbConfig.AutoSize = true;
            chbConfig.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbConfig, "");
            chbConfig.Location = new System.Drawing.Point(364, 32);
            chbConfig.Margin = new Padding(4, 2, 4, 2);
            chbConfig.Name = "chbConfig";
            helpProvider1.SetShowHelp(chbConfig, true);
            chbConfig.Size = new System.Drawing.Size(167, 24);
            chbConfig.TabIndex = 18;
            chbConfig.Text = "Настройки";
            chbConfig.UseVisualStyleBackColor = true;
            chbConfig.CheckedChanged += chbConfig_CheckedChanged;
            // 
            // chbNotifications
            // 
            chbNotifications.AutoSize = true;
            chbNotifications.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbNotifications, "");
            chbNotifications.Location = new System.Drawing.Point(14, 60);
            chbNotifications.Margin = new Padding(4, 2, 4, 2);
            chbNotifications.Name = "chbNotifications";
            helpProvider1.SetShowHelp(chbNotifications, true);
            chbNotifications.Size = new System.Drawing.Size(167, 24);
            chbNotifications.TabIndex = 19;
            chbNotifications.Text = "Уведомления";
            chbNotifications.UseVisualStyleBackColor = true;
            // 
            // chbAdvertistings
            // 
            chbAdvertistings.AutoSize = true;
            chbAdvertistings.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbAdvertistings, "");
            chbAdvertistings.Location = new System.Drawing.Point(189, 60);
            chbAdvertistings.Margin = new Padding(4, 2, 4, 2);
            chbAdvertistings.Name = "chbAdvertistings";
            helpProvider1.SetShowHelp(chbAdvertistings, true);
            chbAdvertistings.Size = new System.Drawing.Size(167, 24);
            chbAdvertistings.TabIndex = 20;
            chbAdvertistings.Text = "Рекламные акции";
            chbAdvertistings.UseVisualStyleBackColor = true;
            chbAdvertistings.CheckedChanged += chbLinkGood_CheckedChanged;
            // 
            // chbSheduler
            // 
            chbSheduler.AutoSize = true;
            chbSheduler.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbSheduler, "");
            chbSheduler.Location = new System.Drawing.Point(364, 60);
            chbSheduler.Margin = new Padding(4, 2, 4, 2);
            chbSheduler.Name = "chbSheduler";
            helpProvider1.SetShowHelp(chbSheduler, true);
            chbSheduler.Size = new System.Drawing.Size(167, 24);
            chbSheduler.TabIndex = 22;
            chbSheduler.Text = "Планировщик";
            chbSheduler.UseVisualStyleBackColor = true;
            chbSheduler.CheckedChanged += chbSheduler_CheckedChanged;
            // 
            // chbSystemLoyality
            // 
            chbSystemLoyality.AutoSize = true;
            tlpMidOther.SetColumnSpan(chbSystemLoyality, 3);
            chbSystemLoyality.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chbSystemLoyality, "");
            chbSystemLoyality.Location = new System.Drawing.Point(14, 88);
            chbSystemLoyality.Margin = new Padding(4, 2, 4, 2);
            chbSystemLoyality.Name = "chbSystemLoyality";
            helpProvider1.SetShowHelp(chbSystemLoyality, true);
            chbSystemLoyality.Size = new System.Drawing.Size(517, 24);
            chbSystemLoyality.TabIndex = 21;
            chbSystemLoyality.Text = "Правила лояльности";
            chbSystemLoyality.UseVisualStyleBackColor = true;
            chbSystemLoyality.CheckedChanged += chbSystemLoyality_CheckedChanged;
            // 
            // pProgressBanner
            // 
            pProgressBanner.BackColor = Color.FromArgb(255, 244, 232);
            pProgressBanner.Controls.Add(lblProgressStep);
            pProgressBanner.Dock = DockStyle.Fill;
            pProgressBanner.Location = new System.Drawing.Point(0, 674);
            pProgressBanner.Margin = new Padding(0);
            pProgressBanner.Name = "pProgressBanner";
            pProgressBanner.Padding = new Padding(16, 6, 16, 6);
            pProgressBanner.Size = new System.Drawing.Size(600, 1);
            pProgressBanner.TabIndex = 1;
            pProgressBanner.Visible = false;
            // 
            // lblProgressStep
            // 
            lblProgressStep.AutoEllipsis = true;
            lblProgressStep.Dock = DockStyle.Fill;
            lblProgressStep.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lblProgressStep.ForeColor = System.Drawing.Color.FromArgb(28, 28, 30);
            lblProgressStep.Location = new System.Drawing.Point(16, 6);
            lblProgressStep.Name = "lblProgressStep";
            lblProgressStep.Size = new System.Drawing.Size(568, 0);
            lblProgressStep.TabIndex = 0;
            lblProgressStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pBottom  —  панель навигации («Выход» + «Далее»)
            // 
            pBottom.BackColor = System.Drawing.Color.White;
            pBottom.Controls.Add(btnCancel);
            pBottom.Controls.Add(btnStart);
            pBottom.Dock = DockStyle.Fill;
            pBottom.Location = new System.Drawing.Point(0, 674);
            pBottom.Margin = new Padding(0);
            pBottom.Name = "pBottom";
            pBottom.Padding = new Padding(12, 8, 12, 8);
            pBottom.Size = new System.Drawing.Size(600, 64);
            pBottom.TabIndex = 14;
            // 
            // btnCancel  —  «Выход» (тихий вторичный)
            // 
            btnCancel.BackColor = System.Drawing.Color.White;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(170, 170, 176);
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnCancel.ForeColor = System.Drawing.Color.FromArgb(55, 55, 60);
            btnCancel.Location = new System.Drawing.Point(12, 10);
            btnCancel.Margin = new Padding(4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(120, 44);
            btnCancel.TabIndex = 11;
            btnCancel.Text = "Выход";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnStart  —  «Далее» (основная оранжевая, правый нижний угол)
            // 
            btnStart.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnStart.BackColor = System.Drawing.Color.FromArgb(255, 106, 0);
            btnStart.FlatAppearance.BorderSize = 0;
            btnStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(230, 95, 0);
            btnStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(230, 95, 0);
            btnStart.FlatStyle = FlatStyle.Flat;
            btnStart.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnStart.ForeColor = System.Drawing.Color.White;
            btnStart.Location = new System.Drawing.Point(428, 10);
            btnStart.Margin = new Padding(4);
            btnStart.Name = "btnStart";
            btnStart.Size = new System.Drawing.Size(160, 44);
            btnStart.TabIndex = 12;
            btnStart.Text = "Далее";
            btnStart.UseVisualStyleBackColor = false;
            btnStart.Click += btnStart_Click;
            // 
            // label1  —  скрытая метка
            // 
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label1.Location = new System.Drawing.Point(0, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(100, 23);
            label1.TabIndex = 3;
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label1.Visible = false;
            // 
            // btnTestIn / btnTestOut  (скрытые кнопки «Проверить»)
            // 
            btnTestIn.Location = new System.Drawing.Point(0, 0);
            btnTestIn.Name = "btnTestIn";
            btnTestIn.Size = new System.Drawing.Size(0, 0);
            btnTestIn.TabIndex = 10;
            btnTestIn.Text = "Проверить";
            btnTestIn.Visible = false;
            btnTestOut.Location = new System.Drawing.Point(0, 0);
            btnTestOut.Name = "btnTestOut";
            btnTestOut.Size = new System.Drawing.Size(0, 0);
            btnTestOut.TabIndex = 9;
            btnTestOut.Text = "Проверить";
            btnTestOut.Visible = false;
            // 
            // lnkMicDetails  —  «Дополнительно…» для секции «Откуда» (Microinvest)
            // 
            lnkMicDetails.ActiveLinkColor = Color.FromArgb(230, 95, 0);
            lnkMicDetails.AutoSize = true;
            lnkMicDetails.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lnkMicDetails.LinkColor = Color.FromArgb(255, 106, 0);
            lnkMicDetails.Location = new System.Drawing.Point(155, 6);
            lnkMicDetails.Margin = new Padding(3, 6, 3, 3);
            lnkMicDetails.Name = "lnkMicDetails";
            lnkMicDetails.Size = new System.Drawing.Size(135, 21);
            lnkMicDetails.TabIndex = 10;
            lnkMicDetails.TabStop = true;
            lnkMicDetails.Text = "Дополнительно…";
            lnkMicDetails.Visible = false;
            // 
            // lnkMidDetails  —  «Дополнительно…» для секции «Куда» (MiDays)
            // 
            lnkMidDetails.ActiveLinkColor = Color.FromArgb(230, 95, 0);
            lnkMidDetails.AutoSize = true;
            lnkMidDetails.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lnkMidDetails.LinkColor = Color.FromArgb(255, 106, 0);
            lnkMidDetails.Location = new System.Drawing.Point(155, 6);
            lnkMidDetails.Margin = new Padding(3, 6, 3, 3);
            lnkMidDetails.Name = "lnkMidDetails";
            lnkMidDetails.Size = new System.Drawing.Size(135, 21);
            lnkMidDetails.TabIndex = 10;
            lnkMidDetails.TabStop = true;
            lnkMidDetails.Text = "Дополнительно…";
            lnkMidDetails.Visible = false;
            // 
            // ssInfo  —  глобальная строка статуса (прогресс)
            // 
            ssInfo.BackColor = Color.FromArgb(247, 247, 248);
            ssInfo.ImageScalingSize = new System.Drawing.Size(20, 20);
            ssInfo.Items.AddRange(new ToolStripItem[] { tsslProgress });
            ssInfo.Location = new System.Drawing.Point(0, 738);
            ssInfo.Name = "ssInfo";
            ssInfo.Padding = new Padding(1, 0, 13, 0);
            ssInfo.Size = new System.Drawing.Size(600, 22);
            ssInfo.TabIndex = 10;
            ssInfo.Text = "statusStrip1";
            // 
            // tsslProgress
            // 
            tsslProgress.Name = "tsslProgress";
            tsslProgress.Size = new System.Drawing.Size(0, 16);
            // 
            // FMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(247, 247, 248);
            ClientSize = new System.Drawing.Size(600, 760);
            Controls.Add(tlpMain);
            Controls.Add(ssInfo);
            Controls.Add(btnTestIn);
            Controls.Add(btnTestOut);
            Controls.Add(lnkMicDetails);
            Controls.Add(lnkMidDetails);
            Controls.Add(label1);
            Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimumSize = new System.Drawing.Size(600, 700);
            Name = "FMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "UNO · Конвертер баз";
            Load += Form1_Load;
            tlpMain.ResumeLayout(false);
            tcMain.ResumeLayout(false);
            tpSelectTypeconvert.ResumeLayout(false);
            tlpScenario.ResumeLayout(false);
            tpConnection.ResumeLayout(false);
            gbMiDaysDatabase.ResumeLayout(false);
            gbMiDaysDatabase.PerformLayout();
            tlpConnMid.ResumeLayout(false);
            tlpConnMid.PerformLayout();
            gbMicroinvestDatabase.ResumeLayout(false);
            gbMicroinvestDatabase.PerformLayout();
            tlpConnMic.ResumeLayout(false);
            tlpConnMic.PerformLayout();
            tpOptionsMic.ResumeLayout(false);
            tlpOptions.ResumeLayout(false);
            flpMicOptionsTop.ResumeLayout(false);
            flpMicOptionsTop.PerformLayout();
            gbGoods.ResumeLayout(false);
            gbGoods.PerformLayout();
            gbOperations.ResumeLayout(false);
            tlpMicOpTypes.ResumeLayout(false);
            tlpMicOpTypes.PerformLayout();
            tpOptionsMid.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            flpMidOptionsTop.ResumeLayout(false);
            flpMidOptionsTop.PerformLayout();
            gbOptions.ResumeLayout(false);
            pnlMidOptionsScroll.ResumeLayout(false);
            pnlMidOptionsScroll.PerformLayout();
            tlpMidOptionsStack.ResumeLayout(false);
            tlpMidOptionsStack.PerformLayout();
            tlpMidCatalog.ResumeLayout(false);
            tlpMidCatalog.PerformLayout();
            tlpMidOther.ResumeLayout(false);
            tlpMidOther.PerformLayout();
            pProgressBanner.ResumeLayout(false);
            pBottom.ResumeLayout(false);
            ssInfo.ResumeLayout(false);
            ssInfo.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
