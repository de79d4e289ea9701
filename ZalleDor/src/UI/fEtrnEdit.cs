/*
 * Edits one transport waybill document (EtrnOutDoc) in a Windows Forms window. On load it makes
 * sure the document has form data, fills empty signer names from the workflow's certificate,
 * copies the data into six tab pages, and locks editing once the status reaches Sent. A column of
 * side buttons replaces the hidden tab strip for switching pages. ReadForm is the only path from
 * the controls back to the document: Validate, Save and Sign each call it first, then pass the
 * data to EtrnT1JsonBuilder for checking or to EtrnWorkflowService to save or sign. The caller's
 * authOk flag decides whether saving goes to the platform or stays local, and whether signing is
 * offered at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using ZalleDor.Api;
using ZalleDor.Models;

namespace ZalleDor.UI
{
    public class fEtrnEdit : Form
    {
        /// <summary>
        /// Width in pixels of both label columns that ApplyPairColumns puts into every tab's grid,
        /// so labels line up across pages.
        /// </summary>
        private const float LabelColumnWidth = 128f;

        /// <summary>
        /// The document is edited in place: ReadForm writes Form and Number back into it, while its
        /// ID, DocNumber and Status drive the title and which buttons stay enabled.
        /// </summary>
        private readonly EtrnOutDoc _doc;
        private readonly EtrnWorkflowService _workflow;
        /// <summary>
        /// Fixed at construction; when false, Save calls SaveLocal instead of SaveDraftSmart, and
        /// Sign is refused.
        /// </summary>
        private readonly bool _authOk;

        // Текст меток груза внутри формы (multi-line, редактируется через диалог).
        private string _cargoMarksText = "Отсутствует";

        /// <summary>
        /// Never assigned in the code shown, so Dispose only releases it when it is not null.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tlpMain;
        private Panel pnlHeader;
        private Panel pnlMeta;
        private Label lblHeaderCaption;
        private Panel pnlNav;
        private FlowLayoutPanel flpNav;
        private Label lblNavTitle;
        private Button btnNavDoc;
        private Button btnNavGo;
        private Button btnNavGp;
        private Button btnNavCarrier;
        private Button btnNavCargo;
        private Button btnNavAddr;
        private Panel pnlContent;
        private TabControl tcMain;
        private Panel pBottom;
        private FlowLayoutPanel flpActions;
        private Button btnSave;
        private Button btnSend;
        private Button btnClose;
        private TabPage tpDoc;
        private TabPage tpGo;
        private TableLayoutPanel tlpGo;
        private Label lblGoName;
        private TextBox txtGoName;
        private Label lblGoInn;
        private TextBox txtGoInn;
        private Label lblGoKpp;
        private TextBox txtGoKpp;
        private Label lblGoPhone;
        private TextBox txtGoPhone;
        private Label lblGoEmail;
        private TextBox txtGoEmail;
        private TabPage tpGp;
        private TableLayoutPanel tlpGp;
        private Label lblGpName;
        private TextBox txtGpName;
        private Label lblGpInn;
        private TextBox txtGpInn;
        private Label lblGpKpp;
        private TextBox txtGpKpp;
        private Label lblGpPhone;
        private TextBox txtGpPhone;
        private TabPage tpCarrier;
        private TableLayoutPanel tlpCarrier;
        private Label lblSecCarrier;
        private Label lblSecDriver;
        private Label lblCarName;
        private TextBox txtCarrierName;
        private Label lblCarInn;
        private TextBox txtCarrierInn;
        private Label lblCarKpp;
        private TextBox txtCarrierKpp;
        private Label lblCarPhone;
        private TextBox txtCarrierPhone;
        private Label lblDrvL;
        private TextBox txtDriverLast;
        private Label lblDrvF;
        private TextBox txtDriverFirst;
        private Label lblDrvM;
        private TextBox txtDriverMiddle;
        private Label lblDrvInn;
        private TextBox txtDriverInn;
        private Label lblDrvPhone;
        private TextBox txtDriverPhone;
        private Label lblVuS;
        private TextBox txtVuSeries;
        private Label lblVuN;
        private TextBox txtVuNumber;
        private Label lblVuD;
        private DateTimePicker dtpVuDate;
        private TabPage tpCargo;
        private TableLayoutPanel tlpCargo;
        private Label lblReg;
        private TextBox txtVehReg;
        private Label lblBrand;
        private TextBox txtVehBrand;
        private Label lblType;
        private TextBox txtVehType;
        private Label lblVin;
        private TextBox txtVehVin;
        private Label lblSts;
        private TextBox txtVehSts;
        private Label lblCap;
        private TextBox txtVehCap;
        private Label lblVehOwn;
        private ComboBox cmbVehOwn;
        private Label lblVehVol;
        private NumericUpDown nudVehVolume;
        private Label lblCargoName;
        private TextBox txtCargoName;
        private Label lblCargoCond;
        private ComboBox cmbCargoCond;
        private Label lblCargoPack;
        private ComboBox cmbCargoPack;
        private Label lblCargoTar;
        private ComboBox cmbCargoTar;
        private Label lblPlaces;
        private NumericUpDown nudPlaces;
        private Label lblWeight;
        private NumericUpDown nudWeight;
        private Label lblVolume;
        private NumericUpDown nudVolume;
        private Label lblCargoMark;
        private TextBox txtCargoMark;
        private Button btnCargoMarks;
        private CheckBox chkCargoStateSys;
        private Label lblStateSysName;
        private ComboBox cmbStateSysName;
        private Label lblStateSysUnit;
        private TextBox txtStateSysUnit;
        private Label lblStateSysIds;
        private TextBox txtStateSysIds;
        private Button btnValidate;
        private TabPage tpAddr;
        private TableLayoutPanel tlpAddr;
        private Label lblLoadHeader;
        private Label lblLoadDeclared;
        private DateTimePicker dtpLoadDeclared;
        private Label lblLoadArrived;
        private DateTimePicker dtpLoadArrived;
        private Label lblLoadDeparted;
        private DateTimePicker dtpLoadDeparted;
        private Label lblLIdx;
        private TextBox txtLoadIndex;
        private Label lblLReg;
        private ComboBox cmbLoadRegion;
        private Label lblLDist;
        private TextBox txtLoadDistrict;
        private Label lblLSet;
        private TextBox txtLoadSettlement;
        private Label lblLStr;
        private TextBox txtLoadStreet;
        private Label lblLHouse;
        private TextBox txtLoadHouse;
        private Label lblDestHeader;
        private Label lblDIdx;
        private TextBox txtDestIndex;
        private Label lblDReg;
        private ComboBox cmbDestRegion;
        private Label lblDDist;
        private TextBox txtDestDistrict;
        private Label lblDSet;
        private TextBox txtDestSettlement;
        private Label lblDStr;
        private TextBox txtDestStreet;
        private Label lblDHouse;
        private TextBox txtDestHouse;
        private Label lblSecVehicle;
        private TableLayoutPanel tlpDoc;
        private Label lblSecDoc;
        private Label lblNumber;
        private TextBox txtNumber;
        private Label lblOrderNumber;
        private TextBox txtOrderNumber;
        private Label lblOrderDate;
        private DateTimePicker dtpOrderDate;
        private Label lblSecSigner;
        private Label lblSignerL;
        private TextBox txtSignerLast;
        private Label lblDocDate;
        private DateTimePicker dtpDocDate;
        private Label lblSignerF;
        private TextBox txtSignerFirst;
        private Label lblSignerM;
        private TextBox txtSignerMiddle;
        private Label lblSignerP;
        private TextBox txtSignerPos;
        private Label lblCargo;
        private Label lblGo;
        private Label lblGp;

        /// <summary>
        /// Both services are required and throw ArgumentNullException when null.
        /// InitializeComponent must run first, because every later step uses the controls it
        /// creates. ApplyOperatorLayout runs after it so the designer's equal 25% columns are
        /// replaced.
        /// </summary>
        public fEtrnEdit(EtrnOutDoc doc, EtrnWorkflowService workflow, bool authOk)
        {
            _doc = doc ?? throw new ArgumentNullException(nameof(doc));
            _workflow = workflow ?? throw new ArgumentNullException(nameof(workflow));
            _authOk = authOk;

            InitializeComponent();
            FillRegionCombos();
            InitNavigation();
            ApplyOperatorLayout();
        }

        /// <summary>
        /// Both region lists get the same items in the same order as OkatoRegions.Items.
        /// SelectRegion relies on this when it uses a position in that list as a combo index.
        /// </summary>
        private void FillRegionCombos()
        {
            cmbLoadRegion.Items.Clear();
            cmbDestRegion.Items.Clear();
            foreach (OkatoRegions.Item item in OkatoRegions.Items)
            {
                cmbLoadRegion.Items.Add(item);
                cmbDestRegion.Items.Add(item);
            }
        }

        /// <summary>
        /// An unknown or empty code gives IndexOfCode a negative result, and the first region is
        /// selected, so the combo is never left without a selection while it has items.
        /// </summary>
        private void SelectRegion(ComboBox combo, string code)
        {
            int idx = OkatoRegions.IndexOfCode(code);
            if (idx >= 0 && idx < combo.Items.Count)
                combo.SelectedIndex = idx;
            else if (combo.Items.Count > 0)
                combo.SelectedIndex = 0;
        }

        /// <summary>
        /// The combos are DropDownList, so a selected item normally exists and its Code is
        /// returned; the normalized text is only the fallback when nothing is selected.
        /// </summary>
        private static string ReadRegion(ComboBox combo)
        {
            if (combo?.SelectedItem is OkatoRegions.Item it)
                return it.Code;
            return OkatoRegions.NormalizeCode(combo?.Text);
        }

        /// <summary>
        /// Must run after InitializeComponent, since it replaces column styles set there.
        /// </summary>
        private void ApplyOperatorLayout()
        {
            ApplyPairColumns(tlpDoc);
            ApplyPairColumns(tlpGo);
            ApplyPairColumns(tlpGp);
            ApplyPairColumns(tlpCarrier);
            ApplyPairColumns(tlpCargo);
            ApplyPairColumns(tlpAddr);

            // The house field sits in column 1 of its row with nothing to its right, so spanning 3
            // columns stretches it across the rest of the row.
            if (txtLoadHouse != null)
                tlpAddr.SetColumnSpan(txtLoadHouse, 3);
        }

        /// <summary>
        /// Подпись в своей ячейке (128px), поле — остаток строки. Ширины колонок одинаковые во всех вкладках.
        /// </summary>
        private static void ApplyPairColumns(TableLayoutPanel tlp)
        {
            // Null grids are skipped, so the method can be called before every panel exists.
            if (tlp == null)
                return;

            // Suspending layout lets the four new column styles be applied in one pass instead of
            // a relayout after each change.
            tlp.SuspendLayout();
            tlp.ColumnStyles.Clear();
            tlp.ColumnCount = 4;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, LabelColumnWidth));
            // The two field columns split whatever is left after the two 128px label columns
            // equally. For example, in a 562px grid each field column gets (562 - 256) / 2 =
            // 153px.
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, LabelColumnWidth));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tlp.ResumeLayout();
        }

        /// <summary>
        /// Runs on the Form.Load event, after the constructor. Certificate data is merged into the
        /// form data before BindFromForm so the filled names appear in the text boxes.
        /// </summary>
        private void fEtrnEdit_Load(object sender, EventArgs e)
        {
            // A document without form data gets an empty one, so BindFromForm and ReadForm can
            // dereference it.
            if (_doc.Form == null)
                _doc.Form = new EtrnT1FormData();

            TryFillSignerFromCertificate(_doc.Form);
            BindFromForm(_doc.Form);
            RefreshMeta();

            // После подписи документ нельзя редактировать или пересохранять — только просмотр.
            btnSave.Enabled = _doc.Status < EtrnStatus.Sent;
            // Signing needs both a platform connection and a status before Sent; the comparison
            // relies on the order of the EtrnStatus values.
            btnSend.Enabled = _authOk && _doc.Status < EtrnStatus.Sent;
            SetReadOnlyIfSigned();
        }

        /// <summary>
        /// Does nothing for documents before Sent. Otherwise it disables every input inside the tab
        /// pages, including the marks button, while labels stay readable. The navigation buttons,
        /// Close and Validate lie outside tcMain and stay enabled.
        /// </summary>
        private void SetReadOnlyIfSigned()
        {
            if (_doc.Status < EtrnStatus.Sent)
                return;

            // После подписи форма только для просмотра
            foreach (TabPage tab in tcMain.TabPages)
                SetEnabledRecursive(tab, enabled: false);

            btnSave.Enabled = false;
            btnSend.Enabled = false;
        }

        /// <summary>
        /// Walks the whole control tree, because inputs sit inside the TableLayoutPanels and not
        /// directly on the tab pages. Only the listed input types are toggled; labels and panels
        /// keep their state.
        /// </summary>
        private static void SetEnabledRecursive(Control root, bool enabled)
        {
            foreach (Control c in root.Controls)
            {
                if (c is TextBox || c is NumericUpDown || c is DateTimePicker || c is ComboBox || c is CheckBox || c is Button)
                    c.Enabled = enabled;
                if (c.HasChildren)
                    SetEnabledRecursive(c, enabled);
            }
        }

        /// <summary>
        /// A positive ID marks a document that already has a stored identity. It is called again
        /// after Save and Sign because either may assign the ID or number.
        /// </summary>
        private void RefreshMeta()
        {
            var title = _doc.ID > 0
                ? $"Транспортная накладная № {_doc.DocNumber}"
                : "Новая транспортная накладная";
            Text = title;
            lblHeaderCaption.Text = title;
        }

        /// <summary>
        /// Copies the form data into the controls. Null strings become empty text, and missing
        /// values get defaults: today for dates, the listed placeholders for marks, state-system
        /// name and position, and 1 for places.
        /// </summary>
        private void BindFromForm(EtrnT1FormData f)
        {
            txtNumber.Text = f.Number ?? "";
            // A default DateTime lies outside the range a DateTimePicker accepts, so assigning it
            // would throw; today's date is shown instead.
            dtpDocDate.Value = f.DocDate == default ? DateTime.Today : f.DocDate;
            txtOrderNumber.Text = f.OrderNumber ?? "";
            dtpOrderDate.Value = f.OrderDate == default ? DateTime.Today : f.OrderDate;

            txtGoName.Text = f.GoName ?? "";
            txtGoInn.Text = f.GoInn ?? "";
            txtGoKpp.Text = f.GoKpp ?? "";
            txtGoPhone.Text = f.GoPhone ?? "";
            txtGoEmail.Text = f.GoEmail ?? "";

            txtGpName.Text = f.GpName ?? "";
            txtGpInn.Text = f.GpInn ?? "";
            txtGpKpp.Text = f.GpKpp ?? "";
            txtGpPhone.Text = f.GpPhone ?? "";

            txtCarrierName.Text = f.CarrierName ?? "";
            txtCarrierInn.Text = f.CarrierInn ?? "";
            txtCarrierKpp.Text = f.CarrierKpp ?? "";
            txtCarrierPhone.Text = f.CarrierPhone ?? "";
            txtDriverLast.Text = f.DriverLastName ?? "";
            txtDriverFirst.Text = f.DriverFirstName ?? "";
            txtDriverMiddle.Text = f.DriverMiddleName ?? "";
            txtDriverInn.Text = f.DriverInn ?? "";
            txtDriverPhone.Text = f.DriverPhone ?? "";
            txtVuSeries.Text = f.DriverLicenseSeries ?? "";
            txtVuNumber.Text = f.DriverLicenseNumber ?? "";
            // The picker's checkbox stands for "date present": unchecked maps to a null
            // DriverLicenseDate in ReadForm, so the picker's value is left alone when there is no
            // date.
            if (f.DriverLicenseDate.HasValue)
            {
                dtpVuDate.Checked = true;
                dtpVuDate.Value = f.DriverLicenseDate.Value;
            }
            else
            {
                dtpVuDate.Checked = false;
            }

            txtVehReg.Text = f.VehicleRegNumber ?? "";
            txtVehBrand.Text = f.VehicleBrand ?? "";
            txtVehType.Text = f.VehicleType ?? "";
            txtVehVin.Text = f.VehicleVin ?? "";
            txtVehSts.Text = f.VehicleSts ?? "";
            txtVehCap.Text = f.VehicleCapacity ?? "";
            SelectVehicleOwnership(f.VehicleOwnershipType);
            // NumericUpDown throws when Value is outside Minimum..Maximum. Null, zero or negative
            // volumes show as 0, and large ones are capped, for example 12000 becomes 9999.
            nudVehVolume.Value = f.VehicleVolumeM3.HasValue && f.VehicleVolumeM3.Value > 0
                ? Math.Min(f.VehicleVolumeM3.Value, nudVehVolume.Maximum)
                : 0;

            txtCargoName.Text = f.CargoName ?? "";
            SelectCargoCondition(f.CargoCondition);
            SelectCargoPackaging(f.CargoPackaging);
            SelectCargoContainerType(f.CargoContainerType);
            // Zero or negative place counts show as 1.
            nudPlaces.Value = f.CargoPlaces > 0 ? f.CargoPlaces : 1;
            // Negative weights and volumes show as 0 and values above the 100000000 maximum are
            // capped, so the assignment cannot throw.
            nudWeight.Value = f.CargoWeightKg < 0 ? 0 : Math.Min(f.CargoWeightKg, nudWeight.Maximum);
            nudVolume.Value = f.CargoVolume < 0 ? 0 : Math.Min(f.CargoVolume, nudVolume.Maximum);
            SetCargoMarks(string.IsNullOrWhiteSpace(f.CargoMarking) ? "Отсутствует" : f.CargoMarking);
            chkCargoStateSys.Checked = f.CargoStateSystemTracked;
            SelectStateSystemName(string.IsNullOrWhiteSpace(f.CargoStateSystemName) ? "Честный ЗНАК" : f.CargoStateSystemName);
            // Setting Checked to the value it already has raises no CheckedChanged event, and the
            // designer leaves the system combo disabled even though the box starts checked, so the
            // enabled state is set here explicitly.
            UpdateStateSystemEnabled();

            txtLoadIndex.Text = f.LoadIndex ?? "";
            SelectRegion(cmbLoadRegion, f.LoadRegionCode);
            txtLoadDistrict.Text = f.LoadDistrict ?? "";
            txtLoadSettlement.Text = f.LoadSettlement ?? "";
            txtLoadStreet.Text = f.LoadStreet ?? "";
            txtLoadHouse.Text = f.LoadHouse ?? "";
            // The load timestamps keep their time of day, so a missing value defaults to the
            // current moment rather than midnight.
            dtpLoadDeclared.Value = f.LoadDeclaredAt == default ? DateTime.Now : f.LoadDeclaredAt;
            dtpLoadArrived.Value = f.LoadArrivedAt == default ? DateTime.Now : f.LoadArrivedAt;
            dtpLoadDeparted.Value = f.LoadDepartedAt == default ? DateTime.Now : f.LoadDepartedAt;

            txtDestIndex.Text = f.DestIndex ?? "";
            SelectRegion(cmbDestRegion, f.DestRegionCode);
            txtDestDistrict.Text = f.DestDistrict ?? "";
            txtDestSettlement.Text = f.DestSettlement ?? "";
            txtDestStreet.Text = f.DestStreet ?? "";
            txtDestHouse.Text = f.DestHouse ?? "";

            txtSignerLast.Text = f.SignerLastName ?? "";
            txtSignerFirst.Text = f.SignerFirstName ?? "";
            txtSignerMiddle.Text = f.SignerMiddleName ?? "";
            txtSignerPos.Text = string.IsNullOrWhiteSpace(f.SignerPosition) ? "Сотрудник" : f.SignerPosition;
        }

        /// <summary>
        /// Reuses the document's existing form data when present and overwrites every field from
        /// the controls. Text is trimmed, and the document and order dates lose their time part.
        /// Calling it for validation alone still writes into _doc.
        /// </summary>
        private EtrnT1FormData ReadForm()
        {
            var f = _doc.Form ?? new EtrnT1FormData();
            f.Number = (txtNumber.Text ?? "").Trim();
            f.DocDate = dtpDocDate.Value.Date;
            f.OrderNumber = (txtOrderNumber.Text ?? "").Trim();
            f.OrderDate = dtpOrderDate.Value.Date;

            f.GoName = txtGoName.Text.Trim();
            f.GoInn = txtGoInn.Text.Trim();
            f.GoKpp = txtGoKpp.Text.Trim();
            f.GoPhone = txtGoPhone.Text.Trim();
            f.GoEmail = txtGoEmail.Text.Trim();

            f.GpName = txtGpName.Text.Trim();
            f.GpInn = txtGpInn.Text.Trim();
            f.GpKpp = txtGpKpp.Text.Trim();
            f.GpPhone = txtGpPhone.Text.Trim();

            f.CarrierName = txtCarrierName.Text.Trim();
            f.CarrierInn = txtCarrierInn.Text.Trim();
            f.CarrierKpp = txtCarrierKpp.Text.Trim();
            f.CarrierPhone = txtCarrierPhone.Text.Trim();
            f.DriverLastName = txtDriverLast.Text.Trim();
            f.DriverFirstName = txtDriverFirst.Text.Trim();
            f.DriverMiddleName = txtDriverMiddle.Text.Trim();
            f.DriverInn = txtDriverInn.Text.Trim();
            f.DriverPhone = txtDriverPhone.Text.Trim();
            f.DriverLicenseSeries = txtVuSeries.Text.Trim();
            f.DriverLicenseNumber = txtVuNumber.Text.Trim();
            // An unchecked picker yields null whatever date it shows.
            f.DriverLicenseDate = dtpVuDate.Checked ? dtpVuDate.Value.Date : (DateTime?)null;
            f.VehicleRegNumber = txtVehReg.Text.Trim();
            f.VehicleBrand = txtVehBrand.Text.Trim();
            f.VehicleType = txtVehType.Text.Trim();
            f.VehicleVin = txtVehVin.Text.Trim();
            f.VehicleSts = txtVehSts.Text.Trim();
            f.VehicleCapacity = txtVehCap.Text.Trim();
            f.VehicleOwnershipType = ReadVehicleOwnership();
            // Zero in the volume box means "not given" and is stored as null, the reverse of the
            // BindFromForm mapping.
            f.VehicleVolumeM3 = nudVehVolume.Value > 0 ? nudVehVolume.Value : (decimal?)null;

            f.CargoName = txtCargoName.Text.Trim();
            f.CargoCondition = ReadCargoCondition();
            f.CargoPackaging = ReadCargoPackaging();
            f.CargoContainerType = ReadCargoContainerType();
            f.CargoPlaces = (int)nudPlaces.Value;
            f.CargoWeightKg = nudWeight.Value;
            f.CargoVolume = nudVolume.Value;
            // Reads the marks from the field kept by SetCargoMarks, not from a control; empty
            // marks are stored as the absence placeholder.
            f.CargoMarking = string.IsNullOrWhiteSpace(_cargoMarksText) ? "Отсутствует" : _cargoMarksText.Trim();
            f.CargoStateSystemTracked = chkCargoStateSys.Checked;
            // When the box is checked, the selected item is preferred over typed text. When
            // unchecked, the name is stored empty.
            f.CargoStateSystemName = chkCargoStateSys.Checked
                ? (cmbStateSysName.SelectedItem?.ToString() ?? cmbStateSysName.Text ?? "Честный ЗНАК").Trim()
                : "";
            // Covers a checked box whose combo holds only whitespace, so a tracked cargo always
            // carries a system name.
            if (string.IsNullOrWhiteSpace(f.CargoStateSystemName) && chkCargoStateSys.Checked)
                f.CargoStateSystemName = "Честный ЗНАК";
            // Unit and identifier codes are always written empty; the hidden controls for them are
            // never read.
            f.CargoStateSystemUnit = "";
            f.CargoStateSystemIds = "";

            f.LoadIndex = txtLoadIndex.Text.Trim();
            f.LoadRegionCode = ReadRegion(cmbLoadRegion);
            f.LoadDistrict = txtLoadDistrict.Text.Trim();
            f.LoadSettlement = txtLoadSettlement.Text.Trim();
            f.LoadStreet = txtLoadStreet.Text.Trim();
            f.LoadHouse = txtLoadHouse.Text.Trim();
            f.LoadDeclaredAt = dtpLoadDeclared.Value;
            f.LoadArrivedAt = dtpLoadArrived.Value;
            f.LoadDepartedAt = dtpLoadDeparted.Value;

            f.DestIndex = txtDestIndex.Text.Trim();
            f.DestRegionCode = ReadRegion(cmbDestRegion);
            f.DestDistrict = txtDestDistrict.Text.Trim();
            f.DestSettlement = txtDestSettlement.Text.Trim();
            f.DestStreet = txtDestStreet.Text.Trim();
            f.DestHouse = txtDestHouse.Text.Trim();

            f.SignerLastName = txtSignerLast.Text.Trim();
            f.SignerFirstName = txtSignerFirst.Text.Trim();
            f.SignerMiddleName = txtSignerMiddle.Text.Trim();
            f.SignerPosition = txtSignerPos.Text.Trim();
            // A title UID is generated only once and then kept, so later saves and signing reuse
            // the same identifier.
            if (f.TitleUid == Guid.Empty)
                f.TitleUid = Guid.NewGuid();

            _doc.Form = f;
            _doc.Number = f.Number;
            return f;
        }

        // ── Тип владения ТС. Вывод — всегда одна цифра.
        private void SelectVehicleOwnership(string code)
        {
            string normalized = string.IsNullOrWhiteSpace(code) ? "1" : code.Trim();
            for (int i = 0; i < cmbVehOwn.Items.Count; i++)
            {
                string item = cmbVehOwn.Items[i]?.ToString() ?? "";
                if (item.StartsWith(normalized, StringComparison.Ordinal))
                {
                    cmbVehOwn.SelectedIndex = i;
                    return;
                }
            }
            if (cmbVehOwn.Items.Count > 0)
                cmbVehOwn.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the leading digit only when it is 1 to 5, so the stored value is always a single
        /// digit; anything else falls back to "1".
        /// </summary>
        private string ReadVehicleOwnership()
        {
            string text = cmbVehOwn.SelectedItem?.ToString() ?? cmbVehOwn.Text ?? "";
            if (text.Length > 0 && text[0] >= '1' && text[0] <= '5')
                return text.Substring(0, 1);
            return "1";
        }

        // ── Состояние груза
        private void SelectCargoCondition(string value)
        {
            string v = string.IsNullOrWhiteSpace(value) ? "Исправное" : value.Trim();
            for (int i = 0; i < cmbCargoCond.Items.Count; i++)
                if (string.Equals(cmbCargoCond.Items[i]?.ToString(), v, StringComparison.OrdinalIgnoreCase))
                {
                    cmbCargoCond.SelectedIndex = i;
                    return;
                }
            cmbCargoCond.Text = v;
        }

        /// <summary>
        /// Blank text is read back as the default condition, the same default the select method
        /// uses.
        /// </summary>
        private string ReadCargoCondition()
        {
            string text = cmbCargoCond.SelectedItem?.ToString() ?? cmbCargoCond.Text ?? "";
            text = text.Trim();
            return string.IsNullOrEmpty(text) ? "Исправное" : text;
        }

        // ── Вид тары — значения по ОКВГУМ. Вывод — только код.
        private void SelectCargoContainerType(string code)
        {
            string v = string.IsNullOrWhiteSpace(code) ? "23" : code.Trim();
            for (int i = 0; i < cmbCargoTar.Items.Count; i++)
            {
                string item = cmbCargoTar.Items[i]?.ToString() ?? "";
                if (item.Length >= 2 && item.StartsWith(v, StringComparison.Ordinal)
                    && (item.Length == 2 || !char.IsDigit(item[2])))
                {
                    cmbCargoTar.SelectedIndex = i;
                    return;
                }
            }
            string added = v + " — (код ОКВГУМ)";
            cmbCargoTar.Items.Insert(0, added);
            cmbCargoTar.SelectedIndex = 0;
        }

        private string ReadCargoContainerType()
        {
            string text = cmbCargoTar.SelectedItem?.ToString() ?? cmbCargoTar.Text ?? "";
            // Takes the first two characters as the code only when both are digits; any other text
            // yields "23". For example, "44 — ..." reads back as "44".
            if (text.Length >= 2 && char.IsDigit(text[0]) && char.IsDigit(text[1]))
                return text.Substring(0, 2);
            return "23";
        }

        // ── Способ упаковки (вывод — текст).
        private void SelectCargoPackaging(string value)
        {
            string v = value?.Trim() ?? "";
            for (int i = 0; i < cmbCargoPack.Items.Count; i++)
                if (string.Equals(cmbCargoPack.Items[i]?.ToString(), v, StringComparison.OrdinalIgnoreCase))
                {
                    cmbCargoPack.SelectedIndex = i;
                    return;
                }
            cmbCargoPack.Text = v;
        }

        private string ReadCargoPackaging()
        {
            string text = cmbCargoPack.SelectedItem?.ToString() ?? cmbCargoPack.Text ?? "";
            return text.Trim();
        }

        private void SelectStateSystemName(string value)
        {
            string v = string.IsNullOrWhiteSpace(value) ? "Честный ЗНАК" : value.Trim();
            for (int i = 0; i < cmbStateSysName.Items.Count; i++)
                if (string.Equals(cmbStateSysName.Items[i]?.ToString(), v, StringComparison.OrdinalIgnoreCase))
                {
                    cmbStateSysName.SelectedIndex = i;
                    return;
                }
            cmbStateSysName.Text = v;
        }

        private void chkCargoStateSys_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStateSystemEnabled();
        }

        /// <summary>
        /// The name label and combo follow the checkbox. Turning it on with an empty combo selects
        /// the first listed system, so a checked box never shows a blank name.
        /// </summary>
        private void UpdateStateSystemEnabled()
        {
            bool on = chkCargoStateSys.Checked;
            lblStateSysName.Enabled = on;
            cmbStateSysName.Enabled = on;
            if (on && string.IsNullOrWhiteSpace(cmbStateSysName.Text) && cmbStateSysName.Items.Count > 0)
                cmbStateSysName.SelectedIndex = 0;
        }

        /// <summary>
        /// The dialog edits a copy seeded with the current marks; Cancel or closing keeps the old
        /// text, and only OK passes the result through SetCargoMarks.
        /// </summary>
        private void btnCargoMarks_Click(object sender, EventArgs e)
        {
            using (var dlg = new fCargoMarksEdit(_cargoMarksText))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                SetCargoMarks(dlg.MarksText);
            }
        }

        /// <summary>
        /// The single writer of _cargoMarksText, so the stored marks and the button caption always
        /// change together.
        /// </summary>
        private void SetCargoMarks(string marks)
        {
            _cargoMarksText = string.IsNullOrWhiteSpace(marks) ? "Отсутствует" : marks.Trim();
            btnCargoMarks.Text = FormatMarksButtonCaption(_cargoMarksText);
        }

        /// <summary>
        /// Counts non-empty trimmed lines; splitting on both CR and LN with RemoveEmptyEntries
        /// handles CRLF without counting blank entries. If no lines remain, or every line is the
        /// absence placeholder, the "no marks" caption is returned. For example, "A\r\nB\r\n\r\nC"
        /// gives three lines and the caption starting with 3.
        /// </summary>
        private static string FormatMarksButtonCaption(string marks)
        {
            string[] lines = (marks ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            int count = 0;
            bool onlyAbsent = true;
            foreach (string line in lines)
            {
                string t = line.Trim();
                if (t.Length == 0) continue;
                count++;
                if (!string.Equals(t, "Отсутствует", StringComparison.OrdinalIgnoreCase))
                    onlyAbsent = false;
            }
            if (count == 0 || onlyAbsent)
                return "Нет меток — изменить…";
            if (count == 1)
                return "1 метка груза — изменить…";
            return count + " меток груза — изменить…";
        }

        /// <summary>
        /// Reads the controls into the document first, so validation checks exactly what a save or
        /// sign would send. Success only logs and shows a message; nothing is saved.
        /// </summary>
        private void btnValidate_Click(object sender, EventArgs e)
        {
            var form = ReadForm();
            var errors = EtrnT1JsonBuilder.CollectValidationErrors(form);
            if (errors.Count == 0)
            {
                AppLogs.Info("ЭПД: Проверка T1 пройдена");
                MessageExtra.Show(this, Text,
                    "Проверка пройдена",
                    "Обязательные поля по схеме T1 заполнены.",
                    "");
                return;
            }
            ShowValidationErrors(errors);
        }

        /// <summary>
        /// Logs the count and the full list as one warning, then shows the list in an expandable
        /// section so a long error list does not stretch the dialog. Null or empty lists show
        /// nothing.
        /// </summary>
        private void ShowValidationErrors(IList<string> errors)
        {
            if (errors == null || errors.Count == 0)
                return;
            string all = string.Join(Environment.NewLine, errors);
            AppLogs.Warning("ЭПД: Проверка T1: " + errors.Count + " замечаний\n" + all);
            MessageExtra.ShowWarning_ExpandText(this, Text,
                "Есть ошибки",
                "Найдено замечаний: " + errors.Count + ". Раскройте список ниже.",
                "",
                "Список ошибок",
                all,
                true);
        }

        /// <summary>
        /// Returns early when both last and first name are already filled, so nothing typed by hand
        /// is replaced. Otherwise it loads the certificate through the workflow's Auth; if loading,
        /// fetching or parsing fails, the form is left unchanged. Only empty name parts are filled,
        /// and the parsed position is not applied.
        /// </summary>
        private void TryFillSignerFromCertificate(EtrnT1FormData form)
        {
            if (form == null)
                return;
            // Не затираем ручной ввод — только пустые поля
            if (!string.IsNullOrWhiteSpace(form.SignerLastName) && !string.IsNullOrWhiteSpace(form.SignerFirstName))
                return;
            if (!_workflow.Auth.LoadCertificate(out _))
                return;
            var cert = _workflow.Auth.GetCertificate();
            if (cert == null)
                return;
            string ln, fn, mn, pos;
            if (EpdCertificateStore.TryParsePerson(cert, out ln, out fn, out mn, out pos))
            {
                if (string.IsNullOrWhiteSpace(form.SignerLastName))
                    form.SignerLastName = ln;
                if (string.IsNullOrWhiteSpace(form.SignerFirstName))
                    form.SignerFirstName = fn;
                if (string.IsNullOrWhiteSpace(form.SignerMiddleName))
                    form.SignerMiddleName = mn;
            }
        }

        /// <summary>
        /// Always reads the controls first. With a platform connection the draft goes through
        /// SaveDraftSmart, otherwise only SaveLocal runs. The title is refreshed in both branches
        /// and on failure too, since the call may still have changed the document. The wait cursor
        /// is cleared in finally even when a call throws.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var form = ReadForm();
            UseWaitCursor = true;
            try
            {
                if (_authOk)
                {
                    var res = _workflow.SaveDraftSmart(_doc, form);
                    RefreshMeta();
                    if (res.Ok)
                        AppLogs.ShowInfo("ЭПД: " + (res.Content ?? "Черновик сохранён."));
                    else
                        AppLogs.ShowWarning("ЭПД: " + EpdApiErrorText.Format(res));
                }
                else
                {
                    var res = _workflow.SaveLocal(_doc, form);
                    RefreshMeta();
                    if (res.Ok)
                        AppLogs.ShowInfo("ЭПД: Черновик сохранён в UNO." + Environment.NewLine
                            + "На платформу не отправлен — нет подключения к ЭПД.");
                    else
                        AppLogs.ShowWarning("ЭПД: " + EpdApiErrorText.Format(res));
                }
            }
            finally
            {
                UseWaitCursor = false;
            }
        }

        /// <summary>
        /// The checks run in order: connection, then validation, then user confirmation, so nothing
        /// reaches the platform unless all three pass. Validation errors stop the flow before the
        /// confirmation dialog appears.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (!_authOk)
            {
                AppLogs.ShowWarning("ЭПД: Нет подключения к Платформе ЭПД.");
                return;
            }

            var form = ReadForm();
            var errors = EtrnT1JsonBuilder.CollectValidationErrors(form);
            if (errors.Count > 0)
            {
                ShowValidationErrors(errors);
                return;
            }

            AppLogs.Info("ЭПД: Подтверждение подписи T1");
            if (MessageBox.Show(
                this,
                "Подписать титул T1? После подписи документ на платформе уже не черновик.",
                Text,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
            {
                AppLogs.Info("ЭПД: Подпись T1 отменена пользователем");
                return;
            }

            UseWaitCursor = true;
            try
            {
                var res = _workflow.SignOnPlatform(_doc, form);
                if (res.Ok)
                {
                    RefreshMeta();
                    // The buttons are disabled here directly because SetReadOnlyIfSigned acts only
                    // when SignOnPlatform has moved the status to Sent or later.
                    btnSave.Enabled = false;
                    btnSend.Enabled = false;
                    AppLogs.ShowInfo("ЭПД: T1 подписан."
                        + Environment.NewLine + "ID на платформе: " + (_doc.PlatformEtrnId?.ToString() ?? "—"));
                    // Сразу переключиться в режим просмотра
                    SetReadOnlyIfSigned();
                }
                else
                {
                    RefreshMeta();
                    AppLogs.ShowWarning("ЭПД: " + EpdApiErrorText.Format(res));
                }
            }
            finally
            {
                UseWaitCursor = false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Flat buttons with a fixed item size of height 1 shrink the tab strip to almost nothing,
        /// so pages change only through the side buttons.
        /// </summary>
        private void InitNavigation()
        {
            tcMain.Appearance = TabAppearance.FlatButtons;
            tcMain.ItemSize = new Size(0, 1);
            tcMain.SizeMode = TabSizeMode.Fixed;
            SelectNavTab(0);
        }

        /// <summary>
        /// Each side button's Tag holds its page index as an int, set in InitializeComponent; a
        /// sender without an int tag is ignored.
        /// </summary>
        private void NavSection_Click(object sender, EventArgs e)
        {
            if (sender is Control control && control.Tag is int index)
                SelectNavTab(index);
        }

        /// <summary>
        /// Out-of-range indexes are ignored. The index-to-button mapping follows the order the
        /// pages are added to tcMain, so reordering the pages requires changing these six lines
        /// too.
        /// </summary>
        private void SelectNavTab(int index)
        {
            if (index < 0 || index >= tcMain.TabPages.Count)
                return;
            tcMain.SelectedIndex = index;
            SetNavActive(btnNavDoc, index == 0);
            SetNavActive(btnNavGo, index == 1);
            SetNavActive(btnNavGp, index == 2);
            SetNavActive(btnNavCarrier, index == 3);
            SetNavActive(btnNavCargo, index == 4);
            SetNavActive(btnNavAddr, index == 5);
        }

        /// <summary>
        /// Inactive buttons use the same color as the navigation panel background, so only the
        /// active section stands out. A new Font is created on each call.
        /// </summary>
        private static void SetNavActive(Button button, bool active)
        {
            button.Font = new Font("Segoe UI", 9.75f, active ? FontStyle.Bold : FontStyle.Regular);
            button.BackColor = active
                ? Color.FromArgb(14, 116, 144)
                : Color.FromArgb(32, 42, 58);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            pnlHeader = new Panel();
            pnlMeta = new Panel();
            btnValidate = new Button();
            lblHeaderCaption = new Label();
            pnlNav = new Panel();
            flpNav = new FlowLayoutPanel();
            lblNavTitle = new Label();
            btnNavDoc = new Button();
            btnNavGo = new Button();
            btnNavGp = new Button();
            btnNavCarrier = new Button();
            btnNavCargo = new Button();
            btnNavAddr = new Button();
            pnlContent = new Panel();
            tcMain = new TabControl();
            tpDoc = new TabPage();
            tlpDoc = new TableLayoutPanel();
            lblSecDoc = new Label();
            lblNumber = new Label();
            txtNumber = new TextBox();
            lblDocDate = new Label();
            dtpDocDate = new DateTimePicker();
            lblOrderNumber = new Label();
            txtOrderNumber = new TextBox();
            lblOrderDate = new Label();
            dtpOrderDate = new DateTimePicker();
            lblSecSigner = new Label();
            lblSignerL = new Label();
            txtSignerLast = new TextBox();
            lblSignerF = new Label();
            txtSignerFirst = new TextBox();
            lblSignerM = new Label();
            txtSignerMiddle = new TextBox();
            lblSignerP = new Label();
            txtSignerPos = new TextBox();
            tpGo = new TabPage();
            tlpGo = new TableLayoutPanel();
            lblGo = new Label();
            lblGoName = new Label();
            txtGoName = new TextBox();
            lblGoInn = new Label();
            txtGoInn = new TextBox();
            lblGoKpp = new Label();
            txtGoKpp = new TextBox();
            lblGoPhone = new Label();
            txtGoPhone = new TextBox();
            lblGoEmail = new Label();
            txtGoEmail = new TextBox();
            tpGp = new TabPage();
            tlpGp = new TableLayoutPanel();
            lblGp = new Label();
            lblGpName = new Label();
            txtGpName = new TextBox();
            lblGpInn = new Label();
            lblGpKpp = new Label();
            txtGpInn = new TextBox();
            txtGpKpp = new TextBox();
            lblGpPhone = new Label();
            txtGpPhone = new TextBox();
            tpCarrier = new TabPage();
            tlpCarrier = new TableLayoutPanel();
            lblSecCarrier = new Label();
            lblCarName = new Label();
            txtCarrierName = new TextBox();
            lblCarInn = new Label();
            txtCarrierInn = new TextBox();
            lblSecDriver = new Label();
            lblDrvL = new Label();
            txtDriverLast = new TextBox();
            lblCarKpp = new Label();
            txtCarrierKpp = new TextBox();
            lblCarPhone = new Label();
            txtCarrierPhone = new TextBox();
            lblDrvF = new Label();
            txtDriverFirst = new TextBox();
            lblDrvM = new Label();
            txtDriverMiddle = new TextBox();
            lblDrvInn = new Label();
            txtDriverInn = new TextBox();
            lblDrvPhone = new Label();
            txtDriverPhone = new TextBox();
            lblVuS = new Label();
            txtVuSeries = new TextBox();
            lblVuN = new Label();
            txtVuNumber = new TextBox();
            lblVuD = new Label();
            dtpVuDate = new DateTimePicker();
            tpCargo = new TabPage();
            tlpCargo = new TableLayoutPanel();
            lblSecVehicle = new Label();
            lblReg = new Label();
            txtVehReg = new TextBox();
            lblBrand = new Label();
            txtVehBrand = new TextBox();
            lblType = new Label();
            txtVehType = new TextBox();
            lblVin = new Label();
            txtVehVin = new TextBox();
            lblSts = new Label();
            txtVehSts = new TextBox();
            lblCap = new Label();
            txtVehCap = new TextBox();
            lblVehOwn = new Label();
            cmbVehOwn = new ComboBox();
            lblVehVol = new Label();
            nudVehVolume = new NumericUpDown();
            lblCargo = new Label();
            lblCargoName = new Label();
            txtCargoName = new TextBox();
            lblCargoCond = new Label();
            cmbCargoCond = new ComboBox();
            lblCargoPack = new Label();
            cmbCargoPack = new ComboBox();
            lblCargoTar = new Label();
            cmbCargoTar = new ComboBox();
            lblPlaces = new Label();
            nudPlaces = new NumericUpDown();
            nudWeight = new NumericUpDown();
            lblVolume = new Label();
            nudVolume = new NumericUpDown();
            lblWeight = new Label();
            lblCargoMark = new Label();
            btnCargoMarks = new Button();
            chkCargoStateSys = new CheckBox();
            lblStateSysName = new Label();
            cmbStateSysName = new ComboBox();
            tpAddr = new TabPage();
            tlpAddr = new TableLayoutPanel();
            lblLoadHeader = new Label();
            lblLoadDeclared = new Label();
            dtpLoadDeclared = new DateTimePicker();
            lblLoadArrived = new Label();
            dtpLoadArrived = new DateTimePicker();
            lblLoadDeparted = new Label();
            dtpLoadDeparted = new DateTimePicker();
            lblLIdx = new Label();
            txtLoadIndex = new TextBox();
            lblLReg = new Label();
            cmbLoadRegion = new ComboBox();
            lblLDist = new Label();
            txtLoadDistrict = new TextBox();
            lblLSet = new Label();
            txtLoadSettlement = new TextBox();
            lblLStr = new Label();
            txtLoadStreet = new TextBox();
            lblLHouse = new Label();
            txtLoadHouse = new TextBox();
            lblDestHeader = new Label();
            lblDIdx = new Label();
            txtDestIndex = new TextBox();
            lblDReg = new Label();
            cmbDestRegion = new ComboBox();
            lblDDist = new Label();
            txtDestDistrict = new TextBox();
            lblDSet = new Label();
            txtDestSettlement = new TextBox();
            lblDStr = new Label();
            txtDestStreet = new TextBox();
            lblDHouse = new Label();
            txtDestHouse = new TextBox();
            pBottom = new Panel();
            flpActions = new FlowLayoutPanel();
            btnSave = new Button();
            btnSend = new Button();
            btnClose = new Button();
            lblStateSysUnit = new Label();
            txtStateSysUnit = new TextBox();
            lblStateSysIds = new Label();
            txtStateSysIds = new TextBox();
            txtCargoMark = new TextBox();
            tlpMain.SuspendLayout();
            pnlHeader.SuspendLayout();
            pnlMeta.SuspendLayout();
            pnlNav.SuspendLayout();
            flpNav.SuspendLayout();
            pnlContent.SuspendLayout();
            tcMain.SuspendLayout();
            tpDoc.SuspendLayout();
            tlpDoc.SuspendLayout();
            tpGo.SuspendLayout();
            tlpGo.SuspendLayout();
            tpGp.SuspendLayout();
            tlpGp.SuspendLayout();
            tpCarrier.SuspendLayout();
            tlpCarrier.SuspendLayout();
            tpCargo.SuspendLayout();
            tlpCargo.SuspendLayout();
            nudVehVolume.BeginInit();
            nudPlaces.BeginInit();
            nudWeight.BeginInit();
            nudVolume.BeginInit();
            tpAddr.SuspendLayout();
            tlpAddr.SuspendLayout();
            pBottom.SuspendLayout();
            flpActions.SuspendLayout();
            SuspendLayout();
            //
            // tlpMain
            //
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 178f));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlpMain.Controls.Add(pnlHeader, 0, 0);
            tlpMain.Controls.Add(pnlNav, 0, 1);
            tlpMain.Controls.Add(pnlContent, 1, 1);
            tlpMain.Controls.Add(pBottom, 1, 2);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 96f));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 64f));
            tlpMain.Size = new Size(788, 729);
            tlpMain.TabIndex = 0;
            //
            // pnlHeader
            //
            pnlHeader.BackColor = Color.White;
            tlpMain.SetColumnSpan(pnlHeader, 2);
            pnlHeader.Controls.Add(pnlMeta);
            pnlHeader.Controls.Add(lblHeaderCaption);
            pnlHeader.Dock = DockStyle.Fill;
            pnlHeader.Location = new Point(3, 3);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Padding = new Padding(20, 16, 20, 8);
            pnlHeader.Size = new Size(782, 90);
            pnlHeader.TabIndex = 0;
            //
            // pnlMeta
            //
            pnlMeta.Controls.Add(btnValidate);
            pnlMeta.Dock = DockStyle.Top;
            pnlMeta.Location = new Point(20, 59);
            pnlMeta.Name = "pnlMeta";
            pnlMeta.Size = new Size(742, 32);
            pnlMeta.TabIndex = 0;
            //
            // btnValidate
            //
            btnValidate.BackColor = Color.FromArgb(243, 244, 246);
            btnValidate.Cursor = Cursors.Hand;
            btnValidate.Dock = DockStyle.Right;
            btnValidate.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            btnValidate.FlatAppearance.BorderSize = 1;
            btnValidate.FlatStyle = FlatStyle.Flat;
            btnValidate.Font = new Font("Segoe UI", 9.75f);
            btnValidate.ForeColor = Color.FromArgb(55, 65, 81);
            btnValidate.Location = new Point(634, 0);
            btnValidate.Name = "btnValidate";
            btnValidate.Size = new Size(108, 28);
            btnValidate.TabIndex = 2;
            btnValidate.Text = "Проверить";
            btnValidate.UseVisualStyleBackColor = false;
            btnValidate.Click += btnValidate_Click;
            //
            // lblHeaderCaption
            //
            lblHeaderCaption.AutoSize = true;
            lblHeaderCaption.Dock = DockStyle.Top;
            lblHeaderCaption.Font = new Font("Segoe UI", 15.75f, FontStyle.Bold);
            lblHeaderCaption.ForeColor = Color.FromArgb(31, 41, 55);
            lblHeaderCaption.Location = new Point(20, 16);
            lblHeaderCaption.Name = "lblHeaderCaption";
            lblHeaderCaption.Padding = new Padding(0, 0, 0, 6);
            lblHeaderCaption.Size = new Size(441, 43);
            lblHeaderCaption.TabIndex = 1;
            lblHeaderCaption.Text = "Новая транспортная накладная";
            //
            // pnlNav
            //
            pnlNav.BackColor = Color.FromArgb(32, 42, 58);
            pnlNav.Controls.Add(flpNav);
            pnlNav.Dock = DockStyle.Fill;
            pnlNav.Location = new Point(0, 96);
            pnlNav.Margin = new Padding(0);
            pnlNav.Name = "pnlNav";
            tlpMain.SetRowSpan(pnlNav, 2);
            pnlNav.Size = new Size(178, 633);
            pnlNav.TabIndex = 3;
            //
            // flpNav
            //
            flpNav.Controls.Add(lblNavTitle);
            flpNav.Controls.Add(btnNavDoc);
            flpNav.Controls.Add(btnNavGo);
            flpNav.Controls.Add(btnNavGp);
            flpNav.Controls.Add(btnNavCarrier);
            flpNav.Controls.Add(btnNavCargo);
            flpNav.Controls.Add(btnNavAddr);
            flpNav.Dock = DockStyle.Fill;
            flpNav.FlowDirection = FlowDirection.TopDown;
            flpNav.Location = new Point(0, 0);
            flpNav.Margin = new Padding(0);
            flpNav.Name = "flpNav";
            flpNav.Padding = new Padding(0, 8, 0, 8);
            flpNav.Size = new Size(178, 633);
            flpNav.TabIndex = 0;
            flpNav.WrapContents = false;
            //
            // lblNavTitle
            //
            lblNavTitle.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            lblNavTitle.ForeColor = Color.White;
            lblNavTitle.Location = new Point(0, 8);
            lblNavTitle.Margin = new Padding(0);
            lblNavTitle.Name = "lblNavTitle";
            lblNavTitle.Padding = new Padding(12, 6, 6, 8);
            lblNavTitle.Size = new Size(178, 36);
            lblNavTitle.TabIndex = 0;
            lblNavTitle.Text = "Разделы";
            //
            // btnNavDoc
            //
            btnNavDoc.BackColor = Color.FromArgb(32, 42, 58);
            btnNavDoc.Cursor = Cursors.Hand;
            btnNavDoc.FlatAppearance.BorderSize = 0;
            btnNavDoc.FlatStyle = FlatStyle.Flat;
            btnNavDoc.Font = new Font("Segoe UI", 9.75f);
            btnNavDoc.ForeColor = Color.White;
            btnNavDoc.Location = new Point(0, 44);
            btnNavDoc.Margin = new Padding(0);
            btnNavDoc.Name = "btnNavDoc";
            btnNavDoc.Padding = new Padding(12, 0, 6, 0);
            btnNavDoc.Size = new Size(178, 36);
            btnNavDoc.TabIndex = 1;
            btnNavDoc.Tag = 0;
            btnNavDoc.Text = "Документ";
            btnNavDoc.TextAlign = ContentAlignment.MiddleLeft;
            btnNavDoc.UseVisualStyleBackColor = false;
            btnNavDoc.Click += NavSection_Click;
            //
            // btnNavGo
            //
            btnNavGo.BackColor = Color.FromArgb(32, 42, 58);
            btnNavGo.Cursor = Cursors.Hand;
            btnNavGo.FlatAppearance.BorderSize = 0;
            btnNavGo.FlatStyle = FlatStyle.Flat;
            btnNavGo.Font = new Font("Segoe UI", 9.75f);
            btnNavGo.ForeColor = Color.White;
            btnNavGo.Location = new Point(0, 80);
            btnNavGo.Margin = new Padding(0);
            btnNavGo.Name = "btnNavGo";
            btnNavGo.Padding = new Padding(12, 0, 6, 0);
            btnNavGo.Size = new Size(178, 36);
            btnNavGo.TabIndex = 2;
            btnNavGo.Tag = 1;
            btnNavGo.Text = "Грузоотправитель";
            btnNavGo.TextAlign = ContentAlignment.MiddleLeft;
            btnNavGo.UseVisualStyleBackColor = false;
            btnNavGo.Click += NavSection_Click;
            //
            // btnNavGp
            //
            btnNavGp.BackColor = Color.FromArgb(32, 42, 58);
            btnNavGp.Cursor = Cursors.Hand;
            btnNavGp.FlatAppearance.BorderSize = 0;
            btnNavGp.FlatStyle = FlatStyle.Flat;
            btnNavGp.Font = new Font("Segoe UI", 9.75f);
            btnNavGp.ForeColor = Color.White;
            btnNavGp.Location = new Point(0, 116);
            btnNavGp.Margin = new Padding(0);
            btnNavGp.Name = "btnNavGp";
            btnNavGp.Padding = new Padding(12, 0, 6, 0);
            btnNavGp.Size = new Size(178, 36);
            btnNavGp.TabIndex = 3;
            btnNavGp.Tag = 2;
            btnNavGp.Text = "Грузополучатель";
            btnNavGp.TextAlign = ContentAlignment.MiddleLeft;
            btnNavGp.UseVisualStyleBackColor = false;
            btnNavGp.Click += NavSection_Click;
            //
            // btnNavCarrier
            //
            btnNavCarrier.BackColor = Color.FromArgb(32, 42, 58);
            btnNavCarrier.Cursor = Cursors.Hand;
            btnNavCarrier.FlatAppearance.BorderSize = 0;
            btnNavCarrier.FlatStyle = FlatStyle.Flat;
            btnNavCarrier.Font = new Font("Segoe UI", 9.75f);
            btnNavCarrier.ForeColor = Color.White;
            btnNavCarrier.Location = new Point(0, 152);
            btnNavCarrier.Margin = new Padding(0);
            btnNavCarrier.Name = "btnNavCarrier";
            btnNavCarrier.Padding = new Padding(12, 0, 6, 0);
            btnNavCarrier.Size = new Size(178, 36);
            btnNavCarrier.TabIndex = 4;
            btnNavCarrier.Tag = 3;
            btnNavCarrier.Text = "Перевозчик и водитель";
            btnNavCarrier.TextAlign = ContentAlignment.MiddleLeft;
            btnNavCarrier.UseVisualStyleBackColor = false;
            btnNavCarrier.Click += NavSection_Click;
            //
            // btnNavCargo
            //
            btnNavCargo.BackColor = Color.FromArgb(32, 42, 58);
            btnNavCargo.Cursor = Cursors.Hand;
            btnNavCargo.FlatAppearance.BorderSize = 0;
            btnNavCargo.FlatStyle = FlatStyle.Flat;
            btnNavCargo.Font = new Font("Segoe UI", 9.75f);
            btnNavCargo.ForeColor = Color.White;
            btnNavCargo.Location = new Point(0, 188);
            btnNavCargo.Margin = new Padding(0);
            btnNavCargo.Name = "btnNavCargo";
            btnNavCargo.Padding = new Padding(12, 0, 6, 0);
            btnNavCargo.Size = new Size(178, 36);
            btnNavCargo.TabIndex = 5;
            btnNavCargo.Tag = 4;
            btnNavCargo.Text = "ТС и груз";
            btnNavCargo.TextAlign = ContentAlignment.MiddleLeft;
            btnNavCargo.UseVisualStyleBackColor = false;
            btnNavCargo.Click += NavSection_Click;
            //
            // btnNavAddr
            //
            btnNavAddr.BackColor = Color.FromArgb(32, 42, 58);
            btnNavAddr.Cursor = Cursors.Hand;
            btnNavAddr.FlatAppearance.BorderSize = 0;
            btnNavAddr.FlatStyle = FlatStyle.Flat;
            btnNavAddr.Font = new Font("Segoe UI", 9.75f);
            btnNavAddr.ForeColor = Color.White;
            btnNavAddr.Location = new Point(0, 224);
            btnNavAddr.Margin = new Padding(0);
            btnNavAddr.Name = "btnNavAddr";
            btnNavAddr.Padding = new Padding(12, 0, 6, 0);
            btnNavAddr.Size = new Size(178, 36);
            btnNavAddr.TabIndex = 6;
            btnNavAddr.Tag = 5;
            btnNavAddr.Text = "Адреса";
            btnNavAddr.TextAlign = ContentAlignment.MiddleLeft;
            btnNavAddr.UseVisualStyleBackColor = false;
            btnNavAddr.Click += NavSection_Click;
            //
            // pnlContent
            //
            pnlContent.BackColor = Color.White;
            pnlContent.Controls.Add(tcMain);
            pnlContent.Dock = DockStyle.Fill;
            pnlContent.Location = new Point(178, 96);
            pnlContent.Margin = new Padding(0);
            pnlContent.Name = "pnlContent";
            pnlContent.Size = new Size(610, 569);
            pnlContent.TabIndex = 4;
            //
            // tcMain
            //
            tcMain.Controls.Add(tpDoc);
            tcMain.Controls.Add(tpGo);
            tcMain.Controls.Add(tpGp);
            tcMain.Controls.Add(tpCarrier);
            tcMain.Controls.Add(tpCargo);
            tcMain.Controls.Add(tpAddr);
            tcMain.Dock = DockStyle.Fill;
            tcMain.Location = new Point(0, 0);
            tcMain.Name = "tcMain";
            tcMain.SelectedIndex = 0;
            tcMain.Size = new Size(610, 569);
            tcMain.TabIndex = 1;
            //
            // tpDoc
            //
            tpDoc.BackColor = Color.White;
            tpDoc.Controls.Add(tlpDoc);
            tpDoc.Location = new Point(4, 28);
            tpDoc.Name = "tpDoc";
            tpDoc.Padding = new Padding(20);
            tpDoc.Size = new Size(602, 537);
            tpDoc.TabIndex = 0;
            tpDoc.Text = "Документ";
            //
            // tlpDoc
            //
            tlpDoc.AutoScroll = true;
            tlpDoc.ColumnCount = 4;
            tlpDoc.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpDoc.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpDoc.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpDoc.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpDoc.Controls.Add(lblSecDoc, 0, 0);
            tlpDoc.Controls.Add(lblNumber, 0, 1);
            tlpDoc.Controls.Add(txtNumber, 1, 1);
            tlpDoc.Controls.Add(lblDocDate, 2, 1);
            tlpDoc.Controls.Add(dtpDocDate, 3, 1);
            tlpDoc.Controls.Add(lblOrderNumber, 0, 2);
            tlpDoc.Controls.Add(txtOrderNumber, 1, 2);
            tlpDoc.Controls.Add(lblOrderDate, 2, 2);
            tlpDoc.Controls.Add(dtpOrderDate, 3, 2);
            tlpDoc.Controls.Add(lblSecSigner, 0, 3);
            tlpDoc.Controls.Add(lblSignerL, 0, 4);
            tlpDoc.Controls.Add(txtSignerLast, 1, 4);
            tlpDoc.Controls.Add(lblSignerF, 2, 4);
            tlpDoc.Controls.Add(txtSignerFirst, 3, 4);
            tlpDoc.Controls.Add(lblSignerM, 0, 5);
            tlpDoc.Controls.Add(txtSignerMiddle, 1, 5);
            tlpDoc.Controls.Add(lblSignerP, 2, 5);
            tlpDoc.Controls.Add(txtSignerPos, 3, 5);
            tlpDoc.Dock = DockStyle.Fill;
            tlpDoc.Location = new Point(20, 20);
            tlpDoc.Name = "tlpDoc";
            tlpDoc.RowCount = 7;
            tlpDoc.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpDoc.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpDoc.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpDoc.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpDoc.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpDoc.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpDoc.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpDoc.Size = new Size(562, 497);
            tlpDoc.TabIndex = 0;
            //
            // lblSecDoc
            //
            lblSecDoc.AutoSize = true;
            lblSecDoc.BackColor = Color.SlateGray;
            tlpDoc.SetColumnSpan(lblSecDoc, 4);
            lblSecDoc.Dock = DockStyle.Fill;
            lblSecDoc.ForeColor = Color.White;
            lblSecDoc.Location = new Point(0, 0);
            lblSecDoc.Margin = new Padding(0);
            lblSecDoc.Name = "lblSecDoc";
            lblSecDoc.Size = new Size(562, 36);
            lblSecDoc.TabIndex = 0;
            lblSecDoc.Text = "Реквизиты документа";
            lblSecDoc.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblNumber
            //
            lblNumber.Anchor = AnchorStyles.Left;
            lblNumber.AutoSize = true;
            lblNumber.Location = new Point(3, 44);
            lblNumber.Name = "lblNumber";
            lblNumber.Size = new Size(81, 19);
            lblNumber.TabIndex = 1;
            lblNumber.Text = "Номер ТрН";
            //
            // txtNumber
            //
            txtNumber.Dock = DockStyle.Fill;
            txtNumber.Location = new Point(143, 42);
            txtNumber.Margin = new Padding(3, 6, 3, 6);
            txtNumber.Name = "txtNumber";
            txtNumber.Size = new Size(134, 26);
            txtNumber.TabIndex = 2;
            //
            // lblDocDate
            //
            lblDocDate.Anchor = AnchorStyles.Left;
            lblDocDate.AutoSize = true;
            lblDocDate.Location = new Point(283, 44);
            lblDocDate.Name = "lblDocDate";
            lblDocDate.Size = new Size(39, 19);
            lblDocDate.TabIndex = 3;
            lblDocDate.Text = "Дата";
            //
            // dtpDocDate
            //
            dtpDocDate.Dock = DockStyle.Fill;
            dtpDocDate.Format = DateTimePickerFormat.Short;
            dtpDocDate.Location = new Point(423, 42);
            dtpDocDate.Margin = new Padding(3, 6, 3, 6);
            dtpDocDate.Name = "dtpDocDate";
            dtpDocDate.Size = new Size(136, 26);
            dtpDocDate.TabIndex = 4;
            //
            // lblOrderNumber
            //
            lblOrderNumber.Anchor = AnchorStyles.Left;
            lblOrderNumber.AutoSize = true;
            lblOrderNumber.Location = new Point(3, 80);
            lblOrderNumber.Name = "lblOrderNumber";
            lblOrderNumber.Size = new Size(96, 19);
            lblOrderNumber.TabIndex = 3;
            lblOrderNumber.Text = "Номер заказа";
            //
            // txtOrderNumber
            //
            txtOrderNumber.Dock = DockStyle.Fill;
            txtOrderNumber.Location = new Point(143, 78);
            txtOrderNumber.Margin = new Padding(3, 6, 3, 6);
            txtOrderNumber.Name = "txtOrderNumber";
            txtOrderNumber.Size = new Size(134, 26);
            txtOrderNumber.TabIndex = 4;
            //
            // lblOrderDate
            //
            lblOrderDate.Anchor = AnchorStyles.Left;
            lblOrderDate.AutoSize = true;
            lblOrderDate.Location = new Point(283, 80);
            lblOrderDate.Name = "lblOrderDate";
            lblOrderDate.Size = new Size(83, 19);
            lblOrderDate.TabIndex = 5;
            lblOrderDate.Text = "Дата заказа";
            //
            // dtpOrderDate
            //
            dtpOrderDate.Dock = DockStyle.Fill;
            dtpOrderDate.Format = DateTimePickerFormat.Short;
            dtpOrderDate.Location = new Point(423, 78);
            dtpOrderDate.Margin = new Padding(3, 6, 3, 6);
            dtpOrderDate.Name = "dtpOrderDate";
            dtpOrderDate.Size = new Size(136, 26);
            dtpOrderDate.TabIndex = 6;
            //
            // lblSecSigner
            //
            lblSecSigner.AutoSize = true;
            lblSecSigner.BackColor = Color.SlateGray;
            tlpDoc.SetColumnSpan(lblSecSigner, 4);
            lblSecSigner.Dock = DockStyle.Fill;
            lblSecSigner.ForeColor = Color.White;
            lblSecSigner.Location = new Point(0, 108);
            lblSecSigner.Margin = new Padding(0);
            lblSecSigner.Name = "lblSecSigner";
            lblSecSigner.Size = new Size(562, 36);
            lblSecSigner.TabIndex = 0;
            lblSecSigner.Text = "Подписант";
            lblSecSigner.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblSignerL
            //
            lblSignerL.Anchor = AnchorStyles.Left;
            lblSignerL.AutoSize = true;
            lblSignerL.Location = new Point(3, 152);
            lblSignerL.Name = "lblSignerL";
            lblSignerL.Size = new Size(66, 19);
            lblSignerL.TabIndex = 9;
            lblSignerL.Text = "Фамилия";
            //
            // txtSignerLast
            //
            txtSignerLast.Dock = DockStyle.Fill;
            txtSignerLast.Location = new Point(143, 150);
            txtSignerLast.Margin = new Padding(3, 6, 3, 6);
            txtSignerLast.Name = "txtSignerLast";
            txtSignerLast.Size = new Size(134, 26);
            txtSignerLast.TabIndex = 10;
            //
            // lblSignerF
            //
            lblSignerF.Anchor = AnchorStyles.Left;
            lblSignerF.AutoSize = true;
            lblSignerF.Location = new Point(283, 152);
            lblSignerF.Name = "lblSignerF";
            lblSignerF.Size = new Size(36, 19);
            lblSignerF.TabIndex = 11;
            lblSignerF.Text = "Имя";
            //
            // txtSignerFirst
            //
            txtSignerFirst.Dock = DockStyle.Fill;
            txtSignerFirst.Location = new Point(423, 150);
            txtSignerFirst.Margin = new Padding(3, 6, 3, 6);
            txtSignerFirst.Name = "txtSignerFirst";
            txtSignerFirst.Size = new Size(136, 26);
            txtSignerFirst.TabIndex = 12;
            //
            // lblSignerM
            //
            lblSignerM.Anchor = AnchorStyles.Left;
            lblSignerM.AutoSize = true;
            lblSignerM.Location = new Point(3, 188);
            lblSignerM.Name = "lblSignerM";
            lblSignerM.Size = new Size(68, 19);
            lblSignerM.TabIndex = 13;
            lblSignerM.Text = "Отчество";
            //
            // txtSignerMiddle
            //
            txtSignerMiddle.Dock = DockStyle.Fill;
            txtSignerMiddle.Location = new Point(143, 186);
            txtSignerMiddle.Margin = new Padding(3, 6, 3, 6);
            txtSignerMiddle.Name = "txtSignerMiddle";
            txtSignerMiddle.Size = new Size(134, 26);
            txtSignerMiddle.TabIndex = 14;
            //
            // lblSignerP
            //
            lblSignerP.Anchor = AnchorStyles.Left;
            lblSignerP.AutoSize = true;
            lblSignerP.Location = new Point(283, 188);
            lblSignerP.Name = "lblSignerP";
            lblSignerP.Size = new Size(79, 19);
            lblSignerP.TabIndex = 15;
            lblSignerP.Text = "Должность";
            //
            // txtSignerPos
            //
            txtSignerPos.Dock = DockStyle.Fill;
            txtSignerPos.Location = new Point(423, 186);
            txtSignerPos.Margin = new Padding(3, 6, 3, 6);
            txtSignerPos.Name = "txtSignerPos";
            txtSignerPos.Size = new Size(136, 26);
            txtSignerPos.TabIndex = 16;
            //
            // tpGo
            //
            tpGo.BackColor = Color.White;
            tpGo.Controls.Add(tlpGo);
            tpGo.Location = new Point(4, 28);
            tpGo.Name = "tpGo";
            tpGo.Padding = new Padding(20);
            tpGo.Size = new Size(602, 537);
            tpGo.TabIndex = 1;
            tpGo.Text = "Грузоотправитель";
            //
            // tlpGo
            //
            tlpGo.AutoScroll = true;
            tlpGo.ColumnCount = 4;
            tlpGo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpGo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpGo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpGo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpGo.Controls.Add(lblGo, 0, 0);
            tlpGo.Controls.Add(lblGoName, 0, 1);
            tlpGo.Controls.Add(txtGoName, 1, 1);
            tlpGo.Controls.Add(lblGoInn, 0, 2);
            tlpGo.Controls.Add(txtGoInn, 1, 2);
            tlpGo.Controls.Add(lblGoKpp, 2, 2);
            tlpGo.Controls.Add(txtGoKpp, 3, 2);
            tlpGo.Controls.Add(lblGoPhone, 0, 3);
            tlpGo.Controls.Add(txtGoPhone, 1, 3);
            tlpGo.Controls.Add(lblGoEmail, 2, 3);
            tlpGo.Controls.Add(txtGoEmail, 3, 3);
            tlpGo.Dock = DockStyle.Fill;
            tlpGo.Location = new Point(20, 20);
            tlpGo.Name = "tlpGo";
            tlpGo.RowCount = 5;
            tlpGo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpGo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpGo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpGo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpGo.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpGo.Size = new Size(562, 497);
            tlpGo.TabIndex = 0;
            //
            // lblGo
            //
            lblGo.AutoSize = true;
            lblGo.BackColor = Color.SlateGray;
            tlpGo.SetColumnSpan(lblGo, 4);
            lblGo.Dock = DockStyle.Fill;
            lblGo.ForeColor = Color.White;
            lblGo.Location = new Point(0, 0);
            lblGo.Margin = new Padding(0);
            lblGo.Name = "lblGo";
            lblGo.Size = new Size(562, 36);
            lblGo.TabIndex = 10;
            lblGo.Text = "Грузоотправитель";
            lblGo.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblGoName
            //
            lblGoName.Anchor = AnchorStyles.Left;
            lblGoName.AutoSize = true;
            lblGoName.Location = new Point(3, 44);
            lblGoName.Name = "lblGoName";
            lblGoName.Size = new Size(104, 19);
            lblGoName.TabIndex = 0;
            lblGoName.Text = "Наименование";
            //
            // txtGoName
            //
            tlpGo.SetColumnSpan(txtGoName, 3);
            txtGoName.Dock = DockStyle.Fill;
            txtGoName.Location = new Point(143, 42);
            txtGoName.Margin = new Padding(3, 6, 3, 6);
            txtGoName.Name = "txtGoName";
            txtGoName.Size = new Size(416, 26);
            txtGoName.TabIndex = 1;
            //
            // lblGoInn
            //
            lblGoInn.Anchor = AnchorStyles.Left;
            lblGoInn.AutoSize = true;
            lblGoInn.Location = new Point(3, 80);
            lblGoInn.Name = "lblGoInn";
            lblGoInn.Size = new Size(39, 19);
            lblGoInn.TabIndex = 2;
            lblGoInn.Text = "ИНН";
            //
            // txtGoInn
            //
            txtGoInn.Dock = DockStyle.Fill;
            txtGoInn.Location = new Point(143, 78);
            txtGoInn.Margin = new Padding(3, 6, 3, 6);
            txtGoInn.Name = "txtGoInn";
            txtGoInn.Size = new Size(134, 26);
            txtGoInn.TabIndex = 3;
            //
            // lblGoKpp
            //
            lblGoKpp.Anchor = AnchorStyles.Left;
            lblGoKpp.AutoSize = true;
            lblGoKpp.Location = new Point(283, 80);
            lblGoKpp.Name = "lblGoKpp";
            lblGoKpp.Size = new Size(37, 19);
            lblGoKpp.TabIndex = 4;
            lblGoKpp.Text = "КПП";
            //
            // txtGoKpp
            //
            txtGoKpp.Dock = DockStyle.Fill;
            txtGoKpp.Location = new Point(423, 78);
            txtGoKpp.Margin = new Padding(3, 6, 3, 6);
            txtGoKpp.Name = "txtGoKpp";
            txtGoKpp.Size = new Size(136, 26);
            txtGoKpp.TabIndex = 5;
            //
            // lblGoPhone
            //
            lblGoPhone.Anchor = AnchorStyles.Left;
            lblGoPhone.AutoSize = true;
            lblGoPhone.Location = new Point(3, 116);
            lblGoPhone.Name = "lblGoPhone";
            lblGoPhone.Size = new Size(63, 19);
            lblGoPhone.TabIndex = 6;
            lblGoPhone.Text = "Телефон";
            //
            // txtGoPhone
            //
            txtGoPhone.Dock = DockStyle.Fill;
            txtGoPhone.Location = new Point(143, 114);
            txtGoPhone.Margin = new Padding(3, 6, 3, 6);
            txtGoPhone.Name = "txtGoPhone";
            txtGoPhone.Size = new Size(134, 26);
            txtGoPhone.TabIndex = 7;
            //
            // lblGoEmail
            //
            lblGoEmail.Anchor = AnchorStyles.Left;
            lblGoEmail.AutoSize = true;
            lblGoEmail.Location = new Point(283, 116);
            lblGoEmail.Name = "lblGoEmail";
            lblGoEmail.Size = new Size(47, 19);
            lblGoEmail.TabIndex = 8;
            lblGoEmail.Text = "E-mail";
            //
            // txtGoEmail
            //
            txtGoEmail.Dock = DockStyle.Fill;
            txtGoEmail.Location = new Point(423, 114);
            txtGoEmail.Margin = new Padding(3, 6, 3, 6);
            txtGoEmail.Name = "txtGoEmail";
            txtGoEmail.Size = new Size(136, 26);
            txtGoEmail.TabIndex = 9;
            //
            // tpGp
            //
            tpGp.BackColor = Color.White;
            tpGp.Controls.Add(tlpGp);
            tpGp.Location = new Point(4, 28);
            tpGp.Name = "tpGp";
            tpGp.Padding = new Padding(20);
            tpGp.Size = new Size(602, 537);
            tpGp.TabIndex = 2;
            tpGp.Text = "Грузополучатель";
            //
            // tlpGp
            //
            tlpGp.AutoScroll = true;
            tlpGp.ColumnCount = 4;
            tlpGp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpGp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpGp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpGp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpGp.Controls.Add(lblGp, 0, 0);
            tlpGp.Controls.Add(lblGpName, 0, 1);
            tlpGp.Controls.Add(txtGpName, 1, 1);
            tlpGp.Controls.Add(lblGpInn, 0, 2);
            tlpGp.Controls.Add(lblGpKpp, 2, 2);
            tlpGp.Controls.Add(txtGpInn, 1, 2);
            tlpGp.Controls.Add(txtGpKpp, 3, 2);
            tlpGp.Controls.Add(lblGpPhone, 0, 3);
            tlpGp.Controls.Add(txtGpPhone, 1, 3);
            tlpGp.Dock = DockStyle.Fill;
            tlpGp.Location = new Point(20, 20);
            tlpGp.Name = "tlpGp";
            tlpGp.RowCount = 5;
            tlpGp.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpGp.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpGp.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpGp.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpGp.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpGp.Size = new Size(562, 497);
            tlpGp.TabIndex = 0;
            //
            // lblGp
            //
            lblGp.AutoSize = true;
            lblGp.BackColor = Color.SlateGray;
            tlpGp.SetColumnSpan(lblGp, 4);
            lblGp.Dock = DockStyle.Fill;
            lblGp.ForeColor = Color.White;
            lblGp.Location = new Point(0, 0);
            lblGp.Margin = new Padding(0);
            lblGp.Name = "lblGp";
            lblGp.Size = new Size(562, 36);
            lblGp.TabIndex = 11;
            lblGp.Text = "Грузополучатель";
            lblGp.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblGpName
            //
            lblGpName.Anchor = AnchorStyles.Left;
            lblGpName.AutoSize = true;
            lblGpName.Location = new Point(3, 44);
            lblGpName.Name = "lblGpName";
            lblGpName.Size = new Size(104, 19);
            lblGpName.TabIndex = 0;
            lblGpName.Text = "Наименование";
            //
            // txtGpName
            //
            tlpGp.SetColumnSpan(txtGpName, 3);
            txtGpName.Dock = DockStyle.Fill;
            txtGpName.Location = new Point(143, 42);
            txtGpName.Margin = new Padding(3, 6, 3, 6);
            txtGpName.Name = "txtGpName";
            txtGpName.Size = new Size(416, 26);
            txtGpName.TabIndex = 1;
            //
            // lblGpInn
            //
            lblGpInn.Anchor = AnchorStyles.Left;
            lblGpInn.AutoSize = true;
            lblGpInn.Location = new Point(3, 80);
            lblGpInn.Name = "lblGpInn";
            lblGpInn.Size = new Size(39, 19);
            lblGpInn.TabIndex = 2;
            lblGpInn.Text = "ИНН";
            //
            // lblGpKpp
            //
            lblGpKpp.Anchor = AnchorStyles.Left;
            lblGpKpp.AutoSize = true;
            lblGpKpp.Location = new Point(283, 80);
            lblGpKpp.Name = "lblGpKpp";
            lblGpKpp.Size = new Size(37, 19);
            lblGpKpp.TabIndex = 4;
            lblGpKpp.Text = "КПП";
            //
            // txtGpInn
            //
            txtGpInn.Dock = DockStyle.Fill;
            txtGpInn.Location = new Point(143, 78);
            txtGpInn.Margin = new Padding(3, 6, 3, 6);
            txtGpInn.Name = "txtGpInn";
            txtGpInn.Size = new Size(134, 26);
            txtGpInn.TabIndex = 3;
            //
            // txtGpKpp
            //
            txtGpKpp.Dock = DockStyle.Fill;
            txtGpKpp.Location = new Point(423, 78);
            txtGpKpp.Margin = new Padding(3, 6, 3, 6);
            txtGpKpp.Name = "txtGpKpp";
            txtGpKpp.Size = new Size(136, 26);
            txtGpKpp.TabIndex = 5;
            //
            // lblGpPhone
            //
            lblGpPhone.Anchor = AnchorStyles.Left;
            lblGpPhone.AutoSize = true;
            lblGpPhone.Location = new Point(3, 116);
            lblGpPhone.Name = "lblGpPhone";
            lblGpPhone.Size = new Size(63, 19);
            lblGpPhone.TabIndex = 6;
            lblGpPhone.Text = "Телефон";
            //
            // txtGpPhone
            //
            txtGpPhone.Dock = DockStyle.Fill;
            txtGpPhone.Location = new Point(143, 114);
            txtGpPhone.Margin = new Padding(3, 6, 3, 6);
            txtGpPhone.Name = "txtGpPhone";
            txtGpPhone.Size = new Size(134, 26);
            txtGpPhone.TabIndex = 7;
            //
            // tpCarrier
            //
            tpCarrier.BackColor = Color.White;
            tpCarrier.Controls.Add(tlpCarrier);
            tpCarrier.Location = new Point(4, 28);
            tpCarrier.Name = "tpCarrier";
            tpCarrier.Padding = new Padding(20);
            tpCarrier.Size = new Size(602, 537);
            tpCarrier.TabIndex = 3;
            tpCarrier.Text = "Перевозчик и водитель";
            //
            // tlpCarrier
            //
            tlpCarrier.AutoScroll = true;
            tlpCarrier.ColumnCount = 4;
            tlpCarrier.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpCarrier.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpCarrier.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpCarrier.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpCarrier.Controls.Add(lblSecCarrier, 0, 0);
            tlpCarrier.Controls.Add(lblCarName, 0, 1);
            tlpCarrier.Controls.Add(txtCarrierName, 1, 1);
            tlpCarrier.Controls.Add(lblCarInn, 0, 2);
            tlpCarrier.Controls.Add(txtCarrierInn, 1, 2);
            tlpCarrier.Controls.Add(lblSecDriver, 0, 4);
            tlpCarrier.Controls.Add(lblDrvL, 0, 5);
            tlpCarrier.Controls.Add(txtDriverLast, 1, 5);
            tlpCarrier.Controls.Add(lblCarKpp, 2, 2);
            tlpCarrier.Controls.Add(txtCarrierKpp, 3, 2);
            tlpCarrier.Controls.Add(lblCarPhone, 0, 3);
            tlpCarrier.Controls.Add(txtCarrierPhone, 1, 3);
            tlpCarrier.Controls.Add(lblDrvF, 2, 5);
            tlpCarrier.Controls.Add(txtDriverFirst, 3, 5);
            tlpCarrier.Controls.Add(lblDrvM, 0, 6);
            tlpCarrier.Controls.Add(txtDriverMiddle, 1, 6);
            tlpCarrier.Controls.Add(lblDrvInn, 2, 6);
            tlpCarrier.Controls.Add(txtDriverInn, 3, 6);
            tlpCarrier.Controls.Add(lblDrvPhone, 0, 7);
            tlpCarrier.Controls.Add(txtDriverPhone, 1, 7);
            tlpCarrier.Controls.Add(lblVuS, 0, 8);
            tlpCarrier.Controls.Add(txtVuSeries, 1, 8);
            tlpCarrier.Controls.Add(lblVuN, 2, 8);
            tlpCarrier.Controls.Add(txtVuNumber, 3, 8);
            tlpCarrier.Controls.Add(lblVuD, 0, 9);
            tlpCarrier.Controls.Add(dtpVuDate, 1, 9);
            tlpCarrier.Dock = DockStyle.Fill;
            tlpCarrier.Location = new Point(20, 20);
            tlpCarrier.Name = "tlpCarrier";
            tlpCarrier.RowCount = 11;
            tlpCarrier.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCarrier.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCarrier.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCarrier.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCarrier.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCarrier.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCarrier.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCarrier.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCarrier.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCarrier.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCarrier.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpCarrier.Size = new Size(562, 497);
            tlpCarrier.TabIndex = 0;
            //
            // lblSecCarrier
            //
            lblSecCarrier.AutoSize = true;
            lblSecCarrier.BackColor = Color.SlateGray;
            tlpCarrier.SetColumnSpan(lblSecCarrier, 4);
            lblSecCarrier.Dock = DockStyle.Fill;
            lblSecCarrier.ForeColor = Color.White;
            lblSecCarrier.Location = new Point(0, 0);
            lblSecCarrier.Margin = new Padding(0);
            lblSecCarrier.Name = "lblSecCarrier";
            lblSecCarrier.Size = new Size(562, 36);
            lblSecCarrier.TabIndex = 0;
            lblSecCarrier.Text = "Перевозчик";
            lblSecCarrier.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblCarName
            //
            lblCarName.Anchor = AnchorStyles.Left;
            lblCarName.AutoSize = true;
            lblCarName.Location = new Point(3, 44);
            lblCarName.Name = "lblCarName";
            lblCarName.Size = new Size(104, 19);
            lblCarName.TabIndex = 1;
            lblCarName.Text = "Наименование";
            //
            // txtCarrierName
            //
            tlpCarrier.SetColumnSpan(txtCarrierName, 3);
            txtCarrierName.Dock = DockStyle.Fill;
            txtCarrierName.Location = new Point(143, 42);
            txtCarrierName.Margin = new Padding(3, 6, 3, 6);
            txtCarrierName.Name = "txtCarrierName";
            txtCarrierName.Size = new Size(416, 26);
            txtCarrierName.TabIndex = 2;
            //
            // lblCarInn
            //
            lblCarInn.Anchor = AnchorStyles.Left;
            lblCarInn.AutoSize = true;
            lblCarInn.Location = new Point(3, 80);
            lblCarInn.Name = "lblCarInn";
            lblCarInn.Size = new Size(39, 19);
            lblCarInn.TabIndex = 3;
            lblCarInn.Text = "ИНН";
            //
            // txtCarrierInn
            //
            txtCarrierInn.Dock = DockStyle.Fill;
            txtCarrierInn.Location = new Point(143, 78);
            txtCarrierInn.Margin = new Padding(3, 6, 3, 6);
            txtCarrierInn.Name = "txtCarrierInn";
            txtCarrierInn.Size = new Size(134, 26);
            txtCarrierInn.TabIndex = 4;
            //
            // lblSecDriver
            //
            lblSecDriver.AutoSize = true;
            lblSecDriver.BackColor = Color.SlateGray;
            tlpCarrier.SetColumnSpan(lblSecDriver, 4);
            lblSecDriver.Dock = DockStyle.Fill;
            lblSecDriver.ForeColor = Color.White;
            lblSecDriver.Location = new Point(0, 144);
            lblSecDriver.Margin = new Padding(0);
            lblSecDriver.Name = "lblSecDriver";
            lblSecDriver.Size = new Size(562, 36);
            lblSecDriver.TabIndex = 0;
            lblSecDriver.Text = "Водитель";
            lblSecDriver.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblDrvL
            //
            lblDrvL.Anchor = AnchorStyles.Left;
            lblDrvL.AutoSize = true;
            lblDrvL.Location = new Point(3, 188);
            lblDrvL.Name = "lblDrvL";
            lblDrvL.Size = new Size(66, 19);
            lblDrvL.TabIndex = 11;
            lblDrvL.Text = "Фамилия";
            //
            // txtDriverLast
            //
            txtDriverLast.Dock = DockStyle.Fill;
            txtDriverLast.Location = new Point(143, 186);
            txtDriverLast.Margin = new Padding(3, 6, 3, 6);
            txtDriverLast.Name = "txtDriverLast";
            txtDriverLast.Size = new Size(134, 26);
            txtDriverLast.TabIndex = 12;
            //
            // lblCarKpp
            //
            lblCarKpp.Anchor = AnchorStyles.Left;
            lblCarKpp.AutoSize = true;
            lblCarKpp.Location = new Point(283, 80);
            lblCarKpp.Name = "lblCarKpp";
            lblCarKpp.Size = new Size(37, 19);
            lblCarKpp.TabIndex = 5;
            lblCarKpp.Text = "КПП";
            //
            // txtCarrierKpp
            //
            txtCarrierKpp.Dock = DockStyle.Fill;
            txtCarrierKpp.Location = new Point(423, 78);
            txtCarrierKpp.Margin = new Padding(3, 6, 3, 6);
            txtCarrierKpp.Name = "txtCarrierKpp";
            txtCarrierKpp.Size = new Size(136, 26);
            txtCarrierKpp.TabIndex = 6;
            //
            // lblCarPhone
            //
            lblCarPhone.Anchor = AnchorStyles.Left;
            lblCarPhone.AutoSize = true;
            lblCarPhone.Location = new Point(3, 116);
            lblCarPhone.Name = "lblCarPhone";
            lblCarPhone.Size = new Size(63, 19);
            lblCarPhone.TabIndex = 7;
            lblCarPhone.Text = "Телефон";
            //
            // txtCarrierPhone
            //
            txtCarrierPhone.Dock = DockStyle.Fill;
            txtCarrierPhone.Location = new Point(143, 114);
            txtCarrierPhone.Margin = new Padding(3, 6, 3, 6);
            txtCarrierPhone.Name = "txtCarrierPhone";
            txtCarrierPhone.Size = new Size(134, 26);
            txtCarrierPhone.TabIndex = 8;
            //
            // lblDrvF
            //
            lblDrvF.Anchor = AnchorStyles.Left;
            lblDrvF.AutoSize = true;
            lblDrvF.Location = new Point(283, 188);
            lblDrvF.Name = "lblDrvF";
            lblDrvF.Size = new Size(36, 19);
            lblDrvF.TabIndex = 13;
            lblDrvF.Text = "Имя";
            //
            // txtDriverFirst
            //
            txtDriverFirst.Dock = DockStyle.Fill;
            txtDriverFirst.Location = new Point(423, 186);
            txtDriverFirst.Margin = new Padding(3, 6, 3, 6);
            txtDriverFirst.Name = "txtDriverFirst";
            txtDriverFirst.Size = new Size(136, 26);
            txtDriverFirst.TabIndex = 14;
            //
            // lblDrvM
            //
            lblDrvM.Anchor = AnchorStyles.Left;
            lblDrvM.AutoSize = true;
            lblDrvM.Location = new Point(3, 224);
            lblDrvM.Name = "lblDrvM";
            lblDrvM.Size = new Size(68, 19);
            lblDrvM.TabIndex = 15;
            lblDrvM.Text = "Отчество";
            //
            // txtDriverMiddle
            //
            txtDriverMiddle.Dock = DockStyle.Fill;
            txtDriverMiddle.Location = new Point(143, 222);
            txtDriverMiddle.Margin = new Padding(3, 6, 3, 6);
            txtDriverMiddle.Name = "txtDriverMiddle";
            txtDriverMiddle.Size = new Size(134, 26);
            txtDriverMiddle.TabIndex = 16;
            //
            // lblDrvInn
            //
            lblDrvInn.Anchor = AnchorStyles.Left;
            lblDrvInn.AutoSize = true;
            lblDrvInn.Location = new Point(283, 224);
            lblDrvInn.Name = "lblDrvInn";
            lblDrvInn.Size = new Size(101, 19);
            lblDrvInn.TabIndex = 17;
            lblDrvInn.Text = "ИНН водителя";
            //
            // txtDriverInn
            //
            txtDriverInn.Dock = DockStyle.Fill;
            txtDriverInn.Location = new Point(423, 222);
            txtDriverInn.Margin = new Padding(3, 6, 3, 6);
            txtDriverInn.Name = "txtDriverInn";
            txtDriverInn.Size = new Size(136, 26);
            txtDriverInn.TabIndex = 18;
            //
            // lblDrvPhone
            //
            lblDrvPhone.Anchor = AnchorStyles.Left;
            lblDrvPhone.AutoSize = true;
            lblDrvPhone.Location = new Point(3, 260);
            lblDrvPhone.Name = "lblDrvPhone";
            lblDrvPhone.Size = new Size(125, 19);
            lblDrvPhone.TabIndex = 19;
            lblDrvPhone.Text = "Телефон водителя";
            //
            // txtDriverPhone
            //
            txtDriverPhone.Dock = DockStyle.Fill;
            txtDriverPhone.Location = new Point(143, 258);
            txtDriverPhone.Margin = new Padding(3, 6, 3, 6);
            txtDriverPhone.Name = "txtDriverPhone";
            txtDriverPhone.Size = new Size(134, 26);
            txtDriverPhone.TabIndex = 20;
            //
            // lblVuS
            //
            lblVuS.Anchor = AnchorStyles.Left;
            lblVuS.AutoSize = true;
            lblVuS.Location = new Point(3, 296);
            lblVuS.Name = "lblVuS";
            lblVuS.Size = new Size(68, 19);
            lblVuS.TabIndex = 21;
            lblVuS.Text = "Серия ВУ";
            //
            // txtVuSeries
            //
            txtVuSeries.Dock = DockStyle.Fill;
            txtVuSeries.Location = new Point(143, 294);
            txtVuSeries.Margin = new Padding(3, 6, 3, 6);
            txtVuSeries.Name = "txtVuSeries";
            txtVuSeries.Size = new Size(134, 26);
            txtVuSeries.TabIndex = 22;
            //
            // lblVuN
            //
            lblVuN.Anchor = AnchorStyles.Left;
            lblVuN.AutoSize = true;
            lblVuN.Location = new Point(283, 296);
            lblVuN.Name = "lblVuN";
            lblVuN.Size = new Size(72, 19);
            lblVuN.TabIndex = 23;
            lblVuN.Text = "Номер ВУ";
            //
            // txtVuNumber
            //
            txtVuNumber.Dock = DockStyle.Fill;
            txtVuNumber.Location = new Point(423, 294);
            txtVuNumber.Margin = new Padding(3, 6, 3, 6);
            txtVuNumber.Name = "txtVuNumber";
            txtVuNumber.Size = new Size(136, 26);
            txtVuNumber.TabIndex = 24;
            //
            // lblVuD
            //
            lblVuD.Anchor = AnchorStyles.Left;
            lblVuD.AutoSize = true;
            lblVuD.Location = new Point(3, 332);
            lblVuD.Name = "lblVuD";
            lblVuD.Size = new Size(111, 19);
            lblVuD.TabIndex = 25;
            lblVuD.Text = "Дата выдачи ВУ";
            //
            // dtpVuDate
            //
            dtpVuDate.Dock = DockStyle.Fill;
            dtpVuDate.Format = DateTimePickerFormat.Short;
            dtpVuDate.Location = new Point(143, 330);
            dtpVuDate.Margin = new Padding(3, 6, 3, 6);
            dtpVuDate.Name = "dtpVuDate";
            dtpVuDate.ShowCheckBox = true;
            dtpVuDate.Size = new Size(134, 26);
            dtpVuDate.TabIndex = 26;
            //
            // tpCargo
            //
            tpCargo.BackColor = Color.White;
            tpCargo.Controls.Add(tlpCargo);
            tpCargo.Location = new Point(4, 28);
            tpCargo.Name = "tpCargo";
            tpCargo.Padding = new Padding(20);
            tpCargo.Size = new Size(602, 537);
            tpCargo.TabIndex = 4;
            tpCargo.Text = "ТС и груз";
            //
            // tlpCargo
            //
            tlpCargo.AutoScroll = true;
            tlpCargo.ColumnCount = 4;
            tlpCargo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpCargo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpCargo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpCargo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpCargo.Controls.Add(lblSecVehicle, 0, 0);
            tlpCargo.Controls.Add(lblReg, 0, 1);
            tlpCargo.Controls.Add(txtVehReg, 1, 1);
            tlpCargo.Controls.Add(lblBrand, 2, 1);
            tlpCargo.Controls.Add(txtVehBrand, 3, 1);
            tlpCargo.Controls.Add(lblType, 0, 2);
            tlpCargo.Controls.Add(txtVehType, 1, 2);
            tlpCargo.Controls.Add(lblVin, 2, 2);
            tlpCargo.Controls.Add(txtVehVin, 3, 2);
            tlpCargo.Controls.Add(lblSts, 0, 3);
            tlpCargo.Controls.Add(txtVehSts, 1, 3);
            tlpCargo.Controls.Add(lblCap, 2, 3);
            tlpCargo.Controls.Add(txtVehCap, 3, 3);
            tlpCargo.Controls.Add(lblVehOwn, 0, 4);
            tlpCargo.Controls.Add(cmbVehOwn, 1, 4);
            tlpCargo.Controls.Add(lblVehVol, 2, 4);
            tlpCargo.Controls.Add(nudVehVolume, 3, 4);
            tlpCargo.Controls.Add(lblCargo, 0, 5);
            tlpCargo.Controls.Add(lblCargoName, 0, 6);
            tlpCargo.Controls.Add(txtCargoName, 1, 6);
            tlpCargo.Controls.Add(lblCargoCond, 0, 7);
            tlpCargo.Controls.Add(cmbCargoCond, 1, 7);
            tlpCargo.Controls.Add(lblCargoPack, 2, 7);
            tlpCargo.Controls.Add(cmbCargoPack, 3, 7);
            tlpCargo.Controls.Add(lblCargoTar, 0, 8);
            tlpCargo.Controls.Add(cmbCargoTar, 1, 8);
            tlpCargo.Controls.Add(lblPlaces, 0, 9);
            tlpCargo.Controls.Add(nudPlaces, 1, 9);
            tlpCargo.Controls.Add(nudWeight, 3, 8);
            tlpCargo.Controls.Add(lblVolume, 2, 9);
            tlpCargo.Controls.Add(nudVolume, 3, 9);
            tlpCargo.Controls.Add(lblWeight, 2, 8);
            tlpCargo.Controls.Add(lblCargoMark, 0, 10);
            tlpCargo.Controls.Add(btnCargoMarks, 1, 10);
            tlpCargo.Controls.Add(chkCargoStateSys, 0, 11);
            tlpCargo.Controls.Add(lblStateSysName, 0, 12);
            tlpCargo.Controls.Add(cmbStateSysName, 1, 12);
            tlpCargo.Dock = DockStyle.Fill;
            tlpCargo.Location = new Point(20, 20);
            tlpCargo.Name = "tlpCargo";
            tlpCargo.RowCount = 14;
            tlpCargo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCargo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCargo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCargo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCargo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCargo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCargo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCargo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCargo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCargo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCargo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCargo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCargo.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpCargo.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpCargo.Size = new Size(562, 497);
            tlpCargo.TabIndex = 0;
            //
            // lblSecVehicle
            //
            lblSecVehicle.AutoSize = true;
            lblSecVehicle.BackColor = Color.SlateGray;
            tlpCargo.SetColumnSpan(lblSecVehicle, 4);
            lblSecVehicle.Dock = DockStyle.Fill;
            lblSecVehicle.ForeColor = Color.White;
            lblSecVehicle.Location = new Point(0, 0);
            lblSecVehicle.Margin = new Padding(0);
            lblSecVehicle.Name = "lblSecVehicle";
            lblSecVehicle.Size = new Size(562, 36);
            lblSecVehicle.TabIndex = 0;
            lblSecVehicle.Text = "Транспортное средство";
            lblSecVehicle.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblReg
            //
            lblReg.Anchor = AnchorStyles.Left;
            lblReg.AutoSize = true;
            lblReg.Location = new Point(3, 44);
            lblReg.Name = "lblReg";
            lblReg.Size = new Size(78, 19);
            lblReg.TabIndex = 1;
            lblReg.Text = "Гос. номер";
            //
            // txtVehReg
            //
            txtVehReg.Dock = DockStyle.Fill;
            txtVehReg.Location = new Point(143, 42);
            txtVehReg.Margin = new Padding(3, 6, 3, 6);
            txtVehReg.Name = "txtVehReg";
            txtVehReg.Size = new Size(134, 26);
            txtVehReg.TabIndex = 2;
            //
            // lblBrand
            //
            lblBrand.Anchor = AnchorStyles.Left;
            lblBrand.AutoSize = true;
            lblBrand.Location = new Point(283, 44);
            lblBrand.Name = "lblBrand";
            lblBrand.Size = new Size(51, 19);
            lblBrand.TabIndex = 3;
            lblBrand.Text = "Марка";
            //
            // txtVehBrand
            //
            txtVehBrand.Dock = DockStyle.Fill;
            txtVehBrand.Location = new Point(423, 42);
            txtVehBrand.Margin = new Padding(3, 6, 3, 6);
            txtVehBrand.Name = "txtVehBrand";
            txtVehBrand.Size = new Size(136, 26);
            txtVehBrand.TabIndex = 4;
            //
            // lblType
            //
            lblType.Anchor = AnchorStyles.Left;
            lblType.AutoSize = true;
            lblType.Location = new Point(3, 80);
            lblType.Name = "lblType";
            lblType.Size = new Size(32, 19);
            lblType.TabIndex = 5;
            lblType.Text = "Тип";
            //
            // txtVehType
            //
            txtVehType.Dock = DockStyle.Fill;
            txtVehType.Location = new Point(143, 78);
            txtVehType.Margin = new Padding(3, 6, 3, 6);
            txtVehType.Name = "txtVehType";
            txtVehType.Size = new Size(134, 26);
            txtVehType.TabIndex = 6;
            //
            // lblVin
            //
            lblVin.Anchor = AnchorStyles.Left;
            lblVin.AutoSize = true;
            lblVin.Location = new Point(283, 80);
            lblVin.Name = "lblVin";
            lblVin.Size = new Size(32, 19);
            lblVin.TabIndex = 7;
            lblVin.Text = "VIN";
            //
            // txtVehVin
            //
            txtVehVin.Dock = DockStyle.Fill;
            txtVehVin.Location = new Point(423, 78);
            txtVehVin.Margin = new Padding(3, 6, 3, 6);
            txtVehVin.Name = "txtVehVin";
            txtVehVin.Size = new Size(136, 26);
            txtVehVin.TabIndex = 8;
            //
            // lblSts
            //
            lblSts.Anchor = AnchorStyles.Left;
            lblSts.AutoSize = true;
            lblSts.Location = new Point(3, 108);
            lblSts.Name = "lblSts";
            lblSts.Size = new Size(108, 36);
            lblSts.TabIndex = 9;
            lblSts.Text = "Св-во о регистрации ТС";
            //
            // txtVehSts
            //
            txtVehSts.Dock = DockStyle.Fill;
            txtVehSts.Location = new Point(143, 114);
            txtVehSts.Margin = new Padding(3, 6, 3, 6);
            txtVehSts.Name = "txtVehSts";
            txtVehSts.Size = new Size(134, 26);
            txtVehSts.TabIndex = 10;
            //
            // lblCap
            //
            lblCap.Anchor = AnchorStyles.Left;
            lblCap.AutoSize = true;
            lblCap.Location = new Point(283, 116);
            lblCap.Name = "lblCap";
            lblCap.Size = new Size(129, 19);
            lblCap.TabIndex = 11;
            lblCap.Text = "Грузоподъёмность";
            //
            // txtVehCap
            //
            txtVehCap.Dock = DockStyle.Fill;
            txtVehCap.Location = new Point(423, 114);
            txtVehCap.Margin = new Padding(3, 6, 3, 6);
            txtVehCap.Name = "txtVehCap";
            txtVehCap.Size = new Size(136, 26);
            txtVehCap.TabIndex = 12;
            //
            // lblVehOwn
            //
            lblVehOwn.Anchor = AnchorStyles.Left;
            lblVehOwn.AutoSize = true;
            lblVehOwn.Location = new Point(3, 152);
            lblVehOwn.Name = "lblVehOwn";
            lblVehOwn.Size = new Size(95, 19);
            lblVehOwn.TabIndex = 13;
            lblVehOwn.Text = "Тип владения";
            //
            // cmbVehOwn
            //
            cmbVehOwn.Dock = DockStyle.Fill;
            cmbVehOwn.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbVehOwn.FormattingEnabled = true;
            cmbVehOwn.Items.AddRange(new object[]
            {
                "1 — Собственность",
                "2 — Совместная собственность",
                "3 — Аренда",
                "4 — Лизинг",
                "5 — Безвозмездное пользование"
            });
            cmbVehOwn.Location = new Point(143, 150);
            cmbVehOwn.Margin = new Padding(3, 6, 3, 6);
            cmbVehOwn.Name = "cmbVehOwn";
            cmbVehOwn.Size = new Size(134, 27);
            cmbVehOwn.TabIndex = 14;
            //
            // lblVehVol
            //
            lblVehVol.Anchor = AnchorStyles.Left;
            lblVehVol.AutoSize = true;
            lblVehVol.Location = new Point(283, 152);
            lblVehVol.Name = "lblVehVol";
            lblVehVol.Size = new Size(113, 19);
            lblVehVol.TabIndex = 15;
            lblVehVol.Text = "Вместимость, м³";
            //
            // nudVehVolume
            //
            nudVehVolume.DecimalPlaces = 2;
            nudVehVolume.Dock = DockStyle.Fill;
            nudVehVolume.Location = new Point(423, 150);
            nudVehVolume.Margin = new Padding(3, 6, 3, 6);
            nudVehVolume.Maximum = 9999;
            nudVehVolume.Name = "nudVehVolume";
            nudVehVolume.Size = new Size(136, 26);
            nudVehVolume.TabIndex = 16;
            //
            // lblCargo
            //
            lblCargo.AutoSize = true;
            lblCargo.BackColor = Color.SlateGray;
            tlpCargo.SetColumnSpan(lblCargo, 4);
            lblCargo.Dock = DockStyle.Fill;
            lblCargo.ForeColor = Color.White;
            lblCargo.Location = new Point(0, 180);
            lblCargo.Margin = new Padding(0);
            lblCargo.Name = "lblCargo";
            lblCargo.Size = new Size(562, 36);
            lblCargo.TabIndex = 23;
            lblCargo.Text = "Груз";
            lblCargo.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblCargoName
            //
            lblCargoName.Anchor = AnchorStyles.Left;
            lblCargoName.AutoSize = true;
            lblCargoName.Location = new Point(3, 216);
            lblCargoName.Name = "lblCargoName";
            lblCargoName.Size = new Size(108, 36);
            lblCargoName.TabIndex = 17;
            lblCargoName.Text = "Наименование груза";
            //
            // txtCargoName
            //
            tlpCargo.SetColumnSpan(txtCargoName, 3);
            txtCargoName.Dock = DockStyle.Fill;
            txtCargoName.Location = new Point(143, 222);
            txtCargoName.Margin = new Padding(3, 6, 3, 6);
            txtCargoName.Name = "txtCargoName";
            txtCargoName.Size = new Size(416, 26);
            txtCargoName.TabIndex = 18;
            //
            // lblCargoCond
            //
            lblCargoCond.Anchor = AnchorStyles.Left;
            lblCargoCond.AutoSize = true;
            lblCargoCond.Location = new Point(3, 260);
            lblCargoCond.Name = "lblCargoCond";
            lblCargoCond.Size = new Size(113, 19);
            lblCargoCond.TabIndex = 19;
            lblCargoCond.Text = "Состояние груза";
            //
            // cmbCargoCond
            //
            cmbCargoCond.Dock = DockStyle.Fill;
            cmbCargoCond.FormattingEnabled = true;
            cmbCargoCond.Items.AddRange(new object[]
            {
                "Исправное",
                "Без повреждений",
                "С недостатками",
                "Повреждено"
            });
            cmbCargoCond.Location = new Point(143, 258);
            cmbCargoCond.Margin = new Padding(3, 6, 3, 6);
            cmbCargoCond.Name = "cmbCargoCond";
            cmbCargoCond.Size = new Size(134, 27);
            cmbCargoCond.TabIndex = 20;
            cmbCargoCond.Text = "Исправное";
            //
            // lblCargoPack
            //
            lblCargoPack.Anchor = AnchorStyles.Left;
            lblCargoPack.AutoSize = true;
            lblCargoPack.Location = new Point(283, 260);
            lblCargoPack.Name = "lblCargoPack";
            lblCargoPack.Size = new Size(119, 19);
            lblCargoPack.TabIndex = 21;
            lblCargoPack.Text = "Способ упаковки";
            //
            // cmbCargoPack
            //
            cmbCargoPack.Dock = DockStyle.Fill;
            cmbCargoPack.FormattingEnabled = true;
            cmbCargoPack.Items.AddRange(new object[]
            {
                "Картонная коробка",
                "Ящик",
                "Паллета с обмоткой",
                "Мешок",
                "Термоусадочная пленка",
                "Без упаковки"
            });
            cmbCargoPack.Location = new Point(423, 258);
            cmbCargoPack.Margin = new Padding(3, 6, 3, 6);
            cmbCargoPack.Name = "cmbCargoPack";
            cmbCargoPack.Size = new Size(136, 27);
            cmbCargoPack.TabIndex = 22;
            //
            // lblCargoTar
            //
            lblCargoTar.Anchor = AnchorStyles.Left;
            lblCargoTar.AutoSize = true;
            lblCargoTar.Location = new Point(3, 296);
            lblCargoTar.Name = "lblCargoTar";
            lblCargoTar.Size = new Size(68, 19);
            lblCargoTar.TabIndex = 23;
            lblCargoTar.Text = "Вид тары";
            //
            // cmbCargoTar
            //
            cmbCargoTar.Dock = DockStyle.Fill;
            cmbCargoTar.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCargoTar.DropDownWidth = 360;
            cmbCargoTar.FormattingEnabled = true;
            cmbCargoTar.Items.AddRange(new object[]
            {
                "01 — Насыпь (порошок)",
                "02 — Насыпь (зерна)",
                "03 — Навал",
                "04 — Налив (жидкость)",
                "11 — Трубы / связка",
                "22 — Коробка / банка (мал.)",
                "23 — Коробка / ящик (средн.)",
                "24 — Коробка / ящик (бол.)",
                "26 — Обрешетка / каркас",
                "27 — Поддон / лоток",
                "34 — Барабан",
                "44 — Бочка",
                "51 — Ведро / кадка",
                "62 — Пакет / мешок (мал.)",
                "63 — Мешок (средн.)",
                "64 — Мешок / кипа (бол.)",
                "67 — Пленка / чехол",
                "19 — Прочие"
            });
            cmbCargoTar.Location = new Point(143, 294);
            cmbCargoTar.Margin = new Padding(3, 6, 3, 6);
            cmbCargoTar.Name = "cmbCargoTar";
            cmbCargoTar.Size = new Size(134, 27);
            cmbCargoTar.TabIndex = 24;
            //
            // lblPlaces
            //
            lblPlaces.Anchor = AnchorStyles.Left;
            lblPlaces.AutoSize = true;
            lblPlaces.Location = new Point(3, 332);
            lblPlaces.Name = "lblPlaces";
            lblPlaces.Size = new Size(41, 19);
            lblPlaces.TabIndex = 17;
            lblPlaces.Text = "Мест";
            //
            // nudPlaces
            //
            nudPlaces.Dock = DockStyle.Fill;
            nudPlaces.Location = new Point(143, 330);
            nudPlaces.Margin = new Padding(3, 6, 3, 6);
            nudPlaces.Maximum = int.MaxValue;
            nudPlaces.Name = "nudPlaces";
            nudPlaces.Size = new Size(134, 26);
            nudPlaces.TabIndex = 18;
            //
            // nudWeight
            //
            nudWeight.DecimalPlaces = 2;
            nudWeight.Dock = DockStyle.Fill;
            nudWeight.Location = new Point(423, 294);
            nudWeight.Margin = new Padding(3, 6, 3, 6);
            nudWeight.Maximum = 100000000;
            nudWeight.Name = "nudWeight";
            nudWeight.Size = new Size(136, 26);
            nudWeight.TabIndex = 20;
            //
            // lblVolume
            //
            lblVolume.Anchor = AnchorStyles.Left;
            lblVolume.AutoSize = true;
            lblVolume.Location = new Point(283, 332);
            lblVolume.Name = "lblVolume";
            lblVolume.Size = new Size(90, 19);
            lblVolume.TabIndex = 21;
            lblVolume.Text = "Объём груза";
            //
            // nudVolume
            //
            nudVolume.DecimalPlaces = 2;
            nudVolume.Dock = DockStyle.Fill;
            nudVolume.Location = new Point(423, 330);
            nudVolume.Margin = new Padding(3, 6, 3, 6);
            nudVolume.Maximum = 100000000;
            nudVolume.Name = "nudVolume";
            nudVolume.Size = new Size(136, 26);
            nudVolume.TabIndex = 22;
            //
            // lblWeight
            //
            lblWeight.Anchor = AnchorStyles.Left;
            lblWeight.AutoSize = true;
            lblWeight.Location = new Point(283, 296);
            lblWeight.Name = "lblWeight";
            lblWeight.Size = new Size(48, 19);
            lblWeight.TabIndex = 19;
            lblWeight.Text = "Масса";
            //
            // lblCargoMark
            //
            lblCargoMark.Anchor = AnchorStyles.Left;
            lblCargoMark.AutoSize = true;
            lblCargoMark.Location = new Point(3, 368);
            lblCargoMark.Name = "lblCargoMark";
            lblCargoMark.Size = new Size(87, 19);
            lblCargoMark.TabIndex = 25;
            lblCargoMark.Text = "Метки груза";
            //
            // btnCargoMarks
            //
            btnCargoMarks.BackColor = Color.FromArgb(243, 244, 246);
            tlpCargo.SetColumnSpan(btnCargoMarks, 3);
            btnCargoMarks.Cursor = Cursors.Hand;
            btnCargoMarks.Dock = DockStyle.Fill;
            btnCargoMarks.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            btnCargoMarks.FlatAppearance.BorderSize = 1;
            btnCargoMarks.FlatStyle = FlatStyle.Flat;
            btnCargoMarks.Font = new Font("Segoe UI", 9.75f);
            btnCargoMarks.ForeColor = Color.FromArgb(55, 65, 81);
            btnCargoMarks.Location = new Point(143, 364);
            btnCargoMarks.Margin = new Padding(3, 4, 3, 4);
            btnCargoMarks.Name = "btnCargoMarks";
            btnCargoMarks.Size = new Size(416, 28);
            btnCargoMarks.TabIndex = 27;
            btnCargoMarks.Text = "Изменить…";
            btnCargoMarks.UseVisualStyleBackColor = false;
            btnCargoMarks.Click += btnCargoMarks_Click;
            //
            // chkCargoStateSys
            //
            chkCargoStateSys.Anchor = AnchorStyles.Left;
            chkCargoStateSys.AutoSize = true;
            chkCargoStateSys.Checked = true;
            chkCargoStateSys.CheckState = CheckState.Checked;
            tlpCargo.SetColumnSpan(chkCargoStateSys, 4);
            chkCargoStateSys.Location = new Point(3, 402);
            chkCargoStateSys.Name = "chkCargoStateSys";
            chkCargoStateSys.Size = new Size(368, 23);
            chkCargoStateSys.TabIndex = 28;
            chkCargoStateSys.Text = "В грузе есть маркированные товары (Честный ЗНАК)";
            chkCargoStateSys.UseVisualStyleBackColor = true;
            chkCargoStateSys.CheckedChanged += chkCargoStateSys_CheckedChanged;
            //
            // lblStateSysName
            //
            lblStateSysName.Anchor = AnchorStyles.Left;
            lblStateSysName.AutoSize = true;
            lblStateSysName.Location = new Point(3, 440);
            lblStateSysName.Name = "lblStateSysName";
            lblStateSysName.Size = new Size(80, 19);
            lblStateSysName.TabIndex = 29;
            lblStateSysName.Text = "Госсистема";
            //
            // cmbStateSysName
            //
            tlpCargo.SetColumnSpan(cmbStateSysName, 3);
            cmbStateSysName.Dock = DockStyle.Fill;
            cmbStateSysName.Enabled = false;
            cmbStateSysName.FormattingEnabled = true;
            cmbStateSysName.Items.AddRange(new object[]
            {
                "Честный ЗНАК",
                "ФГИС Зерно",
                "ЕГАИС"
            });
            cmbStateSysName.Location = new Point(143, 438);
            cmbStateSysName.Margin = new Padding(3, 6, 3, 6);
            cmbStateSysName.Name = "cmbStateSysName";
            cmbStateSysName.Size = new Size(416, 27);
            cmbStateSysName.TabIndex = 30;
            cmbStateSysName.Text = "Честный ЗНАК";
            //
            // tpAddr
            //
            tpAddr.BackColor = Color.White;
            tpAddr.Controls.Add(tlpAddr);
            tpAddr.Location = new Point(4, 28);
            tpAddr.Name = "tpAddr";
            tpAddr.Padding = new Padding(20);
            tpAddr.Size = new Size(602, 537);
            tpAddr.TabIndex = 5;
            tpAddr.Text = "Адреса";
            //
            // tlpAddr
            //
            tlpAddr.AutoScroll = true;
            tlpAddr.ColumnCount = 4;
            tlpAddr.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpAddr.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpAddr.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpAddr.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tlpAddr.Controls.Add(lblLoadHeader, 0, 0);
            tlpAddr.Controls.Add(lblLoadDeclared, 0, 1);
            tlpAddr.Controls.Add(dtpLoadDeclared, 1, 1);
            tlpAddr.Controls.Add(lblLoadArrived, 2, 1);
            tlpAddr.Controls.Add(dtpLoadArrived, 3, 1);
            tlpAddr.Controls.Add(lblLoadDeparted, 0, 2);
            tlpAddr.Controls.Add(dtpLoadDeparted, 1, 2);
            tlpAddr.Controls.Add(lblLIdx, 2, 2);
            tlpAddr.Controls.Add(txtLoadIndex, 3, 2);
            tlpAddr.Controls.Add(lblLReg, 0, 3);
            tlpAddr.Controls.Add(cmbLoadRegion, 1, 3);
            tlpAddr.Controls.Add(lblLDist, 2, 3);
            tlpAddr.Controls.Add(txtLoadDistrict, 3, 3);
            tlpAddr.Controls.Add(lblLSet, 0, 4);
            tlpAddr.Controls.Add(txtLoadSettlement, 1, 4);
            tlpAddr.Controls.Add(lblLStr, 2, 4);
            tlpAddr.Controls.Add(txtLoadStreet, 3, 4);
            tlpAddr.Controls.Add(lblLHouse, 0, 5);
            tlpAddr.Controls.Add(txtLoadHouse, 1, 5);
            tlpAddr.Controls.Add(lblDestHeader, 0, 6);
            tlpAddr.Controls.Add(lblDIdx, 0, 7);
            tlpAddr.Controls.Add(txtDestIndex, 1, 7);
            tlpAddr.Controls.Add(lblDReg, 2, 7);
            tlpAddr.Controls.Add(cmbDestRegion, 3, 7);
            tlpAddr.Controls.Add(lblDDist, 0, 8);
            tlpAddr.Controls.Add(txtDestDistrict, 1, 8);
            tlpAddr.Controls.Add(lblDSet, 2, 8);
            tlpAddr.Controls.Add(txtDestSettlement, 3, 8);
            tlpAddr.Controls.Add(lblDStr, 0, 9);
            tlpAddr.Controls.Add(txtDestStreet, 1, 9);
            tlpAddr.Controls.Add(lblDHouse, 2, 9);
            tlpAddr.Controls.Add(txtDestHouse, 3, 9);
            tlpAddr.Dock = DockStyle.Fill;
            tlpAddr.Location = new Point(20, 20);
            tlpAddr.Name = "tlpAddr";
            tlpAddr.RowCount = 11;
            tlpAddr.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpAddr.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpAddr.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpAddr.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpAddr.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpAddr.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpAddr.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpAddr.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpAddr.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpAddr.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpAddr.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpAddr.Size = new Size(562, 497);
            tlpAddr.TabIndex = 0;
            //
            // lblLoadHeader
            //
            lblLoadHeader.AutoSize = true;
            lblLoadHeader.BackColor = Color.SlateGray;
            tlpAddr.SetColumnSpan(lblLoadHeader, 4);
            lblLoadHeader.Dock = DockStyle.Fill;
            lblLoadHeader.ForeColor = Color.White;
            lblLoadHeader.Location = new Point(0, 0);
            lblLoadHeader.Margin = new Padding(0);
            lblLoadHeader.Name = "lblLoadHeader";
            lblLoadHeader.Size = new Size(562, 36);
            lblLoadHeader.TabIndex = 0;
            lblLoadHeader.Text = "Погрузка";
            lblLoadHeader.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblLoadDeclared
            //
            lblLoadDeclared.Anchor = AnchorStyles.Left;
            lblLoadDeclared.AutoSize = true;
            lblLoadDeclared.Location = new Point(3, 44);
            lblLoadDeclared.Name = "lblLoadDeclared";
            lblLoadDeclared.Size = new Size(98, 19);
            lblLoadDeclared.TabIndex = 1;
            lblLoadDeclared.Text = "Заявл. подача";
            //
            // dtpLoadDeclared
            //
            dtpLoadDeclared.CustomFormat = "dd.MM.yyyy HH:mm";
            dtpLoadDeclared.Dock = DockStyle.Fill;
            dtpLoadDeclared.Format = DateTimePickerFormat.Custom;
            dtpLoadDeclared.Location = new Point(143, 42);
            dtpLoadDeclared.Margin = new Padding(3, 6, 3, 6);
            dtpLoadDeclared.Name = "dtpLoadDeclared";
            dtpLoadDeclared.ShowUpDown = true;
            dtpLoadDeclared.Size = new Size(134, 26);
            dtpLoadDeclared.TabIndex = 2;
            //
            // lblLoadArrived
            //
            lblLoadArrived.Anchor = AnchorStyles.Left;
            lblLoadArrived.AutoSize = true;
            lblLoadArrived.Location = new Point(283, 44);
            lblLoadArrived.Name = "lblLoadArrived";
            lblLoadArrived.Size = new Size(74, 19);
            lblLoadArrived.TabIndex = 3;
            lblLoadArrived.Text = "Прибытие";
            //
            // dtpLoadArrived
            //
            dtpLoadArrived.CustomFormat = "dd.MM.yyyy HH:mm";
            dtpLoadArrived.Dock = DockStyle.Fill;
            dtpLoadArrived.Format = DateTimePickerFormat.Custom;
            dtpLoadArrived.Location = new Point(423, 42);
            dtpLoadArrived.Margin = new Padding(3, 6, 3, 6);
            dtpLoadArrived.Name = "dtpLoadArrived";
            dtpLoadArrived.ShowUpDown = true;
            dtpLoadArrived.Size = new Size(136, 26);
            dtpLoadArrived.TabIndex = 4;
            //
            // lblLoadDeparted
            //
            lblLoadDeparted.Anchor = AnchorStyles.Left;
            lblLoadDeparted.AutoSize = true;
            lblLoadDeparted.Location = new Point(3, 80);
            lblLoadDeparted.Name = "lblLoadDeparted";
            lblLoadDeparted.Size = new Size(56, 19);
            lblLoadDeparted.TabIndex = 5;
            lblLoadDeparted.Text = "Убытие";
            //
            // dtpLoadDeparted
            //
            dtpLoadDeparted.CustomFormat = "dd.MM.yyyy HH:mm";
            dtpLoadDeparted.Dock = DockStyle.Fill;
            dtpLoadDeparted.Format = DateTimePickerFormat.Custom;
            dtpLoadDeparted.Location = new Point(143, 78);
            dtpLoadDeparted.Margin = new Padding(3, 6, 3, 6);
            dtpLoadDeparted.Name = "dtpLoadDeparted";
            dtpLoadDeparted.ShowUpDown = true;
            dtpLoadDeparted.Size = new Size(134, 26);
            dtpLoadDeparted.TabIndex = 6;
            //
            // lblLIdx
            //
            lblLIdx.Anchor = AnchorStyles.Left;
            lblLIdx.AutoSize = true;
            lblLIdx.Location = new Point(283, 80);
            lblLIdx.Name = "lblLIdx";
            lblLIdx.Size = new Size(55, 19);
            lblLIdx.TabIndex = 2;
            lblLIdx.Text = "Индекс";
            //
            // txtLoadIndex
            //
            txtLoadIndex.Dock = DockStyle.Fill;
            txtLoadIndex.Location = new Point(423, 78);
            txtLoadIndex.Margin = new Padding(3, 6, 3, 6);
            txtLoadIndex.Name = "txtLoadIndex";
            txtLoadIndex.Size = new Size(136, 26);
            txtLoadIndex.TabIndex = 3;
            //
            // lblLReg
            //
            lblLReg.Anchor = AnchorStyles.Left;
            lblLReg.AutoSize = true;
            lblLReg.Location = new Point(3, 116);
            lblLReg.Name = "lblLReg";
            lblLReg.Size = new Size(53, 19);
            lblLReg.TabIndex = 4;
            lblLReg.Text = "Регион";
            //
            // cmbLoadRegion
            //
            cmbLoadRegion.Dock = DockStyle.Fill;
            cmbLoadRegion.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLoadRegion.DropDownWidth = 360;
            cmbLoadRegion.FormattingEnabled = true;
            cmbLoadRegion.Location = new Point(143, 114);
            cmbLoadRegion.Margin = new Padding(3, 6, 3, 6);
            cmbLoadRegion.Name = "cmbLoadRegion";
            cmbLoadRegion.Size = new Size(134, 27);
            cmbLoadRegion.TabIndex = 5;
            //
            // lblLDist
            //
            lblLDist.Anchor = AnchorStyles.Left;
            lblLDist.AutoSize = true;
            lblLDist.Location = new Point(283, 116);
            lblLDist.Name = "lblLDist";
            lblLDist.Size = new Size(48, 19);
            lblLDist.TabIndex = 6;
            lblLDist.Text = "Район";
            //
            // txtLoadDistrict
            //
            txtLoadDistrict.Dock = DockStyle.Fill;
            txtLoadDistrict.Location = new Point(423, 114);
            txtLoadDistrict.Margin = new Padding(3, 6, 3, 6);
            txtLoadDistrict.Name = "txtLoadDistrict";
            txtLoadDistrict.Size = new Size(136, 26);
            txtLoadDistrict.TabIndex = 7;
            //
            // lblLSet
            //
            lblLSet.Anchor = AnchorStyles.Left;
            lblLSet.AutoSize = true;
            lblLSet.Location = new Point(3, 152);
            lblLSet.Name = "lblLSet";
            lblLSet.Size = new Size(127, 19);
            lblLSet.TabIndex = 8;
            lblLSet.Text = "Населённый пункт";
            //
            // txtLoadSettlement
            //
            txtLoadSettlement.Dock = DockStyle.Fill;
            txtLoadSettlement.Location = new Point(143, 150);
            txtLoadSettlement.Margin = new Padding(3, 6, 3, 6);
            txtLoadSettlement.Name = "txtLoadSettlement";
            txtLoadSettlement.Size = new Size(134, 26);
            txtLoadSettlement.TabIndex = 9;
            //
            // lblLStr
            //
            lblLStr.Anchor = AnchorStyles.Left;
            lblLStr.AutoSize = true;
            lblLStr.Location = new Point(283, 152);
            lblLStr.Name = "lblLStr";
            lblLStr.Size = new Size(47, 19);
            lblLStr.TabIndex = 10;
            lblLStr.Text = "Улица";
            //
            // txtLoadStreet
            //
            txtLoadStreet.Dock = DockStyle.Fill;
            txtLoadStreet.Location = new Point(423, 150);
            txtLoadStreet.Margin = new Padding(3, 6, 3, 6);
            txtLoadStreet.Name = "txtLoadStreet";
            txtLoadStreet.Size = new Size(136, 26);
            txtLoadStreet.TabIndex = 11;
            //
            // lblLHouse
            //
            lblLHouse.Anchor = AnchorStyles.Left;
            lblLHouse.AutoSize = true;
            lblLHouse.Location = new Point(3, 188);
            lblLHouse.Name = "lblLHouse";
            lblLHouse.Size = new Size(37, 19);
            lblLHouse.TabIndex = 12;
            lblLHouse.Text = "Дом";
            //
            // txtLoadHouse
            //
            txtLoadHouse.Dock = DockStyle.Fill;
            txtLoadHouse.Location = new Point(143, 186);
            txtLoadHouse.Margin = new Padding(3, 6, 3, 6);
            txtLoadHouse.Name = "txtLoadHouse";
            txtLoadHouse.Size = new Size(134, 26);
            txtLoadHouse.TabIndex = 13;
            //
            // lblDestHeader
            //
            lblDestHeader.AutoSize = true;
            lblDestHeader.BackColor = Color.SlateGray;
            tlpAddr.SetColumnSpan(lblDestHeader, 4);
            lblDestHeader.Dock = DockStyle.Fill;
            lblDestHeader.ForeColor = Color.White;
            lblDestHeader.Location = new Point(0, 216);
            lblDestHeader.Margin = new Padding(0);
            lblDestHeader.Name = "lblDestHeader";
            lblDestHeader.Size = new Size(562, 36);
            lblDestHeader.TabIndex = 0;
            lblDestHeader.Text = "Доставка";
            lblDestHeader.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblDIdx
            //
            lblDIdx.Anchor = AnchorStyles.Left;
            lblDIdx.AutoSize = true;
            lblDIdx.Location = new Point(3, 260);
            lblDIdx.Name = "lblDIdx";
            lblDIdx.Size = new Size(55, 19);
            lblDIdx.TabIndex = 16;
            lblDIdx.Text = "Индекс";
            //
            // txtDestIndex
            //
            txtDestIndex.Dock = DockStyle.Fill;
            txtDestIndex.Location = new Point(143, 258);
            txtDestIndex.Margin = new Padding(3, 6, 3, 6);
            txtDestIndex.Name = "txtDestIndex";
            txtDestIndex.Size = new Size(134, 26);
            txtDestIndex.TabIndex = 17;
            //
            // lblDReg
            //
            lblDReg.Anchor = AnchorStyles.Left;
            lblDReg.AutoSize = true;
            lblDReg.Location = new Point(283, 260);
            lblDReg.Name = "lblDReg";
            lblDReg.Size = new Size(53, 19);
            lblDReg.TabIndex = 18;
            lblDReg.Text = "Регион";
            //
            // cmbDestRegion
            //
            cmbDestRegion.Dock = DockStyle.Fill;
            cmbDestRegion.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDestRegion.DropDownWidth = 360;
            cmbDestRegion.FormattingEnabled = true;
            cmbDestRegion.Location = new Point(423, 258);
            cmbDestRegion.Margin = new Padding(3, 6, 3, 6);
            cmbDestRegion.Name = "cmbDestRegion";
            cmbDestRegion.Size = new Size(136, 27);
            cmbDestRegion.TabIndex = 19;
            //
            // lblDDist
            //
            lblDDist.Anchor = AnchorStyles.Left;
            lblDDist.AutoSize = true;
            lblDDist.Location = new Point(3, 296);
            lblDDist.Name = "lblDDist";
            lblDDist.Size = new Size(48, 19);
            lblDDist.TabIndex = 20;
            lblDDist.Text = "Район";
            //
            // txtDestDistrict
            //
            txtDestDistrict.Dock = DockStyle.Fill;
            txtDestDistrict.Location = new Point(143, 294);
            txtDestDistrict.Margin = new Padding(3, 6, 3, 6);
            txtDestDistrict.Name = "txtDestDistrict";
            txtDestDistrict.Size = new Size(134, 26);
            txtDestDistrict.TabIndex = 21;
            //
            // lblDSet
            //
            lblDSet.Anchor = AnchorStyles.Left;
            lblDSet.AutoSize = true;
            lblDSet.Location = new Point(283, 296);
            lblDSet.Name = "lblDSet";
            lblDSet.Size = new Size(127, 19);
            lblDSet.TabIndex = 22;
            lblDSet.Text = "Населённый пункт";
            //
            // txtDestSettlement
            //
            txtDestSettlement.Dock = DockStyle.Fill;
            txtDestSettlement.Location = new Point(423, 294);
            txtDestSettlement.Margin = new Padding(3, 6, 3, 6);
            txtDestSettlement.Name = "txtDestSettlement";
            txtDestSettlement.Size = new Size(136, 26);
            txtDestSettlement.TabIndex = 23;
            //
            // lblDStr
            //
            lblDStr.Anchor = AnchorStyles.Left;
            lblDStr.AutoSize = true;
            lblDStr.Location = new Point(3, 332);
            lblDStr.Name = "lblDStr";
            lblDStr.Size = new Size(47, 19);
            lblDStr.TabIndex = 24;
            lblDStr.Text = "Улица";
            //
            // txtDestStreet
            //
            txtDestStreet.Dock = DockStyle.Fill;
            txtDestStreet.Location = new Point(143, 330);
            txtDestStreet.Margin = new Padding(3, 6, 3, 6);
            txtDestStreet.Name = "txtDestStreet";
            txtDestStreet.Size = new Size(134, 26);
            txtDestStreet.TabIndex = 25;
            //
            // lblDHouse
            //
            lblDHouse.Anchor = AnchorStyles.Left;
            lblDHouse.AutoSize = true;
            lblDHouse.Location = new Point(283, 332);
            lblDHouse.Name = "lblDHouse";
            lblDHouse.Size = new Size(37, 19);
            lblDHouse.TabIndex = 26;
            lblDHouse.Text = "Дом";
            //
            // txtDestHouse
            //
            txtDestHouse.Dock = DockStyle.Fill;
            txtDestHouse.Location = new Point(423, 330);
            txtDestHouse.Margin = new Padding(3, 6, 3, 6);
            txtDestHouse.Name = "txtDestHouse";
            txtDestHouse.Size = new Size(136, 26);
            txtDestHouse.TabIndex = 27;
            //
            // pBottom
            //
            pBottom.BackColor = Color.White;
            pBottom.Controls.Add(flpActions);
            pBottom.Controls.Add(btnClose);
            pBottom.Dock = DockStyle.Fill;
            pBottom.Location = new Point(181, 668);
            pBottom.Name = "pBottom";
            pBottom.Padding = new Padding(12, 8, 12, 8);
            pBottom.Size = new Size(604, 58);
            pBottom.TabIndex = 2;
            //
            // flpActions
            //
            flpActions.AutoSize = true;
            flpActions.Controls.Add(btnSave);
            flpActions.Controls.Add(btnSend);
            flpActions.Dock = DockStyle.Right;
            flpActions.Location = new Point(220, 8);
            flpActions.Margin = new Padding(0);
            flpActions.Name = "flpActions";
            flpActions.Size = new Size(372, 42);
            flpActions.TabIndex = 0;
            flpActions.WrapContents = false;
            //
            // btnSave
            //
            btnSave.BackColor = Color.FromArgb(243, 244, 246);
            btnSave.Cursor = Cursors.Hand;
            btnSave.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            btnSave.FlatAppearance.BorderSize = 1;
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.Font = new Font("Segoe UI", 9.75f);
            btnSave.ForeColor = Color.FromArgb(55, 65, 81);
            btnSave.Location = new Point(0, 0);
            btnSave.Margin = new Padding(0, 0, 8, 0);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(180, 40);
            btnSave.TabIndex = 0;
            btnSave.Text = "Сохранить черновик";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;
            //
            // btnSend
            //
            btnSend.BackColor = Color.FromArgb(14, 116, 144);
            btnSend.Cursor = Cursors.Hand;
            btnSend.FlatAppearance.BorderSize = 0;
            btnSend.FlatStyle = FlatStyle.Flat;
            btnSend.Font = new Font("Segoe UI", 9.75f);
            btnSend.ForeColor = Color.White;
            btnSend.Location = new Point(188, 0);
            btnSend.Margin = new Padding(0);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(184, 40);
            btnSend.TabIndex = 1;
            btnSend.Text = "Подписать";
            btnSend.UseVisualStyleBackColor = false;
            btnSend.Click += btnSend_Click;
            //
            // btnClose
            //
            btnClose.BackColor = Color.Transparent;
            btnClose.Cursor = Cursors.Hand;
            btnClose.Dock = DockStyle.Left;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font("Segoe UI", 9.75f);
            btnClose.ForeColor = Color.FromArgb(85, 85, 85);
            btnClose.Location = new Point(12, 8);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(120, 42);
            btnClose.TabIndex = 1;
            btnClose.Text = "Закрыть";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            //
            // lblStateSysUnit
            //
            lblStateSysUnit.Location = new Point(0, 0);
            lblStateSysUnit.Name = "lblStateSysUnit";
            lblStateSysUnit.Size = new Size(0, 0);
            lblStateSysUnit.TabIndex = 31;
            lblStateSysUnit.Text = "Учётная единица";
            lblStateSysUnit.Visible = false;
            //
            // txtStateSysUnit
            //
            txtStateSysUnit.Location = new Point(0, 0);
            txtStateSysUnit.Name = "txtStateSysUnit";
            txtStateSysUnit.Size = new Size(0, 22);
            txtStateSysUnit.TabIndex = 32;
            txtStateSysUnit.Visible = false;
            //
            // lblStateSysIds
            //
            lblStateSysIds.Location = new Point(0, 0);
            lblStateSysIds.Name = "lblStateSysIds";
            lblStateSysIds.Size = new Size(0, 0);
            lblStateSysIds.TabIndex = 33;
            lblStateSysIds.Text = "Коды учётных единиц";
            lblStateSysIds.Visible = false;
            //
            // txtStateSysIds
            //
            txtStateSysIds.Location = new Point(0, 0);
            txtStateSysIds.Name = "txtStateSysIds";
            txtStateSysIds.Size = new Size(0, 22);
            txtStateSysIds.TabIndex = 34;
            txtStateSysIds.Visible = false;
            //
            // txtCargoMark
            //
            txtCargoMark.Location = new Point(0, 0);
            txtCargoMark.Name = "txtCargoMark";
            txtCargoMark.Size = new Size(0, 22);
            txtCargoMark.TabIndex = 26;
            txtCargoMark.Visible = false;
            //
            // fEtrnEdit
            //
            AutoScaleDimensions = new SizeF(8f, 19f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(788, 729);
            Controls.Add(tlpMain);
            Font = new Font("Segoe UI", 8.25f);
            MinimizeBox = false;
            MinimumSize = new Size(800, 600);
            Name = "fEtrnEdit";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Транспортная накладная";
            Load += fEtrnEdit_Load;
            tlpMain.ResumeLayout(false);
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            pnlMeta.ResumeLayout(false);
            pnlNav.ResumeLayout(false);
            flpNav.ResumeLayout(false);
            pnlContent.ResumeLayout(false);
            tcMain.ResumeLayout(false);
            tpDoc.ResumeLayout(false);
            tlpDoc.ResumeLayout(false);
            tlpDoc.PerformLayout();
            tpGo.ResumeLayout(false);
            tlpGo.ResumeLayout(false);
            tlpGo.PerformLayout();
            tpGp.ResumeLayout(false);
            tlpGp.ResumeLayout(false);
            tlpGp.PerformLayout();
            tpCarrier.ResumeLayout(false);
            tlpCarrier.ResumeLayout(false);
            tlpCarrier.PerformLayout();
            tpCargo.ResumeLayout(false);
            tlpCargo.ResumeLayout(false);
            tlpCargo.PerformLayout();
            nudVehVolume.EndInit();
            nudPlaces.EndInit();
            nudWeight.EndInit();
            nudVolume.EndInit();
            tpAddr.ResumeLayout(false);
            tlpAddr.ResumeLayout(false);
            tlpAddr.PerformLayout();
            pBottom.ResumeLayout(false);
            pBottom.PerformLayout();
            flpActions.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
