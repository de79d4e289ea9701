/*
 * Builds a touch keypad as a WinForms user control. A FlowLayoutPanel is filled with buttons
 * chosen by TypeNumPad, and keystrokes go to whichever control has keyboard focus through
 * SendKeys. The first layout is built when the control loads; after that, every assignment to
 * TypeNumPad raises ChangeTypeNumPad, whose handler clears the panel and rebuilds it. CreateButton
 * turns a token from a loader's list into a styled button and wires it either to the shared
 * Btn_Click, which sends keys, or to a dedicated handler that only re-raises a public event such
 * as ClickOK or ClickPrice. The 5 key times each press with a Stopwatch and sends its key on mouse
 * release.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using LormeVan.Resources;
using Krypton.Toolkit;

namespace LormeVan.UI.Components
{
    /// <summary>
    /// Компонент Цифровой блок.
    /// </summary>
    public class TeltaRexNumPad : UserControl
    {
        /// <summary>Событие, возникающее при альтернации внешнего вида цифрового блока.</summary>
        public delegate void CommonEventHandler(object sender, EventArgs e);

        #region --- Поля тайп хинтинга и вывода цифр (разделителя)
        /// <summary>Разделитель целой и дробной частей числа.</summary>
        private readonly string separator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        /// <summary>Содержит тип элемента.</summary>
        private ETypeNumPad typeNumPad = ETypeNumPad.Numeric;

        /// <summary>Дополнительная кнопка.</summary>
        private string advButton;

        /// <summary>Значние для кнопки 5.</summary>
        private string fiveButton = "5";

        /// <summary>Замер длительности нажатия на кнопку 5.</summary>
        private Stopwatch mousePress;

        /// <summary>
        /// Размер кнопок
        /// </summary>
        [Description("Размер кнопок")]
        [Category("MiDays")]
        public int SizeButtons { get; set; } = 56;
        #endregion

        #region --- Дополнительные свойства
        /// <summary>Возвращает высоту панели цифрового блока.</summary>
        public int HeightPanel { get; private set; }

        #endregion

        /// <summary>Активное поле ввода, с которым работает цифровой блок.</summary>
        public Control activeTextBox = null;

        #region --- События
        /// <summary>Событие, возникающее при альтернации внешнего вида цифрового блока.</summary>
        public event CommonEventHandler ChangeTypeNumPad;

        /// <summary>Событие, возникающее при нажатии на кнопку дополнительной команды.</summary>
        public event CommonEventHandler ClickAdvButton;

        /// <summary>
        /// Метод онализации события, возникающего при альтернации внешнего вида цифрового блока.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnChangeTypeNumPad(EventArgs e) =>
            ChangeTypeNumPad?.Invoke(this, e);

        /// <summary>
        /// Метод онализации события, возникающего при нажатии на кнопку дополнительной команды.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnClickAdvButton(object sender, EventArgs e) =>
            ClickAdvButton?.Invoke(sender, e);
        #endregion

        /// <summary>Конструктор.</summary>
        public TeltaRexNumPad()
        {
            // InitializeComponent creates flpNumPad and ttMain and hooks Load; no buttons exist
            // until Load runs, because the loaders are reached only from Load and from the
            // type-change handler.
            InitializeComponent();
        }

        #region --- Обработчики событий ---
        /// <summary>
        /// Обработчик события, обработчика события, возникающего при альтернации внешнего вида цифрового блока.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiDaysNumPad_ChangeTypeNumPad(object sender, EventArgs e)
        {
            // Clearing first drops the previous layout's buttons; each loader clears again, so
            // this also leaves the panel empty for a TypeNumPad value that matches no loader.
            flpNumPad.Controls.Clear();
            LoadDesign();
        }

        /// <summary>Загрузка компонента.</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiDaysNumPad_Load(object sender, EventArgs e)
        {
            // Builds the layout for whatever TypeNumPad was set before loading; assignments made
            // earlier raised ChangeTypeNumPad with no subscriber and so built nothing.
            flpNumPad.Controls.Clear();
            LoadDesign();
            // Removing before adding keeps a single subscription if Load fires more than once, so
            // a later type change rebuilds the panel once rather than several times.
            ChangeTypeNumPad -= MiDaysNumPad_ChangeTypeNumPad;
            ChangeTypeNumPad += MiDaysNumPad_ChangeTypeNumPad;
        }
        #endregion

        #region --- Основные методы ---
        /// <summary>Загружает внешний вид FlowLayoutPanel.</summary>
        private void LoadDesign()
        {
            // Each loader returns at once unless TypeNumPad is its own type, so for any enum value
            // exactly one of these ten calls builds buttons, and the order of the calls does not
            // matter.
            LoadTypePin();
            LoadTypeNumeric();
            LoadTypeSearch();
            LoadTypeFull();
            LoadTypeFrontDefault();
            LoadTypeSlimVertical();
            LoadTypeOkCancel();
            LoadTypeOkCancelBackspace();
            LoadTypeOkCancelBackspaceAdv();
            LoadTypeOkCancelBackspaceAdvMeasure();
        }

        private void SetSeparator()
        {
            // The lookup is by control Name, which CreateButton sets to "btnSeparator" for the
            // Separator token; layouts without that key are left unchanged.
            if (flpNumPad.Controls.ContainsKey("btnSeparator"))
            {
                // CreateButton uses AdvButton only in the OkCancelBackspaceAdv layout and falls
                // back to the culture separator when it is empty. This line instead writes
                // AdvButton into the separator key of whatever layout is showing, empty or not.
                flpNumPad.Controls["btnSeparator"].Text = advButton;
            }
        }
        #endregion

        #region --- Различные варианты цифрового блока

        #region --- CreateButton ---
        /// <summary>
        /// Maps one token from a loader's list to a configured button. Ordinary tokens become digit
        /// keys whose Tag is the text to send; named tokens such as OK, Price or Scale get their
        /// own look, width and handler. Widths are multiples of SizeButtons so each layout wraps
        /// into the number of rows its loader stores in HeightPanel. isOtherColor marks the extra
        /// value keys of the measure layout.
        /// </summary>
        private ButtonNotFocus CreateButton(string num, bool isOtherColor=false)
        {
            // Every key starts as a SizeButtons square; some cases below widen it to two or three
            // key widths.
            var btnNum = new ButtonNotFocus
            {
                BackColor = Color.Silver,
                Cursor = Cursors.Hand,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Century Gothic", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 204),
                Margin = new Padding(0),
                Size = new Size(SizeButtons, SizeButtons),
                Name = "btnNum" + num
            };

            // The "btnAdvNum" prefix is what Btn_Click checks to send a click to ClickAdvButton
            // instead of typing. For example, the value token 0.25 with isOtherColor gets a name
            // that starts "btnAdvNum".
            btnNum.Name = isOtherColor ? "btnAdvNum" + num : "btnNum" + num;
            btnNum.FlatAppearance.BorderColor = Color.White;
            // Every button starts with the shared key handler. Cases that need other behaviour
            // unsubscribe it first, so such a button raises only its dedicated event and sends no
            // keystroke.
            btnNum.Click += Btn_Click;

            switch (num)
            {
                case "Clear":
                    btnNum.Name = "btnClear";
                    btnNum.Text = "C";
                    break;
                case "Separator":
                    btnNum.Name = "btnSeparator";
                    // Only the OkCancelBackspaceAdv layout lets this key show AdvButton text and
                    // be disabled through IsEnabledAdvButton; every other layout shows the decimal
                    // separator read from the culture.
                    if (TypeNumPad == ETypeNumPad.OkCancelBackspaceAdv)
                    {
                        btnNum.Enabled = IsEnabledAdvButton;
                        btnNum.Text = string.IsNullOrEmpty(AdvButton) ? separator : AdvButton;
                    }
                    else
                    {
                        btnNum.Text = separator;
                    }
                    break;
                case "Backspace":
                    btnNum.Image = Properties.Resources.Backspace_DarkGray64;                    
                    btnNum.Name = "btnBackspace";
                    // With a panel three keys wide the rows run 1-2-3, 4-5-6, 7-8-9, then 0 plus
                    // this double-width key, then OK (also double width) plus Cancel. That makes
                    // five rows, matching HeightPanel for OkCancelBackspace.
                    if (TypeNumPad == ETypeNumPad.OkCancelBackspace)
                    {
                        btnNum.Width = SizeButtons * 2;
                    }
                    break;
                // Btn_Click ignores "btnNum5", so the underlined 5 types nothing on Click.
                // Btn_MouseUp sends the character after timing the press, so a long press can send
                // a different key.
                case "5":
                    btnNum.Font = new Font("Century Gothic", 20.25F, FontStyle.Underline, GraphicsUnit.Point, 204);
                    btnNum.Text = num;
                    btnNum.Tag = num;
                    btnNum.MouseDown += new MouseEventHandler(Btn_MouseDown);
                    btnNum.MouseUp += new MouseEventHandler(Btn_MouseUp);
                    break;
                // "_5" is a plain 5 for the OK/Cancel layouts. Its name "btnNum_5" falls to the
                // default branch of Btn_Click, which sends the Tag "5" on click with no long-press
                // handling.
                case "_5":
                    btnNum.Text = "5";
                    btnNum.Tag = "5";
                    break;
                case "Equal":
                    btnNum.Text = num;
                    btnNum.Tag = num;
                    break;
                case "SearchSpecial":
                    btnNum.Font = new Font("Century Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
                    // Three columns in Full and two elsewhere let "=" plus this key fill a whole
                    // row. Going by the row counts the loaders reserve, rows are four keys wide in
                    // Full and three in WithSearch.
                    btnNum.Width = TypeNumPad == ETypeNumPad.Full ? SizeButtons * 3 : SizeButtons * 2;
                    btnNum.Image = Properties.Resources.Search_White32;
                    btnNum.ImageAlign = ContentAlignment.MiddleRight;
                    btnNum.Text = Lang.Поиск;
                    btnNum.TextAlign = ContentAlignment.MiddleLeft;
                    btnNum.Name = "btn" + num;
                    btnNum.Click -= Btn_Click;
                    btnNum.Click += new EventHandler(btn_ClickSearch);
                    break;
                // The +1 and -1 keys, like the other coloured command keys below, send no
                // keystroke; they only raise ClickQuantityPlus or ClickQuantityMinus for the host.
                case "+1":
                    btnNum.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, 204);
                    btnNum.Text = num;
                    btnNum.Name = "btnNumQttyPlus";
                    btnNum.BackColor = Color.DarkOrange;
                    btnNum.ForeColor = Color.White;
                    btnNum.Click -= Btn_Click;
                    btnNum.Click += new EventHandler(btn_ClickQuantityPlus);
                    break;
                case "-1":
                    btnNum.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, 204);
                    btnNum.Text = num;
                    btnNum.Name = "btnNumQttyMinus";
                    btnNum.BackColor = Color.DarkOrange;
                    btnNum.ForeColor = Color.White;
                    btnNum.Click -= Btn_Click;
                    btnNum.Click += new EventHandler(btn_ClickQuantityMinus);
                    break;
                case "Quantity":
                    ttMain.SetToolTip(btnNum, Lang.УказатьКоличество);
                    // FrontDefault and WithSearch make Quantity double width next to Scale to fill
                    // a three-key row, with the first caption. Full and SlimVertical keep it
                    // single width and use the second caption.
                    if (TypeNumPad == ETypeNumPad.FrontDefault)
                    {
                        btnNum.Width = SizeButtons * 2;
                        btnNum.Text = Lang.КолВоЦифровойБлок;
                    }
                    else if (TypeNumPad == ETypeNumPad.WithSearch)
                    {
                        btnNum.Width = SizeButtons * 2;
                        btnNum.Text = Lang.КолВоЦифровойБлок;
                    }
                    else
                    {
                        btnNum.Text = Lang.КолВоЦифровойБлок2;
                    }
                    btnNum.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
                    btnNum.BackColor = Color.DarkOrange;
                    btnNum.ForeColor = Color.White;
                    btnNum.Click -= Btn_Click;
                    btnNum.Click += new EventHandler(btn_ClickQuantity);
                    break;
                case "Scale":
                    ttMain.SetToolTip(btnNum, Lang.GetScaleWeight);
                    btnNum.Image = Properties.Resources.ScaleWhite32;
                    btnNum.BackColor = Color.DarkOrange;
                    btnNum.ForeColor = Color.White;
                    btnNum.Click -= Btn_Click;
                    btnNum.Click += new EventHandler(btn_ClickScale);
                    break;
                case "Discount":
                    ttMain.SetToolTip(btnNum, Lang.УказатьСкидку);
                    btnNum.Image = Properties.Resources.Discount_White64;
                    btnNum.BackColor = Color.DimGray;
                    btnNum.ForeColor = Color.White;
                    btnNum.Click -= Btn_Click;
                    btnNum.Click += new EventHandler(btn_ClickDiscount);
                    break;
                case "DiscountReceipt":
                    ttMain.SetToolTip(btnNum, Lang.УказатьСкидкуНаЧек);
                    btnNum.Image = Properties.Resources.DiscountReceipt_White64;
                    btnNum.BackColor = Color.DimGray;
                    btnNum.ForeColor = Color.White;
                    btnNum.Click -= Btn_Click;
                    btnNum.Click += new EventHandler(btn_ClickDiscountReceipt);
                    break;
                case "Price":
                    btnNum.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
                    // Price stays single width in FrontDefault, WithSearch and SlimVertical, with
                    // SlimVertical using a third caption. In the remaining layout, Full, it
                    // doubles to finish the last row after Discount and DiscountReceipt.
                    if (TypeNumPad == ETypeNumPad.FrontDefault)
                    {
                        btnNum.Text = Lang.ЦенаЦифровойБлок;
                    }
                    else if (TypeNumPad == ETypeNumPad.WithSearch)
                    {
                        btnNum.Text = Lang.ЦенаЦифровойБлок;
                    }
                    else if (TypeNumPad == ETypeNumPad.SlimVertical)
                    {
                        btnNum.Text = Lang.ЦенаЦифровойБлокСПереносом;
                    }
                    else
                    {
                        btnNum.Width = SizeButtons * 2;
                        btnNum.Text = Lang.Price.ToUpper();
                    }
                    ttMain.SetToolTip(btnNum, Lang.ИзменитьЦену);
                    btnNum.BackColor = Color.DimGray;
                    btnNum.ForeColor = Color.White;
                    btnNum.Click -= Btn_Click;
                    btnNum.Click += new EventHandler(btn_ClickPrice);
                    break;
                case "OK":
                    btnNum.Image = Properties.Resources.OK_Black;
                    // OK is double width in the two Backspace layouts. In the measure layout it is
                    // triple width, so OK plus a double-width Cancel span the same five keys as
                    // each row of three digits and two value keys.
                    if (TypeNumPad == ETypeNumPad.OkCancelBackspace || TypeNumPad == ETypeNumPad.OkCancelBackspaceAdv)
                    {
                        btnNum.Width = SizeButtons * 2;
                    }
                    else if (TypeNumPad == ETypeNumPad.OkCancelBackspaceAdvMeasure)
                    {
                        btnNum.Width = SizeButtons * 3;
                    }
                    btnNum.BackColor = Color.DarkOrange;
                    btnNum.ForeColor = Color.White;
                    btnNum.Click -= Btn_Click;
                    btnNum.Click += new EventHandler(btn_ClickOK);
                    break;
                case "Cancel":
                    if (TypeNumPad == ETypeNumPad.OkCancelBackspaceAdvMeasure)
                    {
                        btnNum.Width = SizeButtons * 2;
                    }
                    btnNum.Image = Properties.Resources.CancelWhite48;
                    btnNum.BackColor = Color.FromArgb(64, 64, 64);
                    btnNum.ForeColor = Color.White;
                    btnNum.Click -= Btn_Click;
                    btnNum.Click += new EventHandler(btn_ClickCancel);
                    break;
                // Digit and value tokens land here. For value keys of the measure layout the token
                // is a decimal formatted with two places, and Tag keeps that token even when the
                // text below is changed to currency.
                default:
                    btnNum.Text = num;
                    btnNum.Tag = num;
                    if (isOtherColor)
                    {
                        if (IsBanknotes)
                        {
                            // The token was formatted with the current culture, so it parses back
                            // under it. C0 shows currency with no decimals: 1.75 displays as 2
                            // units of the culture's currency and 0.25 as 0. If parsing fails, the
                            // text stays the raw token.
                            if (decimal.TryParse(num, out decimal res))
                            {
                                btnNum.Text = res.ToString("C0");
                            }
                            btnNum.Font = new Font("Century Gothic", 12.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
                            // The background colour chosen here, YellowGreen for banknotes or
                            // NavajoWhite otherwise, is how RefreshTextAdvButton later finds these
                            // keys and knows which form they show.
                            btnNum.BackColor = Color.YellowGreen;
                        }
                        else
                        {
                            btnNum.Font = new Font("Century Gothic", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
                            btnNum.BackColor = Color.NavajoWhite;
                        }
                    }
                    break;
            }
            return btnNum;
        }        
        #endregion

        #region --- Load ---
        /// <summary>
        /// Full layout: 21 keys in six rows of four. The first three rows hold digits with +1, -1
        /// and Quantity on the right, then 0, separator, Backspace and Scale. Next comes "=" with
        /// the triple-width search key, then Discount, DiscountReceipt and a double-width Price.
        /// </summary>
        private void LoadTypeFull()
        {
            if (TypeNumPad != ETypeNumPad.Full)
            {
                return;
            }
            // With the default SizeButtons of 56 this is 336 pixels. HeightPanel only reports the
            // height; the control itself does not apply it.
            HeightPanel = SizeButtons * 6;
            flpNumPad.Controls.Clear();
            string[] buttons = new string[] { "7", "8", "9", "+1", "4", "5", "6", "-1", "1", "2", "3", "Quantity",
                                               "0", "Separator", "Backspace", "Scale", "=", "SearchSpecial", "Discount", "DiscountReceipt", "Price" };
            // Suspending layout batches the adds so the FlowLayoutPanel reflows once instead of
            // after every button.
            flpNumPad.SuspendLayout();
            foreach (string btn in buttons)
            {
                flpNumPad.Controls.Add(CreateButton(btn));
            }
            flpNumPad.ResumeLayout();
        }

        /// <summary>
        /// FrontDefault layout: 17 keys in six rows of three. Digits come first, then 0, separator
        /// and Backspace, then double-width Quantity with Scale, then Price, Discount and
        /// DiscountReceipt.
        /// </summary>
        private void LoadTypeFrontDefault()
        {
            if (TypeNumPad != ETypeNumPad.FrontDefault)
            {
                return;
            }
            HeightPanel = SizeButtons * 6;
            flpNumPad.Controls.Clear();
            string[] buttons = new string[] { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", "Separator", "Backspace", "Quantity", "Scale",
                                              "Price", "Discount", "DiscountReceipt" };
            flpNumPad.SuspendLayout();
            foreach (string btn in buttons)
            {
                flpNumPad.Controls.Add(CreateButton(btn));
            }
            flpNumPad.ResumeLayout();
        }

        /// <summary>
        /// One column of five command keys and no digits, so this layout only raises host events
        /// and never types.
        /// </summary>
        private void LoadTypeSlimVertical()
        {
            if (TypeNumPad != ETypeNumPad.SlimVertical)
            {
                return;
            }
            HeightPanel = SizeButtons * 5;
            flpNumPad.Controls.Clear();
            string[] buttons = new string[] { "Scale", "Quantity", "Price", "Discount", "DiscountReceipt" };
            flpNumPad.SuspendLayout();
            foreach (string btn in buttons)
            {
                flpNumPad.Controls.Add(CreateButton(btn));
            }
            flpNumPad.ResumeLayout();
        }

        /// <summary>
        /// WithSearch layout: 19 keys in seven rows. "=" is typed as a character by the default
        /// branch of Btn_Click, while the search key raises ClickSearch.
        /// </summary>
        private void LoadTypeSearch()
        {
            if (TypeNumPad != ETypeNumPad.WithSearch)
            {
                return;
            }
            HeightPanel = SizeButtons * 7;
            flpNumPad.Controls.Clear();
            string[] buttons = new string[] { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", "Separator", "Backspace", "=", "SearchSpecial", "Quantity",
                                              "Scale", "Price", "Discount", "DiscountReceipt" };
            flpNumPad.SuspendLayout();
            foreach (string btn in buttons)
            {
                flpNumPad.Controls.Add(CreateButton(btn));
            }
            flpNumPad.ResumeLayout();
        }

        /// <summary>
        /// PIN has Clear in place of the separator. Clear empties activeTextBox rather than sending
        /// a key. Twelve keys fill four rows of three.
        /// </summary>
        private void LoadTypePin()
        {
            if (TypeNumPad != ETypeNumPad.PIN)
            {
                return;
            }
            HeightPanel = SizeButtons * 4;
            flpNumPad.Controls.Clear();
            string[] buttons = new string[] { "7", "8", "9", "4", "5", "6", "1", "2", "3", "Clear", "0", "Backspace" };
            flpNumPad.SuspendLayout();
            foreach (string btn in buttons)
            {
                flpNumPad.Controls.Add(CreateButton(btn));
            }
            flpNumPad.ResumeLayout();
        }

        /// <summary>
        /// Numeric is the default type: digits, 0, separator and Backspace in four rows, 224 pixels
        /// high at the default key size.
        /// </summary>
        private void LoadTypeNumeric()
        {
            if (TypeNumPad != ETypeNumPad.Numeric)
            {
                return;
            }
            HeightPanel = SizeButtons * 4;
            flpNumPad.Controls.Clear();
            string[] buttons = new string[] { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", "Separator", "Backspace" };
            flpNumPad.SuspendLayout();
            foreach (string btn in buttons)
            {
                flpNumPad.Controls.Add(CreateButton(btn));
            }
            flpNumPad.ResumeLayout();
        }

        /// <summary>
        /// Digits run in ascending order starting from 1, with "_5" so 5 types at once; OK and
        /// Cancel complete the fourth row after 0.
        /// </summary>
        private void LoadTypeOkCancel()
        {
            if (TypeNumPad != ETypeNumPad.OkCancel)
            {
                return;
            }
            HeightPanel = SizeButtons * 4;
            flpNumPad.Controls.Clear();
            string[] buttons = new string[] { "1", "2", "3", "4", "_5", "6", "7", "8", "9", "0", "OK", "Cancel" };
            flpNumPad.SuspendLayout();
            foreach (string btn in buttons)
            {
                flpNumPad.Controls.Add(CreateButton(btn));
            }
            flpNumPad.ResumeLayout();
        }

        /// <summary>
        /// Same as OkCancel plus a double-width Backspace, which pushes OK and Cancel down to a
        /// fifth row.
        /// </summary>
        private void LoadTypeOkCancelBackspace()
        {
            if (TypeNumPad != ETypeNumPad.OkCancelBackspace)
            {
                return;
            }
            HeightPanel = SizeButtons * 5;
            flpNumPad.Controls.Clear();
            string[] buttons = new string[] { "1", "2", "3", "4", "_5", "6", "7", "8", "9", "0", "Backspace", "OK", "Cancel" };
            flpNumPad.SuspendLayout();
            foreach (string btn in buttons)
            {
                flpNumPad.Controls.Add(CreateButton(btn));
            }
            flpNumPad.ResumeLayout();
        }

        /// <summary>
        /// Adds the separator key, which shows AdvButton and follows IsEnabledAdvButton in this
        /// type only. 0, separator and Backspace share row four; double-width OK with Cancel make
        /// row five.
        /// </summary>
        private void LoadTypeOkCancelBackspaceAdv()
        {
            if (TypeNumPad != ETypeNumPad.OkCancelBackspaceAdv)
            {
                return;
            }
            HeightPanel = SizeButtons * 5;
            flpNumPad.Controls.Clear();
            string[] buttons = new string[] { "1", "2", "3", "4", "_5", "6", "7", "8", "9", "0", "Separator", "Backspace", "OK", "Cancel" };
            flpNumPad.SuspendLayout();
            foreach (string btn in buttons)
            {
                flpNumPad.Controls.Add(CreateButton(btn));
            }
            flpNumPad.ResumeLayout();
        }

        /// <summary>
        /// Measure layout: five keys per row, three digits followed by two value keys taken from
        /// AdvNumButtons. The last row is triple-width OK and double-width Cancel, giving five rows
        /// in all.
        /// </summary>
        private void LoadTypeOkCancelBackspaceAdvMeasure()
        {
            if (TypeNumPad != ETypeNumPad.OkCancelBackspaceAdvMeasure)
            {
                return;
            }
            HeightPanel = SizeButtons * 5;
            flpNumPad.Controls.Clear();
            // The default list "0.25;0.75;..." splits into eight entries. Only the first eight are
            // read. Missing, empty or unparsable entries leave 0 in temp and show as zero with two
            // decimals.
            string[] advNum = AdvNumButtons.Split(';');
            decimal[] temp = new decimal[8];
            for (int i = 0; i < advNum.Length; i++)
            {
                if (i > 7)
                {
                    break;
                }
                // ChangeSeparator turns both "," and "." into the culture separator, so "0.25"
                // also parses in a comma culture. The TryParse result is not checked, because a
                // failed parse already leaves val at 0.
                decimal.TryParse(ChangeSeparator(advNum[i]), out decimal val);
                temp[i] = val;
            }
            (string, bool)[] buttons = new (string, bool)[] { ($"1", false), ($"2", false), ($"3", false), ($"{temp[0]:F2}", true), ($"{temp[1]:F2}", true),
                                             ($"4", false), ($"_5", false), ($"6", false), ($"{temp[2]:F2}", true), ($"{temp[3]:F2}", true),
                                             ($"7", false), ($"8", false), ($"9", false), ($"{temp[4]:F2}", true), ($"{temp[5]:F2}", true),
                                             ($"0", false), ("Separator", false), ("Backspace", false), ($"{temp[6]:F2}", true), ($"{temp[7]:F2}", true),
                                             ("OK", false), ("Cancel", false) };
            flpNumPad.SuspendLayout();
            // Only the value keys are passed with isOtherColor true, so they alone get the
            // "btnAdvNum" name and the colour chosen by IsBanknotes.
            foreach ((string name, bool isOtherColor) in buttons)
            {
                flpNumPad.Controls.Add(CreateButton(name, isOtherColor));
            }
            flpNumPad.ResumeLayout();
        }

        #endregion

        #region --- Smart methods ---

        /// <summary>
        /// Switches every value key between plain and banknote display without rebuilding the
        /// panel. Keys are found by background colour, NavajoWhite for plain and YellowGreen for
        /// banknote, and each found key takes the next value from AdvNumButtons in panel order. The
        /// method reverses the current state instead of reading IsBanknotes, so each call flips the
        /// display once. Names keep their "btnAdvNum" prefix, so clicks still raise ClickAdvButton.
        /// </summary>
        public void RefreshTextAdvButton()
        {
            flpNumPad.SuspendLayout();
            string[] advNum = AdvNumButtons.Split(';');
            decimal[] temp = new decimal[8];
            // Same parsing as the measure loader: at most eight values, and zero for any that are
            // missing or unparsable.
            for (int i = 0; i < advNum.Length; i++)
            {
                if (i > 7)
                {
                    break;
                }
                decimal.TryParse(ChangeSeparator(advNum[i]), out decimal val);
                temp[i] = val;
            }
            int index = 0;
            // In the layouts built here only value keys carry these two colours, so index advances
            // at most eight times, once per value key of the measure layout.
            foreach (object control in flpNumPad.Controls)
            {
                if (control is Button btn)
                {
                    if (btn.BackColor == Color.NavajoWhite)
                    {
                        btn.BackColor = Color.YellowGreen;
                        // Banknote form: the text is currency with no decimals and Tag is the
                        // value's default string. For example, 0.75 shows as 1 unit with Tag
                        // "0.75" written with the culture separator.
                        btn.Text = temp[index].ToString("C0");
                        btn.Tag = temp[index].ToString();
                        btn.Font = new Font("Century Gothic", 12.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
                        index++;
                    }
                    else if (btn.BackColor == Color.YellowGreen)
                    {
                        btn.BackColor = Color.NavajoWhite;
                        // Plain form uses the decimal's default string, not the two-decimal format
                        // the loader used, so a list entry of 0.5 reads "0.5" here but "0.50"
                        // after a rebuild.
                        btn.Text = temp[index].ToString();
                        btn.Tag = temp[index].ToString();
                        btn.Font = new Font("Century Gothic", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
                        index++;
                    }
                }
            }
            flpNumPad.ResumeLayout();
        }

        /// <summary>Заменяет запятую и точку на разделитель текущей культуры.</summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string ChangeSeparator(string text)
        {
            // Null or blank input becomes empty, which decimal.TryParse rejects, so the caller's
            // value stays 0.
            if (string.IsNullOrWhiteSpace(text))
            {
                return string.Empty;
            }
            // Both characters map to the same separator, so group separators do not survive. Under
            // a dot culture, "1,000.5" becomes "1.000.5", fails to parse and yields 0.
            return text.Replace(",", separator).Replace(".", separator);
        }

        #endregion

        #endregion

        #region --- Обработка собтий компонентов ---
        /// <summary>Событие возникает при отпускании мыши на цифры.</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_MouseUp(object sender, MouseEventArgs e)
        {
            // Btn_MouseDown creates and starts this stopwatch earlier in the same press, so
            // Elapsed here is the press duration.
            mousePress.Stop();
            // A press of 500 ms or longer replaces the 5 with the keypad minus key when
            // IsFiveSubtract is set, and with a percent sign otherwise. The braces are SendKeys
            // escapes, needed because a bare % means Alt.
            if (mousePress.ElapsedMilliseconds >= 500)
            {
                fiveButton = IsFiveSubtract ? "{Subtract}" : "{%}";
            }
            // Reset zeroes the elapsed time so the next press is measured from scratch instead of
            // adding to this one.
            mousePress.Reset();
            // SendKeys.Send types into the control that currently has keyboard focus, which is not
            // necessarily activeTextBox.
            SendKeys.Send(fiveButton);
        }

        /// <summary>Событие возникает при нажатии мыши  на цифры.</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_MouseDown(object sender, MouseEventArgs e)
        {
            if (mousePress == null)
            {
                mousePress = new Stopwatch();
            }

            mousePress.Start();
            // Restoring "5" on every press keeps a previous long press from leaving its substitute
            // key in place.
            fiveButton = "5";
        }

        /// <summary>Возникает при нажатии на кнопки цифрового блока.</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Click(object sender, EventArgs e)
        {
            // Dispatch is by the Name CreateButton gave each key, not by its caption.
            Button btn = (Button)sender;
            switch (btn.Name)
            {
                case "btnBackspace":
                    SendKeys.Send("{BACKSPACE}");
                    break;
                case "btnClear":
                    // Clear acts only when activeTextBox is a KryptonMaskedTextBox; when it is
                    // null or any other control, nothing happens.
                    if (activeTextBox is KryptonMaskedTextBox mtb) mtb.Clear();
                    break;
                case "btnSeparator":
                    // "+" is the Shift prefix in SendKeys syntax, so it is sent as the keypad
                    // {ADD} key. Any other text, such as the culture separator or an AdvButton
                    // value, is passed unchanged and read in SendKeys syntax.
                    if (btn.Text == "+")
                    {
                        SendKeys.Send("{ADD}");
                    }
                    else
                    {
                        SendKeys.Send(btn.Text);
                    }
                    break;
                // Names in this group reach a break and send nothing. The underlined 5 types from
                // Btn_MouseUp instead, and the search key is wired to btn_ClickSearch by
                // CreateButton.
                case "btnNum5":
                case "btnSearchSpecial":
                case "btnNumPlus":
                case "btnNumMinus":
                case "btnNumScale":
                case "btnNumQuantity":
                    break;
                default:
                    // Value keys of the measure layout do not type. ClickAdvButton receives the
                    // clicked button as sender, so a handler can read its Tag or Text.
                    if (btn.Name.StartsWith("btnAdv"))
                    {
                        OnClickAdvButton(sender, e);
                        break;
                    }
                    // Digits, "_5" and "=" arrive here and send their Tag, which CreateButton sets
                    // for each of them.
                    SendKeys.Send(btn.Tag.ToString());
                    break;
            }
        }

        /// <summary>Стоимость товара</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ClickPrice(object sender, EventArgs e)
        {
            // This handler and the ones after it only forward the click, with the button as
            // sender, to the matching public event; none of them sends a keystroke or touches
            // activeTextBox.
            ClickPrice?.Invoke(sender, e);
        }

        /// <summary>Скидка на товар</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ClickDiscount(object sender, EventArgs e)
        {
            ClickDiscount?.Invoke(sender, e);
        }

        /// <summary>Скидка на чек</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ClickDiscountReceipt(object sender, EventArgs e)
        {
            ClickDiscountReceipt?.Invoke(sender, e);
        }

        /// <summary>Количество товара</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ClickQuantity(object sender, EventArgs e)
        {
            ClickQuantity?.Invoke(sender, e);
        }

        /// <summary>+1</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ClickQuantityPlus(object sender, EventArgs e)
        {
            ClickQuantityPlus?.Invoke(sender, e);
        }

        /// <summary>-1</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ClickQuantityMinus(object sender, EventArgs e)
        {
            ClickQuantityMinus?.Invoke(sender, e);
        }

        /// <summary>Весы</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ClickScale(object sender, EventArgs e)
        {
            ClickScale?.Invoke(sender, e);
        }

        /// <summary>Кнопка поиск</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ClickSearch(object sender, EventArgs e)
        {
            ClickSearch?.Invoke(sender, e);
        }

        /// <summary>Ok</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ClickOK(object sender, EventArgs e)
        {
            ClickOK?.Invoke(sender, e);
        }

        /// <summary>Cancel</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ClickCancel(object sender, EventArgs e)
        {
            ClickCancel?.Invoke(sender, e);
        }
        #endregion

        /// <summary>
        /// Типы цифрового блока.
        /// </summary>
        public enum ETypeNumPad
        {
            /// <summary>Полный цифровой блок со всеми кнопками.</summary>
            Full = 0,
            /// <summary>Цифровой блок с кнопкой поиск.</summary>
            WithSearch = 1,
            /// <summary>Цифровой блок для FrontEnd.</summary>
            FrontDefault = 2,
            /// <summary>Цифровой блок с кнопками ОК, Cancel.</summary>
            OkCancel = 3,
            /// <summary>Цифровой блок с кнопками ОК, Cancel, Backspace.</summary>
            OkCancelBackspace = 4,
            /// <summary>Только цифровые кнопки для ввода десятичных чисел.</summary>
            Numeric = 5,
            /// <summary>Цифровой блок с кнопками ОК, Cancel, Backspace, дополнительная кнопка.</summary>
            OkCancelBackspaceAdv = 6,
            /// <summary>Цифровой блок с с кнопками ОК, Cancel, Backspace, дополнительными цифровыми кнопками.</summary>
            OkCancelBackspaceAdvMeasure = 7,
            /// <summary>Узкий вертикальный блок с кнопками весов, количества, цены и скидок.</summary>
            SlimVertical = 8,
            /// <summary>Только цифровые кнопки для ввода PIN.</summary>
            PIN = 9
        }

        #region --- Свойства ---
        /// <summary>Тип цифрового блока.</summary>
        [Description("Тип цифрового блока")]
        [Category("MiDays")]
        public ETypeNumPad TypeNumPad
        {
            get => typeNumPad;
            set
            {
                // The setter raises ChangeTypeNumPad on every assignment, even of the same value.
                // After Load this rebuilds the whole panel, so button states such as Enabled or
                // the refreshed value-key texts are recreated from the current properties.
                typeNumPad = value;
                OnChangeTypeNumPad(new EventArgs());
            }
        }

        /// <summary>Указывает что кнопка (5) заменяется на вычитание.</summary>
        [Description("Замена дополнительного действия на вычитание")]
        [Category("MiDays")]
        public bool IsFiveSubtract { get; set; } = false;

        /// <summary>
        /// Указывает включена ли дополнительная кнопка
        /// </summary>
        [Description("Указывает включена ли дополнительная кнопка")]
        [Category("MiDays")]
        public bool IsEnabledAdvButton { get; set; } = true;

        /// <summary>Дополнительная кнопка.</summary>
        [Description("Значение для универсальной кнопки")]
        [Category("MiDays")]
        public string AdvButton
        {
            get => advButton;
            set 
            { 
                // Updates a visible separator key at once; CreateButton also reads the value on
                // every later rebuild.
                advButton = value; 
                SetSeparator(); 
            }
        }

        /// <summary>Указывает представление дополнительных цифровых кнопок в виде банкнот, надн.</summary>
        [Description("Дополнительные цифровые кнопки в виде банкнот")]
        [Category("MiDays")]
        public bool IsBanknotes { get; set; } = false;

        /// <summary>
        /// Перечисление дополнительных цифровых кнопок через ";"
        /// </summary>
        [Description("Дополнительные цифровые кнопки")]
        [Category("MiDays")]
        public string AdvNumButtons { get; set; } = "0.25;0.75;0.33;1.25;0.4;1.5;0.5;1.75";

        #endregion

        #region --- События элемента ---
        /// <summary>Событие возникает при нажатии кнопки поиск, если такая присутствует в выбранном типе цифрового блока.</summary>
        [Description("Событие возникает при нажатии кнопки поиск, если такая присутствует в выбранном типе цифрового блока")]
        [Category("MiDays")]
        public event EventHandler ClickSearch;

        /// <summary>Событие возникает при нажатии кнопки +1, если такая присутствует в выбранном типе цифрового блока.</summary>
        [Description("Событие возникает при нажатии кнопки +1, если такая присутствует в выбранном типе цифрового блока")]
        [Category("MiDays")]
        public event EventHandler ClickQuantityPlus;

        /// <summary>Событие возникает при нажатии кнопки -1, если такая присутствует в выбранном типе цифрового блока.</summary>
        [Description("Событие возникает при нажатии кнопки -1, если такая присутствует в выбранном типе цифрового блока")]
        [Category("MiDays")]
        public event EventHandler ClickQuantityMinus;

        /// <summary>Событие возникает при нажатии кнопки количество, если такая присутствует в выбранном типе цифрового блока.</summary>
        [Description("Событие возникает при нажатии кнопки количество, если такая присутствует в выбранном типе цифрового блока")]
        [Category("MiDays")]
        public event EventHandler ClickQuantity;

        /// <summary>Событие возникает при нажатии кнопки весов, если такая присутствует в выбранном типе цифрового блока.</summary>
        [Description("Событие возникает при нажатии кнопки весов, если такая присутствует в выбранном типе цифрового блока")]
        [Category("MiDays")]
        public event EventHandler ClickScale;

        /// <summary>Событие возникает при нажатии кнопки скидка, если такая присутствует в выбранном типе цифрового блока.</summary>
        [Description("Событие возникает при нажатии кнопки скидка, если такая присутствует в выбранном типе цифрового блока")]
        [Category("MiDays")]
        public event EventHandler ClickDiscount;

        /// <summary>Событие возникает при нажатии кнопки скидка на чек, если такая присутствует в выбранном типе цифрового блока.</summary>
        [Description("Событие возникает при нажатии кнопки скидка на чек, если такая присутствует в выбранном типе цифрового блока")]
        [Category("MiDays")]
        public event EventHandler ClickDiscountReceipt;

        /// <summary>Событие возникает при нажатии кнопки цена, если такая присутствует в выбранном типе цифрового блока.</summary>
        [Description("Событие возникает при нажатии кнопки цена, если такая присутствует в выбранном типе цифрового блока")]
        [Category("MiDays")]
        public event EventHandler ClickPrice;

        /// <summary>Событие возникает при нажатии кнопки ОК, если такая присутствует в выбранном типе цифрового блока.</summary>
        [Description("Событие возникает при нажатии кнопки ОК, если такая присутствует в выбранном типе цифрового блока")]
        [Category("MiDays")]
        public event EventHandler ClickOK;

        /// <summary>Событие возникает при нажатии кнопки ОТМЕНА, если такая присутствует в выбранном типе цифрового блока.</summary>
        [Description("Событие возникает при нажатии кнопки ОТМЕНА, если такая присутствует в выбранном типе цифрового блока")]
        [Category("MiDays")]
        public event EventHandler ClickCancel;
        #endregion

        #region --- Компоненты ---
        /// <summary>
        /// components owns ttMain, so the Dispose override releases the tooltip; flpNumPad and its
        /// buttons belong to the control tree and are disposed with the control.
        /// </summary>
        private IContainer components;
        private FlowLayoutPanel flpNumPad;
        private ToolTip ttMain;

        /// <summary>Освобождает используемые ресурсы.</summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// flpNumPad docks to fill and auto-sizes, the control grows and shrinks to its content,
        /// and automatic scaling is off, so keys keep exactly SizeButtons pixels. Load is hooked
        /// here so the first layout is built when the control loads.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            flpNumPad = new FlowLayoutPanel();
            ttMain = new ToolTip(components);
            SuspendLayout();
            // 
            // flpNumPad
            // 
            flpNumPad.AutoSize = true;
            flpNumPad.BackColor = Color.FromArgb(64, 64, 64);
            flpNumPad.Dock = DockStyle.Fill;
            flpNumPad.Location = new Point(0, 0);
            flpNumPad.Margin = new Padding(0);
            flpNumPad.Name = "flpNumPad";
            flpNumPad.Size = new Size(56, 56);
            flpNumPad.TabIndex = 10;
            // 
            // TeltaRexNumPad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(flpNumPad);
            DoubleBuffered = true;
            Name = "TeltaRexNumPad";
            Size = new Size(56, 56);
            Load += new EventHandler(MiDaysNumPad_Load);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
