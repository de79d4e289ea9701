/*
 * Dialog for editing the discount scheme. It loads the saved scheme, or builds a default list with
 * one row per cycle day, and shows the per-day discounts in an editable grid next to the cycle
 * settings. On OK every field is copied back, the scheme is serialized to a string, and that
 * string and the cycle start date are each stored both in TelraTix and in configuration.
 */
using LormeVan.BusinesLogic;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.Modules.TelraTix
{
    /// <summary>
    /// Редактирование схемы скидок МегаХенд: дата запуска цикла, длина цикла и скидка по дням
    /// </summary>
    public class FDiscountEdit : Form
    {
        /// <summary>
        /// This one object is both loaded in the constructor and saved in the OK handler, so any
        /// scheme fields this form does not show are carried through unchanged.
        /// </summary>
        private readonly DisountItem discountItem = new DisountItem();
        /// <summary>
        /// The grid is bound to this list, so edits and rows added by the user land here, and OK
        /// saves exactly its contents.
        /// </summary>
        private BindingList<DayDiscount> days;

        private Label lblStart;
        private DateTimePicker dtpStart;
        private Label lblDayCycle;
        private NumericUpDown nudDayCycle;
        private Label lblHappyBirthday;
        private NumericUpDown nudHappyBirthday;
        private CheckBox cbAdditionalDiscount;
        private CheckBox cbNotSale;
        private DataGridView dgvDays;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Инициализация экземпляра <see cref="FDiscountEdit"/>
        /// </summary>
        public FDiscountEdit()
        {
            InitializeComponent();

            // Без сохраненной схемы предлагается лестница скидок по умолчанию.
            if (!discountItem.Deserialize() || discountItem.ListDiscount == null)
                discountItem.ListDiscount = Enumerable.Range(0, discountItem.DayCycle)
                    .Select(d => new DayDiscount { Day = d, Discount = (decimal)TelraTix.GetDiscount((double)d) })
                    .ToList();

            // The stored start date is shown only if its text parses; otherwise the picker keeps
            // its own initial value.
            if (DateTime.TryParse(TelraTix.TelraTixDiscount, out DateTime start))
                dtpStart.Value = start;

            nudDayCycle.Value = discountItem.DayCycle;
            nudHappyBirthday.Value = discountItem.HappyBirthdayDiscount;
            cbAdditionalDiscount.Checked = discountItem.IsAdditionalDiscount;
            cbNotSale.Checked = discountItem.IsNotSale;

            // The rows are sorted by Day only for display; OK saves them in the order the grid
            // list holds, with added rows at the end.
            days = new BindingList<DayDiscount>(discountItem.ListDiscount.OrderBy(d => d.Day).ToList());
            dgvDays.DataSource = days;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Ending the edit commits a cell still being typed into, so its value is in days
            // before the list is copied.
            dgvDays.EndEdit();

            discountItem.DayCycle = (int)nudDayCycle.Value;
            discountItem.HappyBirthdayDiscount = nudHappyBirthday.Value;
            discountItem.IsAdditionalDiscount = cbAdditionalDiscount.Checked;
            discountItem.IsNotSale = cbNotSale.Checked;
            discountItem.ListDiscount = days.ToList();

            string val = discountItem.Serialize(discountItem);
            // The in-memory value and the configuration entry are updated together, so the new
            // scheme applies in this session and is kept for later runs.
            TelraTix.TelraTixMethodDiscount = val;
            Configuration_v2.AddUpdate("TelraTixMethodDiscount", val);

            // The start date is stored as a short date string in the current culture, and the
            // constructor reads it back with DateTime.TryParse.
            string start = dtpStart.Value.ToShortDateString();
            TelraTix.TelraTixDiscount = start;
            Configuration_v2.AddUpdate("TelraTixDiscount", start);

            ApplicationLog.Add("МегаХенд: изменена схема скидок, запуск цикла [{0}], дней в цикле [{1}]", start, discountItem.DayCycle);

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            lblStart = new Label();
            dtpStart = new DateTimePicker();
            lblDayCycle = new Label();
            nudDayCycle = new NumericUpDown();
            lblHappyBirthday = new Label();
            nudHappyBirthday = new NumericUpDown();
            cbAdditionalDiscount = new CheckBox();
            cbNotSale = new CheckBox();
            dgvDays = new DataGridView();
            btnOK = new Button();
            btnCancel = new Button();
            ((ISupportInitialize)nudDayCycle).BeginInit();
            ((ISupportInitialize)nudHappyBirthday).BeginInit();
            ((ISupportInitialize)dgvDays).BeginInit();
            SuspendLayout();

            lblStart.Location = new System.Drawing.Point(12, 12);
            lblStart.Name = "lblStart";
            lblStart.Size = new System.Drawing.Size(200, 23);
            lblStart.Text = "Дата запуска цикла";
            dtpStart.Format = DateTimePickerFormat.Short;
            dtpStart.Location = new System.Drawing.Point(220, 9);
            dtpStart.Name = "dtpStart";
            dtpStart.Size = new System.Drawing.Size(150, 23);
            dtpStart.TabIndex = 0;

            lblDayCycle.Location = new System.Drawing.Point(12, 45);
            lblDayCycle.Name = "lblDayCycle";
            lblDayCycle.Size = new System.Drawing.Size(200, 23);
            lblDayCycle.Text = "Дней в цикле";
            nudDayCycle.Location = new System.Drawing.Point(220, 42);
            nudDayCycle.Maximum = 365;
            nudDayCycle.Minimum = 1;
            nudDayCycle.Name = "nudDayCycle";
            nudDayCycle.Size = new System.Drawing.Size(150, 23);
            nudDayCycle.TabIndex = 1;

            lblHappyBirthday.Location = new System.Drawing.Point(12, 78);
            lblHappyBirthday.Name = "lblHappyBirthday";
            lblHappyBirthday.Size = new System.Drawing.Size(200, 23);
            lblHappyBirthday.Text = "Скидка в день рождения, %";
            nudHappyBirthday.Location = new System.Drawing.Point(220, 75);
            nudHappyBirthday.Name = "nudHappyBirthday";
            nudHappyBirthday.Size = new System.Drawing.Size(150, 23);
            nudHappyBirthday.TabIndex = 2;

            cbAdditionalDiscount.Location = new System.Drawing.Point(12, 108);
            cbAdditionalDiscount.Name = "cbAdditionalDiscount";
            cbAdditionalDiscount.Size = new System.Drawing.Size(360, 23);
            cbAdditionalDiscount.TabIndex = 3;
            cbAdditionalDiscount.Text = "Скидка по дате выкладки товара";

            cbNotSale.Location = new System.Drawing.Point(12, 134);
            cbNotSale.Name = "cbNotSale";
            cbNotSale.Size = new System.Drawing.Size(360, 23);
            cbNotSale.TabIndex = 4;
            cbNotSale.Text = "Не брать в акцию";

            dgvDays.AllowUserToAddRows = true;
            dgvDays.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvDays.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvDays.Location = new System.Drawing.Point(12, 165);
            dgvDays.Name = "dgvDays";
            dgvDays.Size = new System.Drawing.Size(560, 280);
            dgvDays.TabIndex = 5;

            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnOK.BackColor = System.Drawing.Color.ForestGreen;
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.ForeColor = System.Drawing.Color.White;
            btnOK.Location = new System.Drawing.Point(12, 455);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(170, 44);
            btnOK.TabIndex = 6;
            btnOK.Text = "Сохранить";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnOK_Click;

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.BackColor = System.Drawing.Color.Gray;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.ForeColor = System.Drawing.Color.White;
            btnCancel.Location = new System.Drawing.Point(402, 455);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(170, 44);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Отмена (ESC)";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += btnCancel_Click;

            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(584, 511);
            Controls.Add(lblStart);
            Controls.Add(dtpStart);
            Controls.Add(lblDayCycle);
            Controls.Add(nudDayCycle);
            Controls.Add(lblHappyBirthday);
            Controls.Add(nudHappyBirthday);
            Controls.Add(cbAdditionalDiscount);
            Controls.Add(cbNotSale);
            Controls.Add(dgvDays);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            MinimizeBox = false;
            Name = "FDiscountEdit";
            StartPosition = FormStartPosition.CenterParent;
            Text = "МегаХенд. Схема скидок";
            ((ISupportInitialize)nudDayCycle).EndInit();
            ((ISupportInitialize)nudHappyBirthday).EndInit();
            ((ISupportInitialize)dgvDays).EndInit();
            ResumeLayout(false);
        }
    }
}
