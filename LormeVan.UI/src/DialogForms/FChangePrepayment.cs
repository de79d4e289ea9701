/*
 * A modal dialog that changes a partner's prepayment balance by a signed amount: a positive value
 * credits it under the chosen payment type, and a negative value debits it. The constructor calls
 * the static loaders before building the controls, then binds the payment types and shows the
 * partner with their balance. The save button and F9 both run Apply, which validates, may print a
 * fiscal receipt, stores the record and logs it. Escape and the close button cancel.
 */
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.UI.Components;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI.DialogForms
{
  public class FChangePrepayment : Form
  {
    private Partner_v3 partner;
    /// <summary>
    /// Shown in lblPartner and used in Apply as the upper bound for the absolute value of a debit.
    /// </summary>
    private decimal prepaymentSum;

    private IContainer components;
    private TeltaRexNumPad mdNumPad;
    private TableLayoutPanel tlpMain;
    private Label lblPartner;
    private Label lblAmount;
    private TextBox tbSum;
    private TableLayoutPanel tlpLeft;
    private Label lblPaymentType;
    private ComboBox cbPaymentType;
    private Label lblNote;
    private TextBox tbNote;
    private TableLayoutPanel tlpForm;
    private FlowLayoutPanel flpTop;
    private KryptonButton kbSave;
    private KryptonButton kbClose;
    private KryptonGroupBox kgbNumPad;
    private KryptonGroupBox kgbLeft;
    /// <summary>
    /// Public, so code outside the dialog can set or read it. Apply only checks it for credits.
    /// </summary>
    public KryptonCheckButton kcbPrintFP;

    public FChangePrepayment(Partner_v3 partner)
    {
      this.partner = partner;
      // PaymentsTypes.AllTypes is read below for the combo box, so GetAll has to run first.
      PaymentsTypes.GetAll(false);
      prepaymentSum = Prepayment.GetSum(partner.ID, 0);
      Object_v3.GetObjects();
      Organization_v3.GetOrganizations();
      // The controls exist only after this call, so the binding and label setup must follow it.
      InitializeComponent();
      // ValueMember is set before DataSource so SelectedValue is the type's ID, which Apply casts
      // to int.
      cbPaymentType.ValueMember = "ID";
      cbPaymentType.DisplayMember = "Name";
      // Only payment types with ID up to 3 are offered.
      cbPaymentType.DataSource = PaymentsTypes.AllTypes
                                              .Where(t => t.ID <= 3)
                                              .ToList();
      // With {1:C2}, a balance of 100 appears after the name as a two-decimal currency amount in
      // the current culture. This replaces the designer's placeholder text.
      lblPartner.Text = string.Format("{0} ({1:C2})", partner.DisplayName, prepaymentSum);
      // Replaces the designer's literal "0.00" with zero formatted in the current culture.
      tbSum.Text = string.Format("{0:F2}", 0);
    }

    private void btnCancel_Click(object sender, EventArgs e) => DialogResult = DialogResult.Cancel;
      
    private void tbSum_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Both '.' and ',' become the configured separator, and a second separator is rejected. For
      // example, "12,5" is entered as "12" + separator + "5".
      if (e.KeyChar == '.' || e.KeyChar == ',')
      {
        // Only the first character of the configured separator string is used.
        e.KeyChar = CurrentSettings_v2.Separator[0];
        e.Handled = (sender as TextBox).Text.Contains(e.KeyChar);
      }
      else if (e.KeyChar == '-')
      {
        // Only one '-' is allowed, but its position isn't checked here. A misplaced minus makes
        // TryParse fail in Apply.
        e.Handled = (sender as TextBox).Text.Contains(e.KeyChar);
      }
      else e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
    }

    /// <summary>
    /// Validates, optionally prints, saves and logs. The dialog closes with OK only when every step
    /// succeeds.
    /// </summary>
    private void Apply()
    {
      // Exceptions from printing, saving or logging are caught below and logged at Information
      // level, and the dialog stays open.
      try
      {
        // Text that doesn't parse, or a zero amount, returns silently and leaves the dialog open.
        if (!decimal.TryParse(tbSum.Text, out decimal newPrepaymentSum))
          return;
        if (newPrepaymentSum == 0m)
          return;
        // A credit's Transaction text includes the selected payment type's display text, and a
        // debit's doesn't.
        Prepayment prepayment = new Prepayment
        {
          PartnerID = partner.ID,
          Sum = newPrepaymentSum,
          Transaction = (newPrepaymentSum > 0m ? "Ручное начисление [" + cbPaymentType.Text + "]" : "Ручное списание"),
          Note = tbNote.Text
        };
        // The balance was read once when the dialog opened, so a debit is checked against that
        // value. With a balance of 100.00, a debit of -150.00 is refused and -100.00 is accepted.
        if (prepayment.Sum < 0m && Math.Abs(prepayment.Sum) > prepaymentSum)
        {
          AppLogs.MessageLog(string.Format("Не достаточная сумма предоплаты {0:C2} на балансе партнера для списания на сумму {1:C2}",
                                           prepaymentSum,
                                           prepayment.Sum), ELogStatus.Information, true);
          return;
        }
        // The receipt prints before the prepayment is saved. If printing fails, nothing is saved
        // and the dialog stays open. Debits never print.
        if (kcbPrintFP.Checked && prepayment.Sum > 0m)
        {
          // The receipt uses the object with ID 1 and the organization whose ID matches that
          // object's OrganizationID.
          OperationData operationData = new OperationData
          {
            Object = TeltaRexData.Objects.FirstOrDefault(ob => ob.ID == 1)
          };
          operationData.Organization = TeltaRexData.Organizations.FirstOrDefault(
            org => org.ID == operationData.Object.OrganizationID);
          DeviceResponseHost response = new DeviceResponseHost();
          DataTemplate data = new DataTemplate
          {
            opData = operationData
          };
          // The single payment line carries the selected type's ID and the full credit amount.
          data.opData.Payments.Add(new Payment_v2((int)cbPaymentType.SelectedValue)
          {
            PaySum = prepayment.Sum
          });
          // On false, the failure is logged as critical and Apply returns before Add runs.
          if (!PrinterService.FiscalPrintAdv(data, response))
          {
            AppLogs.MessageLog(string.Format("Не удалось выполнить печать чека для внесения предоплаты {0:C2}", prepayment.Sum),
                               ELogStatus.Critical, true);
            return;
          }
        }
        // On a false result, no log entry is written and the dialog stays open.
        if (!prepayment.Add())
        {
          AppLogs.MessageLog(string.Format("Не удалось выполнить изменение суммы предоплаты {0:C2}",
                                           prepayment.Sum), 
                             ELogStatus.Critical, true);
          return;
        }
        // Reached only after a successful Add, so the log records only stored changes.
        ApplicationLog.Add(String.Format("Выполнено изменение суммы предоплат партнёра [{0}(ID:{1})] на сумму [{2:C2}]",
                                         partner.DisplayName,
                                         partner.ID,
                                         prepayment.Sum));
        // Setting DialogResult closes the modal dialog.
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex) { AppLogs.MessageLog(ex, "Method [FChangePrepayment.Apply]", ELogStatus.Information, false, true); }
    }

    private void btnOK_Click(object sender, EventArgs e) => Apply();

    /// <summary>
    /// KeyPreview is on, so Escape and F9 work even while a text box has focus.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
      // The base call runs first so attached KeyDown handlers still fire. Other keys fall through
      // unhandled.
      base.OnKeyDown(e);
      switch (e.KeyCode)
      {
        case Keys.Escape:
          DialogResult = DialogResult.Cancel;
          break;
        case Keys.F9:
          Apply();
          break;
      }
    }

    /// <summary>
    /// The designer container is disposed only on explicit disposal. base.Dispose handles the form
    /// and its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a top row with save, close and the receipt toggle, then the partner label, then the
    /// amount, payment type and note fields beside a numeric keypad. It also wires the KeyPress and
    /// Click handlers and turns on KeyPreview.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FChangePrepayment));
      tlpMain = new TableLayoutPanel();
      kgbNumPad = new KryptonGroupBox();
      mdNumPad = new TeltaRexNumPad();
      kgbLeft = new KryptonGroupBox();
      tlpLeft = new TableLayoutPanel();
      lblAmount = new Label();
      tbSum = new TextBox();
      lblPaymentType = new Label();
      cbPaymentType = new ComboBox();
      lblNote = new Label();
      tbNote = new TextBox();
      lblPartner = new Label();
      tlpForm = new TableLayoutPanel();
      flpTop = new FlowLayoutPanel();
      kbSave = new KryptonButton();
      kbClose = new KryptonButton();
      kcbPrintFP = new KryptonCheckButton();
      tlpMain.SuspendLayout();
      ((ISupportInitialize)kgbNumPad).BeginInit();
      ((ISupportInitialize)kgbNumPad.Panel).BeginInit();
      kgbNumPad.Panel.SuspendLayout();
      kgbNumPad.SuspendLayout();
      ((ISupportInitialize)kgbLeft).BeginInit();
      ((ISupportInitialize)kgbLeft.Panel).BeginInit();
      kgbLeft.Panel.SuspendLayout();
      kgbLeft.SuspendLayout();
      tlpLeft.SuspendLayout();
      tlpForm.SuspendLayout();
      flpTop.SuspendLayout();
      SuspendLayout();
      // tlpMain
      tlpMain.ColumnCount = 2;
      tlpForm.SetColumnSpan(tlpMain, 2);
      tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 196F));
      tlpMain.Controls.Add(kgbNumPad, 1, 0);
      tlpMain.Controls.Add(kgbLeft, 0, 0);
      tlpMain.Dock = DockStyle.Fill;
      tlpMain.Location = new Point(0, 80);
      tlpMain.Margin = new Padding(0);
      tlpMain.Name = "tlpMain";
      tlpMain.RowCount = 2;
      tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 262F));
      tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tlpMain.Size = new Size(588, 262);
      tlpMain.TabIndex = 1;
      // kgbNumPad
      kgbNumPad.CaptionStyle = LabelStyle.GroupBoxCaption;
      kgbNumPad.Dock = DockStyle.Fill;
      kgbNumPad.GroupBackStyle = PaletteBackStyle.ControlGroupBox;
      kgbNumPad.GroupBorderStyle = PaletteBorderStyle.ControlGroupBox;
      kgbNumPad.Location = new Point(392, 0);
      kgbNumPad.Margin = new Padding(0);
      kgbNumPad.Name = "kgbNumPad";
      kgbNumPad.PaletteMode = PaletteMode.Global;
      kgbNumPad.Panel.Controls.Add(mdNumPad);
      kgbNumPad.Size = new Size(196, 262);
      kgbNumPad.TabIndex = 18;
      kgbNumPad.Values.Heading = "";
      // mdNumPad
      mdNumPad.AdvButton = null;
      mdNumPad.AdvNumButtons = "0.25;0.75;0.33;1.25;0.4;1.5;0.5;1.75";
      mdNumPad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      mdNumPad.Dock = DockStyle.Fill;
      mdNumPad.IsBanknotes = false;
      mdNumPad.IsEnabledAdvButton = true;
      mdNumPad.IsFiveSubtract = false;
      mdNumPad.Location = new Point(0, 0);
      mdNumPad.Margin = new Padding(0);
      mdNumPad.Name = "mdNumPad";
      mdNumPad.Size = new Size(192, 256);
      mdNumPad.SizeButtons = 64;
      mdNumPad.TabIndex = 0;
      mdNumPad.TypeNumPad = TeltaRexNumPad.ETypeNumPad.Numeric;
      // kgbLeft
      kgbLeft.CaptionStyle = LabelStyle.GroupBoxCaption;
      kgbLeft.Dock = DockStyle.Fill;
      kgbLeft.GroupBackStyle = PaletteBackStyle.ControlGroupBox;
      kgbLeft.GroupBorderStyle = PaletteBorderStyle.ControlGroupBox;
      kgbLeft.Location = new Point(0, 0);
      kgbLeft.Margin = new Padding(0, 0, 3, 0);
      kgbLeft.Name = "kgbLeft";
      kgbLeft.PaletteMode = PaletteMode.Global;
      kgbLeft.Panel.Controls.Add(tlpLeft);
      kgbLeft.Panel.Padding = new Padding(3, 0, 3, 0);
      kgbLeft.Size = new Size(389, 262);
      kgbLeft.TabIndex = 19;
      kgbLeft.Values.Heading = "";
      // tlpLeft
      tlpLeft.BackColor = Color.Transparent;
      tlpLeft.ColumnCount = 1;
      tlpLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tlpLeft.Controls.Add(lblAmount, 0, 0);
      tlpLeft.Controls.Add(tbSum, 0, 1);
      tlpLeft.Controls.Add(lblPaymentType, 0, 2);
      tlpLeft.Controls.Add(cbPaymentType, 0, 3);
      tlpLeft.Controls.Add(lblNote, 0, 4);
      tlpLeft.Controls.Add(tbNote, 0, 5);
      tlpLeft.Dock = DockStyle.Fill;
      tlpLeft.Location = new Point(3, 0);
      tlpLeft.Name = "tlpLeft";
      tlpLeft.RowCount = 6;
      tlpLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
      tlpLeft.RowStyles.Add(new RowStyle());
      tlpLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
      tlpLeft.RowStyles.Add(new RowStyle());
      tlpLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
      tlpLeft.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tlpLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      tlpLeft.Size = new Size(379, 256);
      tlpLeft.TabIndex = 17;
      // lblAmount
      lblAmount.Dock = DockStyle.Fill;
      lblAmount.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
      lblAmount.Location = new Point(3, 0);
      lblAmount.Name = "lblAmount";
      lblAmount.Size = new Size(373, 25);
      lblAmount.TabIndex = 15;
      lblAmount.Text = "Сумма";
      lblAmount.TextAlign = ContentAlignment.BottomLeft;
      // tbSum
      tbSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      tbSum.Dock = DockStyle.Fill;
      tbSum.Font = new Font("Segoe UI Variable Display", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
      tbSum.Location = new Point(3, 28);
      tbSum.Name = "tbSum";
      tbSum.Size = new Size(373, 29);
      tbSum.TabIndex = 16;
      tbSum.Text = "0.00";
      tbSum.KeyPress += new KeyPressEventHandler(tbSum_KeyPress);
      // lblPaymentType
      lblPaymentType.Dock = DockStyle.Fill;
      lblPaymentType.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
      lblPaymentType.Location = new Point(3, 60);
      lblPaymentType.Name = "lblPaymentType";
      lblPaymentType.Size = new Size(373, 25);
      lblPaymentType.TabIndex = 17;
      lblPaymentType.Text = "Тип оплаты";
      lblPaymentType.TextAlign = ContentAlignment.BottomLeft;
      // cbPaymentType
      cbPaymentType.BackColor = Color.Gainsboro;
      cbPaymentType.Dock = DockStyle.Fill;
      cbPaymentType.DropDownStyle = ComboBoxStyle.DropDownList;
      cbPaymentType.Font = new Font("Segoe UI Variable Display", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
      cbPaymentType.FormattingEnabled = true;
      cbPaymentType.Location = new Point(3, 88);
      cbPaymentType.Name = "cbPaymentType";
      cbPaymentType.Size = new Size(373, 29);
      cbPaymentType.TabIndex = 18;
      // lblNote
      lblNote.Dock = DockStyle.Fill;
      lblNote.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
      lblNote.Location = new Point(3, 128);
      lblNote.Name = "lblNote";
      lblNote.Size = new Size(373, 25);
      lblNote.TabIndex = 20;
      lblNote.Text = "Примечание";
      lblNote.TextAlign = ContentAlignment.BottomLeft;
      // tbNote
      tbNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      tbNote.Dock = DockStyle.Fill;
      tbNote.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      tbNote.Location = new Point(3, 156);
      tbNote.Multiline = true;
      tbNote.Name = "tbNote";
      tbNote.Size = new Size(373, 97);
      tbNote.TabIndex = 21;
      // lblPartner
      lblPartner.BackColor = Color.Transparent;
      tlpForm.SetColumnSpan(lblPartner, 2);
      lblPartner.Dock = DockStyle.Fill;
      lblPartner.Font = new Font("Century Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
      lblPartner.ForeColor = Color.FromArgb(64, 64, 64);
      lblPartner.Location = new Point(0, 50);
      lblPartner.Margin = new Padding(0);
      lblPartner.Name = "lblPartner";
      lblPartner.Size = new Size(588, 30);
      lblPartner.TabIndex = 14;
      lblPartner.Text = "Текущий партнёр: Служебный";
      lblPartner.TextAlign = ContentAlignment.MiddleLeft;
      // tlpForm
      tlpForm.ColumnCount = 2;
      tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
      tlpForm.Controls.Add(kcbPrintFP, 1, 0);
      tlpForm.Controls.Add(lblPartner, 0, 1);
      tlpForm.Controls.Add(tlpMain, 0, 2);
      tlpForm.Controls.Add(flpTop, 0, 0);
      tlpForm.Dock = DockStyle.Fill;
      tlpForm.Location = new Point(3, 0);
      tlpForm.Name = "tlpForm";
      tlpForm.RowCount = 3;
      tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
      tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
      tlpForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tlpForm.Size = new Size(588, 342);
      tlpForm.TabIndex = 2;
      // flpTop
      flpTop.BackColor = Color.Transparent;
      flpTop.Controls.Add(kbSave);
      flpTop.Controls.Add(kbClose);
      flpTop.Dock = DockStyle.Fill;
      flpTop.Location = new Point(0, 0);
      flpTop.Margin = new Padding(0);
      flpTop.Name = "flpTop";
      flpTop.Size = new Size(418, 50);
      flpTop.TabIndex = 61;
      // kbSave
      kbSave.Cursor = Cursors.Hand;
      kbSave.Location = new Point(3, 3);
      kbSave.Name = "kbSave";
      kbSave.OverrideDefault.Back.Color1 = Color.White;
      kbSave.OverrideDefault.Back.Color2 = Color.White;
      kbSave.OverrideDefault.Back.ImageStyle = PaletteImageStyle.Inherit;
      kbSave.OverrideDefault.Border.Color1 = Color.Gainsboro;
      kbSave.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
      kbSave.OverrideDefault.Border.ImageStyle = PaletteImageStyle.Inherit;
      kbSave.Size = new Size(202, 44);
      kbSave.StateCommon.Back.Color1 = Color.White;
      kbSave.StateCommon.Back.Color2 = Color.White;
      kbSave.StateCommon.Back.ImageStyle = PaletteImageStyle.Inherit;
      kbSave.StateCommon.Border.Color1 = Color.Gainsboro;
      kbSave.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
      kbSave.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
      kbSave.StateCommon.Border.Rounding = 20F;
      kbSave.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
      kbSave.StateCommon.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
      kbSave.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
      kbSave.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
      kbSave.StateCommon.Content.ShortText.Trim = PaletteTextTrim.Inherit;
      kbSave.StateTracking.Back.Color1 = Color.Transparent;
      kbSave.StateTracking.Back.ImageStyle = PaletteImageStyle.Inherit;
      kbSave.StateTracking.Border.Color1 = Color.DarkOrange;
      kbSave.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
      kbSave.StateTracking.Border.ImageStyle = PaletteImageStyle.Inherit;
      kbSave.StateTracking.Border.Rounding = 20F;
      kbSave.TabIndex = 21;
      kbSave.ToolTipValues.Description = "[F9]";
      kbSave.ToolTipValues.EnableToolTips = true;
      kbSave.ToolTipValues.Heading = "Применить и закрыть";
      kbSave.ToolTipValues.Image = null;
      kbSave.ToolTipValues.ToolTipStyle = LabelStyle.SuperTip;
      kbSave.Values.Image = (Image)resources.GetObject("kbSave.Values.Image");
      kbSave.Values.Text = "Применить и закрыть";
      kbSave.Click += new EventHandler(btnOK_Click);
      // kbClose
      kbClose.Cursor = Cursors.Hand;
      kbClose.Location = new Point(211, 3);
      kbClose.Name = "kbClose";
      kbClose.OverrideDefault.Back.Color1 = Color.Transparent;
      kbClose.OverrideDefault.Back.Color2 = Color.Transparent;
      kbClose.OverrideDefault.Back.ImageStyle = PaletteImageStyle.Inherit;
      kbClose.OverrideDefault.Border.Color1 = Color.Gainsboro;
      kbClose.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
      kbClose.OverrideDefault.Border.ImageStyle = PaletteImageStyle.Inherit;
      kbClose.OverrideDefault.Border.Rounding = 20F;
      kbClose.Size = new Size(94, 44);
      kbClose.StateCommon.Back.Color1 = Color.Transparent;
      kbClose.StateCommon.Back.Color2 = Color.Transparent;
      kbClose.StateCommon.Back.ImageStyle = PaletteImageStyle.Inherit;
      kbClose.StateCommon.Border.Color1 = Color.Gainsboro;
      kbClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
      kbClose.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
      kbClose.StateCommon.Border.Rounding = 20F;
      kbClose.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
      kbClose.StateCommon.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
      kbClose.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
      kbClose.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
      kbClose.StateCommon.Content.ShortText.Trim = PaletteTextTrim.Inherit;
      kbClose.StateTracking.Back.Color1 = Color.Transparent;
      kbClose.StateTracking.Back.ImageStyle = PaletteImageStyle.Inherit;
      kbClose.StateTracking.Border.Color1 = Color.Firebrick;
      kbClose.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
      kbClose.StateTracking.Border.ImageStyle = PaletteImageStyle.Inherit;
      kbClose.StateTracking.Border.Rounding = 20F;
      kbClose.TabIndex = 22;
      kbClose.ToolTipValues.Description = "[ESC]";
      kbClose.ToolTipValues.EnableToolTips = true;
      kbClose.ToolTipValues.Heading = "Закрыть";
      kbClose.ToolTipValues.Image = null;
      kbClose.ToolTipValues.ToolTipStyle = LabelStyle.SuperTip;
      kbClose.Values.Text = "Закрыть";
      kbClose.Click += new EventHandler(btnCancel_Click);
      // kcbPrintFP
      kcbPrintFP.Cursor = Cursors.Hand;
      kcbPrintFP.Dock = DockStyle.Fill;
      kcbPrintFP.Location = new Point(421, 3);
      kcbPrintFP.Name = "kcbPrintFP";
      kcbPrintFP.OverrideDefault.Back.Color1 = Color.Transparent;
      kcbPrintFP.OverrideDefault.Back.Color2 = Color.Transparent;
      kcbPrintFP.OverrideDefault.Back.ImageStyle = PaletteImageStyle.Inherit;
      kcbPrintFP.Size = new Size(164, 44);
      kcbPrintFP.StateCheckedNormal.Back.Color1 = Color.OliveDrab;
      kcbPrintFP.StateCheckedNormal.Back.Color2 = Color.OliveDrab;
      kcbPrintFP.StateCheckedNormal.Back.ImageStyle = PaletteImageStyle.Inherit;
      kcbPrintFP.StateCheckedNormal.Content.ShortText.Color1 = Color.White;
      kcbPrintFP.StateCheckedNormal.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
      kcbPrintFP.StateCheckedNormal.Content.ShortText.Trim = PaletteTextTrim.Inherit;
      kcbPrintFP.StateCommon.Back.Color1 = Color.Transparent;
      kcbPrintFP.StateCommon.Back.Color2 = Color.Transparent;
      kcbPrintFP.StateCommon.Back.ImageStyle = PaletteImageStyle.Inherit;
      kcbPrintFP.StateCommon.Border.Color1 = Color.Gainsboro;
      kcbPrintFP.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
      kcbPrintFP.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
      kcbPrintFP.StateCommon.Border.Rounding = 20F;
      kcbPrintFP.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F);
      kcbPrintFP.StateCommon.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
      kcbPrintFP.StateCommon.Content.ShortText.Trim = PaletteTextTrim.Inherit;
      kcbPrintFP.StateTracking.Back.Color1 = Color.Transparent;
      kcbPrintFP.StateTracking.Back.ImageStyle = PaletteImageStyle.Inherit;
      kcbPrintFP.TabIndex = 64;
      kcbPrintFP.Values.Text = "Фискальный чек";
      // FChangePrepayment
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      BackColor = Color.FromArgb(242, 242, 249);
      ClientSize = new Size(594, 345);
      Controls.Add(tlpForm);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Icon = (Icon)resources.GetObject("$this.Icon");
      KeyPreview = true;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "FChangePrepayment";
      Padding = new Padding(3, 0, 3, 3);
      StartPosition = FormStartPosition.CenterParent;
      Text = "Изменение предоплаты";
      tlpMain.ResumeLayout(false);
      ((ISupportInitialize)kgbNumPad.Panel).EndInit();
      kgbNumPad.Panel.ResumeLayout(false);
      ((ISupportInitialize)kgbNumPad).EndInit();
      kgbNumPad.ResumeLayout(false);
      ((ISupportInitialize)kgbLeft.Panel).EndInit();
      kgbLeft.Panel.ResumeLayout(false);
      ((ISupportInitialize)kgbLeft).EndInit();
      kgbLeft.ResumeLayout(false);
      tlpLeft.ResumeLayout(false);
      tlpLeft.PerformLayout();
      tlpForm.ResumeLayout(false);
      flpTop.ResumeLayout(false);
      ResumeLayout(false);
    }

  }
}
