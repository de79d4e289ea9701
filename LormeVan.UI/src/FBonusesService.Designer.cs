using System;
using System.Drawing;
using System.Windows.Forms;
using LormeVan.Resources;

namespace LormeVan.UI
{
    public class FBonusesService : Form
    {
        private BusinesLogic.OperationData opData;
        private readonly BusinesLogic.EBonusesService bonusServiceId;

        private EStageCheck eStageCheck;
        private string phone;
        private string code;
        private string token;
        private BusinesLogic.API.IBonusService bonusService;
        public BusinesLogic.ClientCommon clientCommon;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpMain;
        private TextBox tbCodePayPhone;
        private Label lblInfoMessage;
        private Components.TeltaRexNumPad mdNumPad;
        private GroupBox gbPhone;
        private Label lblClientInfo;
        private GroupBox gbInfo;

        public FBonusesService(BusinesLogic.OperationData opData)
        {
            this.opData = opData;
            bonusServiceId = (BusinesLogic.EBonusesService)BusinesLogic.CurrentSettings_v2.BonusesService;

            InitializeComponent();

            bonusService = BusinesLogic.Bonuses.Get(opData);

            Preparing();
        }

        private void Preparing()
        {
            switch (bonusServiceId)
            {
                case BusinesLogic.EBonusesService.Maxbonus:
                    lblInfoMessage.Text = $@"Сервис Maxbonus";
                    gbPhone.Text = $@"Номер карты или телефона";
                    break;
                case BusinesLogic.EBonusesService.SamoSale:
                    lblInfoMessage.Text = $@"Сервис SamoSale";
                    gbPhone.Text = $@"Идентификатор клиента или номер телефона";
                    break;
                case BusinesLogic.EBonusesService.RxLoyalty:
                    lblInfoMessage.Text = $@"Сервис Rx-Loyalty";
                    gbPhone.Text = $@"Номер телефона";
                    lblClientInfo.Text = $@"Введите номер телефона";
                    break;
            }
        }

        private void Apply()
        {
            if (eStageCheck == EStageCheck.WaitApply)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            RequestUDS();
            RequestMaxbonus();
            RequestSamoSale();
            RequestRxLoyality();
        }

        private void RequestUDS()
        {
            if (bonusServiceId != BusinesLogic.EBonusesService.UDS)
                return;

            var uDSResponse = bonusService.GetPartner(tbCodePayPhone.Text, out clientCommon);
            if (!uDSResponse.IsResult)
            {
                lblClientInfo.Text = uDSResponse.Description;
                lblClientInfo.BackColor = Color.Salmon;
                eStageCheck = EStageCheck.WaitCheck;
                return;
            }

            lblClientInfo.Text = $@"{clientCommon.DisplayName}
Бонусов доступно: {clientCommon.MaxBonuses}
Всего бонусов: {clientCommon.TotalBonuses}
Подтвердите клиента!";
            lblClientInfo.BackColor = Color.YellowGreen;
            gbInfo.Text = Lang.Клиент;
            eStageCheck = EStageCheck.WaitApply;
        }

        private void RequestSamoSale()
        {
            if (bonusServiceId != BusinesLogic.EBonusesService.SamoSale)
                return;

            var samoSaleResponse = bonusService.GetPartner(tbCodePayPhone.Text, out clientCommon);
            if (!samoSaleResponse.IsResult)
            {
                if (samoSaleResponse.StatusCode == BusinesLogic.EStatusCode.NotFound)
                {
                    samoSaleResponse = bonusService.Registration(clientCommon);
                    if (!samoSaleResponse.IsResult)
                    {
                        lblClientInfo.Text = Lang.НеУдалосьВыполнитьРегистрацию;
                        lblClientInfo.BackColor = Color.Salmon;
                        eStageCheck = EStageCheck.WaitCheck;
                        return;
                    }
                }
                else
                {
                    lblClientInfo.Text = Lang.НетДанныхПоУказанномуКлиенту;
                    lblClientInfo.BackColor = Color.Salmon;
                    eStageCheck = EStageCheck.WaitCheck;
                    return;
                }
            }

            lblClientInfo.Text = $@"{clientCommon.DisplayName}
Бонусов доступно: {clientCommon.MaxBonuses:C2}
Подтвердите клиента!";
            lblClientInfo.BackColor = Color.YellowGreen;
            gbInfo.Text = Lang.Клиент;
            eStageCheck = EStageCheck.WaitApply;
        }

