/*
 * Modal dialog for receiving one new item. The user enters a weight and a price; on confirmation
 * the form creates a goods attribute with a freshly obtained barcode and writes its selling price
 * to price group 2. It then fills the passed operation with that attribute and a quantity of 1,
 * and appends it as a row to a draft purchase document. The caller passes in the current draft
 * number and, after an OK result, reads back CurrentDocNumber and goodAttribute, so repeated calls
 * keep adding rows to the same draft. The weight measure and the last display date come from saved
 * form settings and are written back only after a successful save.
 */
using LormeVan.BusinesLogic;
using System;
using System.Windows.Forms;

namespace LormeVan.Modules.TelraTix
{
    /// <summary>
    /// Приемка одной вещи МегаХенд: вес и цена вводятся вручную, создается характеристика товара
    /// со своим штрихкодом и строка черновика документа прихода.
    /// </summary>
    public class FAttributeAdd : Form
    {
        private readonly OperationData opData;
        private readonly Operation op;
        private readonly string cycleName;
        private readonly string note;
        /// <summary>
        /// Default settings are used when nothing is saved for this form; they supply the weight
        /// measure shown in the label and the initial display date.
        /// </summary>
        private FormTelraTixAttribute settings = new FormTelraTixAttribute();

        /// <summary>
        /// Созданная характеристика (вещь)
        /// </summary>
        public GoodAttribute_v3 goodAttribute;

        /// <summary>
        /// Номер черновика документа прихода, 0 - документ еще не создан
        /// </summary>
        public int CurrentDocNumber { get; private set; }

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
        /// Инициализация экземпляра <see cref="FAttributeAdd"/>
        /// </summary>
        /// <param name="opData">Данные документа (объект, партнер, организация)</param>
        /// <param name="op">Операция с выбранным товаром</param>
        /// <param name="cycleName">Имя цикла, записывается в группировку характеристики</param>
        /// <param name="currentDocNumber">Номер черновика документа прихода, 0 - создать новый</param>
        /// <param name="note">Примечание к строке документа</param>
        /// <param name="wasteDocNumber">Номер документа списания (при приемке не изменяется)</param>
        public FAttributeAdd(OperationData opData, Operation op, string cycleName, int currentDocNumber, string note, ref int wasteDocNumber)
        {
            this.opData = opData;
            this.op = op;
            this.cycleName = cycleName;
            this.note = note;
            // A value of 0 makes the OK handler set a new document date and create a new draft
            // instead of adding to an existing one.
            CurrentDocNumber = currentDocNumber;

            InitializeComponent();

            // Settings are keyed by the form's Name, which InitializeComponent sets, so this load
            // must come after that call.
            if (Serializing_v2.Load(Name, out SerializationData serData) && serData.FormTelraTixAttribute != null)
                settings = serData.FormTelraTixAttribute;

            lblGood.Text = op.Good.DisplayName;
            lblValue.Text = $"Вес ({settings.Measure})";
            dtpPublicDate.Value = settings.PublicDate;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tbValue.Text))
            {
                AppLogs.MessageLog("Не указан вес", ELogStatus.Warning, true);
                tbValue.Focus();
                return;
            }

            // The price text goes through ChangeSeparator before parsing, and zero or negative
            // values are rejected along with unparsable text. For example, both "0" and "abc" stop
            // here with the focus on the price box.
            if (!decimal.TryParse(tbPrice.Text.ChangeSeparator(), out decimal price) || price <= 0)
            {
                AppLogs.MessageLog("Не указана цена", ELogStatus.Warning, true);
                tbPrice.Focus();
                return;
            }

            // If no barcode is obtained, the method stops before anything is stored.
            string barcode = GeneratedBarcode.GetBarcodeAttributePrefix();
            if (string.IsNullOrEmpty(barcode))
            {
                AppLogs.MessageLog("Не удалось получить штрихкод для вещи", ELogStatus.Critical, true);
                return;
            }

            goodAttribute = new GoodAttribute_v3
            {
                GoodID = op.Good.ID,
                Value = tbValue.Text.Trim(),
                Measure = settings.Measure,
                Barcode = barcode,
                Grouping = cycleName,
                ExpirationDate = dtpPublicDate.Value.Date,
                PriceOut = price
            };

