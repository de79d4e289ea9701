/*
 * A modal dialog for editing a GoodBarcode's barcode text, measure and ratio. The constructor
 * builds the controls, applies the localized captions and binds the measure list. Load then copies
 * the object's values into the controls. Save checks the barcode, copies the control values back
 * and returns OK; close returns Cancel.
 */
using LormeVan.BusinesLogic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.UI.Components;
using LormeVan.Resources;

namespace LormeVan.UI
{
    /// <summary>
    /// Edits the passed GoodBarcode in place; only the save button writes to it, and only after the
    /// barcode check passes.
    /// </summary>
    public class FBarcodeEdit : ThemeForm
    {
        //Объект штриход для редакции
        private GoodBarcode goodBarcode;

        private IContainer components;
        private TableLayoutPanel tlpCommon;
        private Label lblMeasure;
        private NumericUpDown nudRatio;
        private ComboBox cbMeasure;
        private Label lblRatio;
        private Label lblHelp;
        private TableLayoutPanel tlpForm;
        private FlowLayoutPanel flpTop;
        private KryptonButton kbSave;
        private KryptonButton kbClose;
        private KryptonGroupBox kgbBarcode;
        private KryptonTextBox ktbBarcode;
        private KryptonGroupBox kgbMain;

        public FBarcodeEdit(GoodBarcode goodBarcode)
        {
            ApplicationLog.Add(Lang.ОткрытаФормаИзмененияШтрихкодаВКарточкеТовара);
            this.goodBarcode = goodBarcode;
            InitializeComponent();
            // Runs after InitializeComponent, so the Lang strings replace the Russian captions the
            // designer assigned.
            TranslateUI();

            // Bound here, before Load runs, so that setting Text in Load can select the item with
            // the matching ShortName.
            this.cbMeasure.DataSource = TeltaRexData.Measures.ToList();
            // "ID" and "ShortName" must match property names on the measure objects, or binding
            // fails at runtime.
            this.cbMeasure.ValueMember = "ID";
            this.cbMeasure.DisplayMember = "ShortName";
        }
        /// <summary>
        /// Задать язык формы
        /// </summary>
        private void TranslateUI()
        {
            kbClose.Text = Lang.Закрыть;
            kbSave.Text = Lang.СохранитьИЗакрыть;
            kgbBarcode.Text = Lang.Barcode;
            lblMeasure.Text = Lang.ЕдИзмерения;
            lblRatio.Text = Lang.Коэффициент;
            lblHelp.Text = Lang.ЕслиДляШтрихкодаУказанКоэффициентОтличныйОтПриВыбореТовараПоШтрихкодуКоличествоБудетУстановленоСогласноКоэффициенту;
            this.Text = Lang.ИзменениеШтрихкода;
        }

