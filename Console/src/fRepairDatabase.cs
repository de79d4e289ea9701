/*
 * Shows a form that sets up and runs one database repair, chosen by the string key passed to the
 * constructor. On load, AddControls fills the tlpCenter grid with input controls for that key.
 * Each control's name is a prefix plus a base name, so StartRepairFix can find it again through
 * tlpCenter.Controls. Clicking the start button checks a console flag, runs a backup if needed,
 * and then calls one method on one of six repair service objects. The constructor wires the three
 * progress events of every service to the same handlers, which update the status label, the
 * counter label and the script log. The key must therefore be spelled the same in AddControls, in
 * StartRepairFix and in the backup exclusion list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Collections.Generic;
using Console.Properties;
using Console.RepairScript;
using LormeVan.BusinesLogic;
using LormeVan.UI;

namespace Console
{
    /// <summary>
    /// The form holds one instance of each repair service for its whole life, so progress events
    /// from any of them reach the same labels. A new repair type needs a layout branch, a run
    /// branch and, if it should skip the backup, an entry in the exclusion test.
    /// </summary>
    public class fRepairDatabase : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Krypton.Workspace.KryptonWorkspaceSequence kryptonWorkspaceSequence1;
        private Krypton.Navigator.KryptonPage kryptonPage1;
        private Krypton.Navigator.KryptonPage kryptonPage2;
        private Krypton.Navigator.KryptonPage kryptonPage3;
        private Krypton.Navigator.KryptonPage kryptonPage4;
        private Krypton.Navigator.KryptonPage kryptonPage5;
        private Krypton.Navigator.KryptonPage kryptonPage6;
        private Krypton.Toolkit.KryptonTreeView kryptonTreeView1;
        /// <summary>
        /// The outer grid puts the start button at the top right and lets tlpCenter span the second
        /// row. The status label, log heading, script log and counter panel fill the last two rows.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Button btnStart;
        /// <summary>
        /// AddControls adds the per-repair input controls here. StartRepairFix looks them up by
        /// name in this collection's own children, so a control nested inside another container
        /// would not be found.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpCenter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblProcess;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCounter;
        /// <summary>
        /// This is a read-only, multi-line log. ChangeTextScripts appends one line per script the
        /// services report, and btnStart_Click clears it before each run.
        /// </summary>
        private System.Windows.Forms.TextBox tbScripts;

        /// <summary>
        /// All six services are created with the form and subscribed in the constructor. Because
        /// every service shares the same three handlers, the UI does not tell apart which service
        /// sent an update.
        /// </summary>
        private RepairScript.Barcode barcode = new RepairScript.Barcode();
        private NomenclatureOtrheRepair nomenclatureOtrheRepair = new NomenclatureOtrheRepair();
        private RepairBaseAndSystem repairBaseAndSystem = new RepairBaseAndSystem();
        private DoubleNomenclature doubleNomenclature = new DoubleNomenclature();
        private OperationDate operationDate = new OperationDate();
        private Code code = new Code();

        
        /// <summary>
        /// Set once in the constructor and never changed afterwards. It decides both which controls
        /// exist and which repair runs.
        /// </summary>
        private string typeRepair;
        /// <summary>
        /// Public so other code can read it. Within this class it is only ever assigned true: here
        /// and in the closing handler.
        /// </summary>
        public bool isClose = true;

        /// <summary>
        /// typeRepair is the context menu item name; it selects both the controls built in
        /// AddControls and the branch run in StartRepairFix, so the two switches must stay in step.
        /// </summary>
        public fRepairDatabase(string typeRepair)
        {
            // The key must be stored before the form loads, because the Load handler builds the
            // layout from it rather than the constructor.
            this.typeRepair = typeRepair;
            // InitializeComponent must run before GetControlText, which writes into label1,
            // btnStart, lblCounter and lblProcess and would find them null otherwise.
            InitializeComponent();
            // Translated texts are set after InitializeComponent so they replace the designer
            // defaults.
            GetControlText();//вспомогательный метод, который пишет текст из классов перевода

            //подписываем события на получение информации
            code.ChangeCounter += ChangeCounter;
            code.ChangeResult += ChangeResult;
            code.ChangeTextScripts += ChangeTextScripts;
            barcode.ChangeCounter += ChangeCounter;
            barcode.ChangeResult += ChangeResult;
            barcode.ChangeTextScripts += ChangeTextScripts;
            nomenclatureOtrheRepair.ChangeCounter += ChangeCounter;
            nomenclatureOtrheRepair.ChangeResult += ChangeResult;
            nomenclatureOtrheRepair.ChangeTextScripts += ChangeTextScripts;
            repairBaseAndSystem.ChangeCounter += ChangeCounter;
            repairBaseAndSystem.ChangeResult += ChangeResult;
            repairBaseAndSystem.ChangeTextScripts += ChangeTextScripts;
            doubleNomenclature.ChangeCounter += ChangeCounter;
            doubleNomenclature.ChangeResult += ChangeResult;
            doubleNomenclature.ChangeTextScripts += ChangeTextScripts;
            operationDate.ChangeCounter += ChangeCounter;
            operationDate.ChangeResult += ChangeResult;
            operationDate.ChangeTextScripts += ChangeTextScripts;
        }

        /// <summary>
        /// Runs once, when the form is first shown. At that point the constructor has already
        /// stored typeRepair.
        /// </summary>
        private void fRepairDatabase_Load(object sender, EventArgs e)
        {
            // The layout is built here rather than in the constructor, so the controls are added
            // after the designer frame exists.
            AddControls();
        }

        #region Создание элементов управления
        /// <summary>
        /// Controls go into column 0 of tlpCenter, one per row, from the top down. For example, the
        /// goods or partners code layout takes rows 0 to 8: checkbox, label, combo, label, group
        /// box, label, number field, label, prefix box. An unknown key adds nothing and leaves the
        /// grid empty.
        /// </summary>
        private void AddControls()
        {
            // i is the next free row of tlpCenter; each control takes one row, and tlpCenter has
            // 14 rows.
            int i = 0;
            switch (typeRepair)
            {
                // Goods and partners numbering share one layout. They differ only in which group
                // dictionary the group box opens.
                case "cmsGoodsCode":
                case "cmsPartnersCode":
                    AddChb(Translate.EmptyCode, "EmptyCode", i++);
                    AddLbl(Translate.CodeType, i++);
                    AddCB("TypeRepair", i++, dtNumeration());
                    AddLbl(Translate.GoodGroup, i++);
                    if (typeRepair == "cmsGoodsCode")
                    {
                        AddPnlTbGroup("Goods", i++);
                    }
                    else
                    {
                        AddPnlTbGroup("Partners", i++);
                    }
                    AddLbl(Translate.StartCode, i++);
                    AddNumUpDown("Code", i++);
                    AddLbl(Translate.Prefix, i++);
                    AddTB("Prefix", i++);
                    // Both start out disabled because AddCB selects the default item (ID 0), which
                    // is not 3, and the selection handler is attached after the default is set, so
                    // it does not run for it.
                    tlpCenter.Controls["nudCode"].Enabled = false;
                    tlpCenter.Controls["tbPrefix"].Enabled = false;
                    break;
                case "cmsGoodWeightBarcode":
                    // Barcode layout: a checkbox for empty barcodes, a goods group, a mask list, a
                    // checkbox for new codes, and the start code field that the second checkbox
                    // enables.
                    AddChb(Translate.EmptyBarcode, "EmptyBarcode", i++);
                    AddLbl(Translate.GoodGroup, i++);
                    AddPnlTbGroup("Goods", i++);
                    AddLbl(Translate.MaskBarcode, i++);
                    AddCB("BarcodeMask", i++, dtMaskBarcode());
                    AddChb(Translate.NewCodeBarcode, "NewCodeBarcode", i++);
                    AddLbl("Начальный код: ", i++);
                    AddNumUpDown("Code", i++);
                    // The initial Enabled states copy what Chb_CheckedChanged would set, because
                    // the checkbox handlers fire only on later changes; with both boxes unchecked
                    // the code field starts disabled.
                    tlpCenter.Controls["chbNewCodeBarcode"].Enabled = !((CheckBox)tlpCenter.Controls["chbEmptyBarcode"]).Checked;
                    tlpCenter.Controls["nudCode"].Enabled = ((CheckBox)tlpCenter.Controls["chbNewCodeBarcode"]).Checked;
                    break;
                case "cmsGoodOtherFix":
                    // This repair takes no input. The five labels describe, in order, the five
                    // fixes that StartRepairFix runs for this key.
                    AddLbl(Translate.GoodsReplaceSymbolCode, i++);
                    AddLbl(Translate.GoodsReplaceSymbolName, i++);
                    AddLbl(Translate.GoodsEmptyName, i++);
                    AddLbl(Translate.GoodEmptyMeasure, i++);
                    AddLbl(Translate.GoodEmptyRatio, i++);
                    break;
                case "cmsGoodNoGroup":
                    // Description-only layout: the label explains the repair, and StartRepairFix
                    // reads no controls for this key.
                    AddLbl(Translate.GoodsWithoutGroupsDescription, i++);
                    break;
                case "cmsDoubleRecipes":
                    AddLbl(Translate.DuplicateRecipesDescription, i++);
                    break;
                case "cmsRecipesNoIngredients":
                    AddLbl(Translate.RecipesWithoutIngredientsDescription, i++);
                    break;
                case "cmsGoodNoOperation":
                    // The only input is the goods group. Its Tag, holding the chosen group IDs, is
                    // passed to DeleteGoodWithoutOperations.
                    AddLbl(Translate.GoodGroup, i++);
                    AddPnlTbGroup("Goods", i++);
                    break;
                case "cmsGoodStatus":
                    AddLbl(Translate.GoodGroup, i++);
                    AddPnlTbGroup("Goods", i++);
                    AddLbl(Translate.GoodStatus, i++);
                    // The name cbRepairType is reused by the status, VAT and date layouts. Since
                    // only one layout exists at a time, StartRepairFix always reads the right
                    // list. Cb_SelectedValueChanged does not react to this name.
                    AddCB("RepairType", i++, dtStatusGood());
                    break;
                case "cmsGoodVatGroup":
                    AddLbl(Translate.GoodGroup, i++);
                    AddPnlTbGroup("Goods", i++);
                    AddLbl(Translate.TaxGroup, i++);
                    // The VAT list comes from the database, so its IDs are real VAT group IDs and
                    // are passed on unchanged as TypeVat.
                    AddCB("RepairType", i++, dtVatGroup());
                    break;
                case "cmsGoodMeasure":
                    AddLbl(Translate.GoodGroup, i++);
                    AddPnlTbGroup("Goods", i++);
                    AddLbl(Translate.MeasureMain, i++);
                    // Whatever text is typed here is passed on as the main unit name in
                    // UpdateMeasure.
                    AddTB("Measure", i++);
                    // Checking this box turns isMeasureDop on in StartRepairFix.
                    AddChb(Translate.AdvMeasure, "Measure2", i++);
                    break;
                case "cmsDoubleGoods":
                case "cmsDoublePartners":
                    AddLbl(Translate.ColumnCompare, i++);
                    // dtByColumn returns the goods list for cmsDoubleGoods and the partners list
                    // for any other key, so both entries get the right choices from one call.
                    AddCB("ByColumn", i++, dtByColumn(typeRepair));
                    if (typeRepair == "cmsDoubleGoods")
                    {
                        // Only the goods layout has this checkbox, and StartRepairFix reads
                        // chbNotAlcohol only in the goods branch.
                        AddChb(Translate.NotAlcohol, "NotAlcohol", i++);
                    }
                    break;
                case "cmsDateOperations":
                    AddLbl(Translate.TypeChangeDate, i++);
                    // Passing the key itself selects the two-row list in dtByColumn, so TypeDate
                    // will be 1 or 2.
                    AddCB("RepairType", i++, dtByColumn("cmsDateOperations"));
                    AddLbl(Translate.StartDate, i++);
                    AddDTP("StartDate", i++);
                    AddLbl(Translate.EndDate, i++);
                    AddDTP("EndDate", i++);
                    AddLbl(Translate.Object, i++);
                    // dtObjects puts a row with ID 0 first, which is the DefaultItem that AddCB
                    // selects.
                    AddCB("Object", i++, dtObjects());
                    break;
                case "cmsPartnerOperations":
                    AddLbl(Translate.PartnerInOperationDescription, i++);
                    break;
                case "cmsSeparatorWin":
                    AddLbl(Translate.SeparatorDescription, i++);
                    break;
                case "cmsLocalizationSQL":
                    AddLbl(Translate.LocalizationMSSQL, i++);
                    break;
                case "cmsRootFolder":
                    AddLbl(Translate.FolderAndREgistr, i++);
                    break;
                case "cmsDoubleConfig":
                    AddLbl(Translate.DuplicatesInSettingsDescription, i++);
                    break;
                case "cmsClearDataBase":
                    // Only a description is shown. When the backup flag is set, the database is
                    // backed up before ClearDatabase runs, because this key is not in the
                    // exclusion list.
                    AddLbl(Translate.ClearDatabaseDescription1, i++);
                    break;
                case "cmsDoubleVatGroup":
                    AddLbl(Translate.DuplicatesInVAT, i++);
                    break;
                case "cmsResetPassword":
                    AddLbl(Translate.ResetPassword, i++);
                    break;
            }
        }
        /// <summary>
        /// Labels dock to fill their row and align text to the bottom left, so the caption sits
        /// just above the control in the next row.
        /// </summary>
        private void AddLbl(string text, int rowPos)
        {
            Label lbl = new Label();
            lbl.Text = text;
            lbl.AutoSize = true;
            lbl.TextAlign = ContentAlignment.BottomLeft;
            lbl.Dock = DockStyle.Fill;
            // The arguments after the control are column and row, so every dynamic control goes
            // into the first column of tlpCenter.
            tlpCenter.Controls.Add(lbl, 0, rowPos);
        }
        /// <summary>
        /// Each checkbox is named "chb" plus the given name, and StartRepairFix and
        /// Chb_CheckedChanged look boxes up by that full name.
        /// </summary>
        private void AddChb(string text, string name, int rowPos, bool isCheck = false)
        {
            CheckBox chb = new CheckBox();
            chb.Name = "chb" + name;
            chb.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            chb.Text = text;
            chb.Dock = DockStyle.Fill;
            chb.AutoSize = false;
            chb.Checked = isCheck;
            // The handler is attached after Checked is set, so the initial value does not raise
            // Chb_CheckedChanged.
            chb.CheckedChanged += Chb_CheckedChanged;
            tlpCenter.Controls.Add(chb, 0, rowPos);

        }

        /// <summary>
        /// All dynamic checkboxes share this handler. Only the two barcode checkboxes change other
        /// controls; the rest fall through to the default branch.
        /// </summary>
        private void Chb_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chb = (CheckBox)sender;
            switch (chb.Name)
            {
                case "chbEmptyBarcode":
                    // Asking for empty barcodes only excludes generating new codes, so the "new
                    // code" box is disabled while this one is checked.
                    tlpCenter.Controls["chbNewCodeBarcode"].Enabled = !chb.Checked;
                    break;
                case "chbNewCodeBarcode":
                    // nudCode is sure to exist here, because chbNewCodeBarcode is only created by
                    // the barcode layout, which also adds the code field.
                    tlpCenter.Controls["nudCode"].Enabled = chb.Checked;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The code field is limited to 1..90000 and starts at 1.
        /// </summary>
        private void AddNumUpDown(string name, int rowPos)
        {
            // Callers pass only the base name "Code", so the control is always nudCode, the name
            // StartRepairFix reads.
            NumericUpDown nud = new NumericUpDown();
            nud.Name = "nud" + name;
            // Value is set before Minimum; since 1 lies inside the default range, this order
            // raises no range error.
            nud.Value = 1;
            nud.Minimum = 1;
            // Both code readers cast Value to int. Bounds of 1 to 90000 keep the cast in range.
            nud.Maximum = 90000;
            nud.Dock = DockStyle.Fill;
            tlpCenter.Controls.Add(nud, 0, rowPos);
        }

        /// <summary>
        /// The text is read as typed, with no trimming or checks in this form.
        /// </summary>
        private void AddTB(string name, int rowPos)
        {
            TextBox tb = new TextBox();
            tb.Name = "tb" + name;
            tb.Dock = DockStyle.Fill;
            tlpCenter.Controls.Add(tb, 0, rowPos);
        }

        /// <summary>
        /// Binding uses the Name column for display and the ID column as SelectedValue.
        /// StartRepairFix unboxes the value to int, so every data source used here needs an ID
        /// column whose values box as int.
        /// </summary>
        private void AddCB(string name, int rowPos, DataTable dt, int DefaultItem= 0)
        {
            ComboBox cb = new ComboBox();
            cb.Name = "cb" + name;
            cb.Dock = DockStyle.Fill;
            cb.AutoSize = false;
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.DataSource = dt;
            cb.DisplayMember = "Name";
            cb.ValueMember = "ID";
            // DefaultItem 0 matches no row in the fixed tables, whose IDs start at 1, and matches
            // the "All" row that dtObjects adds with ID 0.
            cb.SelectedValue = DefaultItem;
            tlpCenter.Controls.Add(cb, 0, rowPos);
            // The handler is attached after SelectedValue is set so the default selection does not
            // run Cb_SelectedValueChanged before the dependent controls exist.
            cb.SelectedValueChanged += Cb_SelectedValueChanged;
        }

        /// <summary>
        /// One handler for all dynamic combos. It only reacts to cbTypeRepair; other combos fall
        /// through.
        /// </summary>
        private void Cb_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            switch (cb.Name)
            {
                case "cbTypeRepair":
                    // Start code and prefix only make sense for the third numbering type, so both
                    // are enabled only when ID 3 is selected; the other two types ignore them.
                    tlpCenter.Controls["nudCode"].Enabled = (int)cb.SelectedValue == 3;
                    tlpCenter.Controls["tbPrefix"].Enabled = (int)cb.SelectedValue == 3;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// ShowCheckBox lets the user leave a date unset; StartRepairFix reads Checked to decide
        /// between a date and null.
        /// </summary>
        private void AddDTP(string name, int rowPos)
        {
            // The picker's Value is only used when its checkbox is ticked; otherwise
            // StartRepairFix passes null for that bound.
            DateTimePicker dtp = new DateTimePicker();
            dtp.Name = "dtp" + name;
            dtp.ShowCheckBox = true;
            dtp.AutoSize = false;
            dtp.Dock = DockStyle.Fill;
            tlpCenter.Controls.Add(dtp, 0, rowPos);
        }
        /// <summary>
        /// IDs 1 to 3 are the numbering types, and ID 3 is the one that uses start code and prefix.
        /// </summary>
        private DataTable dtNumeration()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("Name");
            dt.Rows.Add(1, Translate.TypeRepairCodeID);
            dt.Rows.Add(2, Translate.TypeRepairMaxCode);
            dt.Rows.Add(3, Translate.TypeRepairCode);
            return dt;
        }
        /// <summary>
        /// The selected ID from 1 to 4 is passed straight to UpdateGoodStatus as TypeStatus.
        /// </summary>
        private DataTable dtStatusGood()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("Name");
            dt.Rows.Add(1, Translate.GoodAvailable);
            dt.Rows.Add(2, Translate.GoodUsed);
            dt.Rows.Add(3, Translate.GoodNotAvailable);
            // ID 4 makes UpdateGoodStatus limit the "not available" status to goods with no
            // quantity.
            dt.Rows.Add(4, Translate.GoodNotAvailableIfQuantity0);
            return dt;
        }
        /// <summary>
        /// The query names its columns ID and Name so they match the DisplayMember and ValueMember
        /// set in AddCB.
        /// </summary>
        private DataTable dtVatGroup()
        {
            DataTable dt = new DataTable();
            string sql = "SELECT [ID], [Name] FROM [VATGroups]";
            dt = ConsoleOptions.QueryProvider.ExecuteDataTable(sql);
            // A failed query returns null, which leaves the combo with no data source.
            if (dt == null) return null;
            return dt;
        }
        /// <summary>
        /// Example of the quoting: a translation such as O'K becomes 'O''K' inside the SQL, so the
        /// literal stays a single string.
        /// </summary>
        private DataTable dtObjects()
        {
            DataTable dt = new DataTable();
            // The translated "All" text is embedded in the SQL, so single quotes are doubled to
            // keep the literal intact; a null translation becomes an empty name. The row with ID 0
            // is placed ahead of the real objects.
            string sql = "Select 0 as [ID], '"+(Translate.All ?? string.Empty).Replace("'", "''")+"' as [Name] UNION ALL SELECT [ID], [Name] FROM [Objects]";
            dt = ConsoleOptions.QueryProvider.ExecuteDataTable(sql);
            if (dt == null) return null;
            return dt;
        }
        /// <summary>
        /// The ID is what the services receive, so the meaning of 1..3 depends on the list built
        /// here for each repair type.
        /// </summary>
        private DataTable dtByColumn(string typeRepair)
        {
            // The same IDs mean different things per list. For duplicate goods, 1, 2 and 3 select
            // comparison by the three goods columns; for partners, by the three partner columns.
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("Name");
            if (typeRepair == "cmsDoubleGoods")
            {
                dt.Rows.Add(1, Translate.DoubleByCatalog2);
                dt.Rows.Add(2, Translate.DoubleByBarcode);
                dt.Rows.Add(3, Translate.DoubleByName);
            }
            else if (typeRepair == "cmsDateOperations")
            {
                dt.Rows.Add(1, Translate.DateInUserRealTime);
                dt.Rows.Add(2, Translate.UserRealTimeInDate);
            }
            else
            {
                dt.Rows.Add(1, Translate.PartnerBulstatTaxNo);
                dt.Rows.Add(2, Translate.PartnerEmail);
                dt.Rows.Add(3, Translate.PartnerName);
            }
            return dt;
        }
        /// <summary>
        /// StartRepairFix passes the combo's display text to NewBarcode, so these 16 strings are
        /// the actual values. The numeric IDs never leave this form.
        /// </summary>
        private DataTable dtMaskBarcode()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("Name");
            dt.Rows.Add(1, "2800000w.wwwwc");
            dt.Rows.Add(2, "2800000ww.wwwc");
            dt.Rows.Add(3, "2800000www.wwc");
            dt.Rows.Add(4, "2800000wwww.wc");
            dt.Rows.Add(5, "2400000w.wwwwc");
            dt.Rows.Add(6, "2400000ww.wwwc");
            dt.Rows.Add(7, "2400000www.wwc");
            dt.Rows.Add(8, "2400000wwww.wc");
            dt.Rows.Add(9, "2300000w.wwwwc");
            dt.Rows.Add(10, "2300000ww.wwwc");
            dt.Rows.Add(11, "2300000www.wwc");
            dt.Rows.Add(12, "2300000wwww.wc");
            dt.Rows.Add(13, "2200000w.wwwwc");
            dt.Rows.Add(14, "2200000ww.wwwc");
            dt.Rows.Add(15, "2200000www.wwc");
            dt.Rows.Add(16, "2200000wwww.wc");
            return dt;
        }
        /// <summary>
        /// Builds a Krypton text box with a search button. The button's Tag carries the table name
        /// ("Goods" or "Partners"), which BtnSelectGroup_Click turns into the dictionary type.
        /// </summary>
        private void AddPnlTbGroup(string tableName,int rowPos)
        {
            Krypton.Toolkit.KryptonTextBox kryptonTextBox1 = new Krypton.Toolkit.KryptonTextBox();
            Krypton.Toolkit.ButtonSpecAny buttonSpecAny18 = new Krypton.Toolkit.ButtonSpecAny();

            buttonSpecAny18.ColorMap = System.Drawing.Color.Red;
            buttonSpecAny18.Enabled = Krypton.Toolkit.ButtonEnabled.False;
            buttonSpecAny18.Image = global::Console.Properties.Resources.Search16;
            buttonSpecAny18.Style = Krypton.Toolkit.PaletteButtonStyle.ButtonCustom2;
            buttonSpecAny18.ToolTipImage = global::Console.Properties.Resources.Search32;
            buttonSpecAny18.ToolTipTitle = "Выберите группы";
            buttonSpecAny18.UniqueName = "b4c67ef4a9ac40b5b70a5a7f8e7f4fba";
            buttonSpecAny18.ToolTipBody = "Выберите группы";
            buttonSpecAny18.Click += new EventHandler(BtnSelectGroup_Click);
            // Storing the table name on the button lets one click handler serve both goods and
            // partners layouts.
            buttonSpecAny18.Tag = tableName;
            kryptonTextBox1.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] { buttonSpecAny18 });
            kryptonTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            // Dock is Fill inside a table cell, so the cell sets the final position and size
            // rather than these values.
            kryptonTextBox1.Location = new System.Drawing.Point(3, 127);
            // Every group box has the same name, and the start code reads it by this name, so a
            // layout may hold only one of them.
            kryptonTextBox1.Name = "tbGroupName";
            kryptonTextBox1.Size = new System.Drawing.Size(466, 24);
            kryptonTextBox1.StateCommon.Content.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            kryptonTextBox1.TabIndex = 0;
            kryptonTextBox1.WordWrap = false;
            kryptonTextBox1.AllowButtonSpecToolTipPriority = true;
            kryptonTextBox1.AllowButtonSpecToolTips = true;
            tlpCenter.Controls.Add(kryptonTextBox1, 0, rowPos);
        }
       
    /// <summary>
    /// Opens the group dictionary. The chosen names go to the box's Text and the chosen IDs to its
    /// Tag. StartRepairFix reads only the Tag, so text typed into the box by hand does not change
    /// which groups a repair uses.
    /// </summary>
    private void BtnSelectGroup_Click(object sender, EventArgs e)
    {
            Krypton.Toolkit.ButtonSpecAny buttonSpecAny18 = (Krypton.Toolkit.ButtonSpecAny)sender;
            // A missing Tag defaults to goods; only the exact tag "Goods" selects goods, and any
            // other tag selects partners.
            ECodeDataType CodeDatatype = buttonSpecAny18.Tag == null || buttonSpecAny18.Tag.ToString() == "Goods" ? ECodeDataType.Goods : ECodeDataType.Partners;
            string GroupsID;
            string GroupName;
            DictionaryGroupOpen(CodeDatatype, out GroupsID, out GroupName);
            // The box is found by its fixed name rather than through the sender, which works
            // because a layout holds at most one group box.
            Krypton.Toolkit.KryptonTextBox kryptonTextBox1 = ((Krypton.Toolkit.KryptonTextBox)(tlpCenter.Controls["tbGroupName"]));
            kryptonTextBox1.Text = GroupName;
            kryptonTextBox1.Tag = GroupsID;

        } 
        /// <summary>
        /// Public, so other code can reuse the same group dialog and get back the chosen IDs and
        /// names.
        /// </summary>
        public void DictionaryGroupOpen(ECodeDataType CodeDatatype, out string GroupsID, out string GroupName)
        {
            GroupsID = string.Empty;
            GroupName = string.Empty;
            // The dialog is disposed on exit; if it is cancelled the out values stay empty, which
            // clears the group text box and its Tag.
            using (FDictionaryGroups fdict = new FDictionaryGroups(CodeDatatype, ""))
            {
                // Anything other than OK, including closing the dialog, returns with both out
                // values empty.
                if (fdict.ShowDialog() != DialogResult.OK) return;
                GroupsID = fdict.GroupsID;
                GroupName = fdict.GroupsName;
            }
        }

        #endregion Создание элементов управления

        #region Запуск выполнения скриптов
        /// <summary>
        /// StartRepairFix reads controls and the handlers write to labels, so running it on a pool
        /// thread touches the controls from outside the UI thread.
        /// </summary>
        public async void AsyncStartRepairFix()
        {
            await Task.Run(() =>
            {
                StartRepairFix();
            });
        }

        /// <summary>
        /// Each branch reads the controls built by the matching AddControls branch. A name missing
        /// from tlpCenter returns null from the lookup, and using that control's properties would
        /// then throw, so the two switches must list the same controls.
        /// </summary>
        private void StartRepairFix()
        {
            #region Бэкап
            // Backup runs first, except for these four repair types, and a failed Backup aborts
            // the whole repair so nothing is changed without a copy; a new repair type is backed
            // up unless it is added to this list.
            if (fConsole_v2.isBackUp && typeRepair != "cmsSeparatorWin" && typeRepair != "cmsRootFolder" && typeRepair != "cmsLocalizationSQL" && typeRepair != "cmsResetPassword")
            {
                // Backup reports success as a bool; only false stops the run here.
                if (!repairBaseAndSystem.Backup())
                {
                    return;
                }
            }
            #endregion Бэкап
            switch (typeRepair)
            {
                case "cmsGoodsCode":
                case "cmsPartnersCode":
                    bool EmptyCode = ((CheckBox)tlpCenter.Controls["chbEmptyCode"]).Checked;
                    // SelectedValue is unboxed straight to int, which only works because
                    // dtNumeration types its ID column as int; a data source with another ID type
                    // would throw here.
                    int TypeRepair = (int)((ComboBox)tlpCenter.Controls["cbTypeRepair"]).SelectedValue;
                    // Tag holds the group IDs chosen in the group dictionary; when no group was
                    // picked Tag is null and an empty string is passed on.
                    string GroupCode = ((Krypton.Toolkit.KryptonTextBox)(tlpCenter.Controls["tbGroupName"])).Tag == null ? string.Empty : ((Krypton.Toolkit.KryptonTextBox)(tlpCenter.Controls["tbGroupName"])).Tag.ToString();
                    string Prefix = ((TextBox)tlpCenter.Controls["tbPrefix"]).Text;
                    // NumericUpDown.Value is a decimal. The cast to int is exact because the field
                    // only allows whole numbers from 1 to 90000.
                    int StartCode = (int)((NumericUpDown)tlpCenter.Controls["nudCode"]).Value;
                    // The last argument is true for partners and false for goods, since both menu
                    // entries share this branch and differ only in the tables the code service
                    // works on.
                    code.NewCode(EmptyCode, TypeRepair, GroupCode, StartCode, Prefix, (typeRepair != "cmsGoodsCode"));
                    break;
                case "cmsGoodWeightBarcode":
                    bool Empty = ((CheckBox)tlpCenter.Controls["chbEmptyBarcode"]).Checked;
                    // The mask is taken from the combo's display text, not its ID, so NewBarcode
                    // receives a pattern string such as the first row's text rather than a number.
                    string BarcodeMask = ((ComboBox)tlpCenter.Controls["cbBarcodeMask"]).Text;
                    GroupCode = ((Krypton.Toolkit.KryptonTextBox)(tlpCenter.Controls["tbGroupName"])).Tag == null ? string.Empty : ((Krypton.Toolkit.KryptonTextBox)(tlpCenter.Controls["tbGroupName"])).Tag.ToString();
                    // The nudCode value is always read here even when the control is disabled, so
                    // Prefixes is at least 1 and at most 90000 whether or not a new code was asked
                    // for.
                    int Prefixes = (int)((NumericUpDown)tlpCenter.Controls["nudCode"]).Value;
                    bool IsNew = ((CheckBox)tlpCenter.Controls["chbNewCodeBarcode"]).Checked;
                    barcode.NewBarcode(Empty, BarcodeMask, GroupCode, Prefixes, IsNew);
                    break;
                case "cmsGoodOtherFix":
                    // The five fixes run one after another in this order, each reporting through
                    // the shared events. An exception in one skips the fixes after it.
                    nomenclatureOtrheRepair.UpdateSymbolsCode();
                    nomenclatureOtrheRepair.UpdateSymbolsName();
                    nomenclatureOtrheRepair.UpdateEmptyName();
                    // Goods with an empty unit get this fixed unit name.
                    nomenclatureOtrheRepair.UpdateEmptyMeasure("шт.");
                    nomenclatureOtrheRepair.UpdateRatio();
                    break;
                case "cmsGoodNoGroup":
                    nomenclatureOtrheRepair.UpdateGoodWithoutGroup();
                    break;
                case "cmsDoubleRecipes":
                    nomenclatureOtrheRepair.DeleteDuplicateRecipes();
                    break;
                case "cmsRecipesNoIngredients":
                    nomenclatureOtrheRepair.UpdateRecipesWithoutIngredients();
                    break;
                case "cmsGoodNoOperation":
                    GroupCode = ((Krypton.Toolkit.KryptonTextBox)(tlpCenter.Controls["tbGroupName"])).Tag == null ? string.Empty : ((Krypton.Toolkit.KryptonTextBox)(tlpCenter.Controls["tbGroupName"])).Tag.ToString();
                    // An empty GroupCode is passed when no group was chosen; how that is handled
                    // is up to the service.
                    nomenclatureOtrheRepair.DeleteGoodWithoutOperations(GroupCode);
                    break;
                case "cmsGoodStatus":
                    GroupCode = ((Krypton.Toolkit.KryptonTextBox)(tlpCenter.Controls["tbGroupName"])).Tag == null ? string.Empty : ((Krypton.Toolkit.KryptonTextBox)(tlpCenter.Controls["tbGroupName"])).Tag.ToString();
                    // TypeStatus is an ID from dtStatusGood, from 1 to 4.
                    int TypeStatus = (int)((ComboBox)tlpCenter.Controls["cbRepairType"]).SelectedValue;
                    nomenclatureOtrheRepair.UpdateGoodStatus(TypeStatus, GroupCode);
                    break;
                case "cmsGoodVatGroup":
                    GroupCode = ((Krypton.Toolkit.KryptonTextBox)(tlpCenter.Controls["tbGroupName"])).Tag == null ? string.Empty : ((Krypton.Toolkit.KryptonTextBox)(tlpCenter.Controls["tbGroupName"])).Tag.ToString();
                    // TypeVat is an ID read from the VATGroups table.
                    int TypeVat = (int)((ComboBox)tlpCenter.Controls["cbRepairType"]).SelectedValue;
                    nomenclatureOtrheRepair.UpdateTaxGroup(TypeVat, GroupCode);
                    break;
                case "cmsGoodMeasure":
                    GroupCode = ((Krypton.Toolkit.KryptonTextBox)(tlpCenter.Controls["tbGroupName"])).Tag == null ? string.Empty : ((Krypton.Toolkit.KryptonTextBox)(tlpCenter.Controls["tbGroupName"])).Tag.ToString();
                    bool isMeasureDop =((CheckBox)tlpCenter.Controls["chbMeasure2"]).Checked;
                    string MeasureName =((TextBox)tlpCenter.Controls["tbMeasure"]).Text;
                    nomenclatureOtrheRepair.UpdateMeasure(MeasureName, isMeasureDop, GroupCode);
                    break;
                case "cmsDoubleGoods":
                    // ByColumn is 1, 2 or 3, with the goods meanings set in dtByColumn.
                    int ByColumn = (int)((ComboBox)tlpCenter.Controls["cbByColumn"]).SelectedValue;
                    bool NotAlcohol = ((CheckBox)tlpCenter.Controls["chbNotAlcohol"]).Checked;
                    doubleNomenclature.UpdateDoubleGoods(ByColumn, NotAlcohol);
                    break;
                case "cmsDoublePartners":
                    ByColumn = (int)((ComboBox)tlpCenter.Controls["cbByColumn"]).SelectedValue;
                    doubleNomenclature.UpdateDoublePartners(ByColumn);
                    break;
                case "cmsDateOperations":
                    // An Object of 0 is the "All" row added by dtObjects; other values are IDs
                    // from the Objects table.
                    int Object = (int)((ComboBox)tlpCenter.Controls["cbObject"]).SelectedValue;
                    // TypeDate is 1 or 2, the two directions listed for this key in dtByColumn.
                    int TypeDate = (int)((ComboBox)tlpCenter.Controls["cbRepairType"]).SelectedValue;
                    // An unchecked date picker means no bound on that side, passed on as null.
                    DateTime? startDate = null;
                    DateTime? endDate = null;
                    if (((DateTimePicker)tlpCenter.Controls["dtpStartDate"]).Checked == true)
                    {
                        startDate = ((DateTimePicker)tlpCenter.Controls["dtpStartDate"]).Value;
                    }
                    if (((DateTimePicker)tlpCenter.Controls["dtpEndDate"]).Checked == true)
                    {
                        endDate = ((DateTimePicker)tlpCenter.Controls["dtpEndDate"]).Value;
                    }
                    // Either bound may be null, so the service can be called with an open start,
                    // an open end, or both.
                    operationDate.UpdateDate(TypeDate, Object, startDate, endDate);
                    break;
                case "cmsPartnerOperations":
                    repairBaseAndSystem.UpdateOperationNoPartner();
                    break;
                case "cmsSeparatorWin":
                    // This key is excluded from the backup, so the service runs straight away.
                    repairBaseAndSystem.ChangeSeparatorWin();
                    break;
                case "cmsLocalizationSQL":
                    repairBaseAndSystem.LocalizationSQL();
                    break;
                case "cmsRootFolder":
                    repairBaseAndSystem.RootFolder();
                    break;
                case "cmsDoubleConfig":
                    repairBaseAndSystem.DeleteDoubleConfig();
                    break;
                case "cmsClearDataBase":
                    repairBaseAndSystem.ClearDatabase();
                    break;
                case "cmsDoubleVatGroup":
                    nomenclatureOtrheRepair.DeleteDuplicateVAT();
                    break;
                case "cmsResetPassword":
                    repairBaseAndSystem.ResetPassword();
                    break;
                // An unknown key changes nothing here, though the backup above may already have
                // run for it.
                default:
                    break;
            }
        }
        /// <summary>
        /// Runs the repair on the UI thread. The form stays unresponsive to input until
        /// StartRepairFix returns, apart from repaints forced by the handlers.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Repairs run only when the console has the expected database selected; otherwise the
            // user is warned and nothing runs.
            if (!fConsole_v2.isMicroI)
            {
                MessageBox.Show("Убедитесь что выбрана нужная база данных. Продолжение невозможно", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // If StartRepairFix throws, the lines after it do not run, so the button stays
            // disabled and the status keeps its last text.
            btnStart.Enabled = false;
            label1.Visible = true;
            // The log and the counter are cleared before the run, so each run shows only its own
            // output.
            tbScripts.Clear();
            lblCounter.Text = string.Empty;
            lblCounter.Visible = true;
            // The repair runs synchronously on the UI thread; progress is visible only because
            // each handler calls Refresh to repaint during the run.
            StartRepairFix();
            // The status is reset to the idle text after the run, so any result message from
            // ChangeResult is overwritten once the repair returns.
            lblProcess.ForeColor = Color.Black;
            // Restores the idle text that GetControlText set at start-up.
            lblProcess.Text = Translate.lblProcess;
            lblProcess.Refresh();
            btnStart.Enabled = true;
        }
        /// <summary>
        /// Each service raises this event with one script text per call. Appending with += rebuilds
        /// the whole string each time, so the cost grows with the length of the log.
        /// </summary>
        private void ChangeTextScripts(object sender, ServiceInfo e)
        {
            // The script log only grows by appending; it is cleared at the start of each run.
            tbScripts.Text += e.Text + Environment.NewLine;
            tbScripts.Refresh();
        }

        /// <summary>
        /// Shows the latest result text from whichever service sent it. The repaint is forced
        /// because the UI thread is busy with the run.
        /// </summary>
        private void ChangeResult(object sender, ServiceInfo e)
        {
            lblProcess.Text = e.Text;
            lblProcess.Refresh();
        }
        private void ChangeCounter(object sender, ServiceInfo e)
        {
            // Every 50th count toggles the status colour between orange and green as a sign of
            // activity; from any other colour it starts with green.
            if (e.Count % 50 == 0)
            {
                // Worked example: after a run the colour is black, so count 50 turns it green, 100
                // orange, 150 green again. A count of 0 also passes the modulo test.
                lblProcess.ForeColor = lblProcess.ForeColor == Color.Orange ? Color.LimeGreen : lblProcess.ForeColor == Color.LimeGreen ? Color.Orange : Color.LimeGreen;
                lblProcess.Refresh();
            }
            // The counter shows the service's own text rather than Count, so its wording comes
            // from the service.
            lblCounter.Text = e.Text;
            lblCounter.Refresh();
        }
        #endregion Запуск выполнения скриптов
        /// <summary>
        /// isClose is set again on closing.
        /// </summary>
        private void fRepairDatabase_FormClosing(object sender, FormClosingEventArgs e)
        {
            isClose = true;
        }
        /// <summary>
        /// Overwrites the designer's built-in texts for the four fixed controls with the current
        /// translations.
        /// </summary>
        private void GetControlText()
        {
            label1.Text = Translate.krbQueries;
            btnStart.Text = Translate.krgbStart;
            lblCounter.Text = Translate.lblCounter;
            lblProcess.Text = Translate.lblProcess;
        }

        /// <summary>
        /// Disposes the designer container if one was created, then lets the base Form dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed frame: tlpMain with the start button, the empty 14-row tlpCenter grid,
        /// the status and heading labels, the counter panel and the script log. It also wires the
        /// Load and FormClosing handlers, and the per-repair controls are added later by
        /// AddControls.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Узел3");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Узел4");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Узел0", new System.Windows.Forms.TreeNode[] { treeNode1, treeNode2 });
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Узел0");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Узел5", new System.Windows.Forms.TreeNode[] { treeNode4 });
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Узел6");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Узел1", new System.Windows.Forms.TreeNode[] { treeNode5, treeNode6 });
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Узел2");
            this.kryptonWorkspaceSequence1 = new Krypton.Workspace.KryptonWorkspaceSequence();
            this.kryptonPage1 = new Krypton.Navigator.KryptonPage();
            this.kryptonPage2 = new Krypton.Navigator.KryptonPage();
            this.kryptonPage3 = new Krypton.Navigator.KryptonPage();
            this.kryptonPage4 = new Krypton.Navigator.KryptonPage();
            this.kryptonPage5 = new Krypton.Navigator.KryptonPage();
            this.kryptonPage6 = new Krypton.Navigator.KryptonPage();
            this.kryptonTreeView1 = new Krypton.Toolkit.KryptonTreeView();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblProcess = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.tlpCenter = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCounter = new System.Windows.Forms.Label();
            this.tbScripts = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage6)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonWorkspaceSequence1
            // 
            this.kryptonWorkspaceSequence1.UniqueName = "ce43d01362e4490eabac81ade579964c";
            this.kryptonWorkspaceSequence1.WorkspaceControl = null;
            // 
            // kryptonPage1
            // 
            this.kryptonPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage1.Flags = 65534;
            this.kryptonPage1.LastVisibleSet = true;
            this.kryptonPage1.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage1.Name = "kryptonPage1";
            this.kryptonPage1.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage1.Text = "kryptonPage1";
            this.kryptonPage1.ToolTipTitle = "Page ToolTip";
            this.kryptonPage1.UniqueName = "4d2ab9c1144645709063f310d0f3df34";
            // 
            // kryptonPage2
            // 
            this.kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage2.Flags = 65534;
            this.kryptonPage2.LastVisibleSet = true;
            this.kryptonPage2.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage2.Name = "kryptonPage2";
            this.kryptonPage2.Size = new System.Drawing.Size(248, 119);
            this.kryptonPage2.Text = "kryptonPage2";
            this.kryptonPage2.ToolTipTitle = "Page ToolTip";
            this.kryptonPage2.UniqueName = "77ef94ff5d604da2933944fd86429d10";
            // 
            // kryptonPage3
            // 
            this.kryptonPage3.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage3.Flags = 65534;
            this.kryptonPage3.LastVisibleSet = true;
            this.kryptonPage3.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage3.Name = "kryptonPage3";
            this.kryptonPage3.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage3.Text = "kryptonPage3";
            this.kryptonPage3.ToolTipTitle = "Page ToolTip";
            this.kryptonPage3.UniqueName = "03b50fbd6370420795b48c1dad143147";
            // 
            // kryptonPage4
            // 
            this.kryptonPage4.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage4.Flags = 65534;
            this.kryptonPage4.LastVisibleSet = true;
            this.kryptonPage4.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage4.Name = "kryptonPage4";
            this.kryptonPage4.Size = new System.Drawing.Size(248, 119);
            this.kryptonPage4.Text = "kryptonPage4";
            this.kryptonPage4.ToolTipTitle = "Page ToolTip";
            this.kryptonPage4.UniqueName = "8f89f52451894f39b78a0397dc8baf17";
            // 
            // kryptonPage5
            // 
            this.kryptonPage5.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage5.Flags = 65534;
            this.kryptonPage5.LastVisibleSet = true;
            this.kryptonPage5.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage5.Name = "kryptonPage5";
            this.kryptonPage5.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage5.Text = "kryptonPage5";
            this.kryptonPage5.ToolTipTitle = "Page ToolTip";
            this.kryptonPage5.UniqueName = "4ca7becb76ff45bab18c016e8e1a1391";
            // 
            // kryptonPage6
            // 
            this.kryptonPage6.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage6.Flags = 65534;
            this.kryptonPage6.LastVisibleSet = true;
            this.kryptonPage6.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage6.Name = "kryptonPage6";
            this.kryptonPage6.Size = new System.Drawing.Size(248, 119);
            this.kryptonPage6.Text = "kryptonPage6";
            this.kryptonPage6.ToolTipTitle = "Page ToolTip";
            this.kryptonPage6.UniqueName = "64b8cf8e4c6b49e9a62c8372582d1264";
            // 
            // kryptonTreeView1
            // 
            this.kryptonTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonTreeView1.Location = new System.Drawing.Point(0, 0);
            this.kryptonTreeView1.Name = "kryptonTreeView1";
            treeNode1.Name = "Узел3";
            treeNode1.Text = "Узел3";
            treeNode2.Name = "Узел4";
            treeNode2.Text = "Узел4";
            treeNode3.Name = "Узел0";
            treeNode3.Text = "Узел0";
            treeNode4.Name = "Узел0";
            treeNode4.Text = "Узел0";
            treeNode5.Name = "Узел5";
            treeNode5.Text = "Узел5";
            treeNode6.Name = "Узел6";
            treeNode6.Text = "Узел6";
            treeNode7.Name = "Узел1";
            treeNode7.Text = "Узел1";
            treeNode8.Name = "Узел2";
            treeNode8.Text = "Узел2";
            this.kryptonTreeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { treeNode3, treeNode7, treeNode8 });
            this.kryptonTreeView1.ShowPlusMinus = false;
            this.kryptonTreeView1.ShowRootLines = false;
            this.kryptonTreeView1.Size = new System.Drawing.Size(471, 460);
            this.kryptonTreeView1.TabIndex = 1;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tlpMain.Controls.Add(this.lblProcess, 1, 2);
            this.tlpMain.Controls.Add(this.btnStart, 1, 0);
            this.tlpMain.Controls.Add(this.tlpCenter, 0, 1);
            this.tlpMain.Controls.Add(this.label1, 0, 2);
            this.tlpMain.Controls.Add(this.panel1, 1, 3);
            this.tlpMain.Controls.Add(this.tbScripts, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(951, 483);
            this.tlpMain.TabIndex = 0;
            // 
            // lblProcess
            // 
            this.lblProcess.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProcess.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblProcess.Location = new System.Drawing.Point(704, 293);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(244, 40);
            this.lblProcess.TabIndex = 5;
            this.lblProcess.Text = "Ожидает выполнения";
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.Wheat;
            this.btnStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStart.Location = new System.Drawing.Point(704, 3);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(244, 69);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Выполнить";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // tlpCenter
            // 
            this.tlpCenter.ColumnCount = 2;
            this.tlpMain.SetColumnSpan(this.tlpCenter, 2);
            this.tlpCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tlpCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCenter.Location = new System.Drawing.Point(3, 78);
            this.tlpCenter.Name = "tlpCenter";
            this.tlpCenter.RowCount = 14;
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCenter.Size = new System.Drawing.Size(945, 212);
            this.tlpCenter.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(3, 293);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 29);
            this.label1.TabIndex = 2;
            this.label1.Text = "Запросы";
            this.label1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCounter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(704, 336);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(244, 144);
            this.panel1.TabIndex = 3;
            // 
            // lblCounter
            // 
            this.lblCounter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCounter.Location = new System.Drawing.Point(0, 0);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(244, 144);
            this.lblCounter.TabIndex = 1;
            this.lblCounter.Text = "Счетчик";
            this.lblCounter.Visible = false;
            // 
            // tbScripts
            // 
            this.tbScripts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbScripts.Location = new System.Drawing.Point(3, 336);
            this.tbScripts.Multiline = true;
            this.tbScripts.Name = "tbScripts";
            this.tbScripts.ReadOnly = true;
            this.tbScripts.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbScripts.Size = new System.Drawing.Size(695, 144);
            this.tbScripts.TabIndex = 4;
            // 
            // fRepairDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(951, 483);
            this.Controls.Add(this.tlpMain);
            this.Name = "fRepairDatabase";
            this.Text = "fRepairDatabase";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fRepairDatabase_FormClosing);
            this.Load += new System.EventHandler(this.fRepairDatabase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage6)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
}
}
