/*
 * Shows a modal grid of extra till actions and reports which one was picked. The constructor
 * builds the designer layout, swaps in translated texts, shows or hides each button from settings
 * and the user's role, then fills the notification and loyalty-rule lists for the current object.
 * Most buttons share btnAction_Click, which turns the button's numeric Tag into eAdvPanelAction;
 * outside setup mode it closes the dialog with OK so the caller can read that field. In
 * interface-setup mode the same click toggles a flag in serData.FormShopStatic and recolours the
 * button instead, keeping the panel open. The log viewer, support and remote-access buttons have
 * their own handlers.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using LormeVan.UI.Components;
using LormeVan.Resources;

namespace LormeVan.Modules.FrontOffice
{
    /// <summary>
    /// Pop-up panel of extra till actions. In normal mode a click closes the dialog with OK and
    /// leaves the chosen action in eAdvPanelAction. In interface-setup mode a click flips that
    /// button's enabled flag in serData.FormShopStatic and the panel stays open.
    /// </summary>
    public class FPanelAdv : Form
    {
        /// <summary>
        /// Holds the per-button flags edited in setup mode. When it is null, setup mode neither
        /// colours the buttons nor toggles anything, and action clicks do nothing at all.
        /// </summary>
        readonly SerializationData serData;
        /// <summary>
        /// Supplies the current object. Object.ID is read without a null check in LoadButtons and
        /// LoadNotifications whenever their lists have entries, while LoadLoyaltyRules reads it
        /// through ?. instead.
        /// </summary>
        readonly OperationData opData;
        /// <summary>
        /// Read only at the end of LoadButtons. Together with the OnDelivery mode it disables four
        /// editing buttons.
        /// </summary>
        readonly bool isOrdersOpen;

        #region InitializeComponent
        /// <summary>
        /// Stays null unless AddSettlementButton creates it. UseSettlementImage and the setup
        /// colouring both test for null before touching it. It is added to flpOperations, so it is
        /// disposed with the form's other child controls.
        /// </summary>
        Button btnSettlement;
        private System.ComponentModel.IContainer components = null;
        private Button btnCancel;
        private TableLayoutPanel tlpMain;
        private FlowLayoutPanel flpOperations;
        private Label lblOperations;
        private ButtonNotFocus btnNote;
        private ButtonNotFocus btnOpenBottle;
        private ButtonNotFocus btnGoodsStopList;
        private ButtonNotFocus btnDeferReceipts;
        private Label lblCommon;
        private FlowLayoutPanel flpCommon;
        private ButtonNotFocus btnDeviceManager;
        private ButtonNotFocus btnEmployee;
        private ButtonNotFocus btnBonusesInOut;
        private ButtonNotFocus btnDocuments;
        private ButtonNotFocus btnClearOperation;
        private ButtonNotFocus btnRefresh;
        private ButtonNotFocus btnHelpMe;
        private ButtonNotFocus btnExit;
        private ButtonNotFocus btnGoodReceipt;
        private ButtonNotFocus btnDeleteRow;
        private ButtonNotFocus btnChangeUser;
        private ButtonNotFocus btnRefundClient;
        private Label lblReports;
        private ButtonNotFocus btnBooking;
        private ButtonNotFocus btnOrderDone;
        private ButtonNotFocus btnReports;
        private FlowLayoutPanel flpTop;
        private FlowLayoutPanel flpNotifications;
        private Label lblLoyaltyRules;
        private FlowLayoutPanel flpLoyaltyRules;
        private ButtonNotFocus btnApplyLoyalitySystem;
        private ButtonNotFocus btnKeyboard;
        private Panel pTop;
        private ButtonNotFocus btnShutdown;
        private ButtonNotFocus btnOpenSets;
        private ButtonNotFocus btnOpenLogs;
        private ButtonNotFocus btnSendSupport;
        private ButtonNotFocus btnOpenOrders;
        private ButtonNotFocus btnInformation;
        private ButtonNotFocus btnBeerTapControl;
        private ButtonNotFocus btnBanquet;
        private ButtonNotFocus btnTransfer;
        private ButtonNotFocus btnReceiptExpense;
        private ButtonNotFocus btnOpenDrawer;
        #endregion

        /// <summary>
        /// Set by btnAction_Click on every click, before the mode check. Escape and the Close
        /// button leave it untouched, so after a cancelled panel it keeps its default of 0.
        /// btnExit's Tag "0" yields that same value, so only DialogResult.OK tells an Exit click
        /// apart from a cancel.
        /// </summary>
        public EAdvPanelAction eAdvPanelAction;

        /// <summary>
        /// The steps must run in this order. LoadButtons overwrites some texts set by TranslateUI,
        /// and it adds the settlement button that the setup colouring relies on. serData may be
        /// null; it is only read in interface-setup mode.
        /// </summary>
        public FPanelAdv(SerializationData serData, OperationData opData, bool isOrdersOpen = false)
        {
            this.serData = serData;
            this.opData = opData;
            this.isOrdersOpen = isOrdersOpen;

            // Must run first, because every later step writes to controls that it creates.
            InitializeComponent();
            TranslateUI();
            LoadButtons();
            // LoadNotifications and LoadLoyaltyRules fill separate panels and only add labels, so
            // their relative order does not matter.
            LoadNotifications();
            LoadLoyaltyRules();
        }

        #region UI and data loading

        protected override CreateParams CreateParams //Дает прочность окну.
        {
            get
            {
                // Starts from the base parameters so the borderless form keeps its own styles, and
                // only the extended flag below is added.
                CreateParams cp = base.CreateParams;
                // Adds WS_EX_COMPOSITED, which paints the window and all its child controls
                // double-buffered, so the many buttons and labels do not flicker while the panel
                // draws.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form whichever button has focus, and it closes
        /// the panel as Cancel.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base call comes first, so KeyDown subscribers still see every key, Escape
            // included.
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                // On a form shown with ShowDialog, setting DialogResult hides it and returns
                // Cancel to the caller. eAdvPanelAction is not changed here.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The designer texts are only fallbacks that this method replaces at run time.
        /// btnBeerTapControl, btnBanquet, btnTransfer, btnReceiptExpense and btnSendSupport are not
        /// listed here, so they keep their designer texts.
        /// </summary>
        void TranslateUI()
        {
            //Текст кнопок и заголовки в панели операций
            btnCancel.Text = Lang.Закрыть;
            btnChangeUser.Text = Lang.СменитьПользователя;

            lblOperations.Text = Lang.Операции;
            lblCommon.Text = Lang.Общие;
            // In the layout, lblReports sits in column 2, row 1, directly above flpNotifications,
            // so it serves as the notifications header and gets that text.
            lblReports.Text = Lang.Уведомления;

            btnClearOperation.Text = Lang.ОчисткаОперации;
            btnDeleteRow.Text = Lang.DeleteRow;
            btnEmployee.Text = Lang.Консультант;
            btnNote.Text = Lang.Note;
            btnRefundClient.Text = Lang.Возврат;
            btnGoodReceipt.Text = Lang.GoodPrint;
            btnOpenBottle.Text = Lang.OpenBottle;
            btnApplyLoyalitySystem.Text = Lang.ПравилаЛояльности;

            btnDocuments.Text = Lang.МенеджерДокументов;
            btnDeferReceipts.Text = Lang.ОтложенныеЧеки;
            btnDeviceManager.Text = Lang.ПанельУправления;
            btnBonusesInOut.Text = Lang.Бонусы;
            btnBooking.Text = Lang.Бронирование;
            btnGoodsStopList.Text = Lang.GoodsStopList;
            btnOrderDone.Text = Lang.ГотовыеБлюда;
            btnRefresh.Text = Lang.ОбновлениеДанных;
            btnReports.Text = Lang.Отчёты;
            btnOpenSets.Text = Lang.ГотовыеНаборы;
            btnOpenOrders.Text = Lang.Заказы;
            // LoadLoyaltyRules can replace this text again when no rule matches. That works only
            // because it runs after this method.
            lblLoyaltyRules.Text = Lang.АктивныеПравилаЛояльности;
            btnInformation.Text = Lang.Справочная;
            btnOpenDrawer.Text = Lang.ОткрытьДЯ;
        }

        /// <summary>
        /// Every optional button starts hidden and is only made visible here. Nothing in this
        /// method hides a button that the designer left visible.
        /// </summary>
        void LoadButtons()
        {
            //Бонусная система, если она включена
            if (CurrentSettings_v2.UseBonuses && Configuration_v2.GetInt("BonusesService", 0) == 0)
                btnBonusesInOut.Visible = true;

            // Only administrators see the log viewer. Administrators always see the support
            // button. Other users see it only when a support chat ID is set.
            btnOpenLogs.Visible = CurrentSettings_v2.ActiveUser.Role == ERoleName.Администратор;
            if (CurrentSettings_v2.ActiveUser.Role == ERoleName.Администратор)
                btnSendSupport.Visible = true;
            else
                btnSendSupport.Visible = !string.IsNullOrWhiteSpace(CurrentSettings_v2.SupportTelegramChatID);

            // Unlike the if-guarded lines in this method, this is a plain assignment. The designer
            // leaves btnTransfer visible, so this line can also hide it when IsRemotePayDelivery
            // is false.
            btnTransfer.Visible = CurrentSettings_v2.IsRemotePayDelivery;

            //Выбор интерфейса
            switch ((EFrontMode)CurrentSettings_v2.FrontMode)
            {
                // Any mode not listed here, such as Retail, adds no mode-specific buttons.
                case EFrontMode.Shop:
                    {
                        //Отображение кнопок, которые доступны только при оператвной торговле
                        if (Configuration_v2.GetBool("DeliveryWork", true))
                            btnOpenOrders.Visible = true;

                        btnClearOperation.Visible = true;
                        btnDeferReceipts.Visible = true;
                        // Only the value 2 keeps the button hidden. For example, 0 or 1 show it.
                        // The same "!= 2" test gates the documents, goods-receipt and reports
                        // buttons below.
                        if (Configuration_v2.GetInt("EmployeeFront") != 2)
                            btnEmployee.Visible = true;
                        break;
                    }
                // Restaurant and AtGame share the stop-list, booking and banquet buttons. Only
                // Restaurant adds ready dishes and the employee button.
                case EFrontMode.Restaurant:
                    {
                        //Отображение кнопок, которые доступны только при Ресторанном интерфейсе
                        if (Configuration_v2.GetBool("GoodsStopList", false))
                            btnGoodsStopList.Visible = true;
                        btnBooking.Visible = true;
                        btnOrderDone.Visible = true;
                        // In Restaurant mode the employee button is shown unconditionally, unlike
                        // Shop mode, where EmployeeFront set to 2 keeps it hidden.
                        btnEmployee.Visible = true;
                        btnBanquet.Visible = true;
                        // The Restaurant mode relabels the employee button and replaces the text
                        // TranslateUI gave it. That only holds because this runs after
                        // TranslateUI.
                        btnEmployee.Text = Lang.Гостей;
                        break;
                    }
                // AtGame shows the Restaurant set minus btnOrderDone and btnEmployee.
                case EFrontMode.AtGame:
                    {
                        //Отображение кнопок, которые доступны только при Донерном интерфейсе
                        if (Configuration_v2.GetBool("GoodsStopList", false))
                            btnGoodsStopList.Visible = true;
                        btnBooking.Visible = true;
                        btnBanquet.Visible = true;
                        break;
                    }
            }

            //Радиокнопка ::Удалённый доступ к кассе::
            if (!string.IsNullOrWhiteSpace(CurrentSettings_v2.HelpMePath))
                btnHelpMe.Visible = true;

            // Вскрытие тары
            if (Configuration_v2.GetBool("OpenBottle", false))
                btnOpenBottle.Visible = true;
            //Готовые наборы
            if (Configuration_v2.GetBool("SetsWork", false))
                btnOpenSets.Visible = true;
            //Менеджер доукментов
            if (Configuration_v2.GetInt("DocumentManagerFront") != 2)
                btnDocuments.Visible = true;
            //Печать товарного чека по предавателю
            if (Configuration_v2.GetInt("GoodReceiptFront") != 2)
                btnGoodReceipt.Visible = true;
            //Отчёты
            if (Configuration_v2.GetInt("ReportsFront") != 2)
                btnReports.Visible = true;
            //Правила лояльности
            if (CurrentSettings_v2.UsePricesRules)
                btnApplyLoyalitySystem.Visible = true;
            // Чек расхода
            if (Configuration_v2.GetBool("ReceiptExpense", false))
                btnReceiptExpense.Visible = true;
            // Контроль кранов
            if (TeltaRexData.BeerTaps.Any(b => b.EStatus == EDictionaryStatus.Available && b.ObjectID == opData.Object.ID))
                btnBeerTapControl.Visible = true;

            // Расчет в панели
            AddSettlementButton();

            //Раскраска кнопок в настройках интерфейса для администратора
            if (Front.IsEditInterface && serData != null)
            {
                // Green means the flag is on and red means it is off. btnAction_Click keeps the
                // same scheme when it toggles, so the colour keeps matching the stored flag after
                // any number of clicks. Buttons hidden above still get coloured, but only visible
                // ones can be clicked to change their flag.
                btnClearOperation.BackColor = serData.FormShopStatic.IsClearOperation ? Color.YellowGreen : Color.Tomato;
                btnDeleteRow.BackColor = serData.FormShopStatic.IsDeleteRow ? Color.YellowGreen : Color.Tomato;
                btnChangeUser.BackColor = serData.FormShopStatic.IsChangeUser ? Color.YellowGreen : Color.Tomato;
                btnDocuments.BackColor = serData.FormShopStatic.IsDocuments ? Color.YellowGreen : Color.Tomato;
                btnRefundClient.BackColor = serData.FormShopStatic.IsRefundClient ? Color.YellowGreen : Color.Tomato;
                btnGoodReceipt.BackColor = serData.FormShopStatic.IsPrintGoodReceipt ? Color.YellowGreen : Color.Tomato;
                btnDeferReceipts.BackColor = serData.FormShopStatic.IsDeferReceipt ? Color.YellowGreen : Color.Tomato;
                btnEmployee.BackColor = serData.FormShopStatic.IsEmployee ? Color.YellowGreen : Color.Tomato;
                btnNote.BackColor = serData.FormShopStatic.IsNote ? Color.YellowGreen : Color.Tomato;
                btnReports.BackColor = serData.FormShopStatic.IsReports ? Color.YellowGreen : Color.Tomato;
                btnApplyLoyalitySystem.BackColor = serData.FormShopStatic.IsLoyalitySystem ? Color.YellowGreen : Color.Tomato;
                btnKeyboard.BackColor = serData.FormShopStatic.IsKeyboard ? Color.YellowGreen : Color.Tomato;
                btnOpenSets.BackColor = serData.FormShopStatic.IsOpenSets ? Color.YellowGreen : Color.Tomato;
                btnOpenOrders.BackColor = serData.FormShopStatic.IsOpenOrders ? Color.YellowGreen : Color.Tomato;
                btnInformation.BackColor = serData.FormShopStatic.IsOpenInformation ? Color.YellowGreen : Color.Tomato;
                btnOpenDrawer.BackColor = serData.FormShopStatic.IsOpenDrawer ? Color.YellowGreen : Color.Tomato;
                // The settlement button exists only when AddSettlementButton passed its country
                // and flag checks.
                if (btnSettlement != null)
                    btnSettlement.BackColor = serData.FormShopStatic.IsSettlement ? Color.YellowGreen : Color.Tomato;
            }

            // Если заказы открыты и тип выбранной операции "Розничная торговля"
            // Блокируем кнопки которые не нужны
            if (isOrdersOpen && CurrentSettings_v2.FrontMode == (int)EFrontMode.OnDelivery)
            {
                // These buttons stay visible but cannot be clicked, so the grid layout around them
                // does not shift.
                btnDeleteRow.Enabled = false;
                btnClearOperation.Enabled = false;
                btnApplyLoyalitySystem.Enabled = false;
                btnOpenSets.Enabled = false;
            }
        }

        /// <summary>
        /// Gives the same result as Escape, and eAdvPanelAction keeps its previous value.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Проверяем доступность удаленного доступа, и запускаем его.
        /// Иначе, выводим сообщение.
        /// </summary>
        void btnHelpMe_Click(object sender, EventArgs e)
        {
            // The remote-access button has no enabled flag, so setup mode only tells the user it
            // cannot be configured.
            if (Front.IsEditInterface)
            {
                // Returning here, before the file check, means setup mode never launches the
                // program.
                AppLogs.MessageLog(Lang.ДаннуюКнопкуНельзяНастроить, ELogStatus.Information, true);
                return;
            }
            // The path is non-blank because the button is shown only then. It can still point to a
            // missing file, so existence is checked before Process.Start.
            if (!new FileInfo(CurrentSettings_v2.HelpMePath).Exists)
            {
                // The return keeps the panel open with no DialogResult, so the user can still pick
                // another action.
                AppLogs.MessageLog(Lang.ПрограммаУдалённогоДоступаНеДоступнаПоУказанномуПутиПроверьтеПутьВНастройкахПрограммы, ELogStatus.Critical, true);
                return;
            }
            // No DialogResult is set after launching, so the panel stays open while the external
            // program starts.
            Process.Start(CurrentSettings_v2.HelpMePath);
            AppLogs.MessageLog(Lang.ДождитесьПожалуйстаЗапускаПриложенияУдаленногоДоступаИПослеПредоставьтеДанныеНеобходимыеДляПодключенияНапримерIDИПароль, ELogStatus.Information, true);
        }

        /// <summary>
        /// Shared handler for every action button. The button's Tag must hold the numeric value of
        /// an EAdvPanelAction. For example, Tag "6" gives the action with value 6, and a null Tag
        /// converts to 0.
        /// </summary>
        void btnAction_Click(object sender, EventArgs e)
        {
            // This handler must only be attached to Button instances, or this cast throws. A Tag
            // that is not a number makes Convert.ToInt32 throw a FormatException on the next step.
            Button btn = (Button)sender;
            // The action is stored before the mode check, so it is set even in setup mode, where
            // the dialog does not close.
            eAdvPanelAction = (EAdvPanelAction)Convert.ToInt32(btn.Tag);

            // Each case flips one flag and paints the button to show the new state: red when the
            // flag is now false, green when it is now true.
            if (Front.IsEditInterface) //Раскраска кнопок в настройках интерфейса
            {
                // Without serData there is nothing to toggle, so the click ends silently, without
                // even the default-case notice.
                if (serData == null)
                    return;
                // Each case relies on the designer Tag matching the enum value. For example,
                // btnClearOperation's Tag 6 must equal ClearOperation for its click to toggle
                // IsClearOperation. A Tag matching no case falls through to default.
                switch (eAdvPanelAction)
                {
                    case EAdvPanelAction.ClearOperation:
                        // Trace: with IsClearOperation true, the button turns Tomato and the flag
                        // becomes false. The next click takes the else branch and sets YellowGreen
                        // and true again.
                        if (serData.FormShopStatic.IsClearOperation)
                        {
                            btn.BackColor = Color.Tomato;
                            serData.FormShopStatic.IsClearOperation = false;
                            // This inner break leaves the switch immediately. The break after the
                            // else has the same effect, so both branches end the case the same
                            // way.
                            break;
                        }
                        else
                        {
                            btn.BackColor = Color.YellowGreen;
                            serData.FormShopStatic.IsClearOperation = true;
                        }
                        break;
                    case EAdvPanelAction.DeleteRow:
                        if (serData.FormShopStatic.IsDeleteRow)
                        {
                            btn.BackColor = Color.Tomato;
                            serData.FormShopStatic.IsDeleteRow = false;
                            break;
                        }
                        else
                        {
                            btn.BackColor = Color.YellowGreen;
                            serData.FormShopStatic.IsDeleteRow = true;
                        }
                        break;
                    case EAdvPanelAction.ChangeUser:
                        if (serData.FormShopStatic.IsChangeUser)
                        {
                            btn.BackColor = Color.Tomato;
                            serData.FormShopStatic.IsChangeUser = false;
                            break;
                        }
                        else
                        {
                            btn.BackColor = Color.YellowGreen;
                            serData.FormShopStatic.IsChangeUser = true;
                        }
                        break;
                    case EAdvPanelAction.OpenDocuments:
                        if (serData.FormShopStatic.IsDocuments)
                        {
                            btn.BackColor = Color.Tomato;
                            serData.FormShopStatic.IsDocuments = false;
                            break;
                        }
                        else
                        {
                            btn.BackColor = Color.YellowGreen;
                            serData.FormShopStatic.IsDocuments = true;
                        }
                        break;
                    case EAdvPanelAction.RefundClient:
                        if (serData.FormShopStatic.IsRefundClient)
                        {
                            btn.BackColor = Color.Tomato;
                            serData.FormShopStatic.IsRefundClient = false;
                            break;
                        }
                        else
                        {
                            btn.BackColor = Color.YellowGreen;
                            serData.FormShopStatic.IsRefundClient = true;
                        }
                        break;
                    case EAdvPanelAction.PrintGoodReceipt:
                        if (serData.FormShopStatic.IsPrintGoodReceipt)
                        {
                            btn.BackColor = Color.Tomato;
                            serData.FormShopStatic.IsPrintGoodReceipt = false;
                            break;
                        }
                        else
                        {
                            btn.BackColor = Color.YellowGreen;
                            serData.FormShopStatic.IsPrintGoodReceipt = true;
                        }
                        break;
                    case EAdvPanelAction.OpenEmployee:
                        if (serData.FormShopStatic.IsEmployee)
                        {
                            btn.BackColor = Color.Tomato;
                            serData.FormShopStatic.IsEmployee = false;
                            break;
                        }
                        else
                        {
                            btn.BackColor = Color.YellowGreen;
                            serData.FormShopStatic.IsEmployee = true;
                        }
                        break;
                    case EAdvPanelAction.OpenDeferReceipts:
                        if (serData.FormShopStatic.IsDeferReceipt)
                        {
                            btn.BackColor = Color.Tomato;
                            serData.FormShopStatic.IsDeferReceipt = false;
                            break;
                        }
                        else
                        {
                            btn.BackColor = Color.YellowGreen;
                            serData.FormShopStatic.IsDeferReceipt = true;
                        }
                        break;
                    case EAdvPanelAction.OpenNote:
                        if (serData.FormShopStatic.IsNote)
                        {
                            btn.BackColor = Color.Tomato;
                            serData.FormShopStatic.IsNote = false;
                            break;
                        }
                        else
                        {
                            btn.BackColor = Color.YellowGreen;
                            serData.FormShopStatic.IsNote = true;
                        }
                        break;
                    case EAdvPanelAction.OpenReports:
                        if (serData.FormShopStatic.IsReports)
                        {
                            btn.BackColor = Color.Tomato;
                            serData.FormShopStatic.IsReports = false;
                            break;
                        }
                        else
                        {
                            btn.BackColor = Color.YellowGreen;
                            serData.FormShopStatic.IsReports = true;
                        }
                        break;
                    case EAdvPanelAction.ApplyLoyalitySystem:
                        if (serData.FormShopStatic.IsLoyalitySystem)
                        {
                            btn.BackColor = Color.Tomato;
                            serData.FormShopStatic.IsLoyalitySystem = false;
                            break;
                        }
                        else
                        {
                            btn.BackColor = Color.YellowGreen;
                            serData.FormShopStatic.IsLoyalitySystem = true;
                        }
                        break;
                    // The braces only add a scope. The case toggles IsKeyboard exactly like the
                    // cases above.
                    case EAdvPanelAction.OpenKeyboard:
                        {
                            if (serData.FormShopStatic.IsKeyboard)
                            {
                                btn.BackColor = Color.Tomato;
                                serData.FormShopStatic.IsKeyboard = false;
                                break;
                            }
                            else
                            {
                                btn.BackColor = Color.YellowGreen;
                                serData.FormShopStatic.IsKeyboard = true;
                            }
                            break;
                        }
                    // This case edits IsOpenSets, the flag LoadButtons reads to colour
                    // btnOpenSets. So btnOpenSets' Tag 21 must equal CreateSet's value for the
                    // toggle and the initial colour to agree.
                    case EAdvPanelAction.CreateSet:
                        if (serData.FormShopStatic.IsOpenSets)
                        {
                            btn.BackColor = Color.Tomato;
                            serData.FormShopStatic.IsOpenSets = false;
                            break;
                        }
                        else
                        {
                            btn.BackColor = Color.YellowGreen;
                            serData.FormShopStatic.IsOpenSets = true;
                        }
                        break;
                    case EAdvPanelAction.OpenOrders:
                        // This shorter form does the same thing as the if/else cases above: the
                        // colour reflects the new value of the flag.
                        btn.BackColor = serData.FormShopStatic.IsOpenOrders ? Color.Tomato : Color.YellowGreen;
                        // The colour is chosen from the old value before the flip. Swapping these
                        // two lines would paint the opposite colour to the stored flag.
                        serData.FormShopStatic.IsOpenOrders = !serData.FormShopStatic.IsOpenOrders;
                        break;
                    case EAdvPanelAction.OpenInformation:
                        btn.BackColor = serData.FormShopStatic.IsOpenInformation ? Color.Tomato : Color.YellowGreen;
                        serData.FormShopStatic.IsOpenInformation = !serData.FormShopStatic.IsOpenInformation;
                        break;
                    case EAdvPanelAction.OpenDrawer:
                        btn.BackColor = serData.FormShopStatic.IsOpenDrawer ? Color.Tomato : Color.YellowGreen;
                        serData.FormShopStatic.IsOpenDrawer = !serData.FormShopStatic.IsOpenDrawer;
                        break;
                    // Only the code-built button reaches this case. Its Tag is generated from the
                    // enum itself, so it cannot drift out of step the way a designer Tag can.
                    case EAdvPanelAction.Settlement:
                        btn.BackColor = serData.FormShopStatic.IsSettlement ? Color.Tomato : Color.YellowGreen;
                        serData.FormShopStatic.IsSettlement = !serData.FormShopStatic.IsSettlement;
                        break;
                    // Actions without a stored flag cannot be switched off. Clicking them in setup
                    // mode only shows a notice.
                    default:
                        // Clicking such a button in setup mode changes nothing in serData,
                        // although eAdvPanelAction has already been overwritten above.
                        AppLogs.MessageLog(Lang.ДаннуюКнопкуНельзяНастроить, ELogStatus.Information, true);
                        break;
                }
            }
            else
            {
                // Closes the modal dialog. The caller reads eAdvPanelAction to find out what to
                // do.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Builds the settlement button in code instead of in the designer. It only appears when
        /// the country is 0 and at least one of PayCredit, ChangePrepayment or Prepay is on.
        /// </summary>
        void AddSettlementButton()
        {
            // Если страна не Россия тогда, фичи для России не нужны.
            if (CurrentSettings_v2.Country != (int)COUNTRY.Россия)
                return;

            var isPayCredit = Configuration_v2.GetBool("PayCredit", false);
            var isChangePrepayment = Configuration_v2.GetBool("ChangePrepayment", false);
            var isPrepay = Configuration_v2.GetBool("Prepay", false);

            // Example: with PayCredit false, ChangePrepayment true and Prepay false, the method
            // continues and builds the button. With all three false it returns, and btnSettlement
            // stays null.
            if (!isPayCredit && !isChangePrepayment && !isPrepay)
                return;

            // Its size, flat style and colours copy the designer buttons so it fits the 96-pixel
            // grid. The Tag carries EAdvPanelAction.Settlement as a number, so btnAction_Click can
            // parse it like the others.
            btnSettlement = new Button()
            {
                Name = "btnSettlement",
                Text = "Расчёт",
                Tag = ((int)EAdvPanelAction.Settlement).ToString(),
                Size = new Size(96, 96),
                Margin = new Padding(0),
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.FromArgb(64, 64, 64),
                ForeColor = Color.White,
                Cursor = Cursors.Hand,
                TextAlign = ContentAlignment.BottomCenter,
                ImageAlign = ContentAlignment.TopCenter,
                TextImageRelation = TextImageRelation.ImageAboveText
            };

            // The white border matches the FlatAppearance of the designer buttons in the same
            // panel.
            btnSettlement.FlatAppearance.BorderColor = Color.White;
            // Wired to the shared handler, so in normal mode a click closes the panel with the
            // Settlement action, and in setup mode it toggles IsSettlement.
            btnSettlement.Click += new EventHandler(btnAction_Click);

            // It is appended after the designer buttons, so it always lands last in the operations
            // panel.
            flpOperations.Controls.Add(btnSettlement);
        }

        /// <summary>
        /// Lets the caller supply the icon after construction. It does nothing when the button was
        /// not created or the image is null.
        /// </summary>
        public void UseSettlementImage(Image image)
        {
            // The button is only created inside the constructor, so this must be called after
            // construction. If the country or flags prevented the button, the image is simply
            // ignored.
            if (btnSettlement == null || image == null)
                return;

            btnSettlement.Image = image;
        }

        /// <summary>
        /// Shows only the active notifications for the current object. This reads opData.Object.ID
        /// with no null check, so opData.Object must be set.
        /// </summary>
        void LoadNotifications()
        {
            // ToList materialises the filtered notifications before any label is added, giving one
            // label per notification in the order GetAllActive returns them. With no match the
            // panel stays empty, with no placeholder, unlike the loyalty section.
            foreach (var notification in Notification.GetAllActive().Where(n => n.ObjectID == opData.Object.ID).ToList())
                AddLabel(notification);
        }

        /// <summary>
        /// Produces one of three outcomes: a collapsed loyalty section when it is unused, a red
        /// placeholder header when nothing matches, or one label per matching rule.
        /// </summary>
        void LoadLoyaltyRules()
        {
            // The loyalty section is hidden when price rules are off or when
            // LoyaltySystem.GetAll() returns false.
            if (!CurrentSettings_v2.UsePricesRules || !LoyaltySystem.GetAll())
            {
                // Both the header and the list are hidden, not just emptied, so no coloured header
                // remains over the collapsed rows.
                lblLoyaltyRules.Visible = false;
                flpLoyaltyRules.Visible = false;

                // Rows 3 and 4 hold the loyalty header and list. Setting them to height 0 removes
                // them from the layout. Row 4 is a 50% row, so at 0 the notifications row 2 takes
                // all the remaining height.
                tlpMain.RowStyles[3].Height = 0;
                tlpMain.RowStyles[4].Height = 0;

                return;
            }

            // A rule counts when its status is 1 and its ObjectID is 0 (every object) or the
            // current object. Its ValidityDate must be today or later, or equal to 1900-01-01,
            // which means it never expires. The query is lazy and runs again for Count and for the
            // foreach.
            var rules = TeltaRexData.LoyaltyRules.Where(l => l.Status == (int)ELoyaltyRuleStatus.Active && (l.ObjectID == 0 || l.ObjectID == opData.Object?.ID)
            && (l.ValidityDate >= DateTime.Now || l.ValidityDate == Convert.ToDateTime("1900-01-01T00:00:00")));

            // When no rule matches, the header stays visible and turns red with a "no rules" text,
            // instead of collapsing.
            if (rules == null || rules.Count() == 0)
            {
                // The list panel stays visible but empty under this red header.
                lblLoyaltyRules.Text = Lang.НетАктивныхПравилЛояльности;
                lblLoyaltyRules.BackColor = Color.Tomato;
                return;
            }

            // Each rule is checked against the filter again during this loop, because the query
            // was not materialised.
            foreach (var rule in rules)
                AddLabel(rule);
        }

        /// <summary>
        /// The rule's Name must not be null, because Count runs on it directly.
        /// </summary>
        void AddLabel(LoyaltySystem loyaltyRule)
        {
            // Each line of text gets 22 pixels of height. The result is always the newline count
            // plus one. For example, "a\nb" has 1 newline, so 2 lines and a height of 44. Text
            // with no newline gets 22.
            int lines = loyaltyRule.Name.Count(c => c == '\n');
            lines = lines == 0 ? 1 : lines + 1;
            // The label is 296 pixels wide inside the 316-pixel column, leaving room for the panel
            // border and the 1-pixel margins. Text with "\r\n" counts once per break, because only
            // '\n' is counted. For example, "a\r\nb" gives 2 lines and 44 pixels.
            var lblLoyaltyRule = new Label()
            {
                BackColor = Color.WhiteSmoke,
                BorderStyle = BorderStyle.FixedSingle,
                Margin = new Padding(1, 1, 1, 1),
                Name = $"lblLoyalty{loyaltyRule.ID}",
                Size = new Size(296, 22 * lines),
                Text = loyaltyRule.Name,
                Font = new Font("Century Gothic", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)))
            };

            // flpLoyaltyRules flows top-down, so each label stacks below the previous one in the
            // order of the query.
            flpLoyaltyRules.Controls.Add(lblLoyaltyRule);
        }

        /// <summary>
        /// Same sizing as the loyalty labels. Message must not be null, because Count runs on it
        /// directly.
        /// </summary>
        void AddLabel(Notification notification)
        {
            // As with the loyalty labels, "x\r\ny\r\nz" has two '\n' characters, so it becomes 3
            // lines and a height of 66 pixels.
            int lines = notification.Message.Count(c => c == '\n');
            lines = lines == 0 ? 1 : lines + 1;
            var lblNotification = new Label()
            {
                BackColor = Color.WhiteSmoke,
                BorderStyle = BorderStyle.FixedSingle,
                Margin = new Padding(1, 1, 1, 1),
                Name = $"lblNotification{notification.ID}",
                Size = new Size(296, 22 * lines),
                Text = notification.Message,
                Font = new Font("Century Gothic", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)))
            };

            // flpNotifications flows top-down, so labels stack in the order they were added.
            flpNotifications.Controls.Add(lblNotification);
        }
        #endregion

        /// <summary>
        /// btnOpenLogs uses this handler instead of btnAction_Click, so its Tag is never converted.
        /// The viewer also opens in setup mode, because there is no IsEditInterface check here.
        /// </summary>
        void btnOpenLogs_Click(object sender, EventArgs e)
        {
            // The log viewer is modal and owned by this panel, and it is disposed when closed.
            using (FLogViewer fLogViewer = new FLogViewer())
            {
                fLogViewer.ShowDialog(this);
            }
        }

        /// <summary>
        /// Like the log viewer, this opens in both normal and setup mode, and the panel stays open
        /// after the support form closes.
        /// </summary>
        void btnSendSupport_Click(object sender, EventArgs e)
        {
            using (FSendHelp fSendHelp = new FSendHelp())
            {
                fSendHelp.ShowDialog(this);
            }
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so the null check is what keeps
        /// this from throwing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls, including the labels and settlement
            // button added at run time.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The layout has three columns: 194 pixels fit two 96-pixel operation buttons, 290 fit
        /// three common buttons, and the rest holds notifications and loyalty rules. The rows are a
        /// 56-pixel top bar, 28-pixel headers, two 50% rows for notifications and loyalty rules
        /// with the loyalty header between them, and the 56-pixel Close row. flpOperations and
        /// flpCommon span rows 2 to 4, so they keep their full height when LoadLoyaltyRules zeroes
        /// rows 3 and 4. Most optional buttons start with Visible false, and FlowLayoutPanel skips
        /// invisible controls, so the visible ones pack together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPanelAdv));
            this.tlpMain = new TableLayoutPanel();
            this.flpLoyaltyRules = new FlowLayoutPanel();
            this.lblReports = new Label();
            this.lblCommon = new Label();
            this.lblOperations = new Label();
            this.flpOperations = new FlowLayoutPanel();
            this.btnClearOperation = new ButtonNotFocus();
            this.btnDeleteRow = new ButtonNotFocus();
            this.btnEmployee = new ButtonNotFocus();
            this.btnNote = new ButtonNotFocus();
            this.btnRefundClient = new ButtonNotFocus();
            this.btnGoodReceipt = new ButtonNotFocus();
            this.btnOpenBottle = new ButtonNotFocus();
            this.btnApplyLoyalitySystem = new ButtonNotFocus();
            this.btnBeerTapControl = new ButtonNotFocus();
            this.btnBanquet = new ButtonNotFocus();
            this.btnCancel = new Button();
            this.flpCommon = new FlowLayoutPanel();
            this.btnDocuments = new ButtonNotFocus();
            this.btnDeferReceipts = new ButtonNotFocus();
            this.btnDeviceManager = new ButtonNotFocus();
            this.btnBonusesInOut = new ButtonNotFocus();
            this.btnBooking = new ButtonNotFocus();
            this.btnGoodsStopList = new ButtonNotFocus();
            this.btnOrderDone = new ButtonNotFocus();
            this.btnRefresh = new ButtonNotFocus();
            this.btnReports = new ButtonNotFocus();
            this.btnOpenSets = new ButtonNotFocus();
            this.btnOpenOrders = new ButtonNotFocus();
            this.btnInformation = new ButtonNotFocus();
            this.btnTransfer = new ButtonNotFocus();
            this.btnReceiptExpense = new ButtonNotFocus();
            this.btnOpenDrawer = new ButtonNotFocus();
            this.lblLoyaltyRules = new Label();
            this.flpNotifications = new FlowLayoutPanel();
            this.pTop = new Panel();
            this.flpTop = new FlowLayoutPanel();
            this.btnChangeUser = new ButtonNotFocus();
            this.btnHelpMe = new ButtonNotFocus();
            this.btnOpenLogs = new ButtonNotFocus();
            this.btnSendSupport = new ButtonNotFocus();
            this.btnKeyboard = new ButtonNotFocus();
            this.btnExit = new ButtonNotFocus();
            this.btnShutdown = new ButtonNotFocus();
            this.tlpMain.SuspendLayout();
            this.flpOperations.SuspendLayout();
            this.flpCommon.SuspendLayout();
            this.pTop.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = Color.Gainsboro;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 194F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 290F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.flpLoyaltyRules, 2, 4);
            this.tlpMain.Controls.Add(this.lblReports, 2, 1);
            this.tlpMain.Controls.Add(this.lblCommon, 1, 1);
            this.tlpMain.Controls.Add(this.lblOperations, 0, 1);
            this.tlpMain.Controls.Add(this.flpOperations, 0, 2);
            this.tlpMain.Controls.Add(this.btnCancel, 0, 5);
            this.tlpMain.Controls.Add(this.flpCommon, 1, 2);
            this.tlpMain.Controls.Add(this.lblLoyaltyRules, 2, 3);
            this.tlpMain.Controls.Add(this.flpNotifications, 2, 2);
            this.tlpMain.Controls.Add(this.pTop, 0, 0);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Margin = new Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.Size = new Size(800, 621);
            this.tlpMain.TabIndex = 8;
            // 
            // flpLoyaltyRules
            // 
            this.flpLoyaltyRules.BorderStyle = BorderStyle.FixedSingle;
            this.flpLoyaltyRules.Dock = DockStyle.Fill;
            this.flpLoyaltyRules.FlowDirection = FlowDirection.TopDown;
            this.flpLoyaltyRules.Location = new Point(484, 338);
            this.flpLoyaltyRules.Margin = new Padding(0);
            this.flpLoyaltyRules.Name = "flpLoyaltyRules";
            this.flpLoyaltyRules.Size = new Size(316, 226);
            this.flpLoyaltyRules.TabIndex = 20;
            // 
            // lblReports
            // 
            this.lblReports.BackColor = Color.LimeGreen;
            this.lblReports.BorderStyle = BorderStyle.FixedSingle;
            this.lblReports.Dock = DockStyle.Fill;
            this.lblReports.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblReports.ForeColor = Color.White;
            this.lblReports.Location = new Point(484, 56);
            this.lblReports.Margin = new Padding(0);
            this.lblReports.Name = "lblReports";
            this.lblReports.Size = new Size(316, 28);
            this.lblReports.TabIndex = 16;
            this.lblReports.Text = "Уведомления";
            this.lblReports.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblCommon
            // 
            this.lblCommon.BackColor = Color.DarkOrange;
            this.lblCommon.BorderStyle = BorderStyle.FixedSingle;
            this.lblCommon.Dock = DockStyle.Fill;
            this.lblCommon.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblCommon.ForeColor = Color.White;
            this.lblCommon.Location = new Point(194, 56);
            this.lblCommon.Margin = new Padding(0);
            this.lblCommon.Name = "lblCommon";
            this.lblCommon.Size = new Size(290, 28);
            this.lblCommon.TabIndex = 13;
            this.lblCommon.Text = "Общие";
            this.lblCommon.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblOperations
            // 
            this.lblOperations.BackColor = Color.DarkOrange;
            this.lblOperations.BorderStyle = BorderStyle.FixedSingle;
            this.lblOperations.Dock = DockStyle.Fill;
            this.lblOperations.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblOperations.ForeColor = Color.White;
            this.lblOperations.Location = new Point(0, 56);
            this.lblOperations.Margin = new Padding(0);
            this.lblOperations.Name = "lblOperations";
            this.lblOperations.Size = new Size(194, 28);
            this.lblOperations.TabIndex = 12;
            this.lblOperations.Text = "Операция";
            this.lblOperations.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // flpOperations
            // 
            this.flpOperations.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.flpOperations.BorderStyle = BorderStyle.FixedSingle;
            this.flpOperations.Controls.Add(this.btnClearOperation);
            this.flpOperations.Controls.Add(this.btnDeleteRow);
            this.flpOperations.Controls.Add(this.btnEmployee);
            this.flpOperations.Controls.Add(this.btnNote);
            this.flpOperations.Controls.Add(this.btnRefundClient);
            this.flpOperations.Controls.Add(this.btnGoodReceipt);
            this.flpOperations.Controls.Add(this.btnOpenBottle);
            this.flpOperations.Controls.Add(this.btnApplyLoyalitySystem);
            this.flpOperations.Controls.Add(this.btnBeerTapControl);
            this.flpOperations.Controls.Add(this.btnBanquet);
            this.flpOperations.Dock = DockStyle.Fill;
            this.flpOperations.Location = new Point(0, 84);
            this.flpOperations.Margin = new Padding(0);
            this.flpOperations.Name = "flpOperations";
            this.tlpMain.SetRowSpan(this.flpOperations, 3);
            this.flpOperations.Size = new Size(194, 480);
            this.flpOperations.TabIndex = 1;
            // 
            // btnClearOperation
            // 
            this.btnClearOperation.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnClearOperation.Cursor = Cursors.Hand;
            this.btnClearOperation.FlatAppearance.BorderColor = Color.White;
            this.btnClearOperation.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnClearOperation.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnClearOperation.FlatStyle = FlatStyle.Flat;
            this.btnClearOperation.ForeColor = Color.White;
            this.btnClearOperation.Image = ((Image)(resources.GetObject("btnClearOperation.Image")));
            this.btnClearOperation.Location = new Point(0, 0);
            this.btnClearOperation.Margin = new Padding(0);
            this.btnClearOperation.Name = "btnClearOperation";
            this.btnClearOperation.Size = new Size(96, 96);
            this.btnClearOperation.TabIndex = 0;
            this.btnClearOperation.Tag = "6";
            this.btnClearOperation.Text = "Очистка операции";
            this.btnClearOperation.TextAlign = ContentAlignment.BottomCenter;
            this.btnClearOperation.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnClearOperation.UseVisualStyleBackColor = false;
            this.btnClearOperation.Visible = false;
            this.btnClearOperation.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDeleteRow.Cursor = Cursors.Hand;
            this.btnDeleteRow.FlatAppearance.BorderColor = Color.White;
            this.btnDeleteRow.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnDeleteRow.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnDeleteRow.FlatStyle = FlatStyle.Flat;
            this.btnDeleteRow.ForeColor = Color.White;
            this.btnDeleteRow.Image = ((Image)(resources.GetObject("btnDeleteRow.Image")));
            this.btnDeleteRow.Location = new Point(96, 0);
            this.btnDeleteRow.Margin = new Padding(0);
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.Size = new Size(96, 96);
            this.btnDeleteRow.TabIndex = 6;
            this.btnDeleteRow.Tag = "12";
            this.btnDeleteRow.Text = "Удалить строку";
            this.btnDeleteRow.TextAlign = ContentAlignment.BottomCenter;
            this.btnDeleteRow.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDeleteRow.UseVisualStyleBackColor = false;
            this.btnDeleteRow.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnEmployee
            // 
            this.btnEmployee.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnEmployee.Cursor = Cursors.Hand;
            this.btnEmployee.FlatAppearance.BorderColor = Color.White;
            this.btnEmployee.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnEmployee.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnEmployee.FlatStyle = FlatStyle.Flat;
            this.btnEmployee.ForeColor = Color.White;
            this.btnEmployee.Image = ((Image)(resources.GetObject("btnEmployee.Image")));
            this.btnEmployee.Location = new Point(0, 96);
            this.btnEmployee.Margin = new Padding(0);
            this.btnEmployee.Name = "btnEmployee";
            this.btnEmployee.Size = new Size(96, 96);
            this.btnEmployee.TabIndex = 4;
            this.btnEmployee.Tag = "1";
            this.btnEmployee.Text = "Консультант";
            this.btnEmployee.TextAlign = ContentAlignment.BottomCenter;
            this.btnEmployee.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnEmployee.UseVisualStyleBackColor = false;
            this.btnEmployee.Visible = false;
            this.btnEmployee.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnNote
            // 
            this.btnNote.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnNote.Cursor = Cursors.Hand;
            this.btnNote.FlatAppearance.BorderColor = Color.White;
            this.btnNote.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnNote.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnNote.FlatStyle = FlatStyle.Flat;
            this.btnNote.ForeColor = Color.White;
            this.btnNote.Image = ((Image)(resources.GetObject("btnNote.Image")));
            this.btnNote.Location = new Point(96, 96);
            this.btnNote.Margin = new Padding(0);
            this.btnNote.Name = "btnNote";
            this.btnNote.Size = new Size(96, 96);
            this.btnNote.TabIndex = 1;
            this.btnNote.Tag = "10";
            this.btnNote.Text = "Примечание";
            this.btnNote.TextAlign = ContentAlignment.BottomCenter;
            this.btnNote.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnNote.UseVisualStyleBackColor = false;
            this.btnNote.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnRefundClient
            // 
            this.btnRefundClient.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnRefundClient.Cursor = Cursors.Hand;
            this.btnRefundClient.FlatAppearance.BorderColor = Color.White;
            this.btnRefundClient.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnRefundClient.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnRefundClient.FlatStyle = FlatStyle.Flat;
            this.btnRefundClient.ForeColor = Color.White;
            this.btnRefundClient.Image = ((Image)(resources.GetObject("btnRefundClient.Image")));
            this.btnRefundClient.Location = new Point(0, 192);
            this.btnRefundClient.Margin = new Padding(0);
            this.btnRefundClient.Name = "btnRefundClient";
            this.btnRefundClient.Size = new Size(96, 96);
            this.btnRefundClient.TabIndex = 18;
            this.btnRefundClient.Tag = "14";
            this.btnRefundClient.Text = "Возврат";
            this.btnRefundClient.TextAlign = ContentAlignment.BottomCenter;
            this.btnRefundClient.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnRefundClient.UseVisualStyleBackColor = false;
            this.btnRefundClient.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnGoodReceipt
            // 
            this.btnGoodReceipt.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnGoodReceipt.Cursor = Cursors.Hand;
            this.btnGoodReceipt.FlatAppearance.BorderColor = Color.White;
            this.btnGoodReceipt.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnGoodReceipt.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnGoodReceipt.FlatStyle = FlatStyle.Flat;
            this.btnGoodReceipt.ForeColor = Color.White;
            this.btnGoodReceipt.Image = ((Image)(resources.GetObject("btnGoodReceipt.Image")));
            this.btnGoodReceipt.Location = new Point(96, 192);
            this.btnGoodReceipt.Margin = new Padding(0);
            this.btnGoodReceipt.Name = "btnGoodReceipt";
            this.btnGoodReceipt.Size = new Size(96, 96);
            this.btnGoodReceipt.TabIndex = 5;
            this.btnGoodReceipt.Tag = "11";
            this.btnGoodReceipt.Text = "Товарный чек";
            this.btnGoodReceipt.TextAlign = ContentAlignment.BottomCenter;
            this.btnGoodReceipt.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnGoodReceipt.UseVisualStyleBackColor = false;
            this.btnGoodReceipt.Visible = false;
            this.btnGoodReceipt.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnOpenBottle
            // 
            this.btnOpenBottle.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnOpenBottle.Cursor = Cursors.Hand;
            this.btnOpenBottle.FlatAppearance.BorderColor = Color.White;
            this.btnOpenBottle.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnOpenBottle.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnOpenBottle.FlatStyle = FlatStyle.Flat;
            this.btnOpenBottle.ForeColor = Color.White;
            this.btnOpenBottle.Image = ((Image)(resources.GetObject("btnOpenBottle.Image")));
            this.btnOpenBottle.Location = new Point(0, 288);
            this.btnOpenBottle.Margin = new Padding(0);
            this.btnOpenBottle.Name = "btnOpenBottle";
            this.btnOpenBottle.Size = new Size(96, 96);
            this.btnOpenBottle.TabIndex = 2;
            this.btnOpenBottle.Tag = "7";
            this.btnOpenBottle.Text = "Вскрытие тары";
            this.btnOpenBottle.TextAlign = ContentAlignment.BottomCenter;
            this.btnOpenBottle.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnOpenBottle.UseVisualStyleBackColor = false;
            this.btnOpenBottle.Visible = false;
            this.btnOpenBottle.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnApplyLoyalitySystem
            // 
            this.btnApplyLoyalitySystem.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnApplyLoyalitySystem.Cursor = Cursors.Hand;
            this.btnApplyLoyalitySystem.FlatAppearance.BorderColor = Color.White;
            this.btnApplyLoyalitySystem.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnApplyLoyalitySystem.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnApplyLoyalitySystem.FlatStyle = FlatStyle.Flat;
            this.btnApplyLoyalitySystem.ForeColor = Color.White;
            this.btnApplyLoyalitySystem.Image = ((Image)(resources.GetObject("btnApplyLoyalitySystem.Image")));
            this.btnApplyLoyalitySystem.Location = new Point(96, 288);
            this.btnApplyLoyalitySystem.Margin = new Padding(0);
            this.btnApplyLoyalitySystem.Name = "btnApplyLoyalitySystem";
            this.btnApplyLoyalitySystem.Size = new Size(96, 96);
            this.btnApplyLoyalitySystem.TabIndex = 19;
            this.btnApplyLoyalitySystem.Tag = "18";
            this.btnApplyLoyalitySystem.Text = "Правила лояльности";
            this.btnApplyLoyalitySystem.TextAlign = ContentAlignment.BottomCenter;
            this.btnApplyLoyalitySystem.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnApplyLoyalitySystem.UseVisualStyleBackColor = false;
            this.btnApplyLoyalitySystem.Visible = false;
            this.btnApplyLoyalitySystem.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnBeerTapControl
            // 
            this.btnBeerTapControl.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnBeerTapControl.Cursor = Cursors.Hand;
            this.btnBeerTapControl.FlatAppearance.BorderColor = Color.White;
            this.btnBeerTapControl.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnBeerTapControl.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnBeerTapControl.FlatStyle = FlatStyle.Flat;
            this.btnBeerTapControl.ForeColor = Color.White;
            this.btnBeerTapControl.Image = ((Image)(resources.GetObject("btnBeerTapControl.Image")));
            this.btnBeerTapControl.Location = new Point(0, 384);
            this.btnBeerTapControl.Margin = new Padding(0);
            this.btnBeerTapControl.Name = "btnBeerTapControl";
            this.btnBeerTapControl.Size = new Size(96, 96);
            this.btnBeerTapControl.TabIndex = 20;
            this.btnBeerTapControl.Tag = "24";
            this.btnBeerTapControl.Text = "Контроль кранов";
            this.btnBeerTapControl.TextAlign = ContentAlignment.BottomCenter;
            this.btnBeerTapControl.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnBeerTapControl.UseVisualStyleBackColor = false;
            this.btnBeerTapControl.Visible = false;
            this.btnBeerTapControl.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnBanquet
            // 
            this.btnBanquet.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnBanquet.Cursor = Cursors.Hand;
            this.btnBanquet.FlatAppearance.BorderColor = Color.White;
            this.btnBanquet.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnBanquet.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnBanquet.FlatStyle = FlatStyle.Flat;
            this.btnBanquet.ForeColor = Color.White;
            this.btnBanquet.Image = ((Image)(resources.GetObject("btnBanquet.Image")));
            this.btnBanquet.Location = new Point(96, 384);
            this.btnBanquet.Margin = new Padding(0);
            this.btnBanquet.Name = "btnBanquet";
            this.btnBanquet.Size = new Size(96, 96);
            this.btnBanquet.TabIndex = 21;
            this.btnBanquet.Tag = "25";
            this.btnBanquet.Text = "Банкет";
            this.btnBanquet.TextAlign = ContentAlignment.BottomCenter;
            this.btnBanquet.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnBanquet.UseVisualStyleBackColor = false;
            this.btnBanquet.Visible = false;
            this.btnBanquet.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = "Отмена";
            this.btnCancel.BackColor = Color.Firebrick;
            this.tlpMain.SetColumnSpan(this.btnCancel, 3);
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.FlatAppearance.BorderColor = Color.White;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Image = Properties.Resources.Cancel_White64;
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(0, 564);
            this.btnCancel.Margin = new Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(800, 57);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Закрыть";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // flpCommon
            // 
            this.flpCommon.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.flpCommon.BorderStyle = BorderStyle.FixedSingle;
            this.flpCommon.Controls.Add(this.btnDocuments);
            this.flpCommon.Controls.Add(this.btnDeferReceipts);
            this.flpCommon.Controls.Add(this.btnDeviceManager);
            this.flpCommon.Controls.Add(this.btnBonusesInOut);
            this.flpCommon.Controls.Add(this.btnBooking);
            this.flpCommon.Controls.Add(this.btnGoodsStopList);
            this.flpCommon.Controls.Add(this.btnOrderDone);
            this.flpCommon.Controls.Add(this.btnRefresh);
            this.flpCommon.Controls.Add(this.btnReports);
            this.flpCommon.Controls.Add(this.btnOpenSets);
            this.flpCommon.Controls.Add(this.btnOpenOrders);
            this.flpCommon.Controls.Add(this.btnInformation);
            this.flpCommon.Controls.Add(this.btnTransfer);
            this.flpCommon.Controls.Add(this.btnReceiptExpense);
            this.flpCommon.Controls.Add(this.btnOpenDrawer);
            this.flpCommon.Dock = DockStyle.Fill;
            this.flpCommon.Location = new Point(194, 84);
            this.flpCommon.Margin = new Padding(0);
            this.flpCommon.Name = "flpCommon";
            this.tlpMain.SetRowSpan(this.flpCommon, 3);
            this.flpCommon.Size = new Size(290, 480);
            this.flpCommon.TabIndex = 14;
            // 
            // btnDocuments
            // 
            this.btnDocuments.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDocuments.Cursor = Cursors.Hand;
            this.btnDocuments.FlatAppearance.BorderColor = Color.White;
            this.btnDocuments.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnDocuments.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnDocuments.FlatStyle = FlatStyle.Flat;
            this.btnDocuments.ForeColor = Color.White;
            this.btnDocuments.Image = ((Image)(resources.GetObject("btnDocuments.Image")));
            this.btnDocuments.Location = new Point(0, 0);
            this.btnDocuments.Margin = new Padding(0);
            this.btnDocuments.Name = "btnDocuments";
            this.btnDocuments.Size = new Size(96, 96);
            this.btnDocuments.TabIndex = 17;
            this.btnDocuments.Tag = "5";
            this.btnDocuments.Text = "Менеджер документов";
            this.btnDocuments.TextAlign = ContentAlignment.BottomCenter;
            this.btnDocuments.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDocuments.UseVisualStyleBackColor = false;
            this.btnDocuments.Visible = false;
            this.btnDocuments.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnDeferReceipts
            // 
            this.btnDeferReceipts.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDeferReceipts.Cursor = Cursors.Hand;
            this.btnDeferReceipts.FlatAppearance.BorderColor = Color.White;
            this.btnDeferReceipts.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnDeferReceipts.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnDeferReceipts.FlatStyle = FlatStyle.Flat;
            this.btnDeferReceipts.ForeColor = Color.White;
            this.btnDeferReceipts.Image = ((Image)(resources.GetObject("btnDeferReceipts.Image")));
            this.btnDeferReceipts.Location = new Point(96, 0);
            this.btnDeferReceipts.Margin = new Padding(0);
            this.btnDeferReceipts.Name = "btnDeferReceipts";
            this.btnDeferReceipts.Size = new Size(96, 96);
            this.btnDeferReceipts.TabIndex = 14;
            this.btnDeferReceipts.Tag = "4";
            this.btnDeferReceipts.Text = "Отложенные чеки";
            this.btnDeferReceipts.TextAlign = ContentAlignment.BottomCenter;
            this.btnDeferReceipts.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDeferReceipts.UseVisualStyleBackColor = false;
            this.btnDeferReceipts.Visible = false;
            this.btnDeferReceipts.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnDeviceManager
            // 
            this.btnDeviceManager.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDeviceManager.Cursor = Cursors.Hand;
            this.btnDeviceManager.FlatAppearance.BorderColor = Color.White;
            this.btnDeviceManager.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnDeviceManager.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnDeviceManager.FlatStyle = FlatStyle.Flat;
            this.btnDeviceManager.ForeColor = Color.White;
            this.btnDeviceManager.Image = ((Image)(resources.GetObject("btnDeviceManager.Image")));
            this.btnDeviceManager.Location = new Point(192, 0);
            this.btnDeviceManager.Margin = new Padding(0);
            this.btnDeviceManager.Name = "btnDeviceManager";
            this.btnDeviceManager.Size = new Size(96, 96);
            this.btnDeviceManager.TabIndex = 15;
            this.btnDeviceManager.Tag = "2";
            this.btnDeviceManager.Text = "Панель управления";
            this.btnDeviceManager.TextAlign = ContentAlignment.BottomCenter;
            this.btnDeviceManager.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDeviceManager.UseVisualStyleBackColor = false;
            this.btnDeviceManager.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnBonusesInOut
            // 
            this.btnBonusesInOut.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnBonusesInOut.Cursor = Cursors.Hand;
            this.btnBonusesInOut.FlatAppearance.BorderColor = Color.White;
            this.btnBonusesInOut.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnBonusesInOut.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnBonusesInOut.FlatStyle = FlatStyle.Flat;
            this.btnBonusesInOut.ForeColor = Color.White;
            this.btnBonusesInOut.Image = ((Image)(resources.GetObject("btnBonusesInOut.Image")));
            this.btnBonusesInOut.Location = new Point(0, 96);
            this.btnBonusesInOut.Margin = new Padding(0);
            this.btnBonusesInOut.Name = "btnBonusesInOut";
            this.btnBonusesInOut.Size = new Size(96, 96);
            this.btnBonusesInOut.TabIndex = 16;
            this.btnBonusesInOut.Tag = "9";
            this.btnBonusesInOut.Text = "Бонусы";
            this.btnBonusesInOut.TextAlign = ContentAlignment.BottomCenter;
            this.btnBonusesInOut.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnBonusesInOut.UseVisualStyleBackColor = false;
            this.btnBonusesInOut.Visible = false;
            this.btnBonusesInOut.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnBooking
            // 
            this.btnBooking.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnBooking.Cursor = Cursors.Hand;
            this.btnBooking.FlatAppearance.BorderColor = Color.White;
            this.btnBooking.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnBooking.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnBooking.FlatStyle = FlatStyle.Flat;
            this.btnBooking.ForeColor = Color.White;
            this.btnBooking.Image = ((Image)(resources.GetObject("btnBooking.Image")));
            this.btnBooking.Location = new Point(96, 96);
            this.btnBooking.Margin = new Padding(0);
            this.btnBooking.Name = "btnBooking";
            this.btnBooking.Size = new Size(96, 96);
            this.btnBooking.TabIndex = 19;
            this.btnBooking.Tag = "16";
            this.btnBooking.Text = "Брониро\r\nвание";
            this.btnBooking.TextAlign = ContentAlignment.BottomCenter;
            this.btnBooking.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnBooking.UseVisualStyleBackColor = false;
            this.btnBooking.Visible = false;
            this.btnBooking.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnGoodsStopList
            // 
            this.btnGoodsStopList.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnGoodsStopList.Cursor = Cursors.Hand;
            this.btnGoodsStopList.FlatAppearance.BorderColor = Color.White;
            this.btnGoodsStopList.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnGoodsStopList.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnGoodsStopList.FlatStyle = FlatStyle.Flat;
            this.btnGoodsStopList.ForeColor = Color.White;
            this.btnGoodsStopList.Image = ((Image)(resources.GetObject("btnGoodsStopList.Image")));
            this.btnGoodsStopList.Location = new Point(192, 96);
            this.btnGoodsStopList.Margin = new Padding(0);
            this.btnGoodsStopList.Name = "btnGoodsStopList";
            this.btnGoodsStopList.Size = new Size(96, 96);
            this.btnGoodsStopList.TabIndex = 3;
            this.btnGoodsStopList.Tag = "8";
            this.btnGoodsStopList.Text = "Стоп лист";
            this.btnGoodsStopList.TextAlign = ContentAlignment.BottomCenter;
            this.btnGoodsStopList.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnGoodsStopList.UseVisualStyleBackColor = false;
            this.btnGoodsStopList.Visible = false;
            this.btnGoodsStopList.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnOrderDone
            // 
            this.btnOrderDone.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnOrderDone.Cursor = Cursors.Hand;
            this.btnOrderDone.FlatAppearance.BorderColor = Color.White;
            this.btnOrderDone.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnOrderDone.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnOrderDone.FlatStyle = FlatStyle.Flat;
            this.btnOrderDone.ForeColor = Color.White;
            this.btnOrderDone.Image = ((Image)(resources.GetObject("btnOrderDone.Image")));
            this.btnOrderDone.Location = new Point(0, 192);
            this.btnOrderDone.Margin = new Padding(0);
            this.btnOrderDone.Name = "btnOrderDone";
            this.btnOrderDone.Size = new Size(96, 96);
            this.btnOrderDone.TabIndex = 20;
            this.btnOrderDone.Tag = "17";
            this.btnOrderDone.Text = "Готовые блюда";
            this.btnOrderDone.TextAlign = ContentAlignment.BottomCenter;
            this.btnOrderDone.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnOrderDone.UseVisualStyleBackColor = false;
            this.btnOrderDone.Visible = false;
            this.btnOrderDone.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnRefresh.Cursor = Cursors.Hand;
            this.btnRefresh.FlatAppearance.BorderColor = Color.White;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnRefresh.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnRefresh.FlatStyle = FlatStyle.Flat;
            this.btnRefresh.ForeColor = Color.White;
            this.btnRefresh.Image = ((Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new Point(96, 192);
            this.btnRefresh.Margin = new Padding(0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(96, 96);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Tag = "3";
            this.btnRefresh.Text = "Обновление данных";
            this.btnRefresh.TextAlign = ContentAlignment.BottomCenter;
            this.btnRefresh.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnReports
            // 
            this.btnReports.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnReports.Cursor = Cursors.Hand;
            this.btnReports.FlatAppearance.BorderColor = Color.White;
            this.btnReports.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnReports.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnReports.FlatStyle = FlatStyle.Flat;
            this.btnReports.ForeColor = Color.White;
            this.btnReports.Image = ((Image)(resources.GetObject("btnReports.Image")));
            this.btnReports.Location = new Point(192, 192);
            this.btnReports.Margin = new Padding(0);
            this.btnReports.Name = "btnReports";
            this.btnReports.Size = new Size(96, 96);
            this.btnReports.TabIndex = 21;
            this.btnReports.Tag = "15";
            this.btnReports.Text = "Отчёты";
            this.btnReports.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnReports.UseVisualStyleBackColor = false;
            this.btnReports.Visible = false;
            this.btnReports.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnOpenSets
            // 
            this.btnOpenSets.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnOpenSets.Cursor = Cursors.Hand;
            this.btnOpenSets.FlatAppearance.BorderColor = Color.White;
            this.btnOpenSets.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnOpenSets.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnOpenSets.FlatStyle = FlatStyle.Flat;
            this.btnOpenSets.Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnOpenSets.ForeColor = Color.White;
            this.btnOpenSets.Image = ((Image)(resources.GetObject("btnOpenSets.Image")));
            this.btnOpenSets.Location = new Point(0, 288);
            this.btnOpenSets.Margin = new Padding(0);
            this.btnOpenSets.Name = "btnOpenSets";
            this.btnOpenSets.Size = new Size(96, 96);
            this.btnOpenSets.TabIndex = 22;
            this.btnOpenSets.Tag = "21";
            this.btnOpenSets.Text = "Готовые наборы";
            this.btnOpenSets.TextAlign = ContentAlignment.BottomCenter;
            this.btnOpenSets.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnOpenSets.UseVisualStyleBackColor = false;
            this.btnOpenSets.Visible = false;
            this.btnOpenSets.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnOpenOrders
            // 
            this.btnOpenOrders.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnOpenOrders.Cursor = Cursors.Hand;
            this.btnOpenOrders.FlatAppearance.BorderColor = Color.White;
            this.btnOpenOrders.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnOpenOrders.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnOpenOrders.FlatStyle = FlatStyle.Flat;
            this.btnOpenOrders.ForeColor = Color.White;
            this.btnOpenOrders.Image = ((Image)(resources.GetObject("btnOpenOrders.Image")));
            this.btnOpenOrders.Location = new Point(96, 288);
            this.btnOpenOrders.Margin = new Padding(0);
            this.btnOpenOrders.Name = "btnOpenOrders";
            this.btnOpenOrders.Size = new Size(96, 96);
            this.btnOpenOrders.TabIndex = 23;
            this.btnOpenOrders.Tag = "22";
            this.btnOpenOrders.Text = "Заказы";
            this.btnOpenOrders.TextAlign = ContentAlignment.BottomCenter;
            this.btnOpenOrders.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnOpenOrders.UseVisualStyleBackColor = false;
            this.btnOpenOrders.Visible = false;
            this.btnOpenOrders.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnInformation
            // 
            this.btnInformation.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnInformation.Cursor = Cursors.Hand;
            this.btnInformation.FlatAppearance.BorderColor = Color.White;
            this.btnInformation.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnInformation.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnInformation.FlatStyle = FlatStyle.Flat;
            this.btnInformation.ForeColor = Color.White;
            this.btnInformation.Image = ((Image)(resources.GetObject("btnInformation.Image")));
            this.btnInformation.Location = new Point(192, 288);
            this.btnInformation.Margin = new Padding(0);
            this.btnInformation.Name = "btnInformation";
            this.btnInformation.Size = new Size(96, 96);
            this.btnInformation.TabIndex = 24;
            this.btnInformation.Tag = "23";
            this.btnInformation.Text = "Справочная";
            this.btnInformation.TextAlign = ContentAlignment.BottomCenter;
            this.btnInformation.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnInformation.UseVisualStyleBackColor = false;
            this.btnInformation.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnTransfer
            // 
            this.btnTransfer.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnTransfer.Cursor = Cursors.Hand;
            this.btnTransfer.FlatAppearance.BorderColor = Color.White;
            this.btnTransfer.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnTransfer.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnTransfer.FlatStyle = FlatStyle.Flat;
            this.btnTransfer.ForeColor = Color.White;
            this.btnTransfer.Image = ((Image)(resources.GetObject("btnTransfer.Image")));
            this.btnTransfer.Location = new Point(0, 384);
            this.btnTransfer.Margin = new Padding(0);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new Size(96, 96);
            this.btnTransfer.TabIndex = 25;
            this.btnTransfer.Tag = "26";
            this.btnTransfer.Text = "Обмен";
            this.btnTransfer.TextAlign = ContentAlignment.BottomCenter;
            this.btnTransfer.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnTransfer.UseVisualStyleBackColor = false;
            this.btnTransfer.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnReceiptExpense
            // 
            this.btnReceiptExpense.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnReceiptExpense.Cursor = Cursors.Hand;
            this.btnReceiptExpense.FlatAppearance.BorderColor = Color.White;
            this.btnReceiptExpense.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnReceiptExpense.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnReceiptExpense.FlatStyle = FlatStyle.Flat;
            this.btnReceiptExpense.ForeColor = Color.White;
            this.btnReceiptExpense.Image = ((Image)(resources.GetObject("btnReceiptExpense.Image")));
            this.btnReceiptExpense.Location = new Point(96, 384);
            this.btnReceiptExpense.Margin = new Padding(0);
            this.btnReceiptExpense.Name = "btnReceiptExpense";
            this.btnReceiptExpense.Size = new Size(96, 96);
            this.btnReceiptExpense.TabIndex = 26;
            this.btnReceiptExpense.Tag = "28";
            this.btnReceiptExpense.Text = "Чек\r\nрасхода";
            this.btnReceiptExpense.TextAlign = ContentAlignment.BottomCenter;
            this.btnReceiptExpense.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnReceiptExpense.UseVisualStyleBackColor = false;
            this.btnReceiptExpense.Visible = false;
            this.btnReceiptExpense.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnOpenDrawer
            // 
            this.btnOpenDrawer.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnOpenDrawer.Cursor = Cursors.Hand;
            this.btnOpenDrawer.FlatAppearance.BorderColor = Color.White;
            this.btnOpenDrawer.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnOpenDrawer.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnOpenDrawer.FlatStyle = FlatStyle.Flat;
            this.btnOpenDrawer.ForeColor = Color.White;
            this.btnOpenDrawer.Image = ((Image)(resources.GetObject("btnOpenDrawer.Image")));
            this.btnOpenDrawer.Location = new Point(192, 384);
            this.btnOpenDrawer.Margin = new Padding(0);
            this.btnOpenDrawer.Name = "btnOpenDrawer";
            this.btnOpenDrawer.Size = new Size(96, 96);
            this.btnOpenDrawer.TabIndex = 27;
            this.btnOpenDrawer.Tag = "29";
            this.btnOpenDrawer.Text = "Открыть ДЯ";
            this.btnOpenDrawer.TextAlign = ContentAlignment.BottomCenter;
            this.btnOpenDrawer.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnOpenDrawer.UseVisualStyleBackColor = false;
            this.btnOpenDrawer.Click += new EventHandler(this.btnAction_Click);
            // 
            // lblLoyaltyRules
            // 
            this.lblLoyaltyRules.BackColor = Color.LimeGreen;
            this.lblLoyaltyRules.BorderStyle = BorderStyle.FixedSingle;
            this.lblLoyaltyRules.Dock = DockStyle.Fill;
            this.lblLoyaltyRules.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblLoyaltyRules.ForeColor = Color.White;
            this.lblLoyaltyRules.Location = new Point(484, 310);
            this.lblLoyaltyRules.Margin = new Padding(0);
            this.lblLoyaltyRules.Name = "lblLoyaltyRules";
            this.lblLoyaltyRules.Size = new Size(316, 28);
            this.lblLoyaltyRules.TabIndex = 19;
            this.lblLoyaltyRules.Text = "Активные правила лояльности";
            this.lblLoyaltyRules.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // flpNotifications
            // 
            this.flpNotifications.BorderStyle = BorderStyle.FixedSingle;
            this.flpNotifications.Dock = DockStyle.Fill;
            this.flpNotifications.FlowDirection = FlowDirection.TopDown;
            this.flpNotifications.Location = new Point(484, 84);
            this.flpNotifications.Margin = new Padding(0);
            this.flpNotifications.Name = "flpNotifications";
            this.flpNotifications.Size = new Size(316, 226);
            this.flpNotifications.TabIndex = 18;
            // 
            // pTop
            // 
            this.pTop.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpMain.SetColumnSpan(this.pTop, 3);
            this.pTop.Controls.Add(this.flpTop);
            this.pTop.Controls.Add(this.btnShutdown);
            this.pTop.Dock = DockStyle.Fill;
            this.pTop.Location = new Point(0, 0);
            this.pTop.Margin = new Padding(0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new Size(800, 56);
            this.pTop.TabIndex = 21;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.flpTop.Controls.Add(this.btnChangeUser);
            this.flpTop.Controls.Add(this.btnHelpMe);
            this.flpTop.Controls.Add(this.btnOpenLogs);
            this.flpTop.Controls.Add(this.btnSendSupport);
            this.flpTop.Controls.Add(this.btnKeyboard);
            this.flpTop.Controls.Add(this.btnExit);
            this.flpTop.Dock = DockStyle.Fill;
            this.flpTop.Location = new Point(0, 0);
            this.flpTop.Margin = new Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new Size(704, 56);
            this.flpTop.TabIndex = 17;
            // 
            // btnChangeUser
            // 
            this.btnChangeUser.BackColor = Color.Transparent;
            this.btnChangeUser.Cursor = Cursors.Hand;
            this.btnChangeUser.FlatAppearance.BorderColor = Color.DimGray;
            this.btnChangeUser.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnChangeUser.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnChangeUser.FlatStyle = FlatStyle.Flat;
            this.btnChangeUser.ForeColor = Color.White;
            this.btnChangeUser.Image = ((Image)(resources.GetObject("btnChangeUser.Image")));
            this.btnChangeUser.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnChangeUser.Location = new Point(0, 0);
            this.btnChangeUser.Margin = new Padding(0);
            this.btnChangeUser.Name = "btnChangeUser";
            this.btnChangeUser.Size = new Size(194, 56);
            this.btnChangeUser.TabIndex = 12;
            this.btnChangeUser.Tag = "13";
            this.btnChangeUser.Text = "Сменить \r\nпользователя";
            this.btnChangeUser.TextAlign = ContentAlignment.MiddleRight;
            this.btnChangeUser.UseVisualStyleBackColor = false;
            this.btnChangeUser.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnHelpMe
            // 
            this.btnHelpMe.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnHelpMe.Cursor = Cursors.Hand;
            this.btnHelpMe.FlatAppearance.BorderColor = Color.DimGray;
            this.btnHelpMe.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnHelpMe.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnHelpMe.FlatStyle = FlatStyle.Flat;
            this.btnHelpMe.Image = ((Image)(resources.GetObject("btnHelpMe.Image")));
            this.btnHelpMe.Location = new Point(194, 0);
            this.btnHelpMe.Margin = new Padding(0);
            this.btnHelpMe.Name = "btnHelpMe";
            this.btnHelpMe.Size = new Size(97, 56);
            this.btnHelpMe.TabIndex = 10;
            this.btnHelpMe.TextAlign = ContentAlignment.BottomCenter;
            this.btnHelpMe.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHelpMe.UseVisualStyleBackColor = false;
            this.btnHelpMe.Visible = false;
            this.btnHelpMe.Click += new EventHandler(this.btnHelpMe_Click);
            // 
            // btnOpenLogs
            // 
            this.btnOpenLogs.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnOpenLogs.Cursor = Cursors.Hand;
            this.btnOpenLogs.FlatAppearance.BorderColor = Color.DimGray;
            this.btnOpenLogs.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnOpenLogs.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnOpenLogs.FlatStyle = FlatStyle.Flat;
            this.btnOpenLogs.Image = ((Image)(resources.GetObject("btnOpenLogs.Image")));
            this.btnOpenLogs.Location = new Point(291, 0);
            this.btnOpenLogs.Margin = new Padding(0);
            this.btnOpenLogs.Name = "btnOpenLogs";
            this.btnOpenLogs.Size = new Size(96, 56);
            this.btnOpenLogs.TabIndex = 14;
            this.btnOpenLogs.Tag = "19";
            this.btnOpenLogs.TextAlign = ContentAlignment.BottomCenter;
            this.btnOpenLogs.UseVisualStyleBackColor = false;
            this.btnOpenLogs.Visible = false;
            this.btnOpenLogs.Click += new EventHandler(this.btnOpenLogs_Click);
            // 
            // btnSendSupport
            // 
            this.btnSendSupport.BackColor = Color.Transparent;
            this.btnSendSupport.Cursor = Cursors.Hand;
            this.btnSendSupport.FlatAppearance.BorderColor = Color.DimGray;
            this.btnSendSupport.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnSendSupport.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnSendSupport.FlatStyle = FlatStyle.Flat;
            this.btnSendSupport.ForeColor = Color.White;
            this.btnSendSupport.Image = ((Image)(resources.GetObject("btnSendSupport.Image")));
            this.btnSendSupport.Location = new Point(387, 0);
            this.btnSendSupport.Margin = new Padding(0);
            this.btnSendSupport.Name = "btnSendSupport";
            this.btnSendSupport.Size = new Size(96, 56);
            this.btnSendSupport.TabIndex = 15;
            this.btnSendSupport.Tag = "19";
            this.btnSendSupport.Text = "Аааааа!";
            this.btnSendSupport.TextAlign = ContentAlignment.BottomCenter;
            this.btnSendSupport.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSendSupport.UseVisualStyleBackColor = false;
            this.btnSendSupport.Visible = false;
            this.btnSendSupport.Click += new EventHandler(this.btnSendSupport_Click);
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = Color.Transparent;
            this.btnKeyboard.Cursor = Cursors.Hand;
            this.btnKeyboard.FlatAppearance.BorderColor = Color.DimGray;
            this.btnKeyboard.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnKeyboard.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnKeyboard.FlatStyle = FlatStyle.Flat;
            this.btnKeyboard.Image = ((Image)(resources.GetObject("btnKeyboard.Image")));
            this.btnKeyboard.Location = new Point(483, 0);
            this.btnKeyboard.Margin = new Padding(0);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new Size(97, 56);
            this.btnKeyboard.TabIndex = 13;
            this.btnKeyboard.Tag = "19";
            this.btnKeyboard.TextAlign = ContentAlignment.BottomCenter;
            this.btnKeyboard.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnKeyboard.UseVisualStyleBackColor = false;
            this.btnKeyboard.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = Color.Transparent;
            this.btnExit.Cursor = Cursors.Hand;
            this.btnExit.FlatAppearance.BorderColor = Color.DimGray;
            this.btnExit.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnExit.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.Image = ((Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new Point(580, 0);
            this.btnExit.Margin = new Padding(0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(96, 56);
            this.btnExit.TabIndex = 11;
            this.btnExit.Tag = "0";
            this.btnExit.TextAlign = ContentAlignment.BottomCenter;
            this.btnExit.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new EventHandler(this.btnAction_Click);
            // 
            // btnShutdown
            // 
            this.btnShutdown.BackColor = Color.Transparent;
            this.btnShutdown.Cursor = Cursors.Hand;
            this.btnShutdown.Dock = DockStyle.Right;
            this.btnShutdown.FlatAppearance.BorderSize = 0;
            this.btnShutdown.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.btnShutdown.FlatAppearance.MouseOverBackColor = Color.DimGray;
            this.btnShutdown.FlatStyle = FlatStyle.Flat;
            this.btnShutdown.Image = ((Image)(resources.GetObject("btnShutdown.Image")));
            this.btnShutdown.Location = new Point(704, 0);
            this.btnShutdown.Margin = new Padding(0);
            this.btnShutdown.Name = "btnShutdown";
            this.btnShutdown.Size = new Size(96, 56);
            this.btnShutdown.TabIndex = 18;
            this.btnShutdown.Tag = "20";
            this.btnShutdown.TextAlign = ContentAlignment.BottomCenter;
            this.btnShutdown.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnShutdown.UseVisualStyleBackColor = false;
            this.btnShutdown.Click += new EventHandler(this.btnAction_Click);
            // 
            // FPanelAdv
            // 
            this.AutoScaleDimensions = new SizeF(8F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.Gainsboro;
            this.ClientSize = new Size(800, 621);
            this.Controls.Add(this.tlpMain);
            this.Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FPanelAdv";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Дополнительная панель";
            this.tlpMain.ResumeLayout(false);
            this.flpOperations.ResumeLayout(false);
            this.flpCommon.ResumeLayout(false);
            this.pTop.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