        private void FBarcodeEdit_Load(object sender, EventArgs e)
        {
            ktbBarcode.Text = goodBarcode.Barcode;
            // Runs after the constructor's binding, so the measure list is already in place when
            // Text is set.
            this.cbMeasure.Text = goodBarcode.Measure;
            // Throws if Ratio lies outside the control's range of 0.001 to 100000.
            this.nudRatio.Value = goodBarcode.Ratio;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only null or empty text is refused; text made of spaces passes.
            if (string.IsNullOrEmpty(this.ktbBarcode.Text))
            {
                AppLogs.MessageLog(Lang.ШтрихкодЯвляетсяОбязательнымПолемИНеМожетБытьПустым, ELogStatus.Warning, true);
                // DialogResult stays unset, so the dialog stays open.
                return;
            }

            // The text is stored exactly as typed, with any surrounding spaces kept.
            goodBarcode.Barcode = this.ktbBarcode.Text;
            // Stores the shown ShortName or the typed text, not the measure ID.
            goodBarcode.Measure = this.cbMeasure.Text;
            goodBarcode.Ratio = this.nudRatio.Value;

            // Logged after the assignments, so the entry records the values actually written to
            // goodBarcode.
            ApplicationLog.Add(Lang.ПодтвержденыДанныеДляИзмененияПоШтрихкоду, goodBarcode.Barcode, goodBarcode.Measure, goodBarcode.Ratio);
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // goodBarcode is written only in btnSave_Click, so closing leaves it exactly as it was
            // passed in.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons sit in the top row, the barcode, measure and ratio in the middle, and the
        /// help text at the bottom. In the nudRatio Minimum, 196608 is 3 shifted left 16 bits,
        /// which sets a decimal scale of 3, so the value 1 becomes 0.001.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FBarcodeEdit));
            this.tlpCommon = new TableLayoutPanel();
            this.kgbBarcode = new KryptonGroupBox();
            this.ktbBarcode = new KryptonTextBox();
            this.lblMeasure = new Label();
            this.nudRatio = new NumericUpDown();
            this.cbMeasure = new ComboBox();
            this.lblRatio = new Label();
            this.lblHelp = new Label();
            this.tlpForm = new TableLayoutPanel();
            this.flpTop = new FlowLayoutPanel();
            this.kbSave = new KryptonButton();
            this.kbClose = new KryptonButton();
            this.kgbMain = new KryptonGroupBox();
            this.tlpCommon.SuspendLayout();
            ((ISupportInitialize)(this.kgbBarcode)).BeginInit();
            ((ISupportInitialize)(this.kgbBarcode.Panel)).BeginInit();
            this.kgbBarcode.Panel.SuspendLayout();
            this.kgbBarcode.SuspendLayout();
            ((ISupportInitialize)(this.nudRatio)).BeginInit();
            this.tlpForm.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((ISupportInitialize)(this.kgbMain)).BeginInit();
            ((ISupportInitialize)(this.kgbMain.Panel)).BeginInit();
            this.kgbMain.Panel.SuspendLayout();
            this.kgbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpCommon
            // 
            this.tlpCommon.BackColor = Color.Transparent;
            this.tlpCommon.ColumnCount = 2;
            this.tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpCommon.Controls.Add(this.kgbBarcode, 0, 0);
            this.tlpCommon.Controls.Add(this.lblMeasure, 0, 1);
            this.tlpCommon.Controls.Add(this.nudRatio, 1, 2);
            this.tlpCommon.Controls.Add(this.cbMeasure, 0, 2);
            this.tlpCommon.Controls.Add(this.lblRatio, 1, 1);
            this.tlpCommon.Dock = DockStyle.Fill;
            this.tlpCommon.Location = new Point(0, 0);
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.RowCount = 4;
            this.tlpCommon.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.tlpCommon.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpCommon.RowStyles.Add(new RowStyle());
            this.tlpCommon.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpCommon.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpCommon.Size = new Size(318, 105);
            this.tlpCommon.TabIndex = 13;
            // 
            // kgbBarcode
            // 
            this.tlpCommon.SetColumnSpan(this.kgbBarcode, 2);
            this.kgbBarcode.Dock = DockStyle.Fill;
            this.kgbBarcode.Location = new Point(3, 3);
            this.kgbBarcode.Name = "kgbBarcode";
            this.kgbBarcode.Panel.Controls.Add(this.ktbBarcode);
            this.kgbBarcode.Size = new Size(312, 50);
            this.kgbBarcode.StateCommon.Back.Color1 = Color.White;
            this.kgbBarcode.TabIndex = 15;
            this.kgbBarcode.Values.Heading = "Штрихкод";
            // 
            // ktbBarcode
            // 
            this.ktbBarcode.Dock = DockStyle.Fill;
            this.ktbBarcode.Location = new Point(0, 0);
            this.ktbBarcode.Name = "ktbBarcode";
            this.ktbBarcode.Size = new Size(308, 23);
            this.ktbBarcode.StateCommon.Border.Draw = InheritBool.False;
            this.ktbBarcode.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.ktbBarcode.TabIndex = 0;
            // 
            // lblMeasure
            // 
            this.lblMeasure.Dock = DockStyle.Fill;
            this.lblMeasure.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblMeasure.Location = new Point(3, 56);
            this.lblMeasure.Name = "lblMeasure";
            this.lblMeasure.Size = new Size(153, 20);
            this.lblMeasure.TabIndex = 15;
            this.lblMeasure.Text = "Ед. измерения";
            this.lblMeasure.TextAlign = ContentAlignment.BottomLeft;
            // 
            // nudRatio
            // 
            this.nudRatio.BorderStyle = BorderStyle.FixedSingle;
            this.nudRatio.DecimalPlaces = 3;
            this.nudRatio.Dock = DockStyle.Fill;
            this.nudRatio.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.nudRatio.Location = new Point(162, 79);
            this.nudRatio.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudRatio.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudRatio.Name = "nudRatio";
            this.nudRatio.Size = new Size(153, 22);
            this.nudRatio.TabIndex = 16;
            this.nudRatio.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cbMeasure
            // 
            this.cbMeasure.Dock = DockStyle.Fill;
            this.cbMeasure.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.cbMeasure.FormattingEnabled = true;
            this.cbMeasure.Location = new Point(3, 79);
            this.cbMeasure.Name = "cbMeasure";
            this.cbMeasure.Size = new Size(153, 22);
            this.cbMeasure.TabIndex = 17;
            // 
            // lblRatio
            // 
            this.lblRatio.Dock = DockStyle.Fill;
            this.lblRatio.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblRatio.Location = new Point(162, 56);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new Size(153, 20);
            this.lblRatio.TabIndex = 18;
            this.lblRatio.Text = "Коэффициент";
            this.lblRatio.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblHelp
            // 
            this.lblHelp.BackColor = Color.Transparent;
            this.lblHelp.Dock = DockStyle.Fill;
            this.lblHelp.Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblHelp.Location = new Point(3, 167);
            this.lblHelp.Margin = new Padding(3, 0, 3, 3);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new Size(322, 53);
            this.lblHelp.TabIndex = 19;
            this.lblHelp.Text = "Если для штрихкода указан коэффициент отличный от 1, при выборе товара по штрихкоду, количество будет установлено согласно коэффициенту.";
            this.lblHelp.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tlpForm
            // 
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.flpTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgbMain, 0, 1);
            this.tlpForm.Controls.Add(this.lblHelp, 0, 2);
            this.tlpForm.Dock = DockStyle.Fill;
            this.tlpForm.Location = new Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 3;
            this.tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.tlpForm.Size = new Size(328, 223);
            this.tlpForm.TabIndex = 14;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = Color.Transparent;
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = DockStyle.Fill;
            this.flpTop.Location = new Point(0, 0);
            this.flpTop.Margin = new Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new Size(328, 50);
            this.flpTop.TabIndex = 76;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = Cursors.Hand;
            this.kbSave.Location = new Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = Color.White;
            this.kbSave.OverrideDefault.Border.Color1 = Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            this.kbSave.Size = new Size(202, 44);
            this.kbSave.StateCommon.Back.Color1 = Color.White;
            this.kbSave.StateCommon.Back.Color2 = Color.White;
            this.kbSave.StateCommon.Border.Color1 = Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.kbSave.StateTracking.Back.Color1 = Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = Cursors.Hand;
            this.kbClose.Location = new Point(211, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new EventHandler(this.btnCancel_Click);
            // 
            // kgbMain
            // 
            this.kgbMain.Dock = DockStyle.Fill;
            this.kgbMain.Location = new Point(3, 53);
            this.kgbMain.Name = "kgbMain";
            this.kgbMain.Panel.Controls.Add(this.tlpCommon);
            this.kgbMain.Size = new Size(322, 111);
            this.kgbMain.StateCommon.Back.Color1 = Color.White;
            this.kgbMain.TabIndex = 77;
            this.kgbMain.Values.Heading = "";
            // 
            // FBarcodeEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(242, 242, 249);
            this.ClientSize = new Size(334, 226);
            this.Controls.Add(this.tlpForm);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FBarcodeEdit";
            this.Padding = new Padding(3, 0, 3, 3);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Изменение штрихкода";
            this.Load += new EventHandler(this.FBarcodeEdit_Load);
            this.tlpCommon.ResumeLayout(false);
            ((ISupportInitialize)(this.kgbBarcode.Panel)).EndInit();
            this.kgbBarcode.Panel.ResumeLayout(false);
            this.kgbBarcode.Panel.PerformLayout();
            ((ISupportInitialize)(this.kgbBarcode)).EndInit();
            this.kgbBarcode.ResumeLayout(false);
            ((ISupportInitialize)(this.nudRatio)).EndInit();
            this.tlpForm.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((ISupportInitialize)(this.kgbMain.Panel)).EndInit();
            this.kgbMain.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kgbMain)).EndInit();
            this.kgbMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