            // A failed Add returns without a message of its own and leaves the dialog open;
            // nothing else has been written yet.
            if (!goodAttribute.Add("МегаХенд"))
                return;

            // Продажная цена вещи пишется в группу цен 2, как и при перемещении.
            Price_v3.ChangePrice(goodAttribute.GoodID, price, 2, -1, "Продажная цена", goodAttribute.ID);
            goodAttribute.UpdatePrice();

            // From here the operation describes exactly one unit of this attribute at the entered
            // price, which is what AddRowPurchase records.
            op.Attribute = goodAttribute;
            op.AttributeID = goodAttribute.ID;
            op.PriceOut = price;
            op.Quantity = 1;

            // The document date is stamped only when a new draft is about to be created; an
            // existing draft keeps its date.
            if (CurrentDocNumber == 0)
                opData.CurrentDocDate = DateTime.Now;

            // With CurrentDocNumber 0 the helper starts a new draft; otherwise it opens that draft
            // and the row is appended to it.
            OperationHelper helper = new OperationHelper().Init(ECodeOperationType.Purchase, opData, CurrentDocNumber, EDocStatusType.Draft);
            helper.AddRowPurchase(op, note);

            // By this point the attribute and its price are already stored; a failed save leaves
            // them in place and keeps the dialog open.
            if (!helper.Save())
            {
                AppLogs.MessageLog("Не удалось сохранить строку документа прихода", ELogStatus.Critical, true);
                return;
            }

            // The saved document number is kept so that the caller can pass it into the next
            // receipt and continue the same draft.
            CurrentDocNumber = helper.DocNumber;

            // The chosen display date becomes the default for the next item only after the row has
            // been saved.
            settings.PublicDate = dtpPublicDate.Value;
            Serializing_v2.Save(Name, new SerializationData { FormTelraTixAttribute = settings });

            // Setting DialogResult closes the modal form and reports success to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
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

            lblGood.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            lblGood.Location = new System.Drawing.Point(12, 9);
            lblGood.Name = "lblGood";
            lblGood.Size = new System.Drawing.Size(360, 28);

            lblValue.Location = new System.Drawing.Point(12, 50);
            lblValue.Name = "lblValue";
            lblValue.Size = new System.Drawing.Size(150, 23);
            tbValue.Location = new System.Drawing.Point(170, 47);
            tbValue.Name = "tbValue";
            tbValue.Size = new System.Drawing.Size(200, 23);
            tbValue.TabIndex = 0;

            lblPrice.Location = new System.Drawing.Point(12, 85);
            lblPrice.Name = "lblPrice";
            lblPrice.Size = new System.Drawing.Size(150, 23);
            lblPrice.Text = "Цена";
            tbPrice.Location = new System.Drawing.Point(170, 82);
            tbPrice.Name = "tbPrice";
            tbPrice.Size = new System.Drawing.Size(200, 23);
            tbPrice.TabIndex = 1;

            lblPublicDate.Location = new System.Drawing.Point(12, 120);
            lblPublicDate.Name = "lblPublicDate";
            lblPublicDate.Size = new System.Drawing.Size(150, 23);
            lblPublicDate.Text = "Дата выкладки";
            dtpPublicDate.Format = DateTimePickerFormat.Short;
            dtpPublicDate.Location = new System.Drawing.Point(170, 117);
            dtpPublicDate.Name = "dtpPublicDate";
            dtpPublicDate.Size = new System.Drawing.Size(200, 23);
            dtpPublicDate.TabIndex = 2;

            btnOK.BackColor = System.Drawing.Color.ForestGreen;
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.ForeColor = System.Drawing.Color.White;
            btnOK.Location = new System.Drawing.Point(12, 160);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(170, 44);
            btnOK.TabIndex = 3;
            btnOK.Text = "Принять";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnOK_Click;

            btnCancel.BackColor = System.Drawing.Color.Gray;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.ForeColor = System.Drawing.Color.White;
            btnCancel.Location = new System.Drawing.Point(200, 160);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(170, 44);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Отмена (ESC)";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += btnCancel_Click;

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(384, 216);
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
            Name = "FAttributeAdd";
            StartPosition = FormStartPosition.CenterParent;
            Text = "МегаХенд. Приемка вещи";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
