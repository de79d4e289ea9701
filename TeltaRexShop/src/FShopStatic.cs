/*
 * Runs the cashier's till window. A barcode or code typed in the search box goes through AddGood,
 * which applies a chain of checks and dialogs before it adds or merges a line in the current
 * receipt. Pay and RefundReceipt then turn those lines into a fiscal receipt and saved operation
 * and payment rows. The opData and bsCurrentOperation pair is the shared state: the grid, the
 * customer display, the loyalty rules and the deferred-receipt store all read the same list.
 * Hotkeys and the extra-actions panel both end in DoAction. After every change the total is
 * recalculated and the receipt is saved as deferred, so an unfinished sale survives a restart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API.ChestnyZnak;
using LormeVan.DeviceManager;
using LormeVan.Modules.FrontOffice;
using LormeVan.Modules.FrontOffice.Models;
using LormeVan.Resources;
using LormeVan.UI;

namespace LormeVan
{
    /// <summary>
    /// Окно кассира (фронт): текущий чек, поиск товара по штрихкоду или коду, оплата наличными или картой,
    /// панель дополнительных действий, экран покупателя
    /// </summary>
    public class FShopStatic : Form
    {
        /// <summary>
        /// Shared receipt context: object, organization, partner, employee, note, payments and
        /// print items. Every dialog that gets opData reads or changes this same instance.
        /// </summary>
        private readonly OperationData opData = new OperationData();
        /// <summary>
        /// Holds the receipt lines as a BindingList of Operation. It is the data source for the
        /// grid and also sits in opData.operations, so a change through either path is seen by
        /// both.
        /// </summary>
        private readonly BindingSource bsCurrentOperation = new BindingSource();
        private readonly MethodsOperations methodsOperations = new MethodsOperations();
        /// <summary>
        /// Filled by MethodsOperations in the constructor. Pay clears it and hands it to
        /// OperationHelper as the table that collects one sale's rows.
        /// </summary>
        private DataTable dtOperations;
        /// <summary>
        /// Persisted panel settings, loaded under the form's Name. They are saved again only after
        /// the extra-actions panel is used in interface-edit mode.
        /// </summary>
        private SerializationData serData;
        /// <summary>
        /// Stays null unless the second-monitor setting is on. The null-conditional close in
        /// FormClosed relies on that.
        /// </summary>
        private FDisplayClient fDisplayClient;

        private readonly TextBox tbSearch = new TextBox();
        private readonly TextBox tbCash = new TextBox();
        private readonly DataGridView dgvCurrentOperation = new DataGridView();
        private readonly Label lblTotal = new Label();
        private readonly Button btnPay = new Button();
        private readonly Button btnPayCard = new Button();
        private readonly Button btnPanelAdv = new Button();
        private readonly Button btnDeleteRow = new Button();

        public FShopStatic()
        {
            Name = "FShopStatic";
            Text = "Касса";
            Size = new Size(1024, 700);
            StartPosition = FormStartPosition.CenterScreen;
            // The maximized or normal start state comes from the saved shop setting. The 1024×700
            // size applies only in the normal state.
            WindowState = CurrentSettings_v2.WindowStateShop ? FormWindowState.Maximized : FormWindowState.Normal;
            Font = new Font("Segoe UI", 12F);

            // Объект кассира; без объекта у пользователя - первый действующий
            opData.Object = CurrentSettings_v2.ActiveUser?.Object
                            ?? TeltaRexData.Objects.FirstOrDefault(o => o.Status != (int)EDictionaryStatus.Hidden);
            // The organization is matched by the chosen object's OrganizationID, so the object
            // must be resolved first.
            opData.Organization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == opData.Object.OrganizationID);
            int defaultPartner = Configuration_v2.GetInt("DefaultClient", 0);
            // The default client ID is read from configuration, with 0 as the fallback. If no
            // partner has that ID, the first partner in the list is used, so a missing setting
            // still gives the receipt a partner.
            opData.Partner = TeltaRexData.Partners.FirstOrDefault(p => p.ID == defaultPartner) ?? TeltaRexData.Partners.FirstOrDefault();
            opData.TypeOperation = (int)ECodeOperationType.Sale;
            // Stock quantities are loaded once for the cashier's object. They are reloaded only by
            // the RefreshData action.
            opData.store = GoodStore.GetQuantities(opData.Object.ID);
            bsCurrentOperation.DataSource = new BindingList<Operation>();
            opData.operations = bsCurrentOperation;
            // The operations table is built by reference here because Pay expects dtOperations to
            // already have its columns.
            methodsOperations.GetDataTableOperations(ref dtOperations);

            // Missing or unreadable saved settings give a fresh SerializationData instead, so the
            // later code never sees serData as null.
            if (!Serializing_v2.Load(Name, out serData) || serData == null)
                serData = new SerializationData();
            // Older saved data may lack the section for this form. It is created here because
            // FPanelAdv receives serData and works on this section.
            serData.FormShopStatic = serData.FormShopStatic ?? new FormShopStatic();

            CreateControls();
            Shown += FShopStatic_Shown;
            FormClosed += FShopStatic_FormClosed;
            // KeyPreview sends key presses to FShopStatic_KeyDown before the focused control, so
            // hotkeys work while the search box has focus.
            KeyPreview = true;
            KeyDown += FShopStatic_KeyDown;
        }

        private void CreateControls()
        {
            tbSearch.Dock = DockStyle.Top;
            tbSearch.Font = new Font("Segoe UI", 20F);
            tbSearch.KeyDown += tbSearch_KeyDown;

            dgvCurrentOperation.Dock = DockStyle.Fill;
            // With auto-generation off, only the four columns added below appear, each bound to
            // its Operation property through DataPropertyName.
            dgvCurrentOperation.AutoGenerateColumns = false;
            dgvCurrentOperation.ReadOnly = true;
            dgvCurrentOperation.AllowUserToAddRows = false;
            dgvCurrentOperation.RowHeadersVisible = false;
            dgvCurrentOperation.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCurrentOperation.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // The fill weights 50, 15, 15 and 20 add up to 100, so the product name takes half the
            // grid width and the numbers share the rest.
            AddColumn(nameof(Operation.DisplayName), Lang.Товар, 50, null);
            // The format "0.###" shows up to three decimals without trailing zeros, so weighed
            // goods show 1.25 and whole items show 2.
            AddColumn(nameof(Operation.Quantity), Lang.Количество, 15, "0.###");
            AddColumn(nameof(Operation.PriceOut), "Цена", 15, "0.00");
            AddColumn(nameof(Operation.GoodTotal), Lang.Сумма, 20, "0.00");
            // The grid binds to the same BindingSource as opData.operations, so Add, RemoveCurrent
            // and ResetBindings on it refresh the grid directly.
            dgvCurrentOperation.DataSource = bsCurrentOperation;

            lblTotal.Dock = DockStyle.Top;
            lblTotal.Height = 70;
            lblTotal.Font = new Font("Segoe UI", 28F, FontStyle.Bold);
            lblTotal.TextAlign = ContentAlignment.MiddleRight;
            lblTotal.Text = "0.00";

            var lblCash = new Label { Dock = DockStyle.Top, Height = 30, Text = "Получено наличными:" };
            tbCash.Dock = DockStyle.Top;
            tbCash.Font = new Font("Segoe UI", 20F);

            btnPay.Dock = DockStyle.Top;
            btnPay.Height = 80;
            btnPay.Text = "Оплата";
            btnPay.BackColor = Color.YellowGreen;
            btnPay.Click += btnPay_Click;

            btnPayCard.Dock = DockStyle.Top;
            btnPayCard.Height = 60;
            btnPayCard.Text = "Оплата картой";
            btnPayCard.Click += btnPayCard_Click;

            btnDeleteRow.Dock = DockStyle.Top;
            btnDeleteRow.Height = 60;
            btnDeleteRow.Text = "Удалить позицию";
            btnDeleteRow.Click += btnDeleteRow_Click;

            btnPanelAdv.Dock = DockStyle.Top;
            btnPanelAdv.Height = 60;
            btnPanelAdv.Text = "Ещё";
            btnPanelAdv.Click += btnPanelAdv_Click;

            var pRight = new Panel { Dock = DockStyle.Right, Width = 300, Padding = new Padding(8) };
            // All these controls dock to the top inside the right panel, so the order in this
            // array sets their vertical stacking.
            pRight.Controls.AddRange(new Control[] { btnPanelAdv, btnDeleteRow, btnPayCard, btnPay, tbCash, lblCash, lblTotal });

            // The order of these three adds sets how the docked search box, right panel and fill
            // grid share the window.
            Controls.Add(dgvCurrentOperation);
            Controls.Add(pRight);
            Controls.Add(tbSearch);
        }

        /// <summary>
        /// Adds a bound text column. A non-null format also right-aligns the cells, so only the
        /// numeric columns are right-aligned.
        /// </summary>
        private void AddColumn(string property, string header, float weight, string format)
        {
            var column = new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, FillWeight = weight };
            if (format != null)
            {
                column.DefaultCellStyle.Format = format;
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            dgvCurrentOperation.Columns.Add(column);
        }

        /// <summary>
        /// Shows the customer display when the setting is on. It gets the same opData and binding
        /// source, so it mirrors the receipt live. Then focus goes to the search box for the
        /// scanner.
        /// </summary>
        private void FShopStatic_Shown(object sender, EventArgs e)
        {
            // Экран покупателя на втором мониторе
            if (CurrentSettings_v2.SecondMonitor)
            {
                fDisplayClient = new FDisplayClient(opData, bsCurrentOperation);
                // The first non-primary screen is used. With only one monitor the display opens at
                // its default position on the main screen.
                Screen second = Screen.AllScreens.FirstOrDefault(s => !s.Primary);
                if (second != null)
                {
                    fDisplayClient.StartPosition = FormStartPosition.Manual;
                    fDisplayClient.Location = second.Bounds.Location;
                }
                fDisplayClient.Show();
            }
            tbSearch.Select();
        }

        /// <summary>
        /// Closes the customer display with the till, because it is a separate modeless form.
        /// </summary>
        private void FShopStatic_FormClosed(object sender, FormClosedEventArgs e)
        {
            fDisplayClient?.Close();
        }

        /// <summary>
        /// Enter submits the search text, as a scanner does after a barcode. SuppressKeyPress stops
        /// the Enter from reaching the text box. The box is cleared whether or not a good was
        /// found.
        /// </summary>
        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            e.SuppressKeyPress = true;
            AddGood(tbSearch.Text.Trim());
            tbSearch.Clear();
        }

        /// <summary>
        /// Горячие клавиши кассы (KeyPreview): своя клавиша товара добавляет товар, клавиша действия кассы - действие
        /// </summary>
        private void FShopStatic_KeyDown(object sender, KeyEventArgs e)
        {
            // Folds Ctrl, Alt and Shift into one flag set. HotKeyConverter then builds the string
            // form used to look up both product and action bindings.
            var modifiers = e.Control ? HotKeyModifiers.Control : HotKeyModifiers.None;
            modifiers |= e.Alt ? HotKeyModifiers.Alt : HotKeyModifiers.None;
            modifiers |= e.Shift ? HotKeyModifiers.Shift : HotKeyModifiers.None;
            string hotKey = HotKeyConverter.Keys2String(e.KeyCode, modifiers);
            Good_v3 good = GoodHotKeyHelper.FindGoodByHotKey(hotKey);
            if (good != null)
            {
                AddGood(good.Code);
                return;
            }
            // Действия, которых у кассы нет, не обрабатываются
            switch (HotKeysManager.FindByValue(hotKey)?.Action)
            {
                case "CashPay":
                    btnPay_Click(this, EventArgs.Empty);
                    break;
                case "CreditCartPay":
                    btnPayCard_Click(this, EventArgs.Empty);
                    break;
                case "DeletePosition":
                    btnDeleteRow_Click(this, EventArgs.Empty);
                    break;
                case "OpenAdvPanel":
                    btnPanelAdv_Click(this, EventArgs.Empty);
                    break;
                case "OpenAndNewDeferReceipt":
                    DoAction(EAdvPanelAction.OpenDeferReceipts);
                    break;
                case "SelectPartner":
                    // Changes the partner only when the returned record ID exists. Otherwise the
                    // current partner stays.
                    using (var f = new FSelectButton(3, opData))
                        if (f.ShowDialog(this) == DialogResult.OK)
                            opData.Partner = TeltaRexData.Partners.FirstOrDefault(p => p.ID == f.recordID) ?? opData.Partner;
                    break;
                // Действие под именем действия панели - как из панели
                case string action when Enum.TryParse(action, out EAdvPanelAction panelAction):
                    DoAction(panelAction);
                    break;
            }
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            Pay();
        }

        private void btnPayCard_Click(object sender, EventArgs e)
        {
            Pay(ECodeTypePay.CreditCard);
        }

        /// <summary>
        /// Does nothing when the list is empty and Current is not an Operation. After removing the
        /// selected line it recalculates the total and rewrites the deferred receipt, so the
        /// removed line does not come back on reload.
        /// </summary>
        private void btnDeleteRow_Click(object sender, EventArgs e)
        {
            if (!(bsCurrentOperation.Current is Operation)) return;
            bsCurrentOperation.RemoveCurrent();
            CalcTotal();
            DeferReceipt.SetDeferReceipt(opData, bsCurrentOperation);
        }

        /// <summary>
        /// Opens the extra-actions panel and runs the chosen action. Cancelling returns before the
        /// settings save. Saving happens only in interface-edit mode, after the action has run.
        /// </summary>
        private void btnPanelAdv_Click(object sender, EventArgs e)
        {
            using (var f = new FPanelAdv(serData, opData))
            {
                if (f.ShowDialog(this) != DialogResult.OK) return;
                DoAction(f.eAdvPanelAction);
            }
            if (Front.IsEditInterface)
                Serializing_v2.Save(Name, serData);
        }

        /// <summary>
        /// Действие, выбранное в панели дополнительных действий
        /// </summary>
        private void DoAction(EAdvPanelAction action)
        {
            switch (action)
            {
                case EAdvPanelAction.ExitFront:
                    // Closing the form also fires FormClosed, which closes the customer display.
                    Close();
                    break;
                case EAdvPanelAction.OpenDeviceManager:
                    using (var f = new FDeviceManager(opData))
                        f.ShowDialog(this);
                    break;
                case EAdvPanelAction.OpenDeferReceipts:
                    OpenDeferReceipts();
                    break;
                case EAdvPanelAction.ClearOperation:
                    // Moves the current deferred receipt to the cleared path, then empties the
                    // on-screen receipt.
                    DeferReceipt.MoveDeferReceipt(string.Empty, EDeferReceiptPath.Clear);
                    ClearReceipt();
                    break;
                case EAdvPanelAction.DeleteRow:
                    btnDeleteRow_Click(this, EventArgs.Empty);
                    break;
                case EAdvPanelAction.OpenNote:
                    using (var f = new FNote(opData.Note))
                        if (f.ShowDialog(this) == DialogResult.OK)
                            opData.Note = f.Note;
                    break;
                case EAdvPanelAction.OpenEmployee:
                    // When a user was picked, it becomes the receipt's employee. When OK came
                    // without a pick, the user goes to the selected line instead. In both cases an
                    // unknown ID keeps the previous employee.
                    using (var f = new FSelectButton(1, opData))
                        if (f.ShowDialog(this) == DialogResult.OK && f.isSelected)
                            opData.Employee = TeltaRexData.Users.FirstOrDefault(u => u.ID == f.recordID) ?? opData.Employee;
                        // «К товару» - консультант текущей позиции
                        else if (f.DialogResult == DialogResult.OK && bsCurrentOperation.Current is Operation op)
                            op.Employee = TeltaRexData.Users.FirstOrDefault(u => u.ID == f.recordID) ?? op.Employee;
                    // Runs even after a cancel, so the deferred copy always matches the current
                    // state.
                    DeferReceipt.SetDeferReceipt(opData, bsCurrentOperation);
                    break;
                case EAdvPanelAction.OpenReports:
                    using (var f = new FReports(null, opData.Partner?.ID ?? 0))
                        f.ShowDialog(this);
                    break;
                case EAdvPanelAction.Settlement:
                    using (var f = new FSettlement(opData))
                        f.ShowDialog(this);
                    break;
                case EAdvPanelAction.BonusesInOut:
                    using (var f = new FBonusesService(opData))
                        f.ShowDialog(this);
                    break;
                case EAdvPanelAction.ReceiptExpense:
                    PrintReceiptExpense();
                    break;
                case EAdvPanelAction.OpenBeerTapControl:
                    using (var f = new FBeerTapControl(true, opData.Object))
                        f.ShowDialog(this);
                    break;
                case EAdvPanelAction.OpenDocuments:
                    using (var f = new FDocuments(EDocOpen.Shop, this) { objectId = opData.Object.ID })
                        f.ShowDialog(this);
                    break;
                case EAdvPanelAction.RefundClient:
                    RefundReceipt();
                    break;
                case EAdvPanelAction.PrintGoodReceipt:
                    PrintGoodReceipt();
                    break;
                case EAdvPanelAction.ChangeUser:
                    using (var f = new FAuthorization(false))
                        if (f.ShowDialog(this) == DialogResult.OK)
                            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == f.AccessUserID);
                    break;
                case EAdvPanelAction.RefreshData:
                    // Reloads partners, goods and beer taps, then the stock for the object, so
                    // prices and stock changed elsewhere show up without a restart.
                    Partner_v3.GetAll();
                    TeltaRexData.LoadGoods();
                    BeerTap.GetAll();
                    opData.store = GoodStore.GetQuantities(opData.Object.ID);
                    break;
                case EAdvPanelAction.ApplyLoyalitySystem:
                    // Loyalty rules may change price or discount on the lines. Each GoodTotal is
                    // then rebuilt from PriceOut, Discount and Quantity. ResetBindings(false)
                    // refreshes the grid values without rebuilding the columns.
                    LoyalityRule.ActivateRules(bsCurrentOperation, opData, ELoyaltyTypeStart.FrontOffice);
                    foreach (Operation op in bsCurrentOperation)
                        op.GoodTotal = GlobalCommon.GetTotalWithDiscount(op.PriceOut, op.Discount, op.Quantity);
                    bsCurrentOperation.ResetBindings(false);
                    CalcTotal();
                    break;
                case EAdvPanelAction.OpenDrawer:
                    // Uses the first active fiscal printer. A false result shows the "no
                    // connection" warning.
                    if (!PrinterService.OpenDrawer(PrinterService.ActiveFiscalPrinters().FirstOrDefault()))
                        AppLogs.ShowWarning(Lang.НетСвязиСУстройством);
                    break;
                case EAdvPanelAction.OpenInformation:
                    ShowDeviceInformation();
                    break;
                case EAdvPanelAction.ExitInBackOffice:
                    // The till is hidden while the back-office window runs modally. It shows again
                    // once that window closes.
                    Hide();
                    using (var f = new FMain_v2())
                        f.ShowDialog();
                    Show();
                    break;
                case EAdvPanelAction.OpenOrderDone:
                    IssueReadyDishes();
                    break;
                case EAdvPanelAction.ShutdownPC:
                    if (MessageFront.ShowBool(Lang.ShutdownPC + "?", "", Lang.ShutdownPC))
                        Process.Start(new ProcessStartInfo("shutdown", "/s /t 0") { CreateNoWindow = true, UseShellExecute = false });
                    break;
            }
        }

        /// <summary>
        /// Модификатор позиции: товар модификатора по его цене продажи
        /// </summary>
        private static Item NewModifier(int goodId, decimal quantity)
        {
            Good_v3 good = TeltaRexData.Goods.First(g => g.ID == goodId);
            return new Item(good) { Quantity = quantity, PriceOut = good.PriceOut };
        }

        /// <summary>
        /// Выдача готовых блюд: готовые блюда открытых заказов объекта (без допов), отмеченные - «Выдан» вместе с их допами
        /// </summary>
        private void IssueReadyDishes()
        {
            var details = Order.GetOrders(opData, "1,2,6,8,10,11,12,13", false).SelectMany(o => o.CookDetails).ToList();
            using (var f = new FSelectButton(new TeltaRexBindingList<OrderDetails>(details.Where(d => d.ReferenceID == 0 && d.Status == (int)EOrderItemStatus.Close).ToList())))
            {
                if (f.ShowDialog(this) != DialogResult.OK) return;
                foreach (var dish in details.Where(d => d.Status != (int)EOrderItemStatus.Cancel && f.orderDetails.Any(o => o.ID == d.ID || o.ID == d.ReferenceID)))
                {
                    dish.Status = (int)EOrderItemStatus.Issued;
                    dish.UpdateStatus();
                }
            }
        }

        /// <summary>
        /// Чек расхода: окно чека заполняет свои данные операции, чек пробивается на выбранном в нём регистраторе
        /// </summary>
        private void PrintReceiptExpense()
        {
            var expense = new OperationData { TypeOperation = opData.TypeOperation, Object = opData.Object, Organization = opData.Organization, Partner = opData.Partner };
            using (var f = new FReceiptExpense(expense))
            {
                if (f.ShowDialog(this) != DialogResult.OK) return;
                var data = new DataTemplate { SelectedDevicePrint = f.device };
                data.ReceiptDataCollection(expense, expense.CurrentDoc, expense.TotalSum);
                using (var pay = new FClientPay(new DeviceResponseHost(), expense, data))
                    pay.ShowDialog(this);
            }
        }

        /// <summary>
        /// Возврат проданного чека: строки выбранной продажи - в чек возврата, оплата тем же видом, что и продажа
        /// </summary>
        private void RefundReceipt()
        {
            using (var f = new FDocuments(EDocOpen.ReceiptReturn, this) { objectId = opData.Object.ID, typeOperation = (int)ECodeOperationType.Sale })
            {
                if (f.ShowDialog(this) != DialogResult.OK) return;
                ClearReceipt();
                foreach (Operation sold in f.selectedDocument.Items.Where(o => o.Good != null))
                    bsCurrentOperation.Add(NewOperation(sold.Good, sold.PriceOut, sold.Discount, sold.Quantity, sold.AttributeID, sold.AttributeValue));
                Payment_v2 paid = Payments.Get((int)ECodeOperationType.Sale, opData.Object.ID, f.selectedDocument.DocNumber)?.FirstOrDefault();
                // The operation type is switched to refund only for this Pay call. The finally
                // block restores Sale even if Pay throws, so later scans are sales again.
                opData.TypeOperation = (int)ECodeOperationType.RefundClient;
                try
                {
                    // Pay returns false when the total is not positive or the payment window is
                    // cancelled. The refund lines are then cleared so they do not stay on screen
                    // as a sale.
                    if (!Pay(paid == null ? ECodeTypePay.Cash : (ECodeTypePay)paid.PayType))
                        ClearReceipt();
                }
                finally
                {
                    opData.TypeOperation = (int)ECodeOperationType.Sale;
                }
            }
        }

        /// <summary>
        /// Товарный чек текущего чека по шаблону товарного чека регистратора
        /// </summary>
        private void PrintGoodReceipt()
        {
            // The total is recalculated first because it is passed into the template. PrintItems
            // is rebuilt from the current lines, and IsNotPrintGood is updated by reference for
            // each line.
            decimal total = CalcTotal();
            opData.PrintItems.Clear();
            foreach (Operation op in bsCurrentOperation)
                ReceiptPrintItem.Add(opData, op, ref opData.IsNotPrintGood);
            var data = new DataTemplate();
            data.ReceiptDataCollection(opData, opData.CurrentDoc, total);
            // The async print is awaited with .Result, so the UI thread waits until the printer
            // answers. On failure the template's Response text is shown as a warning.
            if (!PrinterService.PrintServiceDocAsync(PrinterService.ActiveFiscalPrinters().FirstOrDefault(), data, EReceiptTemplateType.GoodReceipt).Result)
                AppLogs.ShowWarning(data.Response);
        }

        /// <summary>
        /// Сведения о регистраторе: модель, прошивка, ФФД, заводской номер и смена
        /// </summary>
        private void ShowDeviceInformation()
        {
            // Asks the first active fiscal printer for its data. A null answer means no connection
            // and shows only the warning.
            FiscalInfo info = PrinterService.GetInfo(PrinterService.ActiveFiscalPrinters().FirstOrDefault(), new DataTemplate());
            if (info == null)
            {
                AppLogs.ShowWarning(Lang.НетСвязиСУстройством);
                return;
            }
            AppLogs.ShowInfo($"Модель: {info.ModelName}\nПрошивка: {info.VersionFirmware}\nФФД: {info.VersionFfd}\nЗаводской номер: {info.SerialNumber}" +
                             $"\nСмена: {info.ShiftNumber} ({(info.IsShiftOpen ? "открыта" : "закрыта")})");
        }

        /// <summary>
        /// Отложенные чеки: выбор сохранённого чека или новый чек (текущий остаётся отложенным)
        /// </summary>
        private void OpenDeferReceipts()
        {
            // Загрузка сбрасывает текущий чек: при отмене он остаётся своим отложенным чеком
            DeferReceipt current = DeferReceipt.Current;
            DeferReceipt.LoadDeferReceipts();
            using (var f = new FSelectButton(new BindingSource { DataSource = DeferReceipt.All }, 2))
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                {
                    DeferReceipt.Current = current;
                    return;
                }
                // After OK the screen is always cleared. Choosing a new receipt, or OK without a
                // receipt, leaves an empty sale, while the old one stays only as a deferred
                // receipt.
                ClearReceipt();
                if (f.isNewReceipt || f.deferReceipt == null) return;

                DeferReceipt.Current = f.deferReceipt;
                // Partner and employee fall back to the current ones when the saved IDs no longer
                // exist.
                opData.Partner = TeltaRexData.Partners.FirstOrDefault(p => p.ID == f.deferReceipt.PartnerID) ?? opData.Partner;
                opData.Employee = TeltaRexData.Users.FirstOrDefault(u => u.ID == f.deferReceipt.EmployeeID) ?? opData.Employee;
                foreach (ReceiptDetail detail in f.deferReceipt.receiptDetails)
                {
                    Good_v3 good = TeltaRexData.Goods.FirstOrDefault(g => g.ID == detail.GoodID);
                    // Lines whose good has been removed from the catalogue are skipped instead of
                    // failing the whole load.
                    if (good == null) continue;
                    Operation op = NewOperation(good, detail.PriceOut, detail.Discount, detail.Quantity, detail.AttributeID, detail.AttributeValue, detail.ExpirationDate);
                    op.Marks = detail.Marks;
                    op.Employee = TeltaRexData.Users.FirstOrDefault(u => u.ID == detail.EmployeeID);
                    foreach (ReceiptModifier modifier in detail.Modifiers ?? new List<ReceiptModifier>())
                        op.Modifiers.Add(NewModifier(modifier.GoodID, modifier.Quantity));
                    // NewOperation has already priced the line itself. Here the modifier sums are
                    // added on top, so a modifier priced 30 with quantity 2 adds 60 to GoodTotal,
                    // as AddGood does.
                    op.GoodTotal += op.Modifiers.Sum(m => m.PriceOut * m.Quantity);
                    bsCurrentOperation.Add(op);
                }
                CalcTotal();
            }
        }

        /// <summary>
        /// Добавить товар в чек по штрихкоду, коду, артикулу или названию
        /// </summary>
        public bool AddGood(string textSearch)
        {
            if (string.IsNullOrWhiteSpace(textSearch)) return false;

            if (!Good_v3.Find(opData, out Item item, textSearch) || item.Good == null)
            {
                PlaySound.GetErrorSound();
                MessageFront.Show(textSearch, Lang.ТоварНеНайден, "", "Понятно");
                return false;
            }

            // Товар с характеристиками продаётся только по характеристике
            if (item.Good.TypeID == (int)EGoodType.GoodWithAttributes && item.Attribute == null)
            {
                PlaySound.GetErrorSound();
                MessageFront.Show(Lang.ПожалуйсаОтложитеТоварВСторонуЕгоНельзяДобавитьВКорзинуТоварНеСодержитХарактеристику, Lang.ТоварНельзяДобавить, "", "Понятно");
                return false;
            }

            // Разливной товар наливают из выбранного крана: марка кеги на кране - марка позиции
            if (item.Mark == null && (item.Good.Property.GoodSubType == EGoodSubType.DraftBeer || item.Good.Property.GoodSubType == EGoodSubType.DraftNonAlcohol))
                using (var f = new FSelectButton(18, item.Good.ID))
                    if (f.ShowDialog(this) == DialogResult.OK && !string.IsNullOrWhiteSpace(f.selectedBeerTap?.Mark))
                    {
                        item.BeerTap = f.selectedBeerTap;
                        item.Mark = new ItemMark(item.Good.ID, EMarkCodeType.Common, item.BeerTap.Mark);
                    }

            // Маркированный товар без марки: марку сканируют в окне запроса
            if (item.IsRequiredMark && (item.Mark == null || string.IsNullOrWhiteSpace(item.Mark.Value)))
            {
                // The scanned mark code restarts AddGood from the beginning, so it goes through
                // the search and every check again. Cancelling the scan dialog adds nothing.
                using (var f = new FRequiredMarkMessage())
                {
                    if (f.ShowDialog(this) != DialogResult.OK) return false;
                    return AddGood(f.code);
                }
            }

            // The age prompt is shown only when both the good's flag and the till setting are on.
            // Cancelling it adds nothing.
            if (item.Good.Property.AskAge && CurrentSettings_v2.IsAskAge)
            {
                using (var f = new FRequestAge())
                    if (f.ShowDialog(this) != DialogResult.OK) return false;
            }

            // Онлайн-проверка марки в Честном знаке: ответ по отказанной марке - в окне проверки марки,
            // где кассир без запрета продажи непроверенных марок может всё равно добавить товар
            if (CurrentSettings_v2.TypeCheckMarkChZ > 0)
            {
                UniversalResponse markCheck = new ChzCommonHelper(opData).Check(item);
                if (!markCheck.IsResult)
                {
                    PlaySound.GetErrorSound();
                    // A failed check without a Code payload only shows the reason and stops. With
                    // a Code, FCheckMarkRR decides: OK continues, anything else stops.
                    if (!(markCheck.Data is Code code))
                    {
                        MessageFront.Show(markCheck.Note, markCheck.Description, "", "Понятно");
                        return false;
                    }
                    using (var f = new FCheckMarkRR(code, item.Good.DisplayName, markCheck.Description))
                        if (f.ShowDialog(this) != DialogResult.OK) return false;
                }
            }

            // Модификаторы товара: отмеченные в окне выбора идут новой позицией
            List<int> modifiers = TeltaRexData.Modifiers.Where(m => m.GoodID == item.Good.ID).Select(m => m.ModifierID).ToList();
            // The goods' bound modifier IDs are passed to the selection dialog. Cancelling empties
            // the list, so the good is added without modifiers.
            if (modifiers.Count > 0)
                using (var f = new FSelectButton(opData, modifiers))
                    if (f.ShowDialog(this) != DialogResult.OK)
                        modifiers.Clear();

            // A line with modifiers always gets its own row. Without modifiers,
            // FindGroupedOperation may return an existing matching row, whose quantity is then
            // increased.
            Operation op = modifiers.Count > 0 ? null : MethodsOperations.FindGroupedOperation(bsCurrentOperation, item);
            bool isAddRow = op == null;
            // Цена характеристики: для группы цен, иначе её цена продажи, иначе цена товара
            decimal priceOut = item.Attribute?.Prices.FirstOrDefault(p => p.PriceGroupID == opData.PriceGroupID)?.Price ?? 0;
            // Price order: the attribute's price for the receipt's price group, then the
            // attribute's sale price, then the item's price, then the good's price. Zero at a
            // level means "not set" and moves to the next. For example, a group price of 0 with an
            // attribute price of 150 gives 150.
            priceOut = priceOut != 0 ? priceOut : item.Attribute?.PriceOut ?? 0;
            if (isAddRow)
                op = NewOperation(item.Good, priceOut != 0 ? priceOut : item.PriceOut == 0 ? item.Good.PriceOut : item.PriceOut, opData.Partner?.Discount ?? 0, 0,
                    item.Attribute?.ID ?? 0, item.Attribute?.Value, item.Attribute?.ExpirationDate ?? default);
            // A merged row keeps the tap it already has. Only a new row takes the tap chosen
            // above.
            op.BeerTap = op.BeerTap ?? item.BeerTap;
            foreach (GoodModifier modifier in TeltaRexData.Modifiers.Where(m => m.GoodID == item.Good.ID && modifiers.Contains(m.ModifierID)))
                op.Modifiers.Add(NewModifier(modifier.ModifierID, modifier.Quantity));

            // Запрет продажи алкоголя по датам (FAlcoholSaleBan)
            if (!methodsOperations.CheckAlcoholSaleDates(op, out string banMessage))
            {
                PlaySound.GetErrorSound();
                MessageFront.Show(banMessage, Lang.ТоварНельзяДобавить, "", "Понятно");
                return false;
            }

            // A new row starts at 0, so a scan without a quantity gives 1. Merging into a row of 2
            // gives 3. A positive quantity from the search is added instead of 1.
            op.Quantity += item.Quantity > 0 ? item.Quantity : 1;
            // Марка кеги ставится на позицию разливного один раз, при первом наливе из крана
            if (item.Mark != null && (item.BeerTap == null || op.Marks == null))
            {
                op.Marks = op.Marks ?? new List<ItemMark>();
                op.Marks.Add(item.Mark);
            }
            // Rebuilt after the quantity change so it covers the new quantity plus all modifier
            // sums.
            op.GoodTotal = GlobalCommon.GetTotalWithDiscount(op.PriceOut, op.Discount, op.Quantity) + op.Modifiers.Sum(m => m.PriceOut * m.Quantity);

            if (isAddRow)
                bsCurrentOperation.Add(op);
            else
                bsCurrentOperation.ResetBindings(false);
            // Selects the added or merged row, so "delete position" acts on the line just scanned.
            bsCurrentOperation.Position = bsCurrentOperation.IndexOf(op);

            CalcTotal();
            DeferReceipt.SetDeferReceipt(opData, bsCurrentOperation);
            return true;
        }

        /// <summary>
        /// Builds a receipt line from a good. PriceOutNotEdit keeps the starting price beside the
        /// editable PriceOut. Incoming and outgoing VAT both use the good's VAT group, computed by
        /// CalcVat from the purchase and sale prices.
        /// </summary>
        private Operation NewOperation(Good_v3 good, decimal priceOut, decimal discount, decimal quantity = 0, int attributeId = 0, string attributeValue = null, DateTime expirationDate = default)
        {
            var op = new Operation
            {
                Good = good,
                AttributeID = attributeId,
                AttributeValue = attributeValue,
                ExpirationDate = expirationDate,
                Measure = good.MeasureMain,
                DisplayName = good.DisplayName,
                PrintName = good.PrintName,
                GroupID = good.GroupID,
                PriceOut = priceOut,
                PriceOutNotEdit = priceOut,
                PriceIn = good.PriceIn,
                Discount = discount,
                Quantity = quantity,
                GoodTotal = GlobalCommon.GetTotalWithDiscount(priceOut, discount, quantity),
                VatInGroup = good.VAT,
                VatOutGroup = good.VAT
            };
            op.VatIn = MethodsOperations.CalcVat(op.PriceIn, op.VatInGroup.VatValue);
            op.VatOut = MethodsOperations.CalcVat(op.PriceOut, op.VatOutGroup.VatValue);
            return op;
        }

        /// <summary>
        /// Sums GoodTotal over the lines, skipping anything that is not an Operation. It pushes the
        /// total into opData and the label. The "0.00" format turns 1234.5 into 1234.50, with the
        /// current culture's separator.
        /// </summary>
        private decimal CalcTotal()
        {
            decimal total = bsCurrentOperation.List.OfType<Operation>().Sum(o => o.GoodTotal);
            opData.Total(total);
            lblTotal.Text = string.Format("{0:0.00}", total);
            return total;
        }

        /// <summary>
        /// Empties the lines, note and cash field and sets the total back to zero. It does not
        /// touch DeferReceipt.Current, which callers set as needed.
        /// </summary>
        private void ClearReceipt()
        {
            bsCurrentOperation.Clear();
            opData.Note = string.Empty;
            tbCash.Clear();
            CalcTotal();
        }

        /// <summary>
        /// Оплата наличными или картой (через банковский терминал): фискальный чек через окно оплаты,
        /// затем запись продажи (возврата) и оплаты с её видом
        /// </summary>
        public bool Pay(ECodeTypePay payType = ECodeTypePay.Cash)
        {
            decimal total = CalcTotal();
            if (total <= 0) return false;

            // Пустое поле или оплата картой - без сдачи
            decimal cash = payType != ECodeTypePay.Cash || string.IsNullOrWhiteSpace(tbCash.Text) ? total : ConvertString.ToDecimal(tbCash.Text);

            // Cleared so rows from an earlier cancelled attempt are not saved with this one.
            dtOperations.Rows.Clear();
            opData.PrintItems.Clear();
            opData.Payments = new List<Payment_v2>
            {
                new Payment_v2((int)payType) { PaySum = cash, SumDefault = total, SumGroupPay = total }
            };
            opData.IsNotPrintGood = false;
            opData.CurrentDocDate = DateTime.Now;

            bool isRefund = opData.OperType == ECodeOperationType.RefundClient;
            // The operation type in opData chooses the refund or sale row builder below. The
            // helper supplies the document number used for printing, the payment record and the
            // deferred backup.
            OperationHelper operHelper = new OperationHelper(dtOperations).Init(opData.OperType, opData);
            int docNumber = operHelper.DocNumber;
            opData.CurrentDoc = docNumber;
            decimal roundSum = 0M;
            // Each line adds its print item and its operation row, then one row per modifier after
            // it. roundSum passes by reference through all rows of the document.
            foreach (Operation op in bsCurrentOperation)
            {
                ReceiptPrintItem.Add(opData, op, ref opData.IsNotPrintGood);
                if (isRefund)
                    operHelper.AddRowRefundClient(op, ref roundSum, opData.Note);
                else
                    operHelper.AddRowSale(op, ref roundSum, opData.Note);
                foreach (Item modifier in op.Modifiers)
                    operHelper.AddRowModifier(op, ref roundSum, modifier, opData.Note);
            }

            var data = new DataTemplate();
            data.ReceiptDataCollection(opData, docNumber, total);
            using (var f = new FClientPay(new DeviceResponseHost(), opData, data))
            {
                if (f.ShowDialog(this) != DialogResult.OK) return false;
            }

            opData.Rest(cash - total);
            // The && means the payment is written only after the operation rows are saved. Mark
            // statuses are updated only when both writes succeed.
            if (operHelper.Save() && Payments.AddPayment(opData, docNumber, total, (int)payType))
            {
                // Проданные марки списываются: кега разливного - на количество позиции
                methodsOperations.UpdateStatusExsice(opData, bsCurrentOperation);
                ApplicationLog.Add(AppLogs.MessageLog(string.Format(Lang.ОперацияЗавершенаУспешно, docNumber)));
            }
            else
                AppLogs.Warning(Lang.ВозниклаПроблемаССохранениемОперацииВБазуДанных);

            // Runs whatever the save result. The deferred receipt is moved to backup under the
            // document number and unlinked, and the screen is cleared for the next sale.
            DeferReceipt.MoveDeferReceipt(docNumber.ToString(), EDeferReceiptPath.Backup);
            DeferReceipt.Current = null;
            ClearReceipt();
            return true;
        }
    }
}