        private void RequestRxLoyality()
        {
            if (bonusServiceId != BusinesLogic.EBonusesService.RxLoyalty)
                return;

            var rLResponse = new BusinesLogic.UniversalResponse();

            switch (eStageCheck)
            {
                case EStageCheck.WaitCheck:
                    {
                        phone = tbCodePayPhone.Text;
                        rLResponse = bonusService.GetPartner(phone, out clientCommon);
                        if (!rLResponse.IsResult)
                        {
                            lblClientInfo.Text = Lang.НеУдалосьВыполнитьРегистрацию;
                            lblClientInfo.BackColor = Color.Salmon;
                            eStageCheck = EStageCheck.WaitCheck;
                            return;
                        }

                        if (rLResponse.StatusCode == BusinesLogic.EStatusCode.Wait)
                        {
                            eStageCheck = EStageCheck.WaitSmsCode;
                            gbPhone.Text = $@"Код из SMS";

                            lblClientInfo.Text = $@"Введите код, который был отправлен на {tbCodePayPhone.Text} для регистрации.";
                            lblClientInfo.BackColor = Color.YellowGreen;
                            tbCodePayPhone.Clear();
                            return;
                        }
                        else
                        {
                            lblClientInfo.Text = $@"{clientCommon.DisplayName}
Бонусов доступно: {clientCommon.MaxBonuses:C2}
Подтвердите клиента!";
                            lblClientInfo.BackColor = Color.YellowGreen;
                            gbInfo.Text = Lang.Клиент;
                            eStageCheck = EStageCheck.WaitApply;
                        }
                    }
                    break;

                case EStageCheck.WaitSmsCode:
                    {
                        if (string.IsNullOrWhiteSpace(tbCodePayPhone.Text))
                            return;

                        code = tbCodePayPhone.Text;
                        clientCommon.PIN = code;
                        using var form = new FCreatePartner(bonusServiceId, phone, token, code);
                        if (form.ShowDialog(this) != DialogResult.OK)
                        {
                            lblClientInfo.Text = @"Регистрация партнёра прервана";
                            lblClientInfo.BackColor = Color.Salmon;
                            break;
                        }

                        eStageCheck = EStageCheck.WaitApply;
                    }
                    break;
            }
        }

