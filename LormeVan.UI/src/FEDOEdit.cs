/*
 * Shows a dialog that edits an electronic document exchange (EDO) device record, working directly
 * on the EdoDevice object passed in by the caller. The constructor loads reference data and binds
 * the combo boxes. Load copies the device's fields into the controls. LoadVisualForm shows or
 * hides rows to fit the selected provider, and it runs both at load and whenever the user commits
 * a new provider. Save copies the controls back into the device and closes the dialog with OK,
 * while Close and Escape set Cancel.
 */
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI.Components;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace LormeVan.UI
{
    /// <summary>
    /// Edits the given EdoDevice in place. Fields are written to it only by Save, apart from the
    /// default object chosen in Load.
    /// </summary>
    public class FEDOEdit : ThemeForm
    {
        /// <summary>
        /// This is the caller's own instance, not a copy, so every assignment in Save or Load is
        /// visible to the caller at once, whatever DialogResult the dialog ends with.
        /// </summary>
        private readonly EdoDevice device;

        private IContainer components;
        private Label lblObject;
        private ComboBox cbObjects;
        private Label lblVatGroups;
        private ComboBox cbVatGroups;
        private ComboBox cbTaxSystem;
        private Label lblTaxSystem;
        private Label lblGroups;
        /// <summary>
        /// Holds the id of the chosen goods group as a string. Load seeds it from
        /// device.NewGoodGroup and the group dialog replaces it. ktbGroups only shows the matching
        /// name, so the two must be updated together.
        /// </summary>
        private string groupsId = string.Empty;
        private Label lblEdoProvider;
        private ComboBox cbEDOProvider;
        private Label lblGoodType;
        private ComboBox cbMarkType;
        private CheckBox chbIsGroupAllocate;
        private Label lblPassword;
        private TextBox tbPassword;
        private Label lblLogin;
        private TextBox tbLogin;
        private TableLayoutPanel tlpMain;
        private Krypton.Toolkit.KryptonTextBox ktbGroups;
        private Krypton.Toolkit.ButtonSpecAny bsaSelectGroups;
        private CheckBox chbIsTestContur;
        private TableLayoutPanel tlpForm;
        private FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonGroupBox kgbOrganizationInn;
        private Label lblIPPort;
        private TextBox tbSertifikat;
        private Krypton.Toolkit.KryptonTextBox ktbOrganizationInn;
        private CheckBox chbIsMCHD;
        private Krypton.Toolkit.KryptonGroup kgMain;
        private Krypton.Toolkit.KryptonGroupBox kgbDisplayName;
        private Krypton.Toolkit.KryptonTextBox ktbDisplayName;

        public FEDOEdit(EdoDevice device)
        {
            // A null device fails here, before any data is loaded, so every later handler can use
            // device without checking it.
            this.device = device ?? throw new ArgumentNullException(nameof(device));

            // These load the data that the combo boxes below bind to through TeltaRexData.
            Object_v3.GetObjects();
            BusinesLogic.VAT.GetAll();

            // This must run before the bindings below, because the combo box fields stay null
            // until InitializeComponent creates them.
            InitializeComponent();

            // Members are set before DataSource so that the binding uses them straight away.
            // SelectedValue then yields an object's ID, which Save unboxes to int.
            cbObjects.ValueMember = "ID";
            cbObjects.DisplayMember = "DisplayName";
            // Only objects with Status above zero are offered. ToList takes a snapshot, so later
            // changes to TeltaRexData.Objects do not show in the list.
            cbObjects.DataSource = TeltaRexData.Objects.Where(o => o.Status > 0).ToList();

            cbVatGroups.ValueMember = "ID";
            cbVatGroups.DisplayMember = "DisplayName";
            cbVatGroups.DataSource = TeltaRexData.VATs.ToList();

            cbTaxSystem.DataSource = ItemType.TaxTypes();
            cbTaxSystem.ValueMember = "ID";
            cbTaxSystem.DisplayMember = "Name";

            var markTypes = ItemType.MarkTypes();
            // Extra choice appended after the real mark types. Its Value "999" is saved as
            // MarkType 999, and Load finds it again by ((int)999).ToString() == "999".
            var autoType = new ItemType { Name = "Автовыбор", ID = 999, Value = "999" };
            markTypes.Add(autoType);

            // With ValueMember "Value", SelectedValue is the string Value and not the numeric ID.
            // That is why Load converts MarkType to a string before selecting it.
            cbMarkType.DataSource = markTypes;
            cbMarkType.ValueMember = "Value";
            cbMarkType.DisplayMember = "Name";

            // Load selects the provider by index while Save stores the enum value, so a saved
            // Driver reads back correctly only while EEdoProvider values run 0, 1, 2… in
            // declaration order.
            cbEDOProvider.DataSource = Enum.GetValues(typeof(EEdoProvider));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it. No device field is written on this
            // path.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even when a child control has focus.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base call comes first, so subscribers to KeyDown still see every key, Escape
            // included.
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private bool CheckAddress()
        {
            if (!tbSertifikat.Enabled)
            {
                return true;
            }

            if (Uri.TryCreate($"http://{tbSertifikat.Text}", UriKind.Absolute, out var result) && IPAddress.TryParse(result.Host, out _))
            {
                tbSertifikat.Text = result.Host + ":" + result.Port;
                return true;
            }

            tbSertifikat.Text = result.Host + ":" + result.Port;
            return false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing has been written to the device yet, so a missing object leaves it untouched.
            if (cbObjects.SelectedValue == null)
            {
                AppLogs.MessageLog(Resources.Lang.ОбъектНеВыбран, ELogStatus.Critical, true);
                return;
            }

            // A blank name falls back to "ЭДО".
            device.Name = string.IsNullOrWhiteSpace(ktbDisplayName.Text) ? "ЭДО" : ktbDisplayName.Text;
            device.Sert = tbSertifikat.Text;
            // SelectedValue is null-checked above. Here it holds the ID member, so the unboxing
            // cast needs ID to be an int.
            device.ObjectID = (int)cbObjects.SelectedValue;
            // VAT and tax system are overwritten only when an item of the expected type is
            // selected. Otherwise the device keeps its previous values.
            if (cbVatGroups.SelectedItem is VAT vat)
            {
                device.VatGroupID = vat.ID;
            }
            if (cbTaxSystem.SelectedItem is ItemType taxType)
            {
                device.TaxSystem = taxType.ID;
            }

            device.MarkType = ConvertString.ToInt(((ItemType)cbMarkType.SelectedItem).Value);
            device.Driver = (int)cbEDOProvider.SelectedValue;
            // The group id is kept only while the box shows a name. A stored id that Load could
            // not find leaves the box empty, so the next Save drops that id.
            device.NewGoodGroup = string.IsNullOrWhiteSpace(ktbGroups.Text) ? string.Empty : groupsId;
            // Controls that LoadVisualForm has hidden are still read here. Login, password and
            // certificate values therefore persist even under a provider whose layout hides them.
            device.GroupAllocate = chbIsGroupAllocate.Checked;
            device.Login = tbLogin.Text;
            device.Password = tbPassword.Text;
            device.IsTestContur = chbIsTestContur.Checked;
            device.IsMCHD = chbIsMCHD.Checked;
            device.InnOrg = ktbOrganizationInn.Text;

            // On a modal form this closes the dialog. The device has already been changed in
            // place.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// This runs once, before the form is first shown and after the constructor has bound every
        /// data source. The SelectedValue assignments below depend on those lists already existing.
        /// </summary>
        private void FDevicesEdit_Load(object sender, EventArgs e)
        {
            ktbDisplayName.Text = device.Name;
            tbSertifikat.Text = device.Sert;

            // An ObjectID of 0 counts as unset. This writes to the device even if the dialog is
            // later cancelled.
            if (device.ObjectID == 0)
            {
                var objectFirst = TeltaRexData.Objects.FirstOrDefault(o => o.Status != (int)EDictionaryStatus.Hidden);
                // When no object is visible, objectFirst is null and ObjectID stays 0. Otherwise,
                // for example, a first visible object with ID 5 sets ObjectID to 5.
                device.ObjectID = objectFirst == null ? 0 : objectFirst.ID;
            }

            cbObjects.SelectedValue = device.ObjectID;
            cbVatGroups.SelectedValue = device.VatGroupID;
            cbTaxSystem.SelectedValue = device.TaxSystem;
            // As an example, a MarkType of 999 becomes "999" and selects the appended choice whose
            // Value is "999".
            cbMarkType.SelectedValue = ((int)device.MarkType).ToString();
            // Driver is used as a position in the list of enum values, so it must lie between 0
            // and the count minus 1. ComboBox throws when SelectedIndex is set outside that range.
            cbEDOProvider.SelectedIndex = device.Driver;

            groupsId = device.NewGoodGroup;

            if (string.IsNullOrWhiteSpace(groupsId))
            {
                ktbGroups.Text = string.Empty;
            }
            else
            {
                // Groups are matched by converting the stored string to an int. For example, "12"
                // finds the group with ID 12. An unmatched id shows an empty box but stays in
                // groupsId until Save.
                DictionaryGroups.GetAll(out var groups);
                var group = groups.FirstOrDefault(g => g.ID == ConvertString.ToInt(groupsId));
                ktbGroups.Text = group?.Name ?? string.Empty;
            }

            chbIsGroupAllocate.Checked = device.GroupAllocate;

            tbLogin.Text = device.Login;
            tbPassword.Text = device.Password;
            chbIsTestContur.Checked = device.IsTestContur;
            chbIsMCHD.Checked = device.IsMCHD;

            ktbOrganizationInn.Text = device.InnOrg;

            // This must run after the provider combo is set, because it reads
            // cbEDOProvider.SelectedValue.
            LoadVisualForm();
        }

        private void btnSelectGroup_Click(object sender, EventArgs e)
        {
            // The current groupsId is passed in so the dialog can start from the present choice.
            // The using block disposes the dialog once its result has been read.
            using (var fDictGroup = new FDictionaryGroups(ECodeDataType.Goods, groupsId, true))
            {
                if (fDictGroup.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // Both the id and the displayed name change only on OK. Cancelling the group
                // dialog leaves the previous choice untouched.
                groupsId = fDictGroup.GroupsID;
                ktbGroups.Text = fDictGroup.GroupsName;
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on user picks, not on the SelectedIndex set in Load,
        /// so Load calls LoadVisualForm itself.
        /// </summary>
        private void cbEDOProvider_SelectionChangeCommitted(object sender, EventArgs e)
        {
            LoadVisualForm();
        }

        /// <summary>
        /// Rows of tlpMain are 4 for the mark and tax labels, 5 for their combos, 6 and 7 for login
        /// and password, and 8 for the INN box. Heights carry over from the previous provider, so
        /// each case must set every row it relies on.
        /// </summary>
        private void LoadVisualForm()
        {
            // Batches the many visibility and height changes into one layout pass.
            tlpMain.SuspendLayout();
            // No ValueMember is set on this combo, so SelectedValue is the boxed enum value
            // itself. It is unboxed to int before being cast back to EEdoProvider.
            switch ((EEdoProvider)(int)cbEDOProvider.SelectedValue)
            {
                // Diadoc hides login and password and collapses their rows to zero height. It
                // keeps the certificate box and the test checkbox visible.
                case EEdoProvider.Diadoc:
                    lblTaxSystem.Visible = true;
                    cbTaxSystem.Visible = true;
                    lblGoodType.Visible = true;
                    cbMarkType.Visible = true;
                    lblLogin.Visible = false;
                    tbLogin.Visible = false;
                    lblPassword.Visible = false;
                    tbPassword.Visible = false;

                    lblIPPort.Visible = true;
                    tbSertifikat.Visible = true;
                    tlpMain.RowStyles[6].Height = 0;
                    tlpMain.RowStyles[7].Height = 0;
                    tlpMain.RowStyles[8].Height = 50;
                    tlpMain.RowStyles[5].Height = 30;
                    tlpMain.RowStyles[4].Height = 20;
                    chbIsTestContur.Visible = true;
                    break;

                // Sberbox shows every optional field, including login and password, but hides the
                // test checkbox.
                case EEdoProvider.Sberbox:
                    lblTaxSystem.Visible = true;
                    cbTaxSystem.Visible = true;
                    lblGoodType.Visible = true;
                    cbMarkType.Visible = true;
                    lblLogin.Visible = true;
                    tbLogin.Visible = true;
                    lblPassword.Visible = true;
                    tbPassword.Visible = true;

                    lblIPPort.Visible = true;
                    tbSertifikat.Visible = true;
                    tlpMain.RowStyles[6].Height = 20;
                    tlpMain.RowStyles[7].Height = 20;
                    tlpMain.RowStyles[8].Height = 50;
                    tlpMain.RowStyles[5].Height = 30;
                    tlpMain.RowStyles[4].Height = 20;
                    chbIsTestContur.Visible = false;
                    break;

                // Both providers share one layout: credentials are shown, while tax, mark type and
                // the certificate are hidden. Row 4 collapses to zero height.
                case EEdoProvider.Taxcom:
                case EEdoProvider.FourKontur:
                    lblTaxSystem.Visible = false;
                    cbTaxSystem.Visible = false;
                    lblGoodType.Visible = false;
                    cbMarkType.Visible = false;

                    lblIPPort.Visible = false;
                    tbSertifikat.Visible = false;
                    lblLogin.Visible = true;
                    tbLogin.Visible = true;
                    lblPassword.Visible = true;
                    tbPassword.Visible = true;

                    tlpMain.RowStyles[4].Height = 0;
                    tlpMain.RowStyles[6].Height = 20;
                    tlpMain.RowStyles[7].Height = 30;
                    tlpMain.RowStyles[8].Height = 50;
                    chbIsTestContur.Visible = true;
                    break;

                default:
                    // With no specific provider, tax system and mark type apply only when the
                    // country is Russia.
                    lblTaxSystem.Visible = CurrentSettings_v2.Country == (int)COUNTRY.Россия;
                    cbTaxSystem.Visible = CurrentSettings_v2.Country == (int)COUNTRY.Россия;
                    lblGoodType.Visible = CurrentSettings_v2.Country == (int)COUNTRY.Россия;
                    cbMarkType.Visible = CurrentSettings_v2.Country == (int)COUNTRY.Россия;

                    lblIPPort.Visible = false;
                    tbSertifikat.Visible = false;
                    lblLogin.Visible = false;
                    tbLogin.Visible = false;
                    lblPassword.Visible = false;
                    tbPassword.Visible = false;

                    // As an example, outside Russia rows 4 and 5 drop to zero height, so the
                    // hidden mark and tax controls take no space.
                    tlpMain.RowStyles[5].Height = CurrentSettings_v2.Country == (int)COUNTRY.Россия ? 30 : 0;
                    tlpMain.RowStyles[4].Height = CurrentSettings_v2.Country == (int)COUNTRY.Россия ? 20 : 0;
                    tlpMain.RowStyles[6].Height = 0;
                    tlpMain.RowStyles[7].Height = 0;
                    tlpMain.RowStyles[8].Height = 50;
                    chbIsTestContur.Visible = false;
                    break;
            }

            // Applies all the queued visibility and height changes in a single layout pass.
            tlpMain.ResumeLayout();
        }

        /// <summary>
        /// The certificate box is read-only. Only a user with RoleID 1 can clear it by
        /// double-clicking.
        /// </summary>
        private void tbSertifikat_DoubleClick(object sender, EventArgs e)
        {
            if (CurrentSettings_v2.ActiveUser.RoleID != (int)ERoleName.Поддержка)
            {
                return;
            }

            // Only the text box is cleared. device.Sert receives the empty value only if Save runs
            // afterwards.
            tbSertifikat.Text = string.Empty;
        }

        /// <summary>
        /// Setting Checked in Load also raises this, so a device saved with IsTestContur asks again
        /// when the dialog opens. Answering No unchecks the box, which re-enters here with Checked
        /// false and does nothing.
        /// </summary>
        private void chbIsTestContur_CheckedChanged(object sender, EventArgs e)
        {
            if (chbIsTestContur.Checked)
            {
                chbIsTestContur.Checked = MessageBox.Show("Вы уверены, что хотите указать работу с тестовым контуром ЭДО?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            }
        }

        /// <summary>
        /// The INN can be edited only while the МЧД certificate box is checked.
        /// </summary>
        private void chbIsMCHD_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the group box also disables the INN text box inside it. Save still writes
            // ktbOrganizationInn.Text whatever this state is.
            kgbOrganizationInn.Enabled = chbIsMCHD.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer code shown never assigns components, so this check is what lets
            // disposal proceed without it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. tlpForm stacks the buttons, the name box and the main group.
        /// tlpMain arranges the fields in three columns and twelve rows, where each plain
        /// RowStyle() is auto-sized. LoadVisualForm addresses rows by index, so adding or
        /// reordering rows here shifts the rows it changes. The method also wires every handler in
        /// the class and turns on KeyPreview.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEDOEdit));
            this.chbIsTestContur = new System.Windows.Forms.CheckBox();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblEdoProvider = new System.Windows.Forms.Label();
            this.cbEDOProvider = new System.Windows.Forms.ComboBox();
            this.lblObject = new System.Windows.Forms.Label();
            this.cbObjects = new System.Windows.Forms.ComboBox();
            this.lblVatGroups = new System.Windows.Forms.Label();
            this.lblGroups = new System.Windows.Forms.Label();
            this.cbVatGroups = new System.Windows.Forms.ComboBox();
            this.lblGoodType = new System.Windows.Forms.Label();
            this.cbMarkType = new System.Windows.Forms.ComboBox();
            this.lblTaxSystem = new System.Windows.Forms.Label();
            this.cbTaxSystem = new System.Windows.Forms.ComboBox();
            this.lblLogin = new System.Windows.Forms.Label();
            this.tbLogin = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.chbIsGroupAllocate = new System.Windows.Forms.CheckBox();
            this.lblIPPort = new System.Windows.Forms.Label();
            this.tbSertifikat = new System.Windows.Forms.TextBox();
            this.ktbGroups = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSelectGroups = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbOrganizationInn = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbOrganizationInn = new Krypton.Toolkit.KryptonTextBox();
            this.chbIsMCHD = new System.Windows.Forms.CheckBox();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.kgbDisplayName = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbDisplayName = new Krypton.Toolkit.KryptonTextBox();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kgMain = new Krypton.Toolkit.KryptonGroup();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganizationInn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganizationInn.Panel)).BeginInit();
            this.kgbOrganizationInn.Panel.SuspendLayout();
            this.kgbOrganizationInn.SuspendLayout();
            this.tlpForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName.Panel)).BeginInit();
            this.kgbDisplayName.Panel.SuspendLayout();
            this.kgbDisplayName.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgMain.Panel)).BeginInit();
            this.kgMain.Panel.SuspendLayout();
            this.kgMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbIsTestContur
            // 
            this.chbIsTestContur.BackColor = System.Drawing.Color.Transparent;
            this.chbIsTestContur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbIsTestContur.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbIsTestContur.Location = new System.Drawing.Point(407, 23);
            this.chbIsTestContur.Name = "chbIsTestContur";
            this.chbIsTestContur.Size = new System.Drawing.Size(211, 22);
            this.chbIsTestContur.TabIndex = 74;
            this.chbIsTestContur.Text = "Тестовый контур";
            this.chbIsTestContur.UseVisualStyleBackColor = false;
            this.chbIsTestContur.CheckedChanged += new System.EventHandler(this.chbIsTestContur_CheckedChanged);
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 217F));
            this.tlpMain.Controls.Add(this.lblEdoProvider, 0, 0);
            this.tlpMain.Controls.Add(this.cbEDOProvider, 0, 1);
            this.tlpMain.Controls.Add(this.lblObject, 1, 0);
            this.tlpMain.Controls.Add(this.cbObjects, 1, 1);
            this.tlpMain.Controls.Add(this.lblVatGroups, 0, 2);
            this.tlpMain.Controls.Add(this.lblGroups, 1, 2);
            this.tlpMain.Controls.Add(this.cbVatGroups, 0, 3);
            this.tlpMain.Controls.Add(this.lblGoodType, 0, 4);
            this.tlpMain.Controls.Add(this.cbMarkType, 0, 5);
            this.tlpMain.Controls.Add(this.lblTaxSystem, 1, 4);
            this.tlpMain.Controls.Add(this.cbTaxSystem, 1, 5);
            this.tlpMain.Controls.Add(this.lblLogin, 0, 6);
            this.tlpMain.Controls.Add(this.tbLogin, 0, 7);
            this.tlpMain.Controls.Add(this.lblPassword, 1, 6);
            this.tlpMain.Controls.Add(this.tbPassword, 1, 7);
            this.tlpMain.Controls.Add(this.chbIsGroupAllocate, 2, 3);
            this.tlpMain.Controls.Add(this.lblIPPort, 0, 9);
            this.tlpMain.Controls.Add(this.tbSertifikat, 0, 10);
            this.tlpMain.Controls.Add(this.ktbGroups, 1, 3);
            this.tlpMain.Controls.Add(this.kgbOrganizationInn, 0, 8);
            this.tlpMain.Controls.Add(this.chbIsMCHD, 2, 10);
            this.tlpMain.Controls.Add(this.chbIsTestContur, 2, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 12;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(621, 292);
            this.tlpMain.TabIndex = 73;
            // 
            // lblEdoProvider
            // 
            this.lblEdoProvider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEdoProvider.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblEdoProvider.Location = new System.Drawing.Point(3, 0);
            this.lblEdoProvider.Name = "lblEdoProvider";
            this.lblEdoProvider.Size = new System.Drawing.Size(196, 20);
            this.lblEdoProvider.TabIndex = 64;
            this.lblEdoProvider.Text = "ЭДО провайдер";
            this.lblEdoProvider.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbEDOProvider
            // 
            this.cbEDOProvider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEDOProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEDOProvider.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbEDOProvider.FormattingEnabled = true;
            this.cbEDOProvider.Location = new System.Drawing.Point(3, 23);
            this.cbEDOProvider.Name = "cbEDOProvider";
            this.cbEDOProvider.Size = new System.Drawing.Size(196, 22);
            this.cbEDOProvider.TabIndex = 63;
            this.cbEDOProvider.SelectionChangeCommitted += new System.EventHandler(this.cbEDOProvider_SelectionChangeCommitted);
            // 
            // lblObject
            // 
            this.lblObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblObject.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblObject.Location = new System.Drawing.Point(205, 0);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new System.Drawing.Size(196, 20);
            this.lblObject.TabIndex = 24;
            this.lblObject.Text = "Объект";
            this.lblObject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbObjects
            // 
            this.cbObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbObjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbObjects.FormattingEnabled = true;
            this.cbObjects.Location = new System.Drawing.Point(205, 23);
            this.cbObjects.Name = "cbObjects";
            this.cbObjects.Size = new System.Drawing.Size(196, 21);
            this.cbObjects.TabIndex = 23;
            // 
            // lblVatGroups
            // 
            this.lblVatGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVatGroups.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVatGroups.Location = new System.Drawing.Point(3, 48);
            this.lblVatGroups.Name = "lblVatGroups";
            this.lblVatGroups.Size = new System.Drawing.Size(196, 20);
            this.lblVatGroups.TabIndex = 45;
            this.lblVatGroups.Text = "НДС для товаров";
            this.lblVatGroups.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblGroups
            // 
            this.lblGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroups.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGroups.Location = new System.Drawing.Point(205, 48);
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.Size = new System.Drawing.Size(196, 20);
            this.lblGroups.TabIndex = 66;
            this.lblGroups.Text = "Группа товаров";
            this.lblGroups.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbVatGroups
            // 
            this.cbVatGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbVatGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVatGroups.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbVatGroups.FormattingEnabled = true;
            this.cbVatGroups.Location = new System.Drawing.Point(3, 71);
            this.cbVatGroups.Name = "cbVatGroups";
            this.cbVatGroups.Size = new System.Drawing.Size(196, 22);
            this.cbVatGroups.TabIndex = 44;
            // 
            // lblGoodType
            // 
            this.lblGoodType.AutoSize = true;
            this.lblGoodType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGoodType.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGoodType.Location = new System.Drawing.Point(3, 98);
            this.lblGoodType.Name = "lblGoodType";
            this.lblGoodType.Size = new System.Drawing.Size(196, 20);
            this.lblGoodType.TabIndex = 62;
            this.lblGoodType.Text = "Тип маркировки";
            this.lblGoodType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbMarkType
            // 
            this.cbMarkType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbMarkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMarkType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbMarkType.FormattingEnabled = true;
            this.cbMarkType.Location = new System.Drawing.Point(3, 121);
            this.cbMarkType.Name = "cbMarkType";
            this.cbMarkType.Size = new System.Drawing.Size(196, 22);
            this.cbMarkType.TabIndex = 61;
            // 
            // lblTaxSystem
            // 
            this.lblTaxSystem.AutoSize = true;
            this.lblTaxSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxSystem.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTaxSystem.Location = new System.Drawing.Point(205, 98);
            this.lblTaxSystem.Name = "lblTaxSystem";
            this.lblTaxSystem.Size = new System.Drawing.Size(196, 20);
            this.lblTaxSystem.TabIndex = 59;
            this.lblTaxSystem.Text = "СНО для товара";
            this.lblTaxSystem.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbTaxSystem
            // 
            this.cbTaxSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTaxSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTaxSystem.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbTaxSystem.FormattingEnabled = true;
            this.cbTaxSystem.Location = new System.Drawing.Point(205, 121);
            this.cbTaxSystem.Name = "cbTaxSystem";
            this.cbTaxSystem.Size = new System.Drawing.Size(196, 22);
            this.cbTaxSystem.TabIndex = 60;
            // 
            // lblLogin
            // 
            this.lblLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogin.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLogin.Location = new System.Drawing.Point(3, 146);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(196, 20);
            this.lblLogin.TabIndex = 70;
            this.lblLogin.Text = "Логин";
            this.lblLogin.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbLogin
            // 
            this.tbLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLogin.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbLogin.Location = new System.Drawing.Point(3, 169);
            this.tbLogin.MaxLength = 255;
            this.tbLogin.Name = "tbLogin";
            this.tbLogin.Size = new System.Drawing.Size(196, 22);
            this.tbLogin.TabIndex = 69;
            // 
            // lblPassword
            // 
            this.lblPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPassword.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPassword.Location = new System.Drawing.Point(205, 146);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(196, 20);
            this.lblPassword.TabIndex = 72;
            this.lblPassword.Text = "Пароль";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbPassword
            // 
            this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPassword.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbPassword.Location = new System.Drawing.Point(205, 169);
            this.tbPassword.MaxLength = 255;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(196, 22);
            this.tbPassword.TabIndex = 71;
            // 
            // chbIsGroupAllocate
            // 
            this.chbIsGroupAllocate.AutoSize = true;
            this.chbIsGroupAllocate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbIsGroupAllocate.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbIsGroupAllocate.Location = new System.Drawing.Point(407, 71);
            this.chbIsGroupAllocate.Name = "chbIsGroupAllocate";
            this.chbIsGroupAllocate.Size = new System.Drawing.Size(211, 24);
            this.chbIsGroupAllocate.TabIndex = 68;
            this.chbIsGroupAllocate.Text = "Распределять по подгруппам";
            this.chbIsGroupAllocate.UseVisualStyleBackColor = true;
            // 
            // lblIPPort
            // 
            this.lblIPPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIPPort.Location = new System.Drawing.Point(3, 244);
            this.lblIPPort.Name = "lblIPPort";
            this.lblIPPort.Size = new System.Drawing.Size(196, 20);
            this.lblIPPort.TabIndex = 6;
            this.lblIPPort.Text = "Отпечаток сертификата";
            this.lblIPPort.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbSertifikat
            // 
            this.tbSertifikat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpMain.SetColumnSpan(this.tbSertifikat, 2);
            this.tbSertifikat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSertifikat.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSertifikat.Location = new System.Drawing.Point(3, 267);
            this.tbSertifikat.MaxLength = 255;
            this.tbSertifikat.Name = "tbSertifikat";
            this.tbSertifikat.ReadOnly = true;
            this.tbSertifikat.Size = new System.Drawing.Size(398, 22);
            this.tbSertifikat.TabIndex = 5;
            this.tbSertifikat.DoubleClick += new System.EventHandler(this.tbSertifikat_DoubleClick);
            // 
            // ktbGroups
            // 
            this.ktbGroups.ButtonSpecs.Add(this.bsaSelectGroups);
            this.ktbGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbGroups.Location = new System.Drawing.Point(205, 71);
            this.ktbGroups.Name = "ktbGroups";
            this.ktbGroups.Size = new System.Drawing.Size(196, 24);
            this.ktbGroups.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbGroups.TabIndex = 73;
            // 
            // bsaSelectGroups
            // 
            this.bsaSelectGroups.Text = "...";
            this.bsaSelectGroups.UniqueName = "74142cc29b584f9893a5948ccf56c009";
            this.bsaSelectGroups.Click += new System.EventHandler(this.btnSelectGroup_Click);
            // 
            // kgbOrganizationInn
            // 
            this.tlpMain.SetColumnSpan(this.kgbOrganizationInn, 2);
            this.kgbOrganizationInn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbOrganizationInn.Location = new System.Drawing.Point(3, 197);
            this.kgbOrganizationInn.Panel.Controls.Add(this.ktbOrganizationInn);
            this.kgbOrganizationInn.Size = new System.Drawing.Size(398, 44);
            this.kgbOrganizationInn.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbOrganizationInn.TabIndex = 75;
            this.kgbOrganizationInn.Values.Heading = "ИНН организации";
            // 
            // ktbOrganizationInn
            // 
            this.ktbOrganizationInn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbOrganizationInn.Location = new System.Drawing.Point(0, 0);
            this.ktbOrganizationInn.MaxLength = 12;
            this.ktbOrganizationInn.Name = "ktbOrganizationInn";
            this.ktbOrganizationInn.Size = new System.Drawing.Size(394, 21);
            this.ktbOrganizationInn.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbOrganizationInn.TabIndex = 0;
            // 
            // chbIsMCHD
            // 
            this.chbIsMCHD.BackColor = System.Drawing.Color.Transparent;
            this.chbIsMCHD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbIsMCHD.Location = new System.Drawing.Point(407, 267);
            this.chbIsMCHD.Name = "chbIsMCHD";
            this.chbIsMCHD.Padding = new System.Windows.Forms.Padding(3);
            this.chbIsMCHD.Size = new System.Drawing.Size(211, 24);
            this.chbIsMCHD.TabIndex = 76;
            this.chbIsMCHD.Text = "Используется сертификат МЧД";
            this.chbIsMCHD.UseVisualStyleBackColor = false;
            this.chbIsMCHD.CheckedChanged += new System.EventHandler(this.chbIsMCHD_CheckedChanged);
            // 
            // tlpForm
            // 
            this.tlpForm.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.kgbDisplayName, 0, 1);
            this.tlpForm.Controls.Add(this.flpTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgMain, 0, 2);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 3;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Size = new System.Drawing.Size(631, 398);
            this.tlpForm.TabIndex = 12;
            // 
            // kgbDisplayName
            // 
            this.kgbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbDisplayName.Location = new System.Drawing.Point(3, 53);
            this.kgbDisplayName.Panel.Controls.Add(this.ktbDisplayName);
            this.kgbDisplayName.Size = new System.Drawing.Size(625, 40);
            this.kgbDisplayName.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbDisplayName.TabIndex = 76;
            this.kgbDisplayName.Values.Heading = "Название";
            // 
            // ktbDisplayName
            // 
            this.ktbDisplayName.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbDisplayName.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbDisplayName.Location = new System.Drawing.Point(0, 0);
            this.ktbDisplayName.Name = "ktbDisplayName";
            this.ktbDisplayName.Size = new System.Drawing.Size(621, 20);
            this.ktbDisplayName.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.ktbDisplayName.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbDisplayName.StateCommon.Content.Padding = new System.Windows.Forms.Padding(2);
            this.ktbDisplayName.TabIndex = 53;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.SetColumnSpan(this.flpTop, 2);
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(631, 50);
            this.flpTop.TabIndex = 74;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new System.Drawing.Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((Krypton.Toolkit.PaletteDrawBorders.Top | (Krypton.Toolkit.PaletteDrawBorders.Left | (Krypton.Toolkit.PaletteDrawBorders.Right | Krypton.Toolkit.PaletteDrawBorders.Bottom)))));
            this.kbSave.Size = new System.Drawing.Size(173, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((Krypton.Toolkit.PaletteDrawBorders.Top | (Krypton.Toolkit.PaletteDrawBorders.Left | (Krypton.Toolkit.PaletteDrawBorders.Right | Krypton.Toolkit.PaletteDrawBorders.Bottom)))));
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((Krypton.Toolkit.PaletteDrawBorders.Top | (Krypton.Toolkit.PaletteDrawBorders.Left | (Krypton.Toolkit.PaletteDrawBorders.Right | Krypton.Toolkit.PaletteDrawBorders.Bottom)))));
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            this.kbSave.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.Location = new System.Drawing.Point(182, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((Krypton.Toolkit.PaletteDrawBorders.Top | (Krypton.Toolkit.PaletteDrawBorders.Left | (Krypton.Toolkit.PaletteDrawBorders.Right | Krypton.Toolkit.PaletteDrawBorders.Bottom)))));
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(81, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((Krypton.Toolkit.PaletteDrawBorders.Top | (Krypton.Toolkit.PaletteDrawBorders.Left | (Krypton.Toolkit.PaletteDrawBorders.Right | Krypton.Toolkit.PaletteDrawBorders.Bottom)))));
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((Krypton.Toolkit.PaletteDrawBorders.Top | (Krypton.Toolkit.PaletteDrawBorders.Left | (Krypton.Toolkit.PaletteDrawBorders.Right | Krypton.Toolkit.PaletteDrawBorders.Bottom)))));
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // kgMain
            // 
            this.kgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgMain.Location = new System.Drawing.Point(3, 99);
            this.kgMain.Panel.Controls.Add(this.tlpMain);
            this.kgMain.Size = new System.Drawing.Size(625, 296);
            this.kgMain.StateCommon.Border.Rounding = 4F;
            this.kgMain.TabIndex = 75;
            // 
            // FEDOEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 249);
            this.ClientSize = new System.Drawing.Size(637, 401);
            this.Controls.Add(this.tlpForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FEDOEdit";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ЭДО";
            this.Load += new System.EventHandler(this.FDevicesEdit_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganizationInn.Panel)).EndInit();
            this.kgbOrganizationInn.Panel.ResumeLayout(false);
            this.kgbOrganizationInn.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganizationInn)).EndInit();
            this.kgbOrganizationInn.ResumeLayout(false);
            this.tlpForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName.Panel)).EndInit();
            this.kgbDisplayName.Panel.ResumeLayout(false);
            this.kgbDisplayName.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName)).EndInit();
            this.kgbDisplayName.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgMain.Panel)).EndInit();
            this.kgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgMain)).EndInit();
            this.kgMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
