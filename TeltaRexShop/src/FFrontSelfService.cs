/*
 * A maximised self-service checkout window: a scan box on top, the basket grid in the middle, a
 * right panel with the total and the action buttons, and an info line at the bottom. The purchase
 * logic lives in SelfServiceBase, which gets this window as its IUiService for showing dialogs.
 * The window binds its grid to that object's bsCurrentOperation and refreshes its labels from the
 * TotalChanged and CommonInfoChanged events. A code entered with Enter goes through SearchGood and
 * SelectGood, lands in the binding source and triggers CalcTotal; a successful payment clears the
 * basket and recalculates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Modules.FrontOffice.Models;
using LormeVan.Resources;
using ZalvaLio.Models;

namespace LormeVan
{
    /// <summary>
    /// Касса самообслуживания (горизонтальный экран): сканирование товаров, корзина, оплата.
    /// Логика покупки - в SelfServiceBase, окно показывает её диалоги через IUiService
    /// </summary>
    public class FFrontSelfService : Form, IUiService
    {
        protected readonly SelfServiceBase selfService;

        protected readonly TextBox tbScan = new TextBox();
        protected readonly DataGridView dgvBasket = new DataGridView();
        protected readonly Label lblTotal = new Label();
        protected readonly Label lblCommonInfo = new Label();
        protected readonly Button btnPay = new Button();
        protected readonly Button btnChangePosition = new Button();
        protected readonly Button btnDeviceManager = new Button();

        public FFrontSelfService() : this("FFrontSelfService")
        {
        }

        /// <summary>
        /// Derived windows pass their own Name here; the layout itself comes from the virtual
        /// CreateControls.
        /// </summary>
        protected FFrontSelfService(string name)
        {
            Name = name;
            Text = "Касса самообслуживания";
            Font = new Font("Century Gothic", 16F);
            WindowState = FormWindowState.Maximized;
            BackColor = Color.White;

            // CreateControls runs while selfService is still null, so an override must not use it
            // there; the button handlers read the field only when clicked.
            CreateControls();

            selfService = new SelfServiceBase(this);
            // The total is shown with two decimals, e.g. 123.4 becomes "123.40".
            selfService.TotalChanged += total => lblTotal.Text = string.Format("{0:0.00}", total);
            selfService.CommonInfoChanged += text => lblCommonInfo.Text = text;
            // The current text is copied once here so the label is filled before any change event
            // arrives.
            lblCommonInfo.Text = selfService.CommonInfo;
            dgvBasket.DataSource = selfService.bsCurrentOperation;
            // Focus goes to the scan box when the window first appears, so scanner input ending in
            // Enter reaches tbScan_KeyDown.
            Shown += (s, e) => tbScan.Select();
        }

        /// <summary>
        /// Диалоги покупки открываются поверх окна кассы
        /// </summary>
        public DialogResult ShowDialog(Form form)
        {
            // The window is passed as owner, so purchase dialogs stay above the maximised
            // checkout.
            return form.ShowDialog(this);
        }

        protected virtual void CreateControls()
        {
            tbScan.Dock = DockStyle.Top;
            tbScan.KeyDown += tbScan_KeyDown;

            dgvBasket.Dock = DockStyle.Fill;
            // Columns are defined by hand, so only the three Operation properties added below are
            // shown.
            dgvBasket.AutoGenerateColumns = false;
            dgvBasket.ReadOnly = true;
            dgvBasket.AllowUserToAddRows = false;
            dgvBasket.RowHeadersVisible = false;
            dgvBasket.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvBasket.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvBasket.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(Operation.DisplayName), HeaderText = Lang.Товар, FillWeight = 60 });
            dgvBasket.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(Operation.Quantity), HeaderText = Lang.Количество, FillWeight = 15 });
            dgvBasket.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(Operation.GoodTotal), HeaderText = Lang.Сумма, FillWeight = 25 });

            lblTotal.Dock = DockStyle.Top;
            lblTotal.Height = 80;
            lblTotal.Font = new Font("Century Gothic", 36F, FontStyle.Bold);
            lblTotal.TextAlign = ContentAlignment.MiddleRight;
            lblTotal.Text = "0.00";

            lblCommonInfo.Dock = DockStyle.Bottom;
            lblCommonInfo.Height = 50;
            lblCommonInfo.TextAlign = ContentAlignment.MiddleCenter;

            btnPay.Dock = DockStyle.Bottom;
            btnPay.Height = 100;
            btnPay.BackColor = Color.YellowGreen;
            btnPay.Text = "Оплатить";
            btnPay.Click += btnPay_Click;

            btnChangePosition.Dock = DockStyle.Bottom;
            btnChangePosition.Height = 60;
            btnChangePosition.Text = "Изменить позицию";
            btnChangePosition.Click += btnChangePosition_Click;

            btnDeviceManager.Dock = DockStyle.Bottom;
            btnDeviceManager.Height = 60;
            btnDeviceManager.Text = Lang.ПанельУправления;
            // The device panel opens only when UserLogin(true) returns true.
            btnDeviceManager.Click += (s, e) => { if (selfService.UserLogin(true)) selfService.OpenDeviceManager(); };

            var pRight = new Panel { Dock = DockStyle.Right, Width = 360, Padding = new Padding(10) };
            // Docking runs from the last control backwards: btnPay takes the very bottom,
            // btnChangePosition and btnDeviceManager stack above it, and lblTotal takes the top.
            pRight.Controls.AddRange(new Control[] { lblTotal, btnDeviceManager, btnChangePosition, btnPay });

            // Added first, dgvBasket is docked last, so its Fill gets what is left after tbScan
            // (top), lblCommonInfo (bottom) and pRight (right).
            Controls.Add(dgvBasket);
            Controls.Add(pRight);
            Controls.Add(lblCommonInfo);
            Controls.Add(tbScan);
        }

        private void tbScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            // Suppressing the key press keeps the Enter out of the text box.
            e.SuppressKeyPress = true;
            string text = tbScan.Text.Trim();
            // The box is cleared before Scan runs, so the next scan starts empty even when this
            // one fails or opens a dialog.
            tbScan.Clear();
            Scan(text);
        }

        /// <summary>
        /// Отсканированный товар - в корзину
        /// </summary>
        public bool Scan(string text)
        {
            // An unknown code or a null operation from SelectGood returns false and leaves the
            // basket untouched.
            if (!selfService.SearchGood(text, out Item item)) return false;
            Operation op = selfService.SelectGood(item, out bool isAddRow);
            if (op == null) return false;
            // When no row is added, an operation already in the basket was changed in place, so
            // the grid only needs a refresh.
            if (isAddRow)
                selfService.bsCurrentOperation.Add(op);
            else
                selfService.bsCurrentOperation.ResetBindings(false);
            // Selecting the affected row lets "Изменить позицию" act on the item just scanned.
            selfService.bsCurrentOperation.Position = selfService.bsCurrentOperation.IndexOf(op);
            selfService.CalcTotal();
            return true;
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            // With an empty basket Pay is never called; when Pay fails the basket is kept for
            // another attempt.
            if (selfService.bsCurrentOperation.Count == 0) return;
            if (!selfService.Pay()) return;
            selfService.bsCurrentOperation.Clear();
            selfService.CalcTotal();
            tbScan.Select();
        }

        private void btnChangePosition_Click(object sender, EventArgs e)
        {
            // Position is -1 when no row is selected, e.g. for an empty basket.
            if (selfService.bsCurrentOperation.Position < 0) return;
            selfService.ChangePosition(selfService.bsCurrentOperation.Position);
        }
    }
}
