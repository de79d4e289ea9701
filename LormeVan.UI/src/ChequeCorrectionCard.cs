/*
 * A card control that shows one cheque for correction, stacking a title, a paper-cheque ФПД field,
 * a tax combo with a move button, a payment panel and a goods grid. Callers fill it through
 * BindTaxes, SelectTax, BindGoods and AddPayment, then call FitHeight after toggling section
 * visibility so the card's height matches what is shown. User actions come back as four events
 * raised from the constructor's handlers. The mute flag is shared by the FiscalSign setter,
 * BindTaxes and SelectTax, so changes made in code do not raise FiscalEdited or TaxPicked. Price
 * entry is filtered per keystroke, validated and parsed by TryMoney.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using LormeVan.BusinesLogic;

namespace LormeVan.UI
{
    public class ChequeCorrectionCard:UserControl
    {
        /// <summary>
        /// Height of the header band, used by BindGoods when sizing the grid.
        /// </summary>
        private const int colHeight = 28;
        /// <summary>
        /// Matches RowTemplate.Height, so sizing the grid by row count leaves no empty space.
        /// </summary>
        private const int rowHeight = 32;
        /// <summary>
        /// Added twice in FitHeight, above and below the stacked sections.
        /// </summary>
        private const int cardGap = 8;

        /// <summary>
        /// While true, the TextChanged and SelectedIndexChanged handlers stay silent, so only user
        /// edits reach FiscalEdited and TaxPicked.
        /// </summary>
        private bool mute;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlFpd;
        private System.Windows.Forms.Label lblFpd;
        private System.Windows.Forms.TextBox txtFpd;
        private System.Windows.Forms.Panel pnlMove;
        private Krypton.Toolkit.KryptonComboBox kcbTax;
        private Krypton.Toolkit.KryptonButton kbMove;
        private System.Windows.Forms.Panel pnlPay;
        private System.Windows.Forms.Label lblPay;
        private System.Windows.Forms.DataGridView dgvGoods;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMeasure;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewComboBoxColumn colVat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVatText;

        /// <summary>
        /// Free slot for caller data; the card itself does not read it.
        /// </summary>
        public object State { get; set; }
        public string Title { get { return lblTitle.Text; } set { lblTitle.Text = value; } }
        /// <summary>
        /// Sets mute around the assignment so loading a value does not look like a user edit; null
        /// becomes an empty string.
        /// </summary>
        public string FiscalSign { get { return txtFpd.Text; } set { mute = true; txtFpd.Text = value ?? string.Empty; mute = false; } }
        public string PayCaption { get { return lblPay.Text; } set { lblPay.Text = value; } }
        public bool ToolsVisible { get { return pnlMove.Visible; } set { pnlMove.Visible = value; } }
        public bool FiscalVisible { get { return pnlFpd.Visible; } set { pnlFpd.Visible = value; } }
        public bool GoodsVisible { get { return dgvGoods.Visible; } set { dgvGoods.Visible = value; } }
        public bool PayVisible { get { return pnlPay.Visible; } set { pnlPay.Visible = value; } }
        public DataGridView Goods { get { return dgvGoods; } }

        /// <summary>
        /// All four are raised from handlers wired in the constructor.
        /// </summary>
        public event EventHandler MoveRequested;
        public event EventHandler TaxPicked;
        public event EventHandler FiscalEdited;
        public event EventHandler GoodsEdited;

        public ChequeCorrectionCard()
        {
            InitializeComponent();

            // Repaints the whole control on resize so the border drawn in OnPaint follows the new
            // size.
            SetStyle(ControlStyles.ResizeRedraw, true);
            txtFpd.TextChanged += delegate { if (!mute && FiscalEdited != null) FiscalEdited(this, EventArgs.Empty); };
            kcbTax.SelectedIndexChanged += delegate { if (!mute && TaxPicked != null) TaxPicked(this, EventArgs.Empty); };
            kbMove.Click += delegate { if (MoveRequested != null) MoveRequested(this, EventArgs.Empty); };
            dgvGoods.CellEndEdit += delegate { if (GoodsEdited != null) GoodsEdited(this, EventArgs.Empty); };
            // Stops the grid from throwing when a cell value cannot be converted, for example a
            // VatId with no match in the combo list.
            dgvGoods.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            dgvGoods.EditingControlShowing += OnEditing;
            dgvGoods.CellValidating += OnPriceValidating;
            dgvGoods.CellParsing += OnPriceParsing;
            // A single click on a price or VAT cell starts editing, which EditOnKeystrokeOrF2
            // would not do; header clicks have row index -1 and are ignored.
            dgvGoods.CellClick += delegate(object s, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex < 0) return;
                if (e.ColumnIndex == colPrice.Index || e.ColumnIndex == colVat.Index) dgvGoods.BeginEdit(true);
            };
            // Commits each change at once, so a VAT combo choice reaches the data source without
            // leaving the cell.
            dgvGoods.CurrentCellDirtyStateChanged += delegate
            {
                if (dgvGoods.IsCurrentCellDirty) dgvGoods.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
        }

        public void BindTaxes(object data)
        {
            mute = true;
            kcbTax.DisplayMember = "Name";
            kcbTax.ValueMember = "ID";
            kcbTax.DataSource = data;
            mute = false;
        }

        /// <summary>
        /// If assigning SelectedValue leaves nothing selected, scans the items for a
        /// ChequeTaxOption with the same ID.
        /// </summary>
        public void SelectTax(int taxSystem)
        {
            mute = true;
            kcbTax.SelectedValue = taxSystem;
            if (kcbTax.SelectedIndex < 0)
            {
                for (int i = 0; i < kcbTax.Items.Count; i++)
                {
                    ChequeTaxOption item = kcbTax.Items[i] as ChequeTaxOption;
                    if (item != null && item.ID == taxSystem) { kcbTax.SelectedIndex = i; break; }
                }
            }
            mute = false;
        }

        /// <summary>
        /// Prefers an int SelectedValue, then the selected ChequeTaxOption's ID, and returns
        /// fallback when neither is there.
        /// </summary>
        public int SelectedTax(int fallback)
        {
            object value = kcbTax.SelectedValue;
            if (value is int) return (int)value;
            ChequeTaxOption item = kcbTax.SelectedItem as ChequeTaxOption;
            return item == null ? fallback : item.ID;
        }

        /// <summary>
        /// With editPrice false the whole grid is read-only and VAT shows as text; with it true
        /// only price and the VAT combo can change. The combo list is bound before the grid data so
        /// VatId values can be resolved.
        /// </summary>
        public void BindGoods(object data, bool editPrice, object vatList)
        {
            colPrice.ReadOnly = !editPrice;
            colVat.Visible = editPrice;
            colVatText.Visible = !editPrice;
            dgvGoods.ReadOnly = !editPrice;
            colName.ReadOnly = true;
            colQuantity.ReadOnly = true;
            colMeasure.ReadOnly = true;
            colVatText.ReadOnly = true;
            if (editPrice)
            {
                colVat.DataSource = vatList;
                colVat.DisplayMember = "DisplayName";
                colVat.ValueMember = "ID";
            }
            dgvGoods.DataSource = data;
            int rows = dgvGoods.Rows.Count;
            // Scroll bars are off, so the grid grows to fit every row: 3 rows give 28 + 3*32 + 2 =
            // 126, and an empty list still keeps room for one row, 62.
            dgvGoods.Height = colHeight + Math.Max(1, rows) * rowHeight + 2;
            // Leaves no row highlighted after binding.
            dgvGoods.ClearSelection();
            dgvGoods.CurrentCell = null;
            FitHeight();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle outer = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Pen pen = new Pen(Color.FromArgb(220, 220, 220)))
                e.Graphics.DrawRectangle(pen, outer);
        }

        /// <summary>
        /// Walks backwards so removing by index does not skip the next row; lblPay is kept.
        /// </summary>
        public void ClearPayments()
        {
            for (int i = pnlPay.Controls.Count - 1; i >= 0; i--)
            {
                PayAmountRow row = pnlPay.Controls[i] as PayAmountRow;
                if (row != null) { pnlPay.Controls.RemoveAt(i); row.Dispose(); }
            }
        }

        /// <summary>
        /// Puts the row under the label or under the lowest existing row: with the label ending at
        /// 22, the first row goes at 24 and, 28 high, makes the panel 56.
        /// </summary>
        public void AddPayment(PayAmountRow row)
        {
            int y = lblPay.Bottom + 2;
            foreach (Control c in pnlPay.Controls)
                if (c is PayAmountRow) y = Math.Max(y, c.Bottom);
            row.Location = new Point(0, y);
            row.Width = Math.Max(120, pnlPay.ClientSize.Width);
            row.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlPay.Controls.Add(row);
            pnlPay.Height = row.Bottom + 4;
            FitHeight();
        }

        /// <summary>
        /// Sums only visible sections: title 28, gap 8, tools 36 and a 126 grid give 198, plus
        /// padding 16 and gap 8, so 222.
        /// </summary>
        public void FitHeight()
        {
            int height = lblTitle.Height + cardGap;
            if (pnlFpd.Visible) height += pnlFpd.Height;
            if (pnlMove.Visible) height += pnlMove.Height;
            if (pnlPay.Visible) height += pnlPay.Height;
            if (dgvGoods.Visible) height += dgvGoods.Height;
            Height = height + Padding.Vertical + cardGap;
        }

        /// <summary>
        /// The grid reuses its editing TextBox, so the handler is removed before adding it to keep
        /// a single subscription.
        /// </summary>
        private void OnEditing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgvGoods.CurrentCell == null || dgvGoods.CurrentCell.ColumnIndex != colPrice.Index) return;
            TextBox box = e.Control as TextBox;
            if (box != null)
            {
                box.KeyPress -= OnPriceKey;
                box.KeyPress += OnPriceKey;
            }
        }

        /// <summary>
        /// Both '.' and ',' are turned into the separator from settings, ',' if none, and refused
        /// when the text already has one; other keys pass only if digits or control keys.
        /// </summary>
        private void OnPriceKey(object sender, KeyPressEventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box == null) return;
            char separator = ',';
            if (!string.IsNullOrEmpty(BusinesLogic.CurrentSettings_v2.Separator))
                separator = BusinesLogic.CurrentSettings_v2.Separator[0];
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = separator;
                e.Handled = box.Text.IndexOf(separator) >= 0;
                return;
            }
            e.Handled = !Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar);
        }

        /// <summary>
        /// Cancelling keeps the user in the cell until the price parses and is not negative.
        /// </summary>
        private void OnPriceValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!colPrice.Visible || colPrice.ReadOnly || e.RowIndex < 0) return;
            if (e.ColumnIndex != colPrice.Index) return;
            decimal value;
            if (!TryMoney(Convert.ToString(e.FormattedValue), out value) || value < 0)
            {
                e.Cancel = true;
                AppLogs.ShowInfo("Цена должна быть числом не меньше нуля.");
            }
        }

        /// <summary>
        /// On success the cell gets a decimal directly; otherwise the grid's own parsing runs and
        /// any error is swallowed by the DataError handler.
        /// </summary>
        private void OnPriceParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex != colPrice.Index) return;
            decimal value;
            if (TryMoney(Convert.ToString(e.Value), out value))
            {
                e.Value = value;
                e.ParsingApplied = true;
            }
        }

        /// <summary>
        /// Spaces are stripped and empty text counts as 0. "1 234,50" becomes 1234.50 under ru-RU;
        /// if that fails, commas become dots and invariant culture is tried.
        /// </summary>
        private static bool TryMoney(string text, out decimal value)
        {
            text = (text ?? string.Empty).Trim().Replace(" ", string.Empty);
            if (text.Length == 0) { value = 0; return true; }
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfoRu(), out value)) return true;
            return decimal.TryParse(text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out value);
        }

        private static CultureInfo CultureInfoRu()
        {
            return CultureInfo.GetCultureInfo("ru-RU");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked sections are added in reverse order so they stack top to bottom as title, ФПД
        /// panel, tools, payments, grid, the order FitHeight sums.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlFpd = new System.Windows.Forms.Panel();
            this.lblFpd = new System.Windows.Forms.Label();
            this.txtFpd = new System.Windows.Forms.TextBox();
            this.pnlMove = new System.Windows.Forms.Panel();
            this.kcbTax = new Krypton.Toolkit.KryptonComboBox();
            this.kbMove = new Krypton.Toolkit.KryptonButton();
            this.pnlPay = new System.Windows.Forms.Panel();
            this.lblPay = new System.Windows.Forms.Label();
            this.dgvGoods = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMeasure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colVatText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlFpd.SuspendLayout();
            this.pnlMove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbTax)).BeginInit();
            this.pnlPay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoods)).BeginInit();
            this.SuspendLayout();
            // lblTitle
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Century Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(624, 28);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Касса";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // pnlFpd
            this.pnlFpd.Controls.Add(this.txtFpd);
            this.pnlFpd.Controls.Add(this.lblFpd);
            this.pnlFpd.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFpd.Location = new System.Drawing.Point(8, 36);
            this.pnlFpd.Name = "pnlFpd";
            this.pnlFpd.Size = new System.Drawing.Size(624, 32);
            this.pnlFpd.TabIndex = 1;
            this.pnlFpd.Visible = false;
            // lblFpd
            this.lblFpd.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFpd.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.lblFpd.Location = new System.Drawing.Point(0, 0);
            this.lblFpd.Name = "lblFpd";
            this.lblFpd.Size = new System.Drawing.Size(180, 32);
            this.lblFpd.TabIndex = 0;
            this.lblFpd.Text = "ФПД с бумажного чека";
            this.lblFpd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // txtFpd
            this.txtFpd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtFpd.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.txtFpd.Location = new System.Drawing.Point(184, 4);
            this.txtFpd.Name = "txtFpd";
            this.txtFpd.Size = new System.Drawing.Size(420, 24);
            this.txtFpd.TabIndex = 1;
            // pnlMove
            this.pnlMove.Controls.Add(this.kbMove);
            this.pnlMove.Controls.Add(this.kcbTax);
            this.pnlMove.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMove.Location = new System.Drawing.Point(8, 68);
            this.pnlMove.Name = "pnlMove";
            this.pnlMove.Size = new System.Drawing.Size(624, 36);
            this.pnlMove.TabIndex = 2;
            // kcbTax
            this.kcbTax.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kcbTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbTax.DropDownWidth = 360;
            this.kcbTax.Location = new System.Drawing.Point(0, 4);
            this.kcbTax.Name = "kcbTax";
            this.kcbTax.Size = new System.Drawing.Size(430, 25);
            this.kcbTax.TabIndex = 0;
            // kbMove
            this.kbMove.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kbMove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbMove.Location = new System.Drawing.Point(440, 2);
            this.kbMove.Name = "kbMove";
            this.kbMove.Size = new System.Drawing.Size(180, 28);
            this.kbMove.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbMove.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbMove.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbMove.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbMove.StateCommon.Border.Rounding = 8F;
            this.kbMove.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.kbMove.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbMove.StateTracking.Border.Rounding = 8F;
            this.kbMove.TabIndex = 1;
            this.kbMove.Values.Text = "Перенести выбранные";
            // pnlPay
            this.pnlPay.Controls.Add(this.lblPay);
            this.pnlPay.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPay.Location = new System.Drawing.Point(8, 104);
            this.pnlPay.Name = "pnlPay";
            this.pnlPay.Size = new System.Drawing.Size(624, 28);
            this.pnlPay.TabIndex = 3;
            this.pnlPay.Visible = false;
            // lblPay
            this.lblPay.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPay.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.lblPay.Location = new System.Drawing.Point(0, 0);
            this.lblPay.Name = "lblPay";
            this.lblPay.Size = new System.Drawing.Size(624, 22);
            this.lblPay.TabIndex = 0;
            this.lblPay.Text = "Сумма";
            this.lblPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // dgvGoods
            this.dgvGoods.AllowUserToAddRows = false;
            this.dgvGoods.AllowUserToDeleteRows = false;
            this.dgvGoods.AllowUserToResizeRows = false;
            this.dgvGoods.AutoGenerateColumns = false;
            this.dgvGoods.BackgroundColor = System.Drawing.Color.White;
            this.dgvGoods.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvGoods.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvGoods.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgvGoods.EnableHeadersVisualStyles = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 232, 210);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvGoods.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            dataGridViewCellStyle4.SelectionBackColor = dataGridViewCellStyle4.BackColor;
            dataGridViewCellStyle4.SelectionForeColor = dataGridViewCellStyle4.ForeColor;
            this.dgvGoods.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvGoods.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colName, this.colQuantity, this.colMeasure, this.colPrice, this.colVat, this.colVatText });
            this.dgvGoods.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvGoods.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.dgvGoods.Location = new System.Drawing.Point(8, 132);
            this.dgvGoods.MultiSelect = true;
            this.dgvGoods.Name = "dgvGoods";
            this.dgvGoods.RowHeadersVisible = false;
            this.dgvGoods.RowTemplate.Height = 32;
            this.dgvGoods.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGoods.Size = new System.Drawing.Size(624, 120);
            this.dgvGoods.TabIndex = 4;
            // colName
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "Наименование";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // colQuantity
            this.colQuantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N3";
            this.colQuantity.DefaultCellStyle = dataGridViewCellStyle1;
            this.colQuantity.HeaderText = "Кол-во";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            this.colQuantity.Width = 70;
            // colMeasure
            this.colMeasure.DataPropertyName = "Measure";
            this.colMeasure.HeaderText = "Ед.изм.";
            this.colMeasure.Name = "colMeasure";
            this.colMeasure.ReadOnly = true;
            this.colMeasure.Width = 70;
            // colPrice
            this.colPrice.DataPropertyName = "Price";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.colPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPrice.HeaderText = "Цена";
            this.colPrice.Name = "colPrice";
            this.colPrice.Width = 80;
            // colVat
            this.colVat.DataPropertyName = "VatId";
            this.colVat.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.DropDownButton;
            this.colVat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colVat.HeaderText = "НДС";
            this.colVat.Name = "colVat";
            this.colVat.Width = 200;
            // colVatText
            this.colVatText.DataPropertyName = "VatName";
            this.colVatText.HeaderText = "НДС";
            this.colVatText.Name = "colVatText";
            this.colVatText.ReadOnly = true;
            this.colVatText.Visible = false;
            this.colVatText.Width = 200;
            // ChequeCorrectionCard
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvGoods);
            this.Controls.Add(this.pnlPay);
            this.Controls.Add(this.pnlMove);
            this.Controls.Add(this.pnlFpd);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.Name = "ChequeCorrectionCard";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Size = new System.Drawing.Size(640, 260);
            this.pnlFpd.ResumeLayout(false);
            this.pnlFpd.PerformLayout();
            this.pnlMove.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbTax)).EndInit();
            this.pnlPay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoods)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
