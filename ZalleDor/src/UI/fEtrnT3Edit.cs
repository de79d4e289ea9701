/*
 * Lets the user edit the T3 title fields for one ETrN and round-trips them through a single
 * EtrnT3FormData object. The constructor builds or takes that object, overlays the signer from our
 * certificate, then creates the controls and copies the data into them. ReadForm writes the
 * controls back into the same object. The validate, save and sign handlers all read it that way.
 * Saving and signing call the workflow through EpdTitleUi.RunApi. Signing first runs the same
 * required-field check as the validate button and, on success, closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using ZalleDor.Api;
using ZalleDor.Models;
using LormeVan.BusinesLogic;

namespace ZalleDor.UI
{
    /// <summary>T3: приём/отказ груза (поля до подписи).</summary>
    public partial class fEtrnT3Edit : Form
    {
        private readonly EtrnOutDoc _doc;
        private readonly EtrnWorkflowService _workflow;
        private readonly bool _authOk;
        /// <summary>
        /// Holds the same instance the caller passed, if any; ReadForm mutates it in place, so the
        /// caller sees edits even without a successful send.
        /// </summary>
        private EtrnT3FormData _form;

        public fEtrnT3Edit(EtrnOutDoc doc, EtrnWorkflowService workflow, bool authOk, EtrnT3FormData form = null)
        {
            _doc = doc ?? throw new ArgumentNullException("doc");
            _workflow = workflow ?? throw new ArgumentNullException("workflow");
            _authOk = authOk;
            _form = form ?? EtrnT3FormData.PrefillFromT1(doc.Form, null);
            // Touches only the data object, so it can run before InitializeComponent; BindFromForm
            // must come after it for certificate-derived signer names to appear in the text boxes.
            ApplyOurCertificate(_form);
            InitializeComponent();
            FillRegionList();
            // The designer already gave cmbWeigh three items, so this picks the first;
            // BindFromForm then reselects it through SelectWeigh anyway.
            if (cmbWeigh.Items.Count > 0 && cmbWeigh.SelectedIndex < 0) cmbWeigh.SelectedIndex = 0;
            BindFromForm(_form);
            UpdateRejectEnabled();

            // Save and sign need both a live connection and a platform id; validate stays enabled
            // because it works offline, and both handlers repeat these checks.
            bool onPlatform = _authOk && _doc.PlatformEtrnId.HasValue;
            btnSend.Enabled = onPlatform;
            btnSave.Enabled = onPlatform;
        }

        /// <summary>
        /// Fills WaybillUid from the T1 TitleUid when empty. When the certificate loads and parses,
        /// it overwrites any signer name already in the form, with a null middle name stored as "".
        /// DocumentCreator is set only when blank: the T1 GpName if present, else a name suggested
        /// from the signer parts. If the certificate fails to load, the method returns before that
        /// defaulting.
        /// </summary>
        private void ApplyOurCertificate(EtrnT3FormData f)
        {
            if (f == null) return;
            if (f.WaybillUid == Guid.Empty && _doc.Form != null)
                f.WaybillUid = _doc.Form.TitleUid;
            string err;
            if (!_workflow.Auth.LoadCertificate(out err)) return;
            var cert = _workflow.Auth.GetCertificate();
            if (cert == null) return;
            string last, first, middle;
            if (EpdCertificateStore.TryParsePerson(cert, out last, out first, out middle, out err))
            {
                f.SignerLastName = last;
                f.SignerFirstName = first;
                f.SignerMiddleName = middle ?? "";
            }
            if (string.IsNullOrWhiteSpace(f.DocumentCreator))
            {
                if (!string.IsNullOrWhiteSpace(_doc.Form != null ? _doc.Form.GpName : null))
                    f.DocumentCreator = _doc.Form.GpName;
                else
                    f.DocumentCreator = EpdCertificateStore.SuggestIpName(f.SignerLastName, f.SignerFirstName, f.SignerMiddleName);
            }
        }

        /// <summary>
        /// Items are added in OkatoRegions.Items order; SelectRegion depends on this, because it
        /// uses IndexOfCode's position directly as the combo box index.
        /// </summary>
        private void FillRegionList()
        {
            cmbRegion.Items.Clear();
            foreach (OkatoRegions.Item it in OkatoRegions.Items)
                cmbRegion.Items.Add(it);
        }

        private void BindFromForm(EtrnT3FormData f)
        {
            // ReceivingOperation 1 means rejection; every other value, including 0, shows as
            // acceptance.
            rbAccept.Checked = f.ReceivingOperation != 1;
            rbReject.Checked = f.ReceivingOperation == 1;
            txtReject.Text = f.RejectionReason ?? "";
            // An unset DateTime (MinValue) lies below DateTimePicker.MinDate and would throw, so
            // it is replaced with the current time.
            dtpStated.Value = f.StatedArrivalAt == default(DateTime) ? DateTime.Now : f.StatedArrivalAt;
            dtpArrived.Value = f.ActualArrivalAt == default(DateTime) ? DateTime.Now : f.ActualArrivalAt;
            dtpDeparted.Value = f.ActualDepartureAt == default(DateTime) ? DateTime.Now : f.ActualDepartureAt;
            // nudPlaces has Minimum 1, so a stored 0 is shown as 1.
            nudPlaces.Value = Math.Max(1, f.PlacesAccepted);
            // Clamps to 0..999999; for example, 1200000 shows as 999999 and -5 as 0.
            nudWeight.Value = Math.Max(0, Math.Min(f.GrossWeightKg, nudWeight.Maximum));
            nudVolume.Value = Math.Max(0, Math.Min(f.VolumeM3 ?? 0, nudVolume.Maximum));
            // Only null gets the default text; an empty string stays empty.
            txtStatus.Text = f.CargoActualStatus ?? "Без замечаний";
            SelectWeigh(f.WeighingMethod);
            txtIdx.Text = f.DestIndex ?? "";
            SelectRegion(f.DestRegionCode);
            txtDistrict.Text = f.DestDistrict ?? "";
            txtSettlement.Text = f.DestSettlement ?? "";
            txtStreet.Text = f.DestStreet ?? "";
            txtHouse.Text = f.DestHouse ?? "";
            txtCreator.Text = f.DocumentCreator ?? "";
            txtSignerL.Text = f.SignerLastName ?? "";
            txtSignerF.Text = f.SignerFirstName ?? "";
            txtSignerM.Text = f.SignerMiddleName ?? "";
            txtSignerP.Text = string.IsNullOrWhiteSpace(f.SignerPosition) ? "Сотрудник" : f.SignerPosition;
            string num = _doc.Form != null ? _doc.Form.Number : null;
            lblCaption.Text = string.IsNullOrWhiteSpace(num) ? "Приём / отказ груза (титул T3)" : "T3 · ТрН № " + num;
        }

        /// <summary>
        /// Updates _form rather than a new object, so properties with no control, such as
        /// DestAddressText, keep their values. Disabled controls in reject mode are still read.
        /// </summary>
        private EtrnT3FormData ReadForm()
        {
            EtrnT3FormData f = _form ?? new EtrnT3FormData();
            f.ReceivingOperation = rbReject.Checked ? 1 : 0;
            f.RejectionReason = (txtReject.Text ?? "").Trim();
            f.StatedArrivalAt = dtpStated.Value;
            f.ActualArrivalAt = dtpArrived.Value;
            f.ActualDepartureAt = dtpDeparted.Value;
            f.PlacesAccepted = (int)nudPlaces.Value;
            f.GrossWeightKg = nudWeight.Value;
            // Net weight is always written equal to gross weight.
            f.NetWeightKg = nudWeight.Value;
            // The inverse of the binding: 0 in the box becomes null.
            f.VolumeM3 = nudVolume.Value > 0 ? (decimal?)nudVolume.Value : null;
            f.CargoActualStatus = (txtStatus.Text ?? "").Trim();
            f.WeighingMethod = ReadWeigh();
            f.DestIndex = (txtIdx.Text ?? "").Trim();
            f.DestRegionCode = ReadRegion();
            f.DestDistrict = (txtDistrict.Text ?? "").Trim();
            f.DestSettlement = (txtSettlement.Text ?? "").Trim();
            f.DestStreet = (txtStreet.Text ?? "").Trim();
            f.DestHouse = (txtHouse.Text ?? "").Trim();
            if (string.IsNullOrWhiteSpace(f.DestAddressText) && _doc.Form != null)
                f.DestAddressText = _doc.Form.DestAddressText ?? "";
            f.DocumentCreator = (txtCreator.Text ?? "").Trim();
            f.SignerLastName = (txtSignerL.Text ?? "").Trim();
            f.SignerFirstName = (txtSignerF.Text ?? "").Trim();
            f.SignerMiddleName = (txtSignerM.Text ?? "").Trim();
            f.SignerPosition = (txtSignerP.Text ?? "").Trim();
            if (f.WaybillUid == Guid.Empty && _doc.Form != null) f.WaybillUid = _doc.Form.TitleUid;
            _form = f;
            return f;
        }

        /// <summary>
        /// Reject mode enables only the reason field and locks the cargo and time inputs; address
        /// and signer fields stay editable either way.
        /// </summary>
        private void UpdateRejectEnabled()
        {
            bool reject = rbReject.Checked;
            txtReject.Enabled = reject;
            nudPlaces.Enabled = !reject;
            nudWeight.Enabled = !reject;
            nudVolume.Enabled = !reject;
            txtStatus.Enabled = !reject;
            cmbWeigh.Enabled = !reject;
            dtpStated.Enabled = !reject;
            dtpArrived.Enabled = !reject;
            dtpDeparted.Enabled = !reject;
        }

        /// <summary>
        /// Both radio buttons share this handler, so it fires for the unchecked button as well as
        /// the checked one.
        /// </summary>
        private void rbAcceptReject_CheckedChanged(object sender, EventArgs e)
        {
            UpdateRejectEnabled();
        }

        private void btnValidate_Click(object sender, EventArgs e)
        {
            EpdTitleUi.ShowCheckResult("T3", EtrnT3JsonBuilder.ValidateRequired(ReadForm()));
        }

        /// <summary>
        /// Saves a draft without running ValidateRequired; the platform reply text is shown when
        /// present.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!EpdTitleUi.RequireOnPlatform(_authOk, _doc.PlatformEtrnId, "T3 оформляется только для ЭТрН в Платформе.")) return;
            EtrnT3FormData form = ReadForm();
            EpdTitleUi.RunApi(this, delegate { return _workflow.SaveDraftT3OnPlatform(_doc, form); },
                delegate(EpdApiResult result) { AppLogs.ShowInfo("ЭПД: " + (result.Content ?? "Черновик T3 сохранён.")); });
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (!_authOk)
            {
                AppLogs.ShowWarning("ЭПД: Нет подключения к Платформе ЭПД.");
                return;
            }
            if (!_doc.PlatformEtrnId.HasValue)
            {
                AppLogs.ShowWarning("ЭПД: T3 оформляется только для ЭТрН в Платформе.");
                return;
            }
            // ValidateRequired returns null when the form passes, otherwise a message that blocks
            // signing.
            EtrnT3FormData form = ReadForm();
            string err = EtrnT3JsonBuilder.ValidateRequired(form);
            if (err != null)
            {
                AppLogs.ShowWarning("ЭПД: " + err);
                return;
            }
            EpdTitleUi.RunApi(this, delegate { return _workflow.SignT3OnPlatform(_doc, form); },
                delegate
                {
                    AppLogs.ShowInfo("ЭПД: Титул T3 отправлен и подписан.");
                    // Runs only in RunApi's success callback.
                    DialogResult = DialogResult.OK;
                    Close();
                });
        }

        /// <summary>
        /// Matches by prefix against the designer's item order: "02…" gives index 1, "03…" gives
        /// index 2, and anything else, including null, gives index 0.
        /// </summary>
        private void SelectWeigh(string code)
        {
            string c = (code ?? "01").Trim();
            if (c.StartsWith("02", StringComparison.Ordinal)) cmbWeigh.SelectedIndex = 1;
            else if (c.StartsWith("03", StringComparison.Ordinal)) cmbWeigh.SelectedIndex = 2;
            else cmbWeigh.SelectedIndex = 0;
        }

        private string ReadWeigh()
        {
            // With nothing selected this yields "01".
            string t = cmbWeigh.SelectedItem != null ? cmbWeigh.SelectedItem.ToString() : "01";
            if (t.StartsWith("02", StringComparison.Ordinal)) return "02";
            if (t.StartsWith("03", StringComparison.Ordinal)) return "03";
            return "01";
        }

        private void SelectRegion(string code)
        {
            int idx = OkatoRegions.IndexOfCode(code);
            // An unknown code, or an index past the list, falls back to the first region when the
            // list is not empty.
            if (idx >= 0 && idx < cmbRegion.Items.Count) cmbRegion.SelectedIndex = idx;
            else if (cmbRegion.Items.Count > 0) cmbRegion.SelectedIndex = 0;
        }

        private string ReadRegion()
        {
            OkatoRegions.Item it = cmbRegion.SelectedItem as OkatoRegions.Item;
            if (it != null) return it.Code;
            // Used when the selection is not an OkatoRegions.Item; the visible text is normalized
            // into a code.
            return OkatoRegions.NormalizeCode(cmbRegion.Text);
        }
    }
}
