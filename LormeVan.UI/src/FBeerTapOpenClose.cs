/*
 * Binds a scanned mark to a beer tap. It prefills the keg volume and expiry date from a
 * marking-service lookup, lets staff adjust both, and writes them into the tap once the mark
 * passes validation. The constructor builds the controls and then runs CheckMarkGisMT.
 * CheckMarkGisMT asks TryCheckMark for one service code, and TryCheckMark picks the TSPIoT, online
 * or local path. Load runs next and fills in the capacity from the good only if the lookup left it
 * at zero, then validates any prefilled mark. The fields capacity and warrantyDate are shared by
 * every control handler. btnApply_Click reads them, and F9 and the num pad's OK button reach that
 * same method.
 */
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API.ChestnyZnak;
using LormeVan.DeviceManager;
using Code = LormeVan.BusinesLogic.API.ChestnyZnak.Code;
using LormeVan.UI.Components;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LormeVan.UI
{
    /// <summary>
    /// Dialog that binds a scanned keg mark to a tap. Only on confirm does it write ExpirationDate,
    /// ConnectDate, Capacity and Mark into the BeerTap it was given. The caller reads the outcome
    /// from DialogResult.
    /// </summary>
    public class FBeerTapOpenClose : Form
    {
        /// <summary>
        /// The tap being edited. It is read in Load and validation, and written to only in
        /// btnApply_Click.
        /// </summary>
        private BeerTap beerTap;
        /// <summary>
        /// Passed by ref into BeerTap.IsCheckMark, so that call can reassign this field. Later
        /// lookups and the saved Mark use whatever value it holds at that point.
        /// </summary>
        private ItemMark itemMark;
        /// <summary>
        /// Volume in litres. Zero means not yet set, and Load relies on that to decide whether to
        /// use the good's own capacity.
        /// </summary>
        private decimal capacity;
        /// <summary>
        /// Expiry date used if neither the marking service nor staff change it.
        /// </summary>
        private DateTime warrantyDate = DateTime.Now.AddDays(10);

        #region ================== Constructors

        /// <summary>
        /// InitializeComponent must run before CheckMarkGisMT, because the lookup checks radio
        /// buttons, sets nudQuantity and writes btnToday's text.
        /// </summary>
        public FBeerTapOpenClose(BeerTap beerTap, ItemMark itemMark)
        {
            this.beerTap = beerTap;
            this.itemMark = itemMark;
            InitializeComponent();
            // Runs before Load. A capacity found here therefore survives Load's fallback to the
            // good's capacity.
            CheckMarkGisMT();
        }

        /// <summary>
        /// When the lookup fails or returns no code, it returns without a message and keeps the
        /// current capacity and date.
        /// </summary>
        private void CheckMarkGisMT()
        {
            // The guard tests ShortValue, but the value sent to the service is SafeMark.
            if (string.IsNullOrWhiteSpace(itemMark.ShortValue))
                return;

            // True here always means gisCode is non-null. A check that ran but found no data
            // returns false and leaves both fields untouched.
            if (!TryCheckMark(new List<string> { itemMark.SafeMark }, out Code gisCode))
                return;

            // The count is divided by 1000 to get litres. For example, 20300 becomes 20.3, which
            // matches the rbCapacity203 tag.
            if (gisCode.InnerUnitCount > 0)
                SelectCapacity(gisCode.InnerUnitCount / 1000m);

            // Skips an unset date (MinValue) and any date in MaxValue's year, so the warranty date
            // is never replaced by a placeholder.
            if (gisCode.ExpireDate > DateTime.MinValue && gisCode.ExpireDate.Year < DateTime.MaxValue.Year)
            {
                warrantyDate = gisCode.ExpireDate;
                btnToday.Text = string.Format("{0:dd.MM.yyyy}", warrantyDate);
            }
        }

        // ================== helpers ==================

        /// <summary>
        /// Проверка марки в ЧЗ.
        ///   • Без TSPIoT: штатный GetExciseInfoKKT, при неудаче — локальный модуль.
        ///   • С TSPIoT:   Tspiot.Check; если он не ответил — локальный модуль.
        /// Возвращает true, если проверка выполнена; code заполняется лишь при
        /// успешном ответе.
        /// </summary>
        private static bool TryCheckMark(List<string> marks, out Code code)
        {
            // An out parameter must be assigned on every path. Each path that returns false leaves
            // this null.
            code = null;

            // TSPIoT в приоритете: проверяем только через него
            // (с откатом на локальный модуль), ChZMethods не трогаем.
            if (Tspiot.IsAny)
            {
                // If TSPIoT answers with no codes, this returns false and does not fall back to
                // the local module. The fallback runs only when TSPIoT.Check itself fails. The
                // online branch below follows the same rule.
                if (TryCheckViaTspiot(marks, out code))
                    return code != null;        // проверили через TSPIoT
                // TSPIoT не ответил → локальный модуль
                return TryCheckViaLocalModule(marks, out code);
            }

            // TSPIoT НЕ настроен → штатный путь.
            if (TryCheckOnline(marks, out code))
                return code != null;            // проверили штатно

            // Reached only when the online call itself failed. If no local module is configured,
            // the result is false and the dialog keeps its defaults.
            return TryCheckViaLocalModule(marks, out code);
        }

        /// <summary>
        /// Returns false only when Tspiot.Check fails. An empty or null response gives true with a
        /// null code. Otherwise only the first code is used, and CheckMarkGisMT sends a single
        /// mark.
        /// </summary>
        private static bool TryCheckViaTspiot(List<string> marks, out Code code)
        {
            code = null;

            if (!Tspiot.Check(marks, out TspiotResponse tr))
                return false;

            if (tr?.Codes == null || tr.Codes.Length == 0)
                return true;                    // нет данных по марке - ок

            code = tr.Codes[0];
            return true;
        }

        /// <summary>
        /// Builds a new ChZMethods on every call and ignores the second out flag. A response that
        /// deserialises to null counts as checked with no data, because m?.Codes yields null.
        /// </summary>
        private static bool TryCheckOnline(List<string> marks, out Code code)
        {
            code = null;

            ChZMethods chz = new ChZMethods(true);
            if (!chz.GetExciseInfoKKT(marks, out string response, out bool _))
                return false;

            ResponseCheckMark m = Serializing_v2.ToDeSerializeJson<ResponseCheckMark>(response);
            if (m?.Codes == null || m.Codes.Length == 0)
                return true;                    // нет данных по марке - ок

            code = m.Codes[0];
            return true;
        }

        /// <summary>
        /// The local module returns a Results array, and each entry has its own Codes. Only
        /// Results[0].Codes[0] is taken.
        /// </summary>
        private static bool TryCheckViaLocalModule(List<string> marks, out Code code)
        {
            code = null;

            if (!LmChzHelper.IsAny)
                return false;

            if (!LmChzHelper.Check(null, marks, out string json))
                return false;

            ResponseLocalCheckMark rlc = Serializing_v2.ToDeSerializeJson<ResponseLocalCheckMark>(json);
            // Unlike the other two paths, an empty local result counts as a failed check.
            if (rlc?.Results == null || rlc.Results.Length == 0)
                return false;

            Code[] codes = rlc.Results[0].Codes;
            if (codes == null || codes.Length == 0)
                return false;

            code = codes[0];
            return true;
        }

        #endregion
        #region ================== Methods

        /// <summary>
        /// Decimal equality ignores scale. For example, 20300 / 1000m gives 20.300, which equals
        /// the 20.3 preset. Checking a radio button or changing nudQuantity fires its handler, and
        /// that handler stores this same value in capacity.
        /// </summary>
        private void SelectCapacity(decimal liters)
        {
            // Assigned before the controls change, so capacity keeps the service value even when
            // it matches no preset and lies outside nudQuantity's 0–1000 range. In that case the
            // screen shows nothing selected.
            capacity = liters;
            if (liters == ConvertString.ToDecimal(rbCapacity10.Tag.ToString())) rbCapacity10.Checked = true;
            else if (liters == ConvertString.ToDecimal(rbCapacity20.Tag.ToString())) rbCapacity20.Checked = true;
            else if (liters == ConvertString.ToDecimal(rbCapacity203.Tag.ToString())) rbCapacity203.Checked = true;
            else if (liters == ConvertString.ToDecimal(rbCapacity30.Tag.ToString())) rbCapacity30.Checked = true;
            else if (liters == ConvertString.ToDecimal(rbCapacity50.Tag.ToString())) rbCapacity50.Checked = true;
            else if (liters >= nudQuantity.Minimum && liters <= nudQuantity.Maximum) nudQuantity.Value = liters;
        }

        #endregion
        #region ================== Event Handlers

        /// <summary>
        /// Also called with null arguments from F9 and from the num pad's OK button. It validates
        /// the text currently in the scan box, not only the mark passed to the constructor.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Валидация по марке, считанной в поле ввода.
            string errorMessage = null;
            // A failed check is ignored when the tap has IsRepeatValue set. Only in that case can
            // a mark that failed validation still be saved.
            if (!BeerTap.IsCheckMark(beerTap, out errorMessage, ktbSearch.Text, ref itemMark) &&
                !beerTap.IsRepeatValue)
            {
                lblMessage.Text = errorMessage;
                lblMessage.BackColor = System.Drawing.Color.Tomato;
                return;
            }

            // The date is stored with its time of day. The default and the day buttons carry over
            // the time from DateTime.Now.
            beerTap.ExpirationDate = warrantyDate;
            beerTap.ConnectDate = DateTime.Now;
            beerTap.Capacity = capacity;
            // Uses itemMark as it stands after IsCheckMark. That call may have replaced it with
            // the mark parsed from the scan box.
            beerTap.Mark = itemMark.SafeMark;

            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves beerTap unchanged, because all writes happen in btnApply_Click.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Return ends a scan. Unlike btnApply_Click, a failed check here is never excused by
        /// IsRepeatValue.
        /// </summary>
        private void ktbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Text read while Caps Lock is on is rejected as an incorrect mark before any
                // validation runs.
                if (IsKeyLocked(Keys.Capital))
                {
                    lblMessage.Text = "Нажата клавиша CAPS LOCK. Считанная марка не корректна.";
                    lblMessage.BackColor = System.Drawing.Color.Tomato;
                    return;
                }

                string errorMessage = null;
                if (!BeerTap.IsCheckMark(beerTap, out errorMessage, ktbSearch.Text, ref itemMark))
                {
                    lblMessage.Text = errorMessage;
                    lblMessage.BackColor = System.Drawing.Color.Tomato;
                    return;
                }

                lblMessage.Text = "Корректная марка для подключения к крану.";
                lblMessage.BackColor = System.Drawing.Color.YellowGreen;
                lblMessage.ForeColor = System.Drawing.Color.White;

                // Repeats the service lookup so the capacity and expiry date follow the newly
                // scanned mark.
                CheckMarkGisMT();
            }
        }

        /// <summary>
        /// The design-time date text on btnToday is replaced here with warrantyDate, without the
        /// "Сегодня" suffix.
        /// </summary>
        private void FBeerTapOpenClose_Load(object sender, EventArgs e)
        {
            btnToday.Text = string.Format("{0:dd.MM.yyyy}", warrantyDate);

            // Load runs after the constructor. A non-zero capacity here means the marking service
            // already set it, so the good's own property is used only as a fallback.
            if (capacity == 0)
            {
                // With no preset match, a value from the good goes into nudQuantity, and that
                // fires nudQuantity_ValueChanged, which keeps capacity equal to it.
                capacity = ConvertString.ToDecimal(beerTap.Good.Property.Capacity);
                // Checking a radio button fires rbCapacity_CheckedChanged, which reassigns the
                // same value. If the good has no capacity, the 50 L preset is chosen.
                if (capacity == ConvertString.ToDecimal(rbCapacity10.Tag.ToString())) rbCapacity10.Checked = true;
                else if (capacity == ConvertString.ToDecimal(rbCapacity20.Tag.ToString())) rbCapacity20.Checked = true;
                else if (capacity == ConvertString.ToDecimal(rbCapacity203.Tag.ToString())) rbCapacity203.Checked = true;
                else if (capacity == ConvertString.ToDecimal(rbCapacity30.Tag.ToString())) rbCapacity30.Checked = true;
                else if (capacity == ConvertString.ToDecimal(rbCapacity50.Tag.ToString())) rbCapacity50.Checked = true;
                else if (capacity == 0) rbCapacity50.Checked = true;
                else nudQuantity.Value = capacity;
            }

            string errorMassage = "";
            // Предзаполняем марку.
            if (!string.IsNullOrWhiteSpace(itemMark.SafeMark))
            {
                // Assigning Text does not raise KeyDown, so the lookup is not repeated here. The
                // constructor already ran it for this mark.
                ktbSearch.Text = itemMark.SafeMark;

                // Both branches return, so focus goes to the scan box only when no mark was
                // prefilled.
                if (!BeerTap.IsCheckMark(beerTap, out errorMassage, ktbSearch.Text, ref itemMark))
                {
                    lblMessage.Text = errorMassage;
                    lblMessage.BackColor = System.Drawing.Color.Tomato;
                    lblMessage.ForeColor = System.Drawing.Color.White;
                    return;
                }

                lblMessage.Text = "Корректная марка для подключения к крану.";
                lblMessage.BackColor = System.Drawing.Color.YellowGreen;
                lblMessage.ForeColor = System.Drawing.Color.White;
                return;
            }

            // Puts focus in the scan box, so keystrokes from a scanner land there.
            ktbSearch.Select();
        }

        /// <summary>
        /// Each click moves the date by one whole day and keeps its time. The "Сегодня" test
        /// compares only the date part. For example, a date ten days out needs ten clicks on the
        /// previous-day button to show "Сегодня".
        /// </summary>
        private void btnNextDay_Click(object sender, EventArgs e)
        {
            warrantyDate = warrantyDate.AddDays(1);

            // "Сегодня" is appended only when the chosen date is today. Load and the constructor
            // never add it.
            btnToday.Text = warrantyDate.Date == DateTime.Now.Date ?
                string.Format("{0:dd.MM.yyyy}\nСегодня", warrantyDate) :
                string.Format("{0:dd.MM.yyyy}", warrantyDate);
        }

        private void btnPrevDay_Click(object sender, EventArgs e)
        {
            warrantyDate = warrantyDate.AddDays(-1);

            btnToday.Text = warrantyDate.Date == DateTime.Now.Date ?
                string.Format("{0:dd.MM.yyyy}\nСегодня", warrantyDate) :
                string.Format("{0:dd.MM.yyyy}", warrantyDate);
        }

        /// <summary>
        /// The calendar is disposed by the using block. If it is closed without OK, the date is
        /// left as it was.
        /// </summary>
        private void btnToday_Click(object sender, EventArgs e)
        {
            using (FCalendar fCalendar = new FCalendar(TeltaRexCalendar.ETypeCalendar.Calendar))
            {
                if (fCalendar.ShowDialog(this) != DialogResult.OK)
                    return;
                warrantyDate = fCalendar.selectedDate;

                btnToday.Text = warrantyDate.Date == DateTime.Now.Date ?
                    string.Format("{0:dd.MM.yyyy}\nСегодня", warrantyDate) :
                    string.Format("{0:dd.MM.yyyy}", warrantyDate);
            }
        }

        /// <summary>
        /// Shared by all five preset buttons, whose Tag holds the litres as text, such as "20.3".
        /// Switching presets raises this handler for both the cleared and the newly checked button,
        /// hence the Checked test.
        /// </summary>
        private void rbCapacity_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked) capacity = ConvertString.ToDecimal(rb.Tag.ToString());
        }

        /// <summary>
        /// Also fires when SelectCapacity or Load set Value, not only on user edits.
        /// </summary>
        private void nudQuantity_ValueChanged(object sender, EventArgs e)
        {
            // Unchecking a radio button fires its handler, but capacity is set only when the
            // button is checked. That makes the assignment below the final value.
            rbCapacity10.Checked = false;
            rbCapacity20.Checked = false;
            rbCapacity203.Checked = false;
            rbCapacity30.Checked = false;
            rbCapacity50.Checked = false;
            capacity = nudQuantity.Value;
        }

        /// <summary>
        /// Other keys fall through unhandled, so typing still reaches the scan box.
        /// </summary>
        private void FBeerTapOpenClose_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F9 and Escape reach the form even while the scan box has focus.
            // The handlers ignore their null arguments.
            if (e.KeyCode == Keys.F9)
            {
                btnApply_Click(null, null);
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(null, null);
                return;
            }
        }

        /// <summary>
        /// Clears only the text. itemMark, capacity, the date and the message keep their values
        /// until the next scan or confirm.
        /// </summary>
        private void bsaClear_Click(object sender, EventArgs e)
        {
            ktbSearch.Clear();
        }

        #endregion
        #region ================== Designer

        /// <summary>
        /// Owned component container, released in Dispose. Nothing in this class adds to it, so it
        /// may stay null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpMain;
        private TeltaRexNumPad mdNumPad;
        private Panel pMark;
        private KryptonTextBox ktbSearch;
        private TableLayoutPanel tlpCenter;
        private Label lblValidatyDate;
        private Label label2;
        private FlowLayoutPanel flpVolumes;
        private RadioButton rbCapacity10;
        private Panel panel1;
        private NumericUpDown nudQuantity;
        private RadioButton rbCapacity20;
        private RadioButton rbCapacity203;
        private RadioButton rbCapacity30;
        private RadioButton rbCapacity50;
        private Button btnNextDay;
        private Button btnPrevDay;
        private Button btnToday;
        private Label lblMessage;
        private Label label3;
        private ButtonSpecAny bsaClear;

        /// <summary>
        /// The components container is released only on an explicit dispose, not when called from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and connects the handlers. The radio buttons' Tag
        /// values 10, 20, 20.3, 30 and 50 are what SelectCapacity and Load compare against, and the
        /// num pad lists the same values. nudQuantity allows 0 to 1000 with one decimal place.
        /// KeyPreview lets the form see F9 and Escape first. The num pad's OK and Cancel events go
        /// to btnApply_Click and btnCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBeerTapOpenClose));
            tlpMain = new TableLayoutPanel();
            pMark = new Panel();
            ktbSearch = new KryptonTextBox();
            tlpCenter = new TableLayoutPanel();
            flpVolumes = new FlowLayoutPanel();
            rbCapacity10 = new RadioButton();
            rbCapacity20 = new RadioButton();
            rbCapacity203 = new RadioButton();
            rbCapacity30 = new RadioButton();
            rbCapacity50 = new RadioButton();
            panel1 = new Panel();
            label3 = new Label();
            nudQuantity = new NumericUpDown();
            label2 = new Label();
            btnNextDay = new Button();
            btnPrevDay = new Button();
            btnToday = new Button();
            lblValidatyDate = new Label();
            lblMessage = new Label();
            mdNumPad = new TeltaRexNumPad();
            bsaClear = new ButtonSpecAny();
            tlpMain.SuspendLayout();
            pMark.SuspendLayout();
            tlpCenter.SuspendLayout();
            flpVolumes.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudQuantity).BeginInit();
            SuspendLayout();
            //
            // tlpMain
            //
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 210F));
            tlpMain.Controls.Add(pMark, 0, 0);
            tlpMain.Controls.Add(mdNumPad, 1, 0);
            tlpMain.Controls.Add(tlpCenter, 0, 1);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.Size = new System.Drawing.Size(702, 350);
            tlpMain.TabIndex = 0;
            //
            // pMark
            //
            pMark.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            pMark.Controls.Add(ktbSearch);
            pMark.Dock = DockStyle.Fill;
            pMark.Location = new System.Drawing.Point(0, 0);
            pMark.Margin = new Padding(0, 0, 1, 0);
            pMark.Name = "pMark";
            pMark.Size = new System.Drawing.Size(491, 50);
            pMark.TabIndex = 22;
            //
            // ktbSearch
            //
            ktbSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ktbSearch.ButtonSpecs.AddRange(new ButtonSpecAny[] { bsaClear });
            ktbSearch.CueHint.Color1 = System.Drawing.Color.DarkGray;
            ktbSearch.CueHint.CueHintText = "Сканируйте марку";
            ktbSearch.CueHint.Font = new System.Drawing.Font("Century Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ktbSearch.CueHint.Padding = new Padding(2);
            ktbSearch.CueHint.TextH = PaletteRelativeAlign.Near;
            ktbSearch.Location = new System.Drawing.Point(7, 6);
            ktbSearch.MaxLength = 255;
            ktbSearch.Name = "ktbSearch";
            ktbSearch.Size = new System.Drawing.Size(477, 38);
            ktbSearch.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            ktbSearch.StateCommon.Content.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ktbSearch.StateCommon.Content.Padding = new Padding(0);
            ktbSearch.TabIndex = 0;
            ktbSearch.KeyDown += new KeyEventHandler(ktbSearch_KeyDown);
            //
            // tlpCenter
            //
            tlpCenter.ColumnCount = 3;
            tlpCenter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 56F));
            tlpCenter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpCenter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 56F));
            tlpCenter.Controls.Add(flpVolumes, 0, 3);
            tlpCenter.Controls.Add(label2, 0, 2);
            tlpCenter.Controls.Add(btnNextDay, 2, 1);
            tlpCenter.Controls.Add(btnPrevDay, 0, 1);
            tlpCenter.Controls.Add(btnToday, 1, 1);
            tlpCenter.Controls.Add(lblValidatyDate, 0, 0);
            tlpCenter.Controls.Add(lblMessage, 0, 4);
            tlpCenter.Dock = DockStyle.Fill;
            tlpCenter.Location = new System.Drawing.Point(0, 50);
            tlpCenter.Margin = new Padding(0);
            tlpCenter.Name = "tlpCenter";
            tlpCenter.RowCount = 5;
            tlpCenter.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpCenter.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            tlpCenter.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpCenter.RowStyles.Add(new RowStyle(SizeType.Absolute, 121F));
            tlpCenter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpCenter.Size = new System.Drawing.Size(492, 300);
            tlpCenter.TabIndex = 23;
            //
            // flpVolumes
            //
            tlpCenter.SetColumnSpan(flpVolumes, 3);
            flpVolumes.Controls.Add(rbCapacity10);
            flpVolumes.Controls.Add(rbCapacity20);
            flpVolumes.Controls.Add(rbCapacity203);
            flpVolumes.Controls.Add(rbCapacity30);
            flpVolumes.Controls.Add(rbCapacity50);
            flpVolumes.Controls.Add(panel1);
            flpVolumes.Dock = DockStyle.Fill;
            flpVolumes.Location = new System.Drawing.Point(0, 110);
            flpVolumes.Margin = new Padding(0);
            flpVolumes.Name = "flpVolumes";
            flpVolumes.Size = new System.Drawing.Size(492, 121);
            flpVolumes.TabIndex = 18;
            //
            // rbCapacity10
            //
            rbCapacity10.Appearance = Appearance.Button;
            rbCapacity10.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            rbCapacity10.Cursor = Cursors.Hand;
            rbCapacity10.FlatAppearance.BorderColor = System.Drawing.Color.White;
            rbCapacity10.FlatAppearance.CheckedBackColor = System.Drawing.Color.YellowGreen;
            rbCapacity10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            rbCapacity10.FlatStyle = FlatStyle.Flat;
            rbCapacity10.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            rbCapacity10.ForeColor = System.Drawing.Color.White;
            rbCapacity10.Location = new System.Drawing.Point(0, 0);
            rbCapacity10.Margin = new Padding(0);
            rbCapacity10.Name = "rbCapacity10";
            rbCapacity10.Size = new System.Drawing.Size(98, 50);
            rbCapacity10.TabIndex = 21;
            rbCapacity10.Tag = "10";
            rbCapacity10.Text = "10\r\nлитров\r\n";
            rbCapacity10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbCapacity10.UseVisualStyleBackColor = false;
            rbCapacity10.CheckedChanged += new EventHandler(rbCapacity_CheckedChanged);
            //
            // rbCapacity20
            //
            rbCapacity20.Appearance = Appearance.Button;
            rbCapacity20.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            rbCapacity20.Cursor = Cursors.Hand;
            rbCapacity20.FlatAppearance.BorderColor = System.Drawing.Color.White;
            rbCapacity20.FlatAppearance.CheckedBackColor = System.Drawing.Color.YellowGreen;
            rbCapacity20.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            rbCapacity20.FlatStyle = FlatStyle.Flat;
            rbCapacity20.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            rbCapacity20.ForeColor = System.Drawing.Color.White;
            rbCapacity20.Location = new System.Drawing.Point(98, 0);
            rbCapacity20.Margin = new Padding(0);
            rbCapacity20.Name = "rbCapacity20";
            rbCapacity20.Size = new System.Drawing.Size(98, 50);
            rbCapacity20.TabIndex = 22;
            rbCapacity20.Tag = "20";
            rbCapacity20.Text = "20\r\nлитров";
            rbCapacity20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbCapacity20.UseVisualStyleBackColor = false;
            rbCapacity20.CheckedChanged += new EventHandler(rbCapacity_CheckedChanged);
            //
            // rbCapacity203
            //
            rbCapacity203.Appearance = Appearance.Button;
            rbCapacity203.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            rbCapacity203.Cursor = Cursors.Hand;
            rbCapacity203.FlatAppearance.BorderColor = System.Drawing.Color.White;
            rbCapacity203.FlatAppearance.CheckedBackColor = System.Drawing.Color.YellowGreen;
            rbCapacity203.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            rbCapacity203.FlatStyle = FlatStyle.Flat;
            rbCapacity203.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            rbCapacity203.ForeColor = System.Drawing.Color.White;
            rbCapacity203.Location = new System.Drawing.Point(196, 0);
            rbCapacity203.Margin = new Padding(0);
            rbCapacity203.Name = "rbCapacity203";
            rbCapacity203.Size = new System.Drawing.Size(98, 50);
            rbCapacity203.TabIndex = 23;
            rbCapacity203.Tag = "20.3";
            rbCapacity203.Text = "20.3\r\nлитра";
            rbCapacity203.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbCapacity203.UseVisualStyleBackColor = false;
            rbCapacity203.CheckedChanged += new EventHandler(rbCapacity_CheckedChanged);
            //
            // rbCapacity30
            //
            rbCapacity30.Appearance = Appearance.Button;
            rbCapacity30.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            rbCapacity30.Cursor = Cursors.Hand;
            rbCapacity30.FlatAppearance.BorderColor = System.Drawing.Color.White;
            rbCapacity30.FlatAppearance.CheckedBackColor = System.Drawing.Color.YellowGreen;
            rbCapacity30.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            rbCapacity30.FlatStyle = FlatStyle.Flat;
            rbCapacity30.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            rbCapacity30.ForeColor = System.Drawing.Color.White;
            rbCapacity30.Location = new System.Drawing.Point(294, 0);
            rbCapacity30.Margin = new Padding(0);
            rbCapacity30.Name = "rbCapacity30";
            rbCapacity30.Size = new System.Drawing.Size(98, 50);
            rbCapacity30.TabIndex = 24;
            rbCapacity30.Tag = "30";
            rbCapacity30.Text = "30\r\nлитров";
            rbCapacity30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbCapacity30.UseVisualStyleBackColor = false;
            rbCapacity30.CheckedChanged += new EventHandler(rbCapacity_CheckedChanged);
            //
            // rbCapacity50
            //
            rbCapacity50.Appearance = Appearance.Button;
            rbCapacity50.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            rbCapacity50.Cursor = Cursors.Hand;
            rbCapacity50.FlatAppearance.BorderColor = System.Drawing.Color.White;
            rbCapacity50.FlatAppearance.CheckedBackColor = System.Drawing.Color.YellowGreen;
            rbCapacity50.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            rbCapacity50.FlatStyle = FlatStyle.Flat;
            rbCapacity50.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            rbCapacity50.ForeColor = System.Drawing.Color.White;
            rbCapacity50.Location = new System.Drawing.Point(392, 0);
            rbCapacity50.Margin = new Padding(0);
            rbCapacity50.Name = "rbCapacity50";
            rbCapacity50.Size = new System.Drawing.Size(100, 50);
            rbCapacity50.TabIndex = 25;
            rbCapacity50.Tag = "50";
            rbCapacity50.Text = "50\r\nлитров";
            rbCapacity50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbCapacity50.UseVisualStyleBackColor = false;
            rbCapacity50.CheckedChanged += new EventHandler(rbCapacity_CheckedChanged);
            //
            // panel1
            //
            panel1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(nudQuantity);
            panel1.Location = new System.Drawing.Point(0, 51);
            panel1.Margin = new Padding(0, 1, 0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(491, 69);
            panel1.TabIndex = 19;
            //
            // label3
            //
            label3.Dock = DockStyle.Left;
            label3.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label3.ForeColor = System.Drawing.Color.White;
            label3.Location = new System.Drawing.Point(0, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(92, 69);
            label3.TabIndex = 1;
            label3.Text = "Другой объём";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // nudQuantity
            //
            nudQuantity.BackColor = System.Drawing.Color.Gray;
            nudQuantity.BorderStyle = BorderStyle.FixedSingle;
            nudQuantity.DecimalPlaces = 1;
            nudQuantity.Font = new System.Drawing.Font("Century Gothic", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            nudQuantity.ForeColor = System.Drawing.Color.White;
            nudQuantity.Location = new System.Drawing.Point(98, 11);
            nudQuantity.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudQuantity.Name = "nudQuantity";
            nudQuantity.Size = new System.Drawing.Size(196, 47);
            nudQuantity.TabIndex = 0;
            nudQuantity.TextAlign = HorizontalAlignment.Center;
            nudQuantity.ValueChanged += new EventHandler(nudQuantity_ValueChanged);
            //
            // label2
            //
            label2.BackColor = System.Drawing.Color.DimGray;
            tlpCenter.SetColumnSpan(label2, 3);
            label2.Dock = DockStyle.Fill;
            label2.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(0, 91);
            label2.Margin = new Padding(0, 1, 1, 1);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(491, 18);
            label2.TabIndex = 16;
            label2.Text = "Объём";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnNextDay
            //
            btnNextDay.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            btnNextDay.Cursor = Cursors.Hand;
            btnNextDay.Dock = DockStyle.Fill;
            btnNextDay.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnNextDay.FlatStyle = FlatStyle.Flat;
            btnNextDay.Image = (System.Drawing.Image)resources.GetObject("btnNextDay.Image");
            btnNextDay.Location = new System.Drawing.Point(436, 20);
            btnNextDay.Margin = new Padding(0);
            btnNextDay.Name = "btnNextDay";
            btnNextDay.Size = new System.Drawing.Size(56, 70);
            btnNextDay.TabIndex = 15;
            btnNextDay.UseVisualStyleBackColor = false;
            btnNextDay.Click += new EventHandler(btnNextDay_Click);
            //
            // btnPrevDay
            //
            btnPrevDay.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            btnPrevDay.Cursor = Cursors.Hand;
            btnPrevDay.Dock = DockStyle.Fill;
            btnPrevDay.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnPrevDay.FlatStyle = FlatStyle.Flat;
            btnPrevDay.Image = (System.Drawing.Image)resources.GetObject("btnPrevDay.Image");
            btnPrevDay.Location = new System.Drawing.Point(0, 20);
            btnPrevDay.Margin = new Padding(0);
            btnPrevDay.Name = "btnPrevDay";
            btnPrevDay.Size = new System.Drawing.Size(56, 70);
            btnPrevDay.TabIndex = 14;
            btnPrevDay.UseVisualStyleBackColor = false;
            btnPrevDay.Click += new EventHandler(btnPrevDay_Click);
            //
            // btnToday
            //
            btnToday.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            btnToday.Cursor = Cursors.Hand;
            btnToday.Dock = DockStyle.Fill;
            btnToday.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnToday.FlatStyle = FlatStyle.Flat;
            btnToday.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnToday.ForeColor = System.Drawing.Color.White;
            btnToday.Location = new System.Drawing.Point(56, 20);
            btnToday.Margin = new Padding(0);
            btnToday.Name = "btnToday";
            btnToday.Size = new System.Drawing.Size(380, 70);
            btnToday.TabIndex = 13;
            btnToday.Text = "24.12.2022\r\nСегодня";
            btnToday.UseVisualStyleBackColor = false;
            btnToday.Click += new EventHandler(btnToday_Click);
            //
            // lblValidatyDate
            //
            lblValidatyDate.BackColor = System.Drawing.Color.DimGray;
            tlpCenter.SetColumnSpan(lblValidatyDate, 3);
            lblValidatyDate.Dock = DockStyle.Fill;
            lblValidatyDate.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblValidatyDate.ForeColor = System.Drawing.Color.White;
            lblValidatyDate.Location = new System.Drawing.Point(0, 1);
            lblValidatyDate.Margin = new Padding(0, 1, 1, 1);
            lblValidatyDate.Name = "lblValidatyDate";
            lblValidatyDate.Size = new System.Drawing.Size(491, 18);
            lblValidatyDate.TabIndex = 0;
            lblValidatyDate.Text = "Срок годности";
            lblValidatyDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblMessage
            //
            lblMessage.BackColor = System.Drawing.Color.DimGray;
            lblMessage.BorderStyle = BorderStyle.FixedSingle;
            tlpCenter.SetColumnSpan(lblMessage, 3);
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblMessage.ForeColor = System.Drawing.Color.White;
            lblMessage.Location = new System.Drawing.Point(1, 231);
            lblMessage.Margin = new Padding(1, 0, 1, 1);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(490, 68);
            lblMessage.TabIndex = 19;
            lblMessage.Text = "1. Сканируйте марку.\r\n2. Укажите срок годности.\r\n3. При необходимости укажите объём.";
            lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // mdNumPad
            //
            mdNumPad.AdvButton = null;
            mdNumPad.AdvNumButtons = "10;20;20.3;30;50";
            mdNumPad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            mdNumPad.Dock = DockStyle.Fill;
            mdNumPad.IsBanknotes = false;
            mdNumPad.IsEnabledAdvButton = true;
            mdNumPad.IsFiveSubtract = false;
            mdNumPad.Location = new System.Drawing.Point(492, 0);
            mdNumPad.Margin = new Padding(0);
            mdNumPad.Name = "mdNumPad";
            tlpMain.SetRowSpan(mdNumPad, 2);
            mdNumPad.Size = new System.Drawing.Size(210, 350);
            mdNumPad.SizeButtons = 70;
            mdNumPad.TabIndex = 0;
            mdNumPad.TypeNumPad = TeltaRexNumPad.ETypeNumPad.OkCancelBackspaceAdv;
            mdNumPad.ClickOK += new EventHandler(btnApply_Click);
            mdNumPad.ClickCancel += new EventHandler(btnCancel_Click);
            //
            // bsaClear
            //
            bsaClear.Image = Properties.Resources.ClearTable;
            bsaClear.UniqueName = "0ddda706d57349dfa26548bdc21a63e9";
            bsaClear.Click += new EventHandler(bsaClear_Click);
            //
            // FBeerTapOpenClose
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(702, 350);
            Controls.Add(tlpMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FBeerTapOpenClose";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Подключение крана";
            Load += new EventHandler(FBeerTapOpenClose_Load);
            KeyDown += new KeyEventHandler(FBeerTapOpenClose_KeyDown);
            tlpMain.ResumeLayout(false);
            pMark.ResumeLayout(false);
            pMark.PerformLayout();
            tlpCenter.ResumeLayout(false);
            flpVolumes.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nudQuantity).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