        private void RequestMaxbonus()
        {
            if (bonusServiceId != BusinesLogic.EBonusesService.Maxbonus)
                return;

            var rLResponse = new BusinesLogic.UniversalResponse();

            switch (eStageCheck)
            {
                case EStageCheck.WaitCheck:
                    {
                        phone = tbCodePayPhone.Text;
                        rLResponse = bonusService.GetPartner(tbCodePayPhone.Text, out clientCommon);
                        if (!rLResponse.IsResult)
                        {
                            if (rLResponse.StatusCode == BusinesLogic.EStatusCode.NotFound)
                            {
                                if (!((BusinesLogic.API.Maxbonus)bonusService).RegisterRequest(phone, out token))
                                {
                                    lblClientInfo.Text = Lang.НеУдалосьВыполнитьРегистрацию;
                                    lblClientInfo.BackColor = Color.Salmon;
                                    eStageCheck = EStageCheck.WaitCheck;
                                    return;
                                }

                                eStageCheck = EStageCheck.WaitSmsCode;
                                gbPhone.Text = $@"Код из SMS";

                                lblClientInfo.Text = $@"Введите код, который был отправлен на {phone} для регистрации.";
                                lblClientInfo.BackColor = Color.YellowGreen;
                                tbCodePayPhone.Clear();
                                return;
                            }
                            else
                            {
                                lblClientInfo.Text = @"Не удалось получить данные по клиенту";
                                lblClientInfo.BackColor = Color.Salmon;
                                eStageCheck = EStageCheck.WaitCheck;
                                return;
                            }
                        }

                        lblClientInfo.Text = $@"{clientCommon.DisplayName}
Бонусов доступно: {clientCommon.MaxBonuses:C2}
Подтвердите клиента!";
                        lblClientInfo.BackColor = Color.YellowGreen;
                        gbInfo.Text = Lang.Клиент;
                        eStageCheck = EStageCheck.WaitApply;
                    }
                    break;

                case EStageCheck.WaitSmsCode:
                    {
                        if (string.IsNullOrWhiteSpace(tbCodePayPhone.Text))
                            return;

                        code = tbCodePayPhone.Text;
                        using var form = new FCreatePartner(bonusServiceId, phone, token, code);

                        if (form.ShowDialog(this) != DialogResult.OK)
                        {
                            lblClientInfo.Text = @"Регистрация партнёра прервана";
                            lblClientInfo.BackColor = Color.Salmon;
                            break;
                        }

                        rLResponse = bonusService.GetPartner(phone, out clientCommon);
                        if (!rLResponse.IsResult)
                        {
                            lblClientInfo.Text = @"Не удалось получить данные по клиенту";
                            lblClientInfo.BackColor = Color.Salmon;
                            break;
                        }

                        tbCodePayPhone.Text = phone;
                        eStageCheck = EStageCheck.WaitCheck;
                        RequestMaxbonus();
                    }
                    break;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            if (e.KeyCode == Keys.F9 || e.KeyCode == Keys.F11 || e.KeyCode == Keys.Enter)
                Apply();
        }

        private void btnNumber_Click(object sender, EventArgs e)
        {
            if ((sender as Button).Name == "btnBackspace")
            {
                SendKeys.Send("{BACKSPACE}");
                return;
            }
            if ((sender as Button).Name == "btnSeparator")
            {
                SendKeys.Send("{ADD}");
                return;
            }

            SendKeys.Send((sender as Button).Tag.ToString());
        }

        private void FReceiptEmailSMS_Load(object sender, EventArgs e)
        {
            tbCodePayPhone.Select();
        }

        private void tbCodePayPhone_TextChanged(object sender, EventArgs e)
        {

        }

        private void mdNumPad_ClickOK(object sender, EventArgs e)
        {
            Apply();
        }

        private void mdNumPad_ClickCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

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
            this.tlpMain = new TableLayoutPanel();
            this.lblInfoMessage = new Label();
            this.mdNumPad = new Components.TeltaRexNumPad();
            this.gbPhone = new GroupBox();
            this.tbCodePayPhone = new TextBox();
            this.gbInfo = new GroupBox();
            this.lblClientInfo = new Label();
            this.tlpMain.SuspendLayout();
            this.gbPhone.SuspendLayout();
            this.gbInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = Color.White;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
            this.tlpMain.Controls.Add(this.lblInfoMessage, 0, 0);
            this.tlpMain.Controls.Add(this.mdNumPad, 1, 0);
            this.tlpMain.Controls.Add(this.gbPhone, 0, 1);
            this.tlpMain.Controls.Add(this.gbInfo, 0, 2);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 81F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.Size = new Size(574, 400);
            this.tlpMain.TabIndex = 56;
            // 
            // lblInfoMessage
            // 
            this.lblInfoMessage.BackColor = Color.FromArgb(64, 64, 64);
            this.lblInfoMessage.BorderStyle = BorderStyle.FixedSingle;
            this.lblInfoMessage.Dock = DockStyle.Fill;
            this.lblInfoMessage.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblInfoMessage.ForeColor = Color.White;
            this.lblInfoMessage.Location = new Point(1, 1);
            this.lblInfoMessage.Margin = new Padding(1);
            this.lblInfoMessage.Name = "lblInfoMessage";
            this.lblInfoMessage.Size = new Size(332, 78);
            this.lblInfoMessage.TabIndex = 56;
            this.lblInfoMessage.Text = "По номеру телефона доступно только начисление бонусов без возможности ими оплатить";
            this.lblInfoMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // mdNumPad
            // 
            this.mdNumPad.AdvButton = "+";
            this.mdNumPad.AdvNumButtons = "0.25;0.75;0.33;1.25;0.4;1.5;0.5;1.75";
            this.mdNumPad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.mdNumPad.Dock = DockStyle.Fill;
            this.mdNumPad.IsBanknotes = false;
            this.mdNumPad.IsEnabledAdvButton = true;
            this.mdNumPad.IsFiveSubtract = false;
            this.mdNumPad.Location = new Point(334, 0);
            this.mdNumPad.Margin = new Padding(0);
            this.mdNumPad.Name = "mdNumPad";
            this.tlpMain.SetRowSpan(this.mdNumPad, 3);
            this.mdNumPad.Size = new Size(240, 400);
            this.mdNumPad.SizeButtons = 80;
            this.mdNumPad.TabIndex = 58;
            this.mdNumPad.TypeNumPad = Components.TeltaRexNumPad.ETypeNumPad.OkCancelBackspaceAdv;
            this.mdNumPad.ClickOK += new EventHandler(this.mdNumPad_ClickOK);
            this.mdNumPad.ClickCancel += new EventHandler(this.mdNumPad_ClickCancel);
            // 
            // gbPhone
            // 
            this.gbPhone.Controls.Add(this.tbCodePayPhone);
            this.gbPhone.Dock = DockStyle.Fill;
            this.gbPhone.FlatStyle = FlatStyle.Flat;
            this.gbPhone.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.gbPhone.Location = new Point(3, 83);
            this.gbPhone.Margin = new Padding(3, 3, 1, 0);
            this.gbPhone.Name = "gbPhone";
            this.gbPhone.Size = new Size(330, 78);
            this.gbPhone.TabIndex = 59;
            this.gbPhone.TabStop = false;
            this.gbPhone.Text = "Код оплаты или номер телефона";
            // 
            // tbCodePayPhone
            // 
            this.tbCodePayPhone.BackColor = Color.White;
            this.tbCodePayPhone.BorderStyle = BorderStyle.None;
            this.tbCodePayPhone.Dock = DockStyle.Fill;
            this.tbCodePayPhone.Font = new Font("Century Gothic", 32.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.tbCodePayPhone.ForeColor = Color.DarkOrange;
            this.tbCodePayPhone.Location = new Point(3, 18);
            this.tbCodePayPhone.MaxLength = 50;
            this.tbCodePayPhone.Name = "tbCodePayPhone";
            this.tbCodePayPhone.Size = new Size(324, 53);
            this.tbCodePayPhone.TabIndex = 53;
            this.tbCodePayPhone.TextChanged += new EventHandler(this.tbCodePayPhone_TextChanged);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.lblClientInfo);
            this.gbInfo.Dock = DockStyle.Fill;
            this.gbInfo.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.gbInfo.Location = new Point(3, 164);
            this.gbInfo.Margin = new Padding(3, 3, 1, 1);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new Size(330, 235);
            this.gbInfo.TabIndex = 60;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Для проверки";
            // 
            // lblClientInfo
            // 
            this.lblClientInfo.BackColor = Color.Transparent;
            this.lblClientInfo.Dock = DockStyle.Fill;
            this.lblClientInfo.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblClientInfo.Location = new Point(3, 18);
            this.lblClientInfo.Name = "lblClientInfo";
            this.lblClientInfo.Size = new Size(324, 214);
            this.lblClientInfo.TabIndex = 55;
            this.lblClientInfo.Text = "Введите или просканируйте код оплаты из приложения, или укажите номер телефона.";
            this.lblClientInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FBonusesService
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(574, 400);
            this.Controls.Add(this.tlpMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FBonusesService";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Сервис бонусов";
            this.TopMost = true;
            this.Load += new EventHandler(this.FReceiptEmailSMS_Load);
            this.tlpMain.ResumeLayout(false);
            this.gbPhone.ResumeLayout(false);
            this.gbPhone.PerformLayout();
            this.gbInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private enum EStageCheck
        {
            WaitCheck,
            WaitApply,
            WaitSmsCode
        }
    }
}
