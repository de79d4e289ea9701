/*
 * Modal dialog for editing an existing item found by scanning its sticker barcode. Pressing Enter
 * in the barcode box searches the loaded attributes, fills the fields and writes the found good
 * and attribute into the caller's Item. OK then stores the new weight, display date and price,
 * writes the price to group 2 as receiving does, and logs the change. After an OK result the
 * caller reads item and goodAttribute, for example to reprint the label.
 */
using LormeVan.BusinesLogic;
using System;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.Modules.TelraTix
{
    /// <summary>
    /// Изменение вещи МегаХенд по штрихкоду стикера: вес, цена и дата выкладки.
    /// Измененная вещь возвращается для повторной печати этикетки.
    /// </summary>
    public class FAttributeEdit : Form
    {
        /// <summary>
        /// Товар найденной вещи
        /// </summary>
        public Item item;

        /// <summary>
        /// Найденная и измененная характеристика (вещь)
        /// </summary>
        public GoodAttribute_v3 goodAttribute;

        private Label lblBarcode;
        private TextBox tbBarcode;
        private Label lblGood;
        private Label lblValue;
        private TextBox tbValue;
        private Label lblPrice;
        private TextBox tbPrice;
        private Label lblPublicDate;
        private DateTimePicker dtpPublicDate;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Инициализация экземпляра <see cref="FAttributeEdit"/>
        /// </summary>
        /// <param name="item">Товар, в который будет записана найденная вещь</param>
        public FAttributeEdit(Item item)
        {
            this.item = item;
            InitializeComponent();
        }

        private void tbBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;

            // Suppressing the key press keeps the Enter keystroke from reaching the text box. No
            // AcceptButton is set, so Enter here runs only the lookup.
            e.SuppressKeyPress = true;
            FindAttribute(tbBarcode.Text.Trim());
        }

        /// <summary>
        /// Поиск вещи по штрихкоду стикера
        /// </summary>
        private void FindAttribute(string barcode)
        {
            // The previous match is cleared first, so a failed scan leaves OK blocked rather than
            // editing the earlier item.
            goodAttribute = null;
            GoodAttribute_v3.GetAll();
            // The attribute list is loaded before searching TeltaRexData.Attributes; the first
            // attribute whose barcode is exactly equal is taken.
            GoodAttribute_v3 attribute = TeltaRexData.Attributes.FirstOrDefault(a => a.Barcode == barcode);

            // An attribute whose good cannot be loaded counts as not found, and item is left
            // unchanged.
            if (attribute == null || !Good_v3.Get(attribute.GoodID, out Good_v3 good))
            {
                lblGood.Text = "Вещь не найдена";
                return;
            }

            goodAttribute = attribute;
            // The caller's item is changed as soon as a match is found, even if the dialog is
            // later cancelled.
            item.Good = good;
            item.Attribute = attribute;
            lblGood.Text = good.DisplayName;
            tbValue.Text = attribute.Value;
            // The price shown is the group-2 price recorded for this attribute, falling back to
            // PriceOut. For example, with no group-2 record and PriceOut 150, the box shows
            // "150.00".
            tbPrice.Text = (TeltaRexData.Prices.FirstOrDefault(p => p.AttributeID == attribute.ID && p.PriceGroupID == 2)?.Price ?? attribute.PriceOut).ToString("0.00");
            // Assigning a date below the picker's MinDate would throw, so an earlier stored date,
            // such as an unset one, is shown as today.
            dtpPublicDate.Value = attribute.ExpirationDate < dtpPublicDate.MinDate ? DateTime.Today : attribute.ExpirationDate;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (goodAttribute == null)
            {
                AppLogs.MessageLog("Вещь не выбрана. Отсканируйте штрихкод стикера", ELogStatus.Warning, true);
                tbBarcode.Focus();
                return;
            }

            // Zero, negative and unparsable prices are rejected before any field of the attribute
            // is changed.
            if (!decimal.TryParse(tbPrice.Text.ChangeSeparator(), out decimal price) || price <= 0)
            {
                AppLogs.MessageLog("Не указана цена", ELogStatus.Warning, true);
                tbPrice.Focus();
                return;
            }

            goodAttribute.Value = tbValue.Text.Trim();
            goodAttribute.ExpirationDate = dtpPublicDate.Value.Date;
            goodAttribute.PriceOut = price;

            // A failed Update returns without a message here, and the dialog stays open.
            if (!goodAttribute.Update())
                return;

            Price_v3.ChangePrice(goodAttribute.GoodID, price, 2, -1, "Продажная цена", goodAttribute.ID);
            goodAttribute.UpdatePrice();
            ApplicationLog.Add("МегаХенд: изменена вещь [{0}] со штрихкодом [{1}]", item.Good.DisplayName, goodAttribute.Barcode);

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            lblBarcode = new Label();
            tbBarcode = new TextBox();
            lblGood = new Label();
            lblValue = new Label();
            tbValue = new TextBox();
            lblPrice = new Label();
            tbPrice = new TextBox();
            lblPublicDate = new Label();
            dtpPublicDate = new DateTimePicker();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();

            lblBarcode.Location = new System.Drawing.Point(12, 12);
            lblBarcode.Name = "lblBarcode";
            lblBarcode.Size = new System.Drawing.Size(150, 23);
            lblBarcode.Text = "Штрихкод стикера";
            tbBarcode.Location = new System.Drawing.Point(170, 9);
            tbBarcode.Name = "tbBarcode";
            tbBarcode.Size = new System.Drawing.Size(200, 23);
            tbBarcode.TabIndex = 0;
            tbBarcode.KeyDown += tbBarcode_KeyDown;

            lblGood.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            lblGood.Location = new System.Drawing.Point(12, 42);
            lblGood.Name = "lblGood";
            lblGood.Size = new System.Drawing.Size(360, 28);

            lblValue.Location = new System.Drawing.Point(12, 80);
            lblValue.Name = "lblValue";
            lblValue.Size = new System.Drawing.Size(150, 23);
            lblValue.Text = "Вес";
            tbValue.Location = new System.Drawing.Point(170, 77);
            tbValue.Name = "tbValue";
            tbValue.Size = new System.Drawing.Size(200, 23);
            tbValue.TabIndex = 1;

            lblPrice.Location = new System.Drawing.Point(12, 115);
            lblPrice.Name = "lblPrice";
            lblPrice.Size = new System.Drawing.Size(150, 23);
            lblPrice.Text = "Цена";
            tbPrice.Location = new System.Drawing.Point(170, 112);
            tbPrice.Name = "tbPrice";
            tbPrice.Size = new System.Drawing.Size(200, 23);
            tbPrice.TabIndex = 2;

            lblPublicDate.Location = new System.Drawing.Point(12, 150);
            lblPublicDate.Name = "lblPublicDate";
            lblPublicDate.Size = new System.Drawing.Size(150, 23);
            lblPublicDate.Text = "Дата выкладки";
            dtpPublicDate.Format = DateTimePickerFormat.Short;
            dtpPublicDate.Location = new System.Drawing.Point(170, 147);
            dtpPublicDate.Name = "dtpPublicDate";
            dtpPublicDate.Size = new System.Drawing.Size(200, 23);
            dtpPublicDate.TabIndex = 3;

            btnOK.BackColor = System.Drawing.Color.ForestGreen;
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.ForeColor = System.Drawing.Color.White;
            btnOK.Location = new System.Drawing.Point(12, 190);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(170, 44);
            btnOK.TabIndex = 4;
            btnOK.Text = "Сохранить и печатать";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnOK_Click;

            btnCancel.BackColor = System.Drawing.Color.Gray;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.ForeColor = System.Drawing.Color.White;
            btnCancel.Location = new System.Drawing.Point(200, 190);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(170, 44);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Отмена (ESC)";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += btnCancel_Click;

            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(384, 246);
            Controls.Add(lblBarcode);
            Controls.Add(tbBarcode);
            Controls.Add(lblGood);
            Controls.Add(lblValue);
            Controls.Add(tbValue);
            Controls.Add(lblPrice);
            Controls.Add(tbPrice);
            Controls.Add(lblPublicDate);
            Controls.Add(dtpPublicDate);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FAttributeEdit";
            StartPosition = FormStartPosition.CenterParent;
            Text = "МегаХенд. Изменение вещи";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
