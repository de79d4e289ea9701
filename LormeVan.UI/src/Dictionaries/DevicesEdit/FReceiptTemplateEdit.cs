/*
 * Edits a receipt printer template in three text sections (header, per-item details and footer)
 * and shows a live HTML preview built from sample data. On load the form builds a sample
 * operation, fills the macro context menu, copies the template's lines and font into the boxes,
 * and renders the preview. After that, every text change rebuilds the whole preview in the shared
 * StringBuilder: each line goes through Scripts.GetDataRow and is wrapped by InsertLine. Macros
 * come from a right-click menu shared by the boxes, and presets replace all three sections at
 * once. Save writes the boxes and the chosen font back into the template object given to the
 * constructor, while the test print does the same on a clone and sends it to the device.
 */
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using static LormeVan.DeviceManager.Scripts;
using LormeVan.Resources;
using LormeVan.UI.Components;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LormeVan.UI.Dictionaries.DevicesEdit
{
    public class FReceiptTemplateEdit : ThemeForm
    {
        /// <summary>
        /// Shared buffer for the preview document: PreparingPreview clears it and InsertLine
        /// appends to it, so InsertLine is meant to be called only while a preview is being built.
        /// </summary>
        private readonly StringBuilder sb = new StringBuilder();

        /// <summary>
        /// Sample data is null until PreparingData runs in Load; both the preview and the test
        /// print read it.
        /// </summary>
        private DataTemplate data;
        private readonly PrinterDevice device;
        private readonly TemplateReceipt template;
        /// <summary>
        /// Defaults replaced by LoadTemplate and by the font dialog, and written back in
        /// PreparingTemplate; the preview ignores them because its style block fixes the font.
        /// </summary>
        private string fontName = "Courier New";
        private float fontSize = 8.25f;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpMain;
        private Panel pnlTop;
        private FlowLayoutPanel flpTop;
        private KryptonButton kbSave;
        private KryptonButton kbClose;
        private KryptonDropButton kdbPreset;
        private KryptonContextMenu kcmPreset;
        private KryptonContextMenuHeading khPresetSale;
        private KryptonContextMenuItems kcmItemsSale;
        private KryptonContextMenuItem kcmiStrict;
        private KryptonContextMenuItem kcmiCafe;
        private KryptonContextMenuItem kcmiShort;
        private KryptonContextMenuHeading khPresetService;
        private KryptonContextMenuItems kcmItemsService;
        private KryptonContextMenuItem kcmiKitchen;
        private KryptonContextMenuItem kcmiPreReceipt;
        private KryptonContextMenuItem kcmiGoods;
        private TableLayoutPanel tlpEditor;
        private KryptonHeaderGroup khgPreview;
        private TextBox tbFooter;
        private TextBox tbDetails;
        private TextBox tbHeader;
        private KryptonHeaderGroup khgTemplate;
        private ContextMenuStrip cmsTemplate;
        private KryptonGroupBox kgbPreview;
        private KryptonGroupBox kgbHeader;
        private WebBrowser wbPreview;
        private ButtonSpecHeaderGroup bshgTest;
        private KryptonGroupBox kgbDetail;
        private KryptonHeaderGroup khgDetail;
        private KryptonGroupBox kgbFooter;
        private KryptonHeaderGroup khgFooter;
        private ButtonSpecHeaderGroup bshgFont;

        /// <summary>
        /// The template is kept by reference and is changed in place only when Save is pressed.
        /// </summary>
        public FReceiptTemplateEdit(PrinterDevice device, TemplateReceipt template)
        {
            this.device = device;
            this.template = template;

            InitializeComponent();
            // Under Mono a box's own edit menu opens on a right-click in place of its macro menu.
            tbHeader.ContextMenu = tbDetails.ContextMenu = tbFooter.ContextMenu = null;

            // The window title shows the name of the template being edited.
            Text = $@"Редакция шаблона чека: {template.Name}";
        }

        /// <summary>
        /// All six preset items in the drop-down menu share this handler.
        /// </summary>
        private void PresetItem_Click(object sender, EventArgs e)
        {
            // The preset is looked up by the menu item's visible Text, so a renamed menu item must
            // still match a name that ReceiptTemplatePresets.Find knows.
            var preset = ReceiptTemplatePresets.Find((sender as KryptonContextMenuItem)?.Text);
            // A name that ReceiptTemplatePresets.Find does not know leaves the boxes unchanged.
            if (preset == null)
                return;

            // Confirmation is asked only when some box holds a non-blank line, so an empty
            // template is replaced without a prompt.
            if (HasTemplateText() && MessageBox.Show(
                    @"Заменить шапку, позиции и подвал выбранным видом? Текущие строки будут стёрты.",
                    @"Готовый шаблон", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Each Lines assignment raises TextChanged, so the preview is rebuilt once per
            // section.
            tbHeader.Lines = preset.Header;
            tbDetails.Lines = preset.Detail;
            tbFooter.Lines = preset.Footer;
        }

        /// <summary>
        /// Checks the boxes left to right and stops at the first one holding a non-blank line.
        /// </summary>
        private bool HasTemplateText()
        {
            return HasText(tbHeader) || HasText(tbDetails) || HasText(tbFooter);
        }

        /// <summary>
        /// A line made only of spaces or tabs counts as empty, and a null box or null Lines gives
        /// false.
        /// </summary>
        private static bool HasText(TextBox box)
        {
            if (box?.Lines == null)
                return false;

            foreach (var line in box.Lines)
            {
                if (!string.IsNullOrWhiteSpace(line))
                    return true;
            }
            return false;
        }

        private void FReceiptTemplateEdit_Load(object sender, EventArgs e)
        {
            // Sample data must exist before LoadTemplate, because filling the boxes raises
            // TextChanged and builds the preview from that data.
            PreparingData();
            // This must run only once per form, since each call appends another nine top-level
            // menu items.
            CreateMenuTemplateScripts();
            LoadTemplate();
            // Called directly as well, since TextChanged does not fire for a box whose text stays
            // the same.
            PreparingPreview();
        }

        /// <summary>
        /// Builds the sample partner, organization, object, two goods lines and two payments that
        /// the preview and the test print render.
        /// </summary>
        private void PreparingData()
        {
            // When no matching record exists, a placeholder is used so the preview still has a
            // partner, organization and object.
            var partner = TeltaRexData.Partners.FirstOrDefault(p => p.Status != (int)EDictionaryStatus.Hidden && p.TypeID == (int)EPartnerType.Client) ?? new Partner_v3 { Code = "111", DisplayName = "Покупатель", PrintName = "Покупатель" };
            var organizations = TeltaRexData.Organizations.FirstOrDefault(o => o.Status == (int)EDictionaryStatus.Available) ?? new Organization_v3 { Code = "222", DisplayName = "TeltaRex", PrintName = "TeltaRex" };
            var objekt = TeltaRexData.Objects.FirstOrDefault(o => o.Status == (int)EDictionaryStatus.Available) ?? new Object_v3 { Code = "333", DisplayName = "Магазин", PrintName = "Магазин" };

            data = new DataTemplate
            {
                Partner = partner,
                opData = new OperationData
                {
                    Partner = partner,
                    Object = objekt,
                    Organization = organizations,
                    PrintItems = new List<ReceiptPrintItem>()
                }
            };

            // Sample line totals are 1.235 × 299 = 369.265 and 1 × 20 = 20, so fractional
            // quantities show up in the preview.
            var goods1 = new Good_v3 { Code = "1", DisplayName = "Миелофон", PrintName = "Миелофон" };
            var goods2 = new Good_v3 { Code = "2", DisplayName = "Пакет с пакетами", PrintName = "Пакет с пакетами" };
            var operation1 = new Operation
            {
                Good = goods1,
                Quantity = 1.235m,
                PriceOut = 299,
                PriceOutNotEdit = 299
            };

            var operation2 = new Operation
            {
                Good = goods2,
                Quantity = 1,
                PriceOut = 20,
                PriceOutNotEdit = 20
            };

            var receipt1 = new ReceiptPrintItem(operation1)
            {
                PrintName = operation1.Good.PrintName,
                PriceOut = operation1.PriceOut,
                Quantity = operation1.Quantity,
            };

            var receipt2 = new ReceiptPrintItem(operation2)
            {
                PrintName = operation2.Good.PrintName,
                PriceOut = operation2.PriceOut,
                Quantity = operation2.Quantity,
            };

            data.opData.PrintItems.Clear();
            data.opData.PrintItems.Add(receipt1);
            data.opData.PrintItems.Add(receipt2);

            // The sample payments sum to 10 + 5 = 15, against line totals of 369.265 + 20 =
            // 389.265.
            data.opData.Payments.Add(new Payment_v2(1) { PaySum = 10, SumDefault = 10 });
            data.opData.Payments.Add(new Payment_v2(3) { PaySum = 5, SumDefault = 5 });
        }

        private void LoadTemplate()
        {
            // A null section leaves that box with null Lines.
            tbHeader.Lines = template.Header?.Select(t => t.Line).ToArray();
            tbDetails.Lines = template.Detail?.Select(t => t.Line).ToArray();
            tbFooter.Lines = template.Footer?.Select(t => t.Line).ToArray();

            // The font label then reads, for example, "Courier New (8.25)" for the defaults.
            fontSize = template.FontSize;
            fontName = template.FontName;
            bshgFont.ExtraText = $@"{template.FontName} ({template.FontSize})";
        }

        private void CreateMenuTemplateScripts()
        {
            // The order of these items is the group index: macros are placed with
            // Items[macrosGroup.Group], so group 0 goes under the first item and group 8 under the
            // ninth.
            cmsTemplate.Items.Add(Lang.Специальные);
            cmsTemplate.Items.Add(Lang.Partner);
            cmsTemplate.Items.Add(Lang.User);
            cmsTemplate.Items.Add(Lang.Organization);
            cmsTemplate.Items.Add(Lang.Goods);
            cmsTemplate.Items.Add(Lang.ИтогиОплаты);
            cmsTemplate.Items.Add(Lang.Дизайн);
            cmsTemplate.Items.Add(Lang.Разное);
            cmsTemplate.Items.Add(Lang.Стол);

            foreach (var macrosGroup in Scripts.GetMacros())
            {
                // Group 9 has no menu item at index 9, so it is skipped.
                if (macrosGroup.Group == 9)
                    continue;

                // Each macro becomes a leaf item whose Tag holds the exact text that Tsmi_Click
                // inserts.
                var tsmi = new ToolStripMenuItem();
                tsmi.Click += Tsmi_Click;
                tsmi.Tag = macrosGroup.Macros;
                // When a macro has a blank Name, the menu shows the raw macro text instead.
                tsmi.Text = string.IsNullOrWhiteSpace(macrosGroup.Name) ? macrosGroup.Macros : macrosGroup.Name;

                ((ToolStripMenuItem)cmsTemplate.Items[macrosGroup.Group]).DropDownItems.Add(tsmi);
            }
        }

        /// <summary>
        /// Replacing Text raises TextChanged on that box, so the preview is rebuilt with the new
        /// macro in place.
        /// </summary>
        private void Tsmi_Click(object sender, EventArgs e)
        {
            // All three template boxes share cmsTemplate, and SourceControl is the box where the
            // menu was opened.
            var textBox = (TextBox)cmsTemplate.SourceControl;

            // The macro is inserted at the caret and any selected text is kept.
            textBox.Text = textBox.Text.Insert(textBox.SelectionStart, ((ToolStripMenuItem)sender).Tag.ToString());
        }

        /// <summary>
        /// Header, details and footer boxes all use this handler, so any edit redraws the full
        /// preview.
        /// </summary>
        private void tbTemplateLine_TextChanged(object sender, EventArgs e)
        {
            PreparingPreview();
        }

        /// <summary>
        /// Rebuilds the entire preview document on each call; nothing from an earlier render is
        /// reused.
        /// </summary>
        public void PreparingPreview()
        {
            try
            {
                // Clearing first matters because the buffer is a field; without it each rebuild
                // would append a second document.
                sb.Clear();
                sb.Append(@"<html>");
                sb.AppendLine(@"    <style>
        body {
            font-family: 'Courier New', monospace;
        }
    </style>
");
                // Header lines are rendered once, detail lines once per print item, and footer
                // lines once.
                for (var index = 0; index < tbHeader.Lines.Length; index++)
                {
                    // Header lines are resolved without an item, so only macros that take their
                    // values from the shared data can fill in here.
                    var line = tbHeader.Lines[index];
                    var result = Scripts.GetDataRow(line, data, out var visual);
                    InsertLine(index, result, visual);
                }

                // With 3 header lines, 2 detail lines and 2 items, details get indices 3, 4, 3, 4
                // and the footer starts at 5.
                var beginIndex = tbHeader.Lines.Length;
                foreach (var operation in data.opData.PrintItems)
                {
                    for (var index = 0; index < tbDetails.Lines.Length; index++)
                    {
                        var line = tbDetails.Lines[index];
                        // Passing the current item lets item macros such as name, quantity and
                        // price resolve to that item.
                        var result = Scripts.GetDataRow(line, data, out var visual, operation);
                        InsertLine(index + beginIndex, result, visual);
                    }
                }

                var endIndex = beginIndex + tbDetails.Lines.Length;
                for (var index = 0; index < tbFooter.Lines.Length; index++)
                {
                    var line = tbFooter.Lines[index];
                    var result = Scripts.GetDataRow(line, data, out var visual);
                    InsertLine(index + endIndex, result, visual);
                }

                sb.Append(@"</html>");
                // Assigning DocumentText starts a new document load, which later raises
                // DocumentCompleted.
                wbPreview.DocumentText = sb.ToString();
            }
            catch
            {
                // при вводе эффектов могут быть ошибки, в результате она отлавливается здесь
                // и ее не надо обрабатывать, просто не показывается предварительный просмотр.
            }
        }


        /// <summary>
        /// Wraps one resolved line in HTML according to its effects, for example a bold centred
        /// line becomes a centred p element holding b, then the text.
        /// </summary>
        private void InsertLine(int lineIndex, string text, VisualEffect effects)
        {
            // HTML collapses runs of spaces, so they become &nbsp; to keep padded columns aligned.
            text = text.Replace(" ", "&nbsp;");

            // A line with no effects is written plainly and ended with a line break.
            if (effects.IsDefault)
            {
                sb.Append(text + @"</br>");
                return;
            }

            // A <p> already breaks the line, so aligned lines need no </br>.
            var isAppendBr = true;
            // Only the first alignment that is set applies, in the order left, centre, right.
            if (effects.IsLeft)
            {
                sb.Append(@"<p style=""margin: 0;"" align=""left"">");
                isAppendBr = false;
            }
            else if (effects.IsCenter)
            {
                sb.Append(@"<p style=""margin: 0;"" align=""center"">");
                isAppendBr = false;
            }
            else if (effects.IsRight)
            {
                sb.Append(@"<p style=""margin: 0;"" align=""right"">");
                isAppendBr = false;
            }

            if (effects.IsBold)
                sb.Append(@"<b>");
            if (effects.IsItalic)
                sb.Append(@"<i>");
            if (effects.IsUnderline)
                sb.Append(@"<u>");

            sb.Append(text);

            // Tags close in reverse order of opening so they stay properly nested.
            if (effects.IsUnderline)
                sb.Append(@"</u>");
            if (effects.IsItalic)
                sb.Append(@"</i>");
            if (effects.IsBold)
                sb.Append(@"</b>");

            // The paragraph closes only when one was opened above, matching the alignment check.
            if (effects.IsLeft || effects.IsCenter || effects.IsRight)
                sb.AppendLine(@"</p>");

            // A styled but unaligned line, such as bold alone, still needs the break because no
            // paragraph ended it.
            if (isAppendBr)
                sb.Append(@"</br>");
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current font, and effects are hidden because only name and
            // size are kept.
            var fontDialog = new FontDialog
            {
                Font = new Font(fontName, fontSize),
                ShowEffects = false,
                ScriptsOnly = false
            };
            if (fontDialog.ShowDialog(this) != DialogResult.OK)
                return;

            // Only name and size are kept, so a bold or italic style picked in the dialog is
            // dropped.
            fontSize = fontDialog.Font.Size;
            fontName = fontDialog.Font.Name;
            // The label is refreshed right away so the chosen font is visible before saving.
            bshgFont.ExtraText = $@"{fontName} ({fontSize})";
        }

        private void kbClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form.
            DialogResult = DialogResult.Cancel;
        }

        private void kbSave_Click(object sender, EventArgs e)
        {
            // This writes into the template passed to the constructor, so the caller sees the
            // edits only after Save.
            PreparingTemplate(template);

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Sections are cleared in place, so the template's Header, Detail and Footer lists must be
        /// non-null.
        /// </summary>
        private void PreparingTemplate(TemplateReceipt current)
        {
            // Each section is rebuilt from the boxes, and Number restarts at 0 in every section.
            current.Header.Clear();
            current.Detail.Clear();
            current.Footer.Clear();

            // Every line is kept, blank ones included, so text "A", newline, "B" gives rows
            // numbered 0 "A" and 1 "B".
            for (var i = 0; i < tbHeader.Lines.Length; i++)
            {
                current.Header.Add(new TemplateRow
                {
                    Line = tbHeader.Lines[i],
                    Number = i,
                });
            }

            for (var i = 0; i < tbDetails.Lines.Length; i++)
            {
                current.Detail.Add(new TemplateRow
                {
                    Line = tbDetails.Lines[i],
                    Number = i,
                });
            }

            for (var i = 0; i < tbFooter.Lines.Length; i++)
            {
                current.Footer.Add(new TemplateRow
                {
                    Line = tbFooter.Lines[i],
                    Number = i,
                });
            }

            // The font is saved with the rows, so the test print uses the font currently chosen in
            // the dialog.
            current.FontName = fontName;
            current.FontSize = fontSize;

        }

        private void wbPreview_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Assigning DocumentText loads a new document, so the 50% zoom has to be reapplied
            // after every load.
            wbPreview.Document.Body.Style = "zoom:50%";
        }

        /// <summary>
        /// The printer device is the one passed to the constructor.
        /// </summary>
        private async void bshgTest_Click(object sender, EventArgs e)
        {
            try
            {
                // The test print works on a Clone with the current edits, so marking it as a test
                // print does not change the template being edited.
                var template = (TemplateReceipt)this.template.Clone();
                PreparingTemplate(template);
                template.Type = EReceiptTemplateType.Test;

                // The test print uses the sample data built in PreparingData.
                await PrinterService.PrintServiceDocAsync(device, data, template);
            }
            catch (Exception exception)
            {
                // In an async void handler, an uncaught exception would go to the UI thread, so it
                // is logged here.
                exception.MessageLog($@"Method [{nameof(FReceiptTemplateEdit)}.{nameof(bshgTest_Click)}]");
            }
        }

        private void wbPreview_VisibleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// components owns cmsTemplate, which was created with it, so the shared macro menu is
        /// disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the header, details and footer boxes in the left column with the preview
        /// spanning all three rows on the right; the three boxes share cmsTemplate and one
        /// TextChanged handler, and the six preset items share PresetItem_Click.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FReceiptTemplateEdit));
            tlpMain = new TableLayoutPanel();
            pnlTop = new Panel();
            flpTop = new FlowLayoutPanel();
            kbSave = new KryptonButton();
            kbClose = new KryptonButton();
            kdbPreset = new KryptonDropButton();
            kcmPreset = new KryptonContextMenu();
            khPresetSale = new KryptonContextMenuHeading();
            kcmItemsSale = new KryptonContextMenuItems();
            kcmiStrict = new KryptonContextMenuItem();
            kcmiCafe = new KryptonContextMenuItem();
            kcmiShort = new KryptonContextMenuItem();
            khPresetService = new KryptonContextMenuHeading();
            kcmItemsService = new KryptonContextMenuItems();
            kcmiKitchen = new KryptonContextMenuItem();
            kcmiPreReceipt = new KryptonContextMenuItem();
            kcmiGoods = new KryptonContextMenuItem();
            tlpEditor = new TableLayoutPanel();
            kgbFooter = new KryptonGroupBox();
            khgFooter = new KryptonHeaderGroup();
            tbFooter = new TextBox();
            cmsTemplate = new ContextMenuStrip(components);
            kgbDetail = new KryptonGroupBox();
            khgDetail = new KryptonHeaderGroup();
            tbDetails = new TextBox();
            kgbPreview = new KryptonGroupBox();
            khgPreview = new KryptonHeaderGroup();
            bshgTest = new ButtonSpecHeaderGroup();
            bshgFont = new ButtonSpecHeaderGroup();
            wbPreview = new WebBrowser();
            kgbHeader = new KryptonGroupBox();
            khgTemplate = new KryptonHeaderGroup();
            tbHeader = new TextBox();
            tlpMain.SuspendLayout();
            pnlTop.SuspendLayout();
            flpTop.SuspendLayout();
            tlpEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgbFooter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgbFooter.Panel).BeginInit();
            kgbFooter.Panel.SuspendLayout();
            kgbFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)khgFooter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)khgFooter.Panel).BeginInit();
            khgFooter.Panel.SuspendLayout();
            khgFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgbDetail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgbDetail.Panel).BeginInit();
            kgbDetail.Panel.SuspendLayout();
            kgbDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)khgDetail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)khgDetail.Panel).BeginInit();
            khgDetail.Panel.SuspendLayout();
            khgDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgbPreview).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgbPreview.Panel).BeginInit();
            kgbPreview.Panel.SuspendLayout();
            kgbPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)khgPreview).BeginInit();
            ((System.ComponentModel.ISupportInitialize)khgPreview.Panel).BeginInit();
            khgPreview.Panel.SuspendLayout();
            khgPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgbHeader).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgbHeader.Panel).BeginInit();
            kgbHeader.Panel.SuspendLayout();
            kgbHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)khgTemplate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)khgTemplate.Panel).BeginInit();
            khgTemplate.Panel.SuspendLayout();
            khgTemplate.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(pnlTop, 0, 0);
            tlpMain.Controls.Add(tlpEditor, 0, 1);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.Size = new Size(784, 511);
            tlpMain.TabIndex = 0;
            // 
            // pnlTop
            // 
            pnlTop.BackColor = Color.Transparent;
            pnlTop.Controls.Add(flpTop);
            pnlTop.Controls.Add(kdbPreset);
            pnlTop.Dock = DockStyle.Fill;
            pnlTop.Location = new Point(3, 0);
            pnlTop.Margin = new Padding(3, 0, 0, 0);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new Size(781, 50);
            pnlTop.TabIndex = 22;
            // 
            // flpTop
            // 
            flpTop.BackColor = Color.Transparent;
            flpTop.Controls.Add(kbSave);
            flpTop.Controls.Add(kbClose);
            flpTop.Dock = DockStyle.Left;
            flpTop.Location = new Point(0, 0);
            flpTop.Margin = new Padding(0);
            flpTop.Name = "flpTop";
            flpTop.Size = new Size(320, 50);
            flpTop.TabIndex = 22;
            flpTop.WrapContents = false;
            // 
            // kbSave
            // 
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
            kbSave.Values.Image = Properties.Resources.btnSaveOK;
            kbSave.Values.Text = "Сохранить и закрыть";
            kbSave.Click += kbSave_Click;
            // 
            // kbClose
            // 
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
            kbClose.Values.Text = "Закрыть";
            kbClose.Click += kbClose_Click;
            // 
            // kdbPreset
            // 
            kdbPreset.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            kdbPreset.Cursor = Cursors.Hand;
            kdbPreset.KryptonContextMenu = kcmPreset;
            kdbPreset.Location = new Point(577, 3);
            kdbPreset.Name = "kdbPreset";
            kdbPreset.OverrideDefault.Back.Color1 = Color.White;
            kdbPreset.OverrideDefault.Back.Color2 = Color.White;
            kdbPreset.OverrideDefault.Back.ImageStyle = PaletteImageStyle.Inherit;
            kdbPreset.OverrideDefault.Border.Color1 = Color.Gainsboro;
            kdbPreset.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            kdbPreset.OverrideDefault.Border.ImageStyle = PaletteImageStyle.Inherit;
            kdbPreset.Size = new Size(196, 44);
            kdbPreset.Splitter = false;
            kdbPreset.StateCommon.Back.Color1 = Color.White;
            kdbPreset.StateCommon.Back.Color2 = Color.White;
            kdbPreset.StateCommon.Back.ImageStyle = PaletteImageStyle.Inherit;
            kdbPreset.StateCommon.Border.Color1 = Color.Gainsboro;
            kdbPreset.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kdbPreset.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
            kdbPreset.StateCommon.Border.Rounding = 20F;
            kdbPreset.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            kdbPreset.StateCommon.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
            kdbPreset.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            kdbPreset.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            kdbPreset.StateCommon.Content.ShortText.Trim = PaletteTextTrim.Inherit;
            kdbPreset.StateTracking.Back.Color1 = Color.Transparent;
            kdbPreset.StateTracking.Back.ImageStyle = PaletteImageStyle.Inherit;
            kdbPreset.StateTracking.Border.Color1 = Color.DarkOrange;
            kdbPreset.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            kdbPreset.StateTracking.Border.ImageStyle = PaletteImageStyle.Inherit;
            kdbPreset.StateTracking.Border.Rounding = 20F;
            kdbPreset.TabIndex = 23;
            kdbPreset.Values.Text = "Готовый шаблон";
            // 
            // kcmPreset
            // 
            kcmPreset.Items.AddRange(new KryptonContextMenuItemBase[] { khPresetSale, kcmItemsSale, khPresetService, kcmItemsService });
            kcmPreset.StateCommon.ControlInner.Back.Color1 = Color.White;
            kcmPreset.StateCommon.ControlInner.Back.Color2 = Color.White;
            kcmPreset.StateCommon.ControlOuter.Border.DrawBorders = PaletteDrawBorders.All;
            kcmPreset.StateCommon.ControlOuter.Border.Rounding = 8F;
            kcmPreset.StateCommon.ItemImageColumn.Border.Draw = InheritBool.False;
            // 
            // khPresetSale
            // 
            khPresetSale.Text = "Продажа";
            // 
            // kcmItemsSale
            // 
            kcmItemsSale.Items.AddRange(new KryptonContextMenuItemBase[] { kcmiStrict, kcmiCafe, kcmiShort });
            // 
            // kcmiStrict
            // 
            kcmiStrict.ExtraText = "Организация, таблица товаров, оплаты и итог";
            kcmiStrict.Text = "Строгий";
            kcmiStrict.Click += PresetItem_Click;
            // 
            // kcmiCafe
            // 
            kcmiCafe.ExtraText = "Крупный номер заказа, стол, позиции без таблицы";
            kcmiCafe.Text = "Кафе";
            kcmiCafe.Click += PresetItem_Click;
            // 
            // kcmiShort
            // 
            kcmiShort.ExtraText = "Минимум строк для быстрой кассы";
            kcmiShort.Text = "Короткий";
            kcmiShort.Click += PresetItem_Click;
            // 
            // khPresetService
            // 
            khPresetService.Text = "Служебные";
            // 
            // kcmItemsService
            // 
            kcmItemsService.Items.AddRange(new KryptonContextMenuItemBase[] { kcmiKitchen, kcmiPreReceipt, kcmiGoods });
            // 
            // kcmiKitchen
            // 
            kcmiKitchen.ExtraText = "Фиксация: номер заказа, стол, количество и модификаторы, без цен";
            kcmiKitchen.Text = "Кухня";
            kcmiKitchen.Click += PresetItem_Click;
            // 
            // kcmiPreReceipt
            // 
            kcmiPreReceipt.ExtraText = "Счет до оплаты: стол, позиции и сумма к оплате";
            kcmiPreReceipt.Text = "Пречек";
            kcmiPreReceipt.Click += PresetItem_Click;
            // 
            // kcmiGoods
            // 
            kcmiGoods.ExtraText = "Товарный чек: организация, таблица, оплаты и подпись";
            kcmiGoods.Text = "Товарный";
            kcmiGoods.Click += PresetItem_Click;
            // 
            // tlpEditor
            // 
            tlpEditor.ColumnCount = 2;
            tlpEditor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpEditor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpEditor.Controls.Add(kgbFooter, 0, 2);
            tlpEditor.Controls.Add(kgbDetail, 0, 1);
            tlpEditor.Controls.Add(kgbPreview, 1, 0);
            tlpEditor.Controls.Add(kgbHeader, 0, 0);
            tlpEditor.Dock = DockStyle.Fill;
            tlpEditor.Location = new Point(3, 50);
            tlpEditor.Margin = new Padding(3, 0, 3, 3);
            tlpEditor.Name = "tlpEditor";
            tlpEditor.RowCount = 3;
            tlpEditor.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tlpEditor.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tlpEditor.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tlpEditor.Size = new Size(778, 458);
            tlpEditor.TabIndex = 23;
            // 
            // kgbFooter
            // 
            kgbFooter.CaptionStyle = LabelStyle.GroupBoxCaption;
            kgbFooter.Dock = DockStyle.Fill;
            kgbFooter.GroupBackStyle = PaletteBackStyle.ControlClient;
            kgbFooter.GroupBorderStyle = PaletteBorderStyle.ControlClient;
            kgbFooter.Location = new Point(3, 307);
            kgbFooter.Name = "kgbFooter";
            kgbFooter.Panel.Controls.Add(khgFooter);
            kgbFooter.Size = new Size(383, 148);
            kgbFooter.StateCommon.Back.Color1 = Color.White;
            kgbFooter.StateCommon.Back.ImageStyle = PaletteImageStyle.Inherit;
            kgbFooter.StateCommon.Border.Color1 = Color.Gainsboro;
            kgbFooter.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kgbFooter.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
            kgbFooter.StateCommon.Border.Rounding = 4F;
            kgbFooter.TabIndex = 5;
            kgbFooter.Values.Heading = "";
            // 
            // khgFooter
            // 
            khgFooter.Dock = DockStyle.Fill;
            khgFooter.HeaderVisibleSecondary = false;
            khgFooter.Location = new Point(0, 0);
            khgFooter.Name = "khgFooter";
            khgFooter.PaletteMode = PaletteMode.Global;
            khgFooter.Panel.Controls.Add(tbFooter);
            khgFooter.Size = new Size(379, 142);
            khgFooter.StateCommon.Border.Draw = InheritBool.False;
            khgFooter.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            khgFooter.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
            khgFooter.StateCommon.HeaderPrimary.Border.DrawBorders = PaletteDrawBorders.Bottom;
            khgFooter.StateCommon.HeaderPrimary.Border.ImageStyle = PaletteImageStyle.Inherit;
            khgFooter.StateCommon.HeaderPrimary.Content.ShortText.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            khgFooter.StateCommon.HeaderPrimary.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
            khgFooter.StateCommon.HeaderPrimary.Content.ShortText.Trim = PaletteTextTrim.Inherit;
            khgFooter.TabIndex = 1;
            khgFooter.ValuesPrimary.Heading = "Подвал";
            khgFooter.ValuesPrimary.Image = (Image)resources.GetObject("khgFooter.ValuesPrimary.Image");
            // 
            // tbFooter
            // 
            tbFooter.BorderStyle = BorderStyle.None;
            tbFooter.ContextMenuStrip = cmsTemplate;
            tbFooter.Dock = DockStyle.Fill;
            tbFooter.Font = new Font("Lucida Console", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            tbFooter.Location = new Point(0, 0);
            tbFooter.Margin = new Padding(0);
            tbFooter.Multiline = true;
            tbFooter.Name = "tbFooter";
            tbFooter.ScrollBars = ScrollBars.Vertical;
            tbFooter.Size = new Size(377, 106);
            tbFooter.TabIndex = 4;
            tbFooter.WordWrap = false;
            tbFooter.TextChanged += tbTemplateLine_TextChanged;
            // 
            // cmsTemplate
            // 
            cmsTemplate.Font = new Font("Segoe UI", 9F);
            cmsTemplate.ImageScalingSize = new Size(20, 20);
            cmsTemplate.Name = "cmsTemplate";
            cmsTemplate.Size = new Size(61, 4);
            // 
            // kgbDetail
            // 
            kgbDetail.CaptionStyle = LabelStyle.GroupBoxCaption;
            kgbDetail.Dock = DockStyle.Fill;
            kgbDetail.GroupBackStyle = PaletteBackStyle.ControlClient;
            kgbDetail.GroupBorderStyle = PaletteBorderStyle.ControlClient;
            kgbDetail.Location = new Point(3, 155);
            kgbDetail.Name = "kgbDetail";
            kgbDetail.Panel.Controls.Add(khgDetail);
            kgbDetail.Size = new Size(383, 146);
            kgbDetail.StateCommon.Back.Color1 = Color.White;
            kgbDetail.StateCommon.Back.ImageStyle = PaletteImageStyle.Inherit;
            kgbDetail.StateCommon.Border.Color1 = Color.Gainsboro;
            kgbDetail.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kgbDetail.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
            kgbDetail.StateCommon.Border.Rounding = 4F;
            kgbDetail.TabIndex = 4;
            kgbDetail.Values.Heading = "";
            // 
            // khgDetail
            // 
            khgDetail.Dock = DockStyle.Fill;
            khgDetail.HeaderVisibleSecondary = false;
            khgDetail.Location = new Point(0, 0);
            khgDetail.Name = "khgDetail";
            khgDetail.PaletteMode = PaletteMode.Global;
            khgDetail.Panel.Controls.Add(tbDetails);
            khgDetail.Size = new Size(379, 140);
            khgDetail.StateCommon.Border.Draw = InheritBool.False;
            khgDetail.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            khgDetail.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
            khgDetail.StateCommon.HeaderPrimary.Border.DrawBorders = PaletteDrawBorders.Bottom;
            khgDetail.StateCommon.HeaderPrimary.Border.ImageStyle = PaletteImageStyle.Inherit;
            khgDetail.StateCommon.HeaderPrimary.Content.ShortText.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            khgDetail.StateCommon.HeaderPrimary.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
            khgDetail.StateCommon.HeaderPrimary.Content.ShortText.Trim = PaletteTextTrim.Inherit;
            khgDetail.TabIndex = 1;
            khgDetail.ValuesPrimary.Heading = "Детали";
            khgDetail.ValuesPrimary.Image = (Image)resources.GetObject("khgDetail.ValuesPrimary.Image");
            // 
            // tbDetails
            // 
            tbDetails.BorderStyle = BorderStyle.None;
            tbDetails.ContextMenuStrip = cmsTemplate;
            tbDetails.Dock = DockStyle.Fill;
            tbDetails.Font = new Font("Lucida Console", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            tbDetails.Location = new Point(0, 0);
            tbDetails.Margin = new Padding(0);
            tbDetails.Multiline = true;
            tbDetails.Name = "tbDetails";
            tbDetails.ScrollBars = ScrollBars.Vertical;
            tbDetails.Size = new Size(377, 104);
            tbDetails.TabIndex = 3;
            tbDetails.WordWrap = false;
            tbDetails.TextChanged += tbTemplateLine_TextChanged;
            // 
            // kgbPreview
            // 
            kgbPreview.CaptionStyle = LabelStyle.GroupBoxCaption;
            kgbPreview.Dock = DockStyle.Fill;
            kgbPreview.GroupBackStyle = PaletteBackStyle.ControlClient;
            kgbPreview.GroupBorderStyle = PaletteBorderStyle.ControlClient;
            kgbPreview.Location = new Point(392, 3);
            kgbPreview.Name = "kgbPreview";
            kgbPreview.Panel.Controls.Add(khgPreview);
            tlpEditor.SetRowSpan(kgbPreview, 3);
            kgbPreview.Size = new Size(383, 452);
            kgbPreview.StateCommon.Back.Color1 = Color.White;
            kgbPreview.StateCommon.Back.ImageStyle = PaletteImageStyle.Inherit;
            kgbPreview.StateCommon.Border.Color1 = Color.Gainsboro;
            kgbPreview.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kgbPreview.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
            kgbPreview.StateCommon.Border.Rounding = 4F;
            kgbPreview.TabIndex = 2;
            kgbPreview.Values.Heading = "";
            // 
            // khgPreview
            // 
            khgPreview.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { bshgTest, bshgFont });
            khgPreview.Dock = DockStyle.Fill;
            khgPreview.Location = new Point(0, 0);
            khgPreview.Name = "khgPreview";
            khgPreview.PaletteMode = PaletteMode.Global;
            khgPreview.Panel.Controls.Add(wbPreview);
            khgPreview.Size = new Size(379, 446);
            khgPreview.StateCommon.Border.Draw = InheritBool.False;
            khgPreview.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            khgPreview.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
            khgPreview.StateCommon.HeaderPrimary.Border.Draw = InheritBool.False;
            khgPreview.StateCommon.HeaderPrimary.Border.DrawBorders = PaletteDrawBorders.All;
            khgPreview.StateCommon.HeaderPrimary.Border.ImageStyle = PaletteImageStyle.Inherit;
            khgPreview.StateCommon.HeaderPrimary.Content.ShortText.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            khgPreview.StateCommon.HeaderPrimary.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
            khgPreview.StateCommon.HeaderPrimary.Content.ShortText.Trim = PaletteTextTrim.Inherit;
            khgPreview.StateCommon.HeaderSecondary.Border.Draw = InheritBool.False;
            khgPreview.StateCommon.HeaderSecondary.Border.DrawBorders = PaletteDrawBorders.All;
            khgPreview.StateCommon.HeaderSecondary.Border.ImageStyle = PaletteImageStyle.Inherit;
            khgPreview.TabIndex = 0;
            khgPreview.ValuesPrimary.Heading = "Предпросмотр";
            khgPreview.ValuesPrimary.Image = (Image)resources.GetObject("khgPreview.ValuesPrimary.Image");
            khgPreview.ValuesSecondary.Heading = "";
            // 
            // bshgTest
            // 
            bshgTest.HeaderLocation = HeaderLocation.SecondaryHeader;
            bshgTest.Image = (Image)resources.GetObject("bshgTest.Image");
            bshgTest.Style = PaletteButtonStyle.BreadCrumb;
            bshgTest.Text = "Тест";
            bshgTest.ToolTipBody = "Распечатать выбранный шаблон с тестовым набором данных на выбранно устройстве";
            bshgTest.ToolTipImage = (Image)resources.GetObject("bshgTest.ToolTipImage");
            bshgTest.ToolTipStyle = LabelStyle.SuperTip;
            bshgTest.ToolTipTitle = "Проверка шаблона";
            bshgTest.Type = PaletteButtonSpecStyle.Generic;
            bshgTest.UniqueName = "ac889a53f634432ea5084d021125f79c";
            bshgTest.Click += bshgTest_Click;
            // 
            // bshgFont
            // 
            bshgFont.Edge = PaletteRelativeEdgeAlign.Near;
            bshgFont.HeaderLocation = HeaderLocation.SecondaryHeader;
            bshgFont.Image = (Image)resources.GetObject("bshgFont.Image");
            bshgFont.Style = PaletteButtonStyle.Inherit;
            bshgFont.Text = "Шрифт";
            bshgFont.ToolTipStyle = LabelStyle.ToolTip;
            bshgFont.Type = PaletteButtonSpecStyle.Generic;
            bshgFont.UniqueName = "c4235d4201e84b6e8e434b35e0a33cc7";
            bshgFont.Click += btnFont_Click;
            // 
            // wbPreview
            // 
            wbPreview.AllowWebBrowserDrop = false;
            wbPreview.Dock = DockStyle.Fill;
            wbPreview.IsWebBrowserContextMenuEnabled = false;
            wbPreview.Location = new Point(0, 0);
            wbPreview.MinimumSize = new Size(20, 20);
            wbPreview.Name = "wbPreview";
            wbPreview.ScrollBarsEnabled = false;
            wbPreview.Size = new Size(377, 370);
            wbPreview.TabIndex = 0;
            wbPreview.WebBrowserShortcutsEnabled = false;
            wbPreview.VisibleChanged += wbPreview_VisibleChanged;
            // 
            // kgbHeader
            // 
            kgbHeader.CaptionStyle = LabelStyle.GroupBoxCaption;
            kgbHeader.Dock = DockStyle.Fill;
            kgbHeader.GroupBackStyle = PaletteBackStyle.ControlClient;
            kgbHeader.GroupBorderStyle = PaletteBorderStyle.ControlClient;
            kgbHeader.Location = new Point(3, 3);
            kgbHeader.Name = "kgbHeader";
            kgbHeader.Panel.Controls.Add(khgTemplate);
            kgbHeader.Size = new Size(383, 146);
            kgbHeader.StateCommon.Back.Color1 = Color.White;
            kgbHeader.StateCommon.Back.ImageStyle = PaletteImageStyle.Inherit;
            kgbHeader.StateCommon.Border.Color1 = Color.Gainsboro;
            kgbHeader.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kgbHeader.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
            kgbHeader.StateCommon.Border.Rounding = 4F;
            kgbHeader.TabIndex = 3;
            kgbHeader.Values.Heading = "";
            // 
            // khgTemplate
            // 
            khgTemplate.Dock = DockStyle.Fill;
            khgTemplate.HeaderVisibleSecondary = false;
            khgTemplate.Location = new Point(0, 0);
            khgTemplate.Name = "khgTemplate";
            khgTemplate.PaletteMode = PaletteMode.Global;
            khgTemplate.Panel.Controls.Add(tbHeader);
            khgTemplate.Size = new Size(379, 140);
            khgTemplate.StateCommon.Border.Draw = InheritBool.False;
            khgTemplate.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            khgTemplate.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
            khgTemplate.StateCommon.HeaderPrimary.Border.DrawBorders = PaletteDrawBorders.Bottom;
            khgTemplate.StateCommon.HeaderPrimary.Border.ImageStyle = PaletteImageStyle.Inherit;
            khgTemplate.StateCommon.HeaderPrimary.Content.ShortText.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            khgTemplate.StateCommon.HeaderPrimary.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
            khgTemplate.StateCommon.HeaderPrimary.Content.ShortText.Trim = PaletteTextTrim.Inherit;
            khgTemplate.TabIndex = 1;
            khgTemplate.ValuesPrimary.Heading = "Заголовок";
            khgTemplate.ValuesPrimary.Image = (Image)resources.GetObject("khgTemplate.ValuesPrimary.Image");
            // 
            // tbHeader
            // 
            tbHeader.BorderStyle = BorderStyle.None;
            tbHeader.ContextMenuStrip = cmsTemplate;
            tbHeader.Dock = DockStyle.Fill;
            tbHeader.Font = new Font("Lucida Console", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            tbHeader.Location = new Point(0, 0);
            tbHeader.Margin = new Padding(0);
            tbHeader.Multiline = true;
            tbHeader.Name = "tbHeader";
            tbHeader.ScrollBars = ScrollBars.Vertical;
            tbHeader.Size = new Size(377, 104);
            tbHeader.TabIndex = 1;
            tbHeader.WordWrap = false;
            tbHeader.TextChanged += tbTemplateLine_TextChanged;
            // 
            // FReceiptTemplateEdit
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(242, 242, 249);
            ClientSize = new Size(784, 511);
            Controls.Add(tlpMain);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimizeBox = false;
            Name = "FReceiptTemplateEdit";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Редакция шаблона чека";
            WindowState = FormWindowState.Maximized;
            Load += FReceiptTemplateEdit_Load;
            flpTop.ResumeLayout(false);
            pnlTop.ResumeLayout(false);
            tlpMain.ResumeLayout(false);
            tlpEditor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbFooter.Panel).EndInit();
            kgbFooter.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbFooter).EndInit();
            kgbFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)khgFooter.Panel).EndInit();
            khgFooter.Panel.ResumeLayout(false);
            khgFooter.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)khgFooter).EndInit();
            khgFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbDetail.Panel).EndInit();
            kgbDetail.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbDetail).EndInit();
            kgbDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)khgDetail.Panel).EndInit();
            khgDetail.Panel.ResumeLayout(false);
            khgDetail.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)khgDetail).EndInit();
            khgDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbPreview.Panel).EndInit();
            kgbPreview.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbPreview).EndInit();
            kgbPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)khgPreview.Panel).EndInit();
            khgPreview.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)khgPreview).EndInit();
            khgPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbHeader.Panel).EndInit();
            kgbHeader.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbHeader).EndInit();
            kgbHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)khgTemplate.Panel).EndInit();
            khgTemplate.Panel.ResumeLayout(false);
            khgTemplate.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)khgTemplate).EndInit();
            khgTemplate.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
