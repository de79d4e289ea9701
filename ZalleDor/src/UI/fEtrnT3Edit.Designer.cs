using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor.UI
{
    partial class fEtrnT3Edit
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCaption = new Label();
            this.pnlScroll = new Panel();
            this.tlpMain = new TableLayoutPanel();
            this.lblSecOper = new Label();
            this.rbAccept = new RadioButton();
            this.rbReject = new RadioButton();
            this.lblReject = new Label();
            this.txtReject = new TextBox();
            this.lblSecTimes = new Label();
            this.lblStated = new Label();
            this.dtpStated = new DateTimePicker();
            this.lblArrived = new Label();
            this.dtpArrived = new DateTimePicker();
            this.lblDeparted = new Label();
            this.dtpDeparted = new DateTimePicker();
            this.lblSecCargo = new Label();
            this.lblPlaces = new Label();
            this.nudPlaces = new NumericUpDown();
            this.lblWeight = new Label();
            this.nudWeight = new NumericUpDown();
            this.lblVolume = new Label();
            this.nudVolume = new NumericUpDown();
            this.lblWeigh = new Label();
            this.cmbWeigh = new ComboBox();
            this.lblStatus = new Label();
            this.txtStatus = new TextBox();
            this.lblSecAddr = new Label();
            this.lblIdx = new Label();
            this.txtIdx = new TextBox();
            this.lblRegion = new Label();
            this.cmbRegion = new ComboBox();
            this.lblDistrict = new Label();
            this.txtDistrict = new TextBox();
            this.lblSettlement = new Label();
            this.txtSettlement = new TextBox();
            this.lblStreet = new Label();
            this.txtStreet = new TextBox();
            this.lblHouse = new Label();
            this.txtHouse = new TextBox();
            this.lblSecSigner = new Label();
            this.lblCreator = new Label();
            this.txtCreator = new TextBox();
            this.lblSignerL = new Label();
            this.txtSignerL = new TextBox();
            this.lblSignerF = new Label();
            this.txtSignerF = new TextBox();
            this.lblSignerM = new Label();
            this.txtSignerM = new TextBox();
            this.lblSignerP = new Label();
            this.txtSignerP = new TextBox();
            this.pnlBottom = new Panel();
            this.flpActions = new FlowLayoutPanel();
            this.btnClose = new Button();
            this.btnSend = new Button();
            this.btnSave = new Button();
            this.btnValidate = new Button();
            this.pnlScroll.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolume)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.flpActions.SuspendLayout();
            this.SuspendLayout();
            //
            // lblCaption
            //
            this.lblCaption.Dock = DockStyle.Top;
            this.lblCaption.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point);
            this.lblCaption.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblCaption.Location = new Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Padding = new Padding(16, 10, 16, 10);
            this.lblCaption.Size = new Size(820, 44);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Приём / отказ груза (титул T3)";
            this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            //
            // pnlScroll
            //
            this.pnlScroll.AutoScroll = true;
            this.pnlScroll.Controls.Add(this.tlpMain);
            this.pnlScroll.Dock = DockStyle.Fill;
            this.pnlScroll.Location = new Point(0, 44);
            this.pnlScroll.Name = "pnlScroll";
            this.pnlScroll.Padding = new Padding(20, 8, 20, 8);
            this.pnlScroll.Size = new Size(820, 572);
            this.pnlScroll.TabIndex = 1;
            //
            // tlpMain
            //
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.lblSecOper, 0, 0);
            this.tlpMain.Controls.Add(this.rbAccept, 0, 1);
            this.tlpMain.Controls.Add(this.rbReject, 2, 1);
            this.tlpMain.Controls.Add(this.lblReject, 0, 2);
            this.tlpMain.Controls.Add(this.txtReject, 1, 2);
            this.tlpMain.Controls.Add(this.lblSecTimes, 0, 3);
            this.tlpMain.Controls.Add(this.lblStated, 0, 4);
            this.tlpMain.Controls.Add(this.dtpStated, 1, 4);
            this.tlpMain.Controls.Add(this.lblArrived, 2, 4);
            this.tlpMain.Controls.Add(this.dtpArrived, 3, 4);
            this.tlpMain.Controls.Add(this.lblDeparted, 0, 5);
            this.tlpMain.Controls.Add(this.dtpDeparted, 1, 5);
            this.tlpMain.Controls.Add(this.lblSecCargo, 0, 6);
            this.tlpMain.Controls.Add(this.lblPlaces, 0, 7);
            this.tlpMain.Controls.Add(this.nudPlaces, 1, 7);
            this.tlpMain.Controls.Add(this.lblWeight, 2, 7);
            this.tlpMain.Controls.Add(this.nudWeight, 3, 7);
            this.tlpMain.Controls.Add(this.lblVolume, 0, 8);
            this.tlpMain.Controls.Add(this.nudVolume, 1, 8);
            this.tlpMain.Controls.Add(this.lblWeigh, 2, 8);
            this.tlpMain.Controls.Add(this.cmbWeigh, 3, 8);
            this.tlpMain.Controls.Add(this.lblStatus, 0, 9);
            this.tlpMain.Controls.Add(this.txtStatus, 1, 9);
            this.tlpMain.Controls.Add(this.lblSecAddr, 0, 10);
            this.tlpMain.Controls.Add(this.lblIdx, 0, 11);
            this.tlpMain.Controls.Add(this.txtIdx, 1, 11);
            this.tlpMain.Controls.Add(this.lblRegion, 2, 11);
            this.tlpMain.Controls.Add(this.cmbRegion, 3, 11);
            this.tlpMain.Controls.Add(this.lblDistrict, 0, 12);
            this.tlpMain.Controls.Add(this.txtDistrict, 1, 12);
            this.tlpMain.Controls.Add(this.lblSettlement, 2, 12);
            this.tlpMain.Controls.Add(this.txtSettlement, 3, 12);
            this.tlpMain.Controls.Add(this.lblStreet, 0, 13);
            this.tlpMain.Controls.Add(this.txtStreet, 1, 13);
            this.tlpMain.Controls.Add(this.lblHouse, 2, 13);
            this.tlpMain.Controls.Add(this.txtHouse, 3, 13);
            this.tlpMain.Controls.Add(this.lblSecSigner, 0, 14);
            this.tlpMain.Controls.Add(this.lblCreator, 0, 15);
            this.tlpMain.Controls.Add(this.txtCreator, 1, 15);
            this.tlpMain.Controls.Add(this.lblSignerL, 0, 16);
            this.tlpMain.Controls.Add(this.txtSignerL, 1, 16);
            this.tlpMain.Controls.Add(this.lblSignerF, 2, 16);
            this.tlpMain.Controls.Add(this.txtSignerF, 3, 16);
            this.tlpMain.Controls.Add(this.lblSignerM, 0, 17);
            this.tlpMain.Controls.Add(this.txtSignerM, 1, 17);
            this.tlpMain.Controls.Add(this.lblSignerP, 2, 17);
            this.tlpMain.Controls.Add(this.txtSignerP, 3, 17);
            this.tlpMain.Dock = DockStyle.Top;
            this.tlpMain.Location = new Point(20, 8);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 18;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.Size = new Size(760, 632);
            this.tlpMain.TabIndex = 0;
            this.tlpMain.SetColumnSpan(this.lblSecOper, 4);
            this.tlpMain.SetColumnSpan(this.rbAccept, 2);
            this.tlpMain.SetColumnSpan(this.rbReject, 2);
            this.tlpMain.SetColumnSpan(this.txtReject, 3);
            this.tlpMain.SetColumnSpan(this.lblSecTimes, 4);
            this.tlpMain.SetColumnSpan(this.lblSecCargo, 4);
            this.tlpMain.SetColumnSpan(this.txtStatus, 3);
            this.tlpMain.SetColumnSpan(this.lblSecAddr, 4);
            this.tlpMain.SetColumnSpan(this.lblSecSigner, 4);
            this.tlpMain.SetColumnSpan(this.txtCreator, 3);
            //
            // lblSecOper
            //
            this.lblSecOper.BackColor = Color.SlateGray;
            this.lblSecOper.Dock = DockStyle.Fill;
            this.lblSecOper.ForeColor = Color.White;
            this.lblSecOper.Location = new Point(0, 8);
            this.lblSecOper.Margin = new Padding(0, 8, 0, 0);
            this.lblSecOper.Name = "lblSecOper";
            this.lblSecOper.Padding = new Padding(10, 0, 0, 0);
            this.lblSecOper.Size = new Size(760, 24);
            this.lblSecOper.TabIndex = 0;
            this.lblSecOper.Text = "Операция";
            this.lblSecOper.TextAlign = ContentAlignment.MiddleLeft;
            //
            // rbAccept
            //
            this.rbAccept.Anchor = AnchorStyles.Left;
            this.rbAccept.AutoSize = true;
            this.rbAccept.Checked = true;
            this.rbAccept.Location = new Point(3, 39);
            this.rbAccept.Name = "rbAccept";
            this.rbAccept.Size = new Size(119, 23);
            this.rbAccept.TabIndex = 1;
            this.rbAccept.TabStop = true;
            this.rbAccept.Text = "Приём груза";
            this.rbAccept.UseVisualStyleBackColor = true;
            this.rbAccept.CheckedChanged += new System.EventHandler(this.rbAcceptReject_CheckedChanged);
            //
            // rbReject
            //
            this.rbReject.Anchor = AnchorStyles.Left;
            this.rbReject.AutoSize = true;
            this.rbReject.Location = new Point(383, 39);
            this.rbReject.Name = "rbReject";
            this.rbReject.Size = new Size(137, 23);
            this.rbReject.TabIndex = 2;
            this.rbReject.Text = "Отказ в приёме";
            this.rbReject.UseVisualStyleBackColor = true;
            this.rbReject.CheckedChanged += new System.EventHandler(this.rbAcceptReject_CheckedChanged);
            //
            // lblReject
            //
            this.lblReject.Anchor = AnchorStyles.Left;
            this.lblReject.AutoSize = true;
            this.lblReject.Location = new Point(3, 75);
            this.lblReject.Name = "lblReject";
            this.lblReject.Size = new Size(111, 19);
            this.lblReject.TabIndex = 3;
            this.lblReject.Text = "Причина отказа";
            //
            // txtReject
            //
            this.txtReject.Dock = DockStyle.Fill;
            this.txtReject.Location = new Point(143, 74);
            this.txtReject.Margin = new Padding(3, 6, 3, 6);
            this.txtReject.Name = "txtReject";
            this.txtReject.Size = new Size(614, 26);
            this.txtReject.TabIndex = 4;
            //
            // lblSecTimes
            //
            this.lblSecTimes.BackColor = Color.SlateGray;
            this.lblSecTimes.Dock = DockStyle.Fill;
            this.lblSecTimes.ForeColor = Color.White;
            this.lblSecTimes.Location = new Point(0, 112);
            this.lblSecTimes.Margin = new Padding(0, 8, 0, 0);
            this.lblSecTimes.Name = "lblSecTimes";
            this.lblSecTimes.Padding = new Padding(10, 0, 0, 0);
            this.lblSecTimes.Size = new Size(760, 24);
            this.lblSecTimes.TabIndex = 5;
            this.lblSecTimes.Text = "Времена выгрузки";
            this.lblSecTimes.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblStated
            //
            this.lblStated.Anchor = AnchorStyles.Left;
            this.lblStated.AutoSize = true;
            this.lblStated.Location = new Point(3, 143);
            this.lblStated.Name = "lblStated";
            this.lblStated.Size = new Size(131, 19);
            this.lblStated.TabIndex = 6;
            this.lblStated.Text = "Заявлено прибытие";
            //
            // dtpStated
            //
            this.dtpStated.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtpStated.Dock = DockStyle.Fill;
            this.dtpStated.Format = DateTimePickerFormat.Custom;
            this.dtpStated.Location = new Point(143, 142);
            this.dtpStated.Margin = new Padding(3, 6, 3, 6);
            this.dtpStated.Name = "dtpStated";
            this.dtpStated.ShowUpDown = true;
            this.dtpStated.Size = new Size(234, 26);
            this.dtpStated.TabIndex = 7;
            //
            // lblArrived
            //
            this.lblArrived.Anchor = AnchorStyles.Left;
            this.lblArrived.AutoSize = true;
            this.lblArrived.Location = new Point(383, 143);
            this.lblArrived.Name = "lblArrived";
            this.lblArrived.Size = new Size(108, 19);
            this.lblArrived.TabIndex = 8;
            this.lblArrived.Text = "Факт прибытие";
            //
            // dtpArrived
            //
            this.dtpArrived.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtpArrived.Dock = DockStyle.Fill;
            this.dtpArrived.Format = DateTimePickerFormat.Custom;
            this.dtpArrived.Location = new Point(523, 142);
            this.dtpArrived.Margin = new Padding(3, 6, 3, 6);
            this.dtpArrived.Name = "dtpArrived";
            this.dtpArrived.ShowUpDown = true;
            this.dtpArrived.Size = new Size(234, 26);
            this.dtpArrived.TabIndex = 9;
            //
            // lblDeparted
            //
            this.lblDeparted.Anchor = AnchorStyles.Left;
            this.lblDeparted.AutoSize = true;
            this.lblDeparted.Location = new Point(3, 179);
            this.lblDeparted.Name = "lblDeparted";
            this.lblDeparted.Size = new Size(89, 19);
            this.lblDeparted.TabIndex = 10;
            this.lblDeparted.Text = "Факт убытие";
            //
            // dtpDeparted
            //
            this.dtpDeparted.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtpDeparted.Dock = DockStyle.Fill;
            this.dtpDeparted.Format = DateTimePickerFormat.Custom;
            this.dtpDeparted.Location = new Point(143, 178);
            this.dtpDeparted.Margin = new Padding(3, 6, 3, 6);
            this.dtpDeparted.Name = "dtpDeparted";
            this.dtpDeparted.ShowUpDown = true;
            this.dtpDeparted.Size = new Size(234, 26);
            this.dtpDeparted.TabIndex = 11;
            //
            // lblSecCargo
            //
            this.lblSecCargo.BackColor = Color.SlateGray;
            this.lblSecCargo.Dock = DockStyle.Fill;
            this.lblSecCargo.ForeColor = Color.White;
            this.lblSecCargo.Location = new Point(0, 216);
            this.lblSecCargo.Margin = new Padding(0, 8, 0, 0);
            this.lblSecCargo.Name = "lblSecCargo";
            this.lblSecCargo.Padding = new Padding(10, 0, 0, 0);
            this.lblSecCargo.Size = new Size(760, 24);
            this.lblSecCargo.TabIndex = 12;
            this.lblSecCargo.Text = "Принятый груз";
            this.lblSecCargo.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblPlaces
            //
            this.lblPlaces.Anchor = AnchorStyles.Left;
            this.lblPlaces.AutoSize = true;
            this.lblPlaces.Location = new Point(3, 247);
            this.lblPlaces.Name = "lblPlaces";
            this.lblPlaces.Size = new Size(103, 19);
            this.lblPlaces.TabIndex = 13;
            this.lblPlaces.Text = "Мест принято";
            //
            // nudPlaces
            //
            this.nudPlaces.Dock = DockStyle.Fill;
            this.nudPlaces.Location = new Point(143, 246);
            this.nudPlaces.Margin = new Padding(3, 6, 3, 6);
            this.nudPlaces.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudPlaces.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPlaces.Name = "nudPlaces";
            this.nudPlaces.Size = new Size(234, 26);
            this.nudPlaces.TabIndex = 14;
            this.nudPlaces.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // lblWeight
            //
            this.lblWeight.Anchor = AnchorStyles.Left;
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new Point(383, 247);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new Size(120, 19);
            this.lblWeight.TabIndex = 15;
            this.lblWeight.Text = "Масса брутто, кг";
            //
            // nudWeight
            //
            this.nudWeight.DecimalPlaces = 3;
            this.nudWeight.Dock = DockStyle.Fill;
            this.nudWeight.Location = new Point(523, 246);
            this.nudWeight.Margin = new Padding(3, 6, 3, 6);
            this.nudWeight.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.nudWeight.Name = "nudWeight";
            this.nudWeight.Size = new Size(234, 26);
            this.nudWeight.TabIndex = 16;
            //
            // lblVolume
            //
            this.lblVolume.Anchor = AnchorStyles.Left;
            this.lblVolume.AutoSize = true;
            this.lblVolume.Location = new Point(3, 283);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new Size(81, 19);
            this.lblVolume.TabIndex = 17;
            this.lblVolume.Text = "Объём, м³";
            //
            // nudVolume
            //
            this.nudVolume.DecimalPlaces = 3;
            this.nudVolume.Dock = DockStyle.Fill;
            this.nudVolume.Location = new Point(143, 282);
            this.nudVolume.Margin = new Padding(3, 6, 3, 6);
            this.nudVolume.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.nudVolume.Name = "nudVolume";
            this.nudVolume.Size = new Size(234, 26);
            this.nudVolume.TabIndex = 18;
            //
            // lblWeigh
            //
            this.lblWeigh.Anchor = AnchorStyles.Left;
            this.lblWeigh.AutoSize = true;
            this.lblWeigh.Location = new Point(383, 283);
            this.lblWeigh.Name = "lblWeigh";
            this.lblWeigh.Size = new Size(98, 19);
            this.lblWeigh.TabIndex = 19;
            this.lblWeigh.Text = "Метод массы";
            //
            // cmbWeigh
            //
            this.cmbWeigh.Dock = DockStyle.Fill;
            this.cmbWeigh.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWeigh.FormattingEnabled = true;
            this.cmbWeigh.Items.AddRange(new object[] {
            "01 — общая масса",
            "02 — поосно",
            "03 — расчётная"});
            this.cmbWeigh.Location = new Point(523, 282);
            this.cmbWeigh.Margin = new Padding(3, 6, 3, 6);
            this.cmbWeigh.Name = "cmbWeigh";
            this.cmbWeigh.Size = new Size(234, 27);
            this.cmbWeigh.TabIndex = 20;
            //
            // lblStatus
            //
            this.lblStatus.Anchor = AnchorStyles.Left;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(3, 319);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(80, 19);
            this.lblStatus.TabIndex = 21;
            this.lblStatus.Text = "Состояние";
            //
            // txtStatus
            //
            this.txtStatus.Dock = DockStyle.Fill;
            this.txtStatus.Location = new Point(143, 318);
            this.txtStatus.Margin = new Padding(3, 6, 3, 6);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new Size(614, 26);
            this.txtStatus.TabIndex = 22;
            //
            // lblSecAddr
            //
            this.lblSecAddr.BackColor = Color.SlateGray;
            this.lblSecAddr.Dock = DockStyle.Fill;
            this.lblSecAddr.ForeColor = Color.White;
            this.lblSecAddr.Location = new Point(0, 356);
            this.lblSecAddr.Margin = new Padding(0, 8, 0, 0);
            this.lblSecAddr.Name = "lblSecAddr";
            this.lblSecAddr.Padding = new Padding(10, 0, 0, 0);
            this.lblSecAddr.Size = new Size(760, 24);
            this.lblSecAddr.TabIndex = 23;
            this.lblSecAddr.Text = "Адрес выгрузки";
            this.lblSecAddr.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblIdx
            //
            this.lblIdx.Anchor = AnchorStyles.Left;
            this.lblIdx.AutoSize = true;
            this.lblIdx.Location = new Point(3, 387);
            this.lblIdx.Name = "lblIdx";
            this.lblIdx.Size = new Size(56, 19);
            this.lblIdx.TabIndex = 24;
            this.lblIdx.Text = "Индекс";
            //
            // txtIdx
            //
            this.txtIdx.Dock = DockStyle.Fill;
            this.txtIdx.Location = new Point(143, 386);
            this.txtIdx.Margin = new Padding(3, 6, 3, 6);
            this.txtIdx.Name = "txtIdx";
            this.txtIdx.Size = new Size(234, 26);
            this.txtIdx.TabIndex = 25;
            //
            // lblRegion
            //
            this.lblRegion.Anchor = AnchorStyles.Left;
            this.lblRegion.AutoSize = true;
            this.lblRegion.Location = new Point(383, 387);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new Size(55, 19);
            this.lblRegion.TabIndex = 26;
            this.lblRegion.Text = "Регион";
            //
            // cmbRegion
            //
            this.cmbRegion.Dock = DockStyle.Fill;
            this.cmbRegion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRegion.FormattingEnabled = true;
            this.cmbRegion.Location = new Point(523, 386);
            this.cmbRegion.Margin = new Padding(3, 6, 3, 6);
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.Size = new Size(234, 27);
            this.cmbRegion.TabIndex = 27;
            //
            // lblDistrict
            //
            this.lblDistrict.Anchor = AnchorStyles.Left;
            this.lblDistrict.AutoSize = true;
            this.lblDistrict.Location = new Point(3, 423);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new Size(49, 19);
            this.lblDistrict.TabIndex = 28;
            this.lblDistrict.Text = "Район";
            //
            // txtDistrict
            //
            this.txtDistrict.Dock = DockStyle.Fill;
            this.txtDistrict.Location = new Point(143, 422);
            this.txtDistrict.Margin = new Padding(3, 6, 3, 6);
            this.txtDistrict.Name = "txtDistrict";
            this.txtDistrict.Size = new Size(234, 26);
            this.txtDistrict.TabIndex = 29;
            //
            // lblSettlement
            //
            this.lblSettlement.Anchor = AnchorStyles.Left;
            this.lblSettlement.AutoSize = true;
            this.lblSettlement.Location = new Point(383, 423);
            this.lblSettlement.Name = "lblSettlement";
            this.lblSettlement.Size = new Size(81, 19);
            this.lblSettlement.TabIndex = 30;
            this.lblSettlement.Text = "Нас. пункт";
            //
            // txtSettlement
            //
            this.txtSettlement.Dock = DockStyle.Fill;
            this.txtSettlement.Location = new Point(523, 422);
            this.txtSettlement.Margin = new Padding(3, 6, 3, 6);
            this.txtSettlement.Name = "txtSettlement";
            this.txtSettlement.Size = new Size(234, 26);
            this.txtSettlement.TabIndex = 31;
            //
            // lblStreet
            //
            this.lblStreet.Anchor = AnchorStyles.Left;
            this.lblStreet.AutoSize = true;
            this.lblStreet.Location = new Point(3, 459);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new Size(52, 19);
            this.lblStreet.TabIndex = 32;
            this.lblStreet.Text = "Улица";
            //
            // txtStreet
            //
            this.txtStreet.Dock = DockStyle.Fill;
            this.txtStreet.Location = new Point(143, 458);
            this.txtStreet.Margin = new Padding(3, 6, 3, 6);
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Size = new Size(234, 26);
            this.txtStreet.TabIndex = 33;
            //
            // lblHouse
            //
            this.lblHouse.Anchor = AnchorStyles.Left;
            this.lblHouse.AutoSize = true;
            this.lblHouse.Location = new Point(383, 459);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new Size(39, 19);
            this.lblHouse.TabIndex = 34;
            this.lblHouse.Text = "Дом";
            //
            // txtHouse
            //
            this.txtHouse.Dock = DockStyle.Fill;
            this.txtHouse.Location = new Point(523, 458);
            this.txtHouse.Margin = new Padding(3, 6, 3, 6);
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Size = new Size(234, 26);
            this.txtHouse.TabIndex = 35;
            //
            // lblSecSigner
            //
            this.lblSecSigner.BackColor = Color.SlateGray;
            this.lblSecSigner.Dock = DockStyle.Fill;
            this.lblSecSigner.ForeColor = Color.White;
            this.lblSecSigner.Location = new Point(0, 496);
            this.lblSecSigner.Margin = new Padding(0, 8, 0, 0);
            this.lblSecSigner.Name = "lblSecSigner";
            this.lblSecSigner.Padding = new Padding(10, 0, 0, 0);
            this.lblSecSigner.Size = new Size(760, 24);
            this.lblSecSigner.TabIndex = 36;
            this.lblSecSigner.Text = "Подписант";
            this.lblSecSigner.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblCreator
            //
            this.lblCreator.Anchor = AnchorStyles.Left;
            this.lblCreator.AutoSize = true;
            this.lblCreator.Location = new Point(3, 527);
            this.lblCreator.Name = "lblCreator";
            this.lblCreator.Size = new Size(90, 19);
            this.lblCreator.TabIndex = 37;
            this.lblCreator.Text = "Составитель";
            //
            // txtCreator
            //
            this.txtCreator.Dock = DockStyle.Fill;
            this.txtCreator.Location = new Point(143, 526);
            this.txtCreator.Margin = new Padding(3, 6, 3, 6);
            this.txtCreator.Name = "txtCreator";
            this.txtCreator.Size = new Size(614, 26);
            this.txtCreator.TabIndex = 38;
            //
            // lblSignerL
            //
            this.lblSignerL.Anchor = AnchorStyles.Left;
            this.lblSignerL.AutoSize = true;
            this.lblSignerL.Location = new Point(3, 563);
            this.lblSignerL.Name = "lblSignerL";
            this.lblSignerL.Size = new Size(69, 19);
            this.lblSignerL.TabIndex = 39;
            this.lblSignerL.Text = "Фамилия";
            //
            // txtSignerL
            //
            this.txtSignerL.Dock = DockStyle.Fill;
            this.txtSignerL.Location = new Point(143, 562);
            this.txtSignerL.Margin = new Padding(3, 6, 3, 6);
            this.txtSignerL.Name = "txtSignerL";
            this.txtSignerL.Size = new Size(234, 26);
            this.txtSignerL.TabIndex = 40;
            //
            // lblSignerF
            //
            this.lblSignerF.Anchor = AnchorStyles.Left;
            this.lblSignerF.AutoSize = true;
            this.lblSignerF.Location = new Point(383, 563);
            this.lblSignerF.Name = "lblSignerF";
            this.lblSignerF.Size = new Size(39, 19);
            this.lblSignerF.TabIndex = 41;
            this.lblSignerF.Text = "Имя";
            //
            // txtSignerF
            //
            this.txtSignerF.Dock = DockStyle.Fill;
            this.txtSignerF.Location = new Point(523, 562);
            this.txtSignerF.Margin = new Padding(3, 6, 3, 6);
            this.txtSignerF.Name = "txtSignerF";
            this.txtSignerF.Size = new Size(234, 26);
            this.txtSignerF.TabIndex = 42;
            //
            // lblSignerM
            //
            this.lblSignerM.Anchor = AnchorStyles.Left;
            this.lblSignerM.AutoSize = true;
            this.lblSignerM.Location = new Point(3, 599);
            this.lblSignerM.Name = "lblSignerM";
            this.lblSignerM.Size = new Size(70, 19);
            this.lblSignerM.TabIndex = 43;
            this.lblSignerM.Text = "Отчество";
            //
            // txtSignerM
            //
            this.txtSignerM.Dock = DockStyle.Fill;
            this.txtSignerM.Location = new Point(143, 598);
            this.txtSignerM.Margin = new Padding(3, 6, 3, 6);
            this.txtSignerM.Name = "txtSignerM";
            this.txtSignerM.Size = new Size(234, 26);
            this.txtSignerM.TabIndex = 44;
            //
            // lblSignerP
            //
            this.lblSignerP.Anchor = AnchorStyles.Left;
            this.lblSignerP.AutoSize = true;
            this.lblSignerP.Location = new Point(383, 599);
            this.lblSignerP.Name = "lblSignerP";
            this.lblSignerP.Size = new Size(80, 19);
            this.lblSignerP.TabIndex = 45;
            this.lblSignerP.Text = "Должность";
            //
            // txtSignerP
            //
            this.txtSignerP.Dock = DockStyle.Fill;
            this.txtSignerP.Location = new Point(523, 598);
            this.txtSignerP.Margin = new Padding(3, 6, 3, 6);
            this.txtSignerP.Name = "txtSignerP";
            this.txtSignerP.Size = new Size(234, 26);
            this.txtSignerP.TabIndex = 46;
            //
            // pnlBottom
            //
            this.pnlBottom.Controls.Add(this.flpActions);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 616);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new Padding(16, 8, 16, 8);
            this.pnlBottom.Size = new Size(820, 64);
            this.pnlBottom.TabIndex = 2;
            //
            // flpActions
            //
            this.flpActions.Controls.Add(this.btnClose);
            this.flpActions.Controls.Add(this.btnSend);
            this.flpActions.Controls.Add(this.btnSave);
            this.flpActions.Controls.Add(this.btnValidate);
            this.flpActions.Dock = DockStyle.Fill;
            this.flpActions.FlowDirection = FlowDirection.RightToLeft;
            this.flpActions.Location = new Point(16, 8);
            this.flpActions.Name = "flpActions";
            this.flpActions.Size = new Size(788, 48);
            this.flpActions.TabIndex = 0;
            this.flpActions.WrapContents = false;
            //
            // btnClose
            //
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.btnClose.ForeColor = Color.FromArgb(85, 85, 85);
            this.btnClose.Location = new Point(675, 0);
            this.btnClose.Margin = new Padding(3, 0, 3, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(110, 40);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Закрыть";
            this.btnClose.UseVisualStyleBackColor = false;
            //
            // btnSend
            //
            this.btnSend.BackColor = Color.FromArgb(14, 116, 144);
            this.btnSend.Cursor = Cursors.Hand;
            this.btnSend.FlatAppearance.BorderSize = 0;
            this.btnSend.FlatStyle = FlatStyle.Flat;
            this.btnSend.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.btnSend.ForeColor = Color.White;
            this.btnSend.Location = new Point(529, 0);
            this.btnSend.Margin = new Padding(3, 0, 3, 0);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(140, 40);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "Подписать";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            //
            // btnSave
            //
            this.btnSave.BackColor = Color.FromArgb(243, 244, 246);
            this.btnSave.Cursor = Cursors.Hand;
            this.btnSave.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            this.btnSave.FlatAppearance.BorderSize = 1;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.btnSave.ForeColor = Color.FromArgb(55, 65, 81);
            this.btnSave.Location = new Point(353, 0);
            this.btnSave.Margin = new Padding(3, 0, 3, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(170, 40);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Сохранить черновик";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // btnValidate
            //
            this.btnValidate.BackColor = Color.FromArgb(243, 244, 246);
            this.btnValidate.Cursor = Cursors.Hand;
            this.btnValidate.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            this.btnValidate.FlatAppearance.BorderSize = 1;
            this.btnValidate.FlatStyle = FlatStyle.Flat;
            this.btnValidate.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.btnValidate.ForeColor = Color.FromArgb(55, 65, 81);
            this.btnValidate.Location = new Point(237, 0);
            this.btnValidate.Margin = new Padding(3, 0, 3, 0);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new Size(110, 40);
            this.btnValidate.TabIndex = 3;
            this.btnValidate.Text = "Проверить";
            this.btnValidate.UseVisualStyleBackColor = false;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            //
            // fEtrnT3Edit
            //
            this.AutoScaleDimensions = new SizeF(8F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(820, 680);
            this.Controls.Add(this.pnlScroll);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.lblCaption);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            this.MinimumSize = new Size(760, 640);
            this.Name = "fEtrnT3Edit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "T3 — Приём груза грузополучателем";
            this.pnlScroll.ResumeLayout(false);
            this.pnlScroll.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPlaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolume)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.flpActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Label lblCaption;
        private Panel pnlScroll;
        private TableLayoutPanel tlpMain;
        private Label lblSecOper;
        private RadioButton rbAccept;
        private RadioButton rbReject;
        private Label lblReject;
        private TextBox txtReject;
        private Label lblSecTimes;
        private Label lblStated;
        private DateTimePicker dtpStated;
        private Label lblArrived;
        private DateTimePicker dtpArrived;
        private Label lblDeparted;
        private DateTimePicker dtpDeparted;
        private Label lblSecCargo;
        private Label lblPlaces;
        private NumericUpDown nudPlaces;
        private Label lblWeight;
        private NumericUpDown nudWeight;
        private Label lblVolume;
        private NumericUpDown nudVolume;
        private Label lblWeigh;
        private ComboBox cmbWeigh;
        private Label lblStatus;
        private TextBox txtStatus;
        private Label lblSecAddr;
        private Label lblIdx;
        private TextBox txtIdx;
        private Label lblRegion;
        private ComboBox cmbRegion;
        private Label lblDistrict;
        private TextBox txtDistrict;
        private Label lblSettlement;
        private TextBox txtSettlement;
        private Label lblStreet;
        private TextBox txtStreet;
        private Label lblHouse;
        private TextBox txtHouse;
        private Label lblSecSigner;
        private Label lblCreator;
        private TextBox txtCreator;
        private Label lblSignerL;
        private TextBox txtSignerL;
        private Label lblSignerF;
        private TextBox txtSignerF;
        private Label lblSignerM;
        private TextBox txtSignerM;
        private Label lblSignerP;
        private TextBox txtSignerP;
        private Panel pnlBottom;
        private FlowLayoutPanel flpActions;
        private Button btnClose;
        private Button btnSend;
        private Button btnSave;
        private Button btnValidate;
    }
}
