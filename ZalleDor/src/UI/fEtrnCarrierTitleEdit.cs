/*
 * A WinForms dialog for filling in and sending the carrier's title of a waybill, in either
 * acceptance (T2) or handover (T4) mode chosen by a constructor flag. The constructor builds one
 * shared form-data object, either passed in or prefilled from the document. It adds signer data
 * from the loaded certificate, then builds the controls, adapts them to the mode and copies the
 * data into them. ReadForm copies the controls back into that same object. The check, save-draft
 * and sign buttons all use it; save and sign go through EpdTitleUi.RunApi to the workflow method
 * for the current mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using ZalleDor.Api;
using ZalleDor.Models;

namespace ZalleDor.UI
{
    /// <summary>
    /// Редактор формализованных полей титула перевозчика.
    /// T2 — приём груза, T4 — выдача груза.
    /// </summary>
    public class fEtrnCarrierTitleEdit : Form
    {
        private readonly EtrnOutDoc _doc;
        private readonly EtrnWorkflowService _workflow;
        private readonly bool _authOk;
        private readonly bool _isT2;
        /// <summary>
        /// The single form-data instance for the dialog's lifetime; ReadForm writes into it, so
        /// fields that have no control (such as WaybillUid) survive every round trip.
        /// </summary>
        private EtrnCarrierTitleFormData _form;

        public fEtrnCarrierTitleEdit(
            EtrnOutDoc doc,
            EtrnWorkflowService workflow,
            bool authOk,
            bool isT2,
            EtrnCarrierTitleFormData form = null)
        {
            _doc = doc ?? throw new ArgumentNullException(nameof(doc));
            _workflow = workflow ?? throw new ArgumentNullException(nameof(workflow));
            _authOk = authOk;
            _isT2 = isT2;
            // With no form supplied, the data is prefilled from the document's own form for the
            // chosen mode, with null as the second prefill argument.
            _form = form ?? (isT2
                ? EtrnCarrierTitleFormData.PrefillT2(doc.Form, null)
                : EtrnCarrierTitleFormData.PrefillT4(doc.Form, null));

            // Touches only the data object, so it can run before the controls exist, but it must
            // precede BindFromForm for the certificate names to appear on screen.
            ApplyOurCertificate(_form);
            InitializeComponent();
            // Must run before BindFromForm, which falls back to the Text set here when the
            // document has no number.
            ApplyTitleMode();
            BindFromForm(_form);
            UpdateRemarksEnabled();

            // Both buttons start disabled without a login or a platform id; the click handlers
            // re-check the same condition through RequireOnPlatform.
            bool canSend = _authOk && _doc.PlatformEtrnId.HasValue;
            btnSend.Enabled = canSend;
            btnSave.Enabled = canSend;
        }

        /// <summary>
        /// Passed to the validator and put into captions and messages.
        /// </summary>
        private string TitleCode => _isT2 ? "T2" : "T4";

        private void ApplyOurCertificate(EtrnCarrierTitleFormData f)
        {
            if (f == null)
            {
                return;
            }

            // Fills an empty WaybillUid from the document's TitleUid; ReadForm repeats this so the
            // id is set even if this method returned early.
            if (f.WaybillUid == Guid.Empty && _doc.Form != null)
            {
                f.WaybillUid = _doc.Form.TitleUid;
            }

            // If no certificate loads, the method returns here, so the signer names keep their
            // prefilled values and DocumentCreator is not defaulted.
            if (!_workflow.Auth.LoadCertificate(out _))
            {
                return;
            }

            var cert = _workflow.Auth.GetCertificate();
            if (cert == null)
            {
                return;
            }

            // A null middle name becomes an empty string; if parsing fails, the prefilled signer
            // names are kept.
            if (EpdCertificateStore.TryParsePerson(cert, out var fam, out var imya, out var otchestvo, out _))
            {
                f.SignerLastName = fam;
                f.SignerFirstName = imya;
                f.SignerMiddleName = otchestvo ?? "";
            }

            // Only a blank creator is replaced: the carrier name from the document is preferred,
            // otherwise a name is suggested from the signer's three name parts.
            if (string.IsNullOrWhiteSpace(f.DocumentCreator))
            {
                if (!string.IsNullOrWhiteSpace(_doc.Form?.CarrierName))
                {
                    f.DocumentCreator = _doc.Form.CarrierName;
                }
                else
                {
                    f.DocumentCreator = EpdCertificateStore.SuggestIpName(f.SignerLastName, f.SignerFirstName, f.SignerMiddleName);
                }
            }
        }

        private void ApplyTitleMode()
        {
            var caption = _isT2 ? "T2 — Приём груза перевозчиком" : "T4 — Выдача груза перевозчиком";
            Text = caption;
            lblCaption.Text = caption;
            chkRemarks.Text = _isT2 ? "Указать замечания при приёме" : "Указать замечания при выдаче";
            lblStart.Text = _isT2 ? "Начало погрузки" : "Начало выгрузки";
            lblEnd.Text = _isT2 ? "Окончание погрузки" : "Окончание выгрузки";
            lblOps.Text = _isT2 ? "Погрузочные работы" : "Выгрузочные работы";
            // Places and mass are shown only in T2, but ReadForm still reads their (hidden) text
            // in T4.
            lblPlaces.Visible = _isT2;
            txtPlaces.Visible = _isT2;
            lblMass.Visible = _isT2;
            txtMass.Visible = _isT2;
        }

        private void BindFromForm(EtrnCarrierTitleFormData f)
        {
            txtOper.Text = f.OperationText ?? "";
            chkRemarks.Checked = f.IncludeRemarks;
            // A default DateTime is replaced with the current time because DateTimePicker throws
            // when Value is below its MinDate.
            dtpArrived.Value = f.ArrivalAt == default ? DateTime.Now : f.ArrivalAt;
            dtpStart.Value = f.ActionStartedAt == default ? DateTime.Now : f.ActionStartedAt;
            dtpEnd.Value = f.ActionFinishedAt == default ? DateTime.Now : f.ActionFinishedAt;
            // A null condition defaults to "Без замечаний"; a blank position below defaults to
            // "Сотрудник".
            txtCondition.Text = f.CargoCondition ?? "Без замечаний";
            txtPlaces.Text = f.PlacesText ?? "";
            txtMass.Text = f.MassText ?? "";
            txtOps.Text = f.LoadingOperations ?? "";
            txtCreator.Text = f.DocumentCreator ?? "";
            txtSignerL.Text = f.SignerLastName ?? "";
            txtSignerF.Text = f.SignerFirstName ?? "";
            txtSignerM.Text = f.SignerMiddleName ?? "";
            txtSignerP.Text = string.IsNullOrWhiteSpace(f.SignerPosition) ? "Сотрудник" : f.SignerPosition;

            var num = _doc.Form?.Number;
            // Example: T2 with number "123" gives "T2 · ТрН № 123"; with no number the caption
            // stays equal to the window title.
            lblCaption.Text = string.IsNullOrWhiteSpace(num)
                ? Text
                : TitleCode + " · ТрН № " + num;
        }

        /// <summary>
        /// Trims every text box and stores the result in the existing object, creating one only if
        /// _form is null. The dates are read even when the remarks controls are disabled.
        /// </summary>
        private EtrnCarrierTitleFormData ReadForm()
        {
            var f = _form ?? new EtrnCarrierTitleFormData();
            f.IsAcceptance = _isT2;
            f.OperationText = (txtOper.Text ?? "").Trim();
            f.IncludeRemarks = chkRemarks.Checked;
            f.ArrivalAt = dtpArrived.Value;
            f.ActionStartedAt = dtpStart.Value;
            f.ActionFinishedAt = dtpEnd.Value;
            f.CargoCondition = (txtCondition.Text ?? "").Trim();
            f.PlacesText = (txtPlaces.Text ?? "").Trim();
            f.MassText = (txtMass.Text ?? "").Trim();
            f.LoadingOperations = (txtOps.Text ?? "").Trim();
            f.DocumentCreator = (txtCreator.Text ?? "").Trim();
            f.SignerLastName = (txtSignerL.Text ?? "").Trim();
            f.SignerFirstName = (txtSignerF.Text ?? "").Trim();
            f.SignerMiddleName = (txtSignerM.Text ?? "").Trim();
            f.SignerPosition = (txtSignerP.Text ?? "").Trim();
            if (f.WaybillUid == Guid.Empty && _doc.Form != null)
            {
                f.WaybillUid = _doc.Form.TitleUid;
            }

            _form = f;
            return f;
        }

        /// <summary>
        /// Only enables or disables the remark controls; their values are still read and sent
        /// whatever the checkbox state.
        /// </summary>
        private void UpdateRemarksEnabled()
        {
            var on = chkRemarks.Checked;
            dtpArrived.Enabled = on;
            dtpStart.Enabled = on;
            dtpEnd.Enabled = on;
            txtCondition.Enabled = on;
            txtPlaces.Enabled = on;
            txtMass.Enabled = on;
            txtOps.Enabled = on;
        }

        private void chkRemarks_CheckedChanged(object sender, EventArgs e)
        {
            UpdateRemarksEnabled();
        }

        private void btnValidate_Click(object sender, EventArgs e)
        {
            // ValidateRequired yields null when all required fields are present, otherwise a
            // message; ShowCheckResult displays either outcome.
            var msg = EtrnCarrierTitleJson.ValidateRequired(ReadForm(), TitleCode);
            EpdTitleUi.ShowCheckResult(TitleCode, msg);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Shows the given message and stops the save when there is no login or no platform id.
            if (!EpdTitleUi.RequireOnPlatform(
                    _authOk,
                    _doc.PlatformEtrnId,
                    "Нужны вход в Платформу и id накладной в Платформе."))
            {
                return;
            }

            var form = ReadForm();
            // RunApi receives the dialog as owner, the platform call for the current mode and a
            // success callback. Saving a draft does not run ValidateRequired first.
            EpdTitleUi.RunApi(this,
                () => _isT2
                    ? _workflow.SaveDraftT2OnPlatform(_doc, form)
                    : _workflow.SaveDraftT4OnPlatform(_doc, form),
                r => AppLogs.ShowInfo("ЭПД: " + (r.Content ?? "Черновик сохранён.")));
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (!EpdTitleUi.RequireOnPlatform(
                    _authOk,
                    _doc.PlatformEtrnId,
                    "Нужны вход в Платформу и id накладной в Платформе."))
            {
                return;
            }

            var form = ReadForm();
            // Signing is refused with a warning while any required field is missing, so nothing is
            // sent with an incomplete title.
            var v = EtrnCarrierTitleJson.ValidateRequired(form, TitleCode);
            if (v != null)
            {
                AppLogs.ShowWarning("ЭПД: " + v);
                return;
            }

            EpdTitleUi.RunApi(this,
                () => _isT2
                    ? _workflow.SignT2OnPlatform(_doc, form)
                    : _workflow.SignT4OnPlatform(_doc, form),
                _ =>
                {
                    AppLogs.ShowInfo("ЭПД: " + TitleCode + " отправлен и подписан.");
                    // OK tells the caller the title was signed; the Close button instead returns
                    // Cancel through its DialogResult.
                    DialogResult = DialogResult.OK;
                    Close();
                });
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Label lblCaption;
        private Panel pnlScroll;
        private TableLayoutPanel tlpMain;
        private Label lblSecOper;
        private Label lblOper;
        private TextBox txtOper;
        private CheckBox chkRemarks;
        private Label lblSecRemarks;
        private Label lblArrived;
        private DateTimePicker dtpArrived;
        private Label lblStart;
        private DateTimePicker dtpStart;
        private Label lblEnd;
        private DateTimePicker dtpEnd;
        private Label lblCondition;
        private TextBox txtCondition;
        private Label lblPlaces;
        private TextBox txtPlaces;
        private Label lblMass;
        private TextBox txtMass;
        private Label lblOps;
        private TextBox txtOps;
        private Label lblSecSigner;
        private Label lblCreator;
        private TextBox txtCreator;
        private Label lblSignerL;
        private TextBox txtSignerL;
        private Label lblSignerF;
        private TextBox txtSignerF;
        private Label lblSignerM;
        private TextBox txtSignerM;
        private Label lblSignerP;
        private TextBox txtSignerP;
        private Panel pnlBottom;
        private FlowLayoutPanel flpActions;
        private Button btnClose;
        private Button btnSend;
        private Button btnSave;
        private Button btnValidate;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a caption on top, a scrolling four-column table of label and field pairs, and a
        /// right-to-left button bar so Close sits at the far right. Esc maps to Close through
        /// CancelButton. The T2 texts set here are overwritten by ApplyTitleMode in T4 mode.
        /// </summary>
        private void InitializeComponent()
        {
            lblCaption = new Label();
            pnlScroll = new Panel();
            tlpMain = new TableLayoutPanel();
            lblSecOper = new Label();
            lblOper = new Label();
            txtOper = new TextBox();
            chkRemarks = new CheckBox();
            lblSecRemarks = new Label();
            lblArrived = new Label();
            dtpArrived = new DateTimePicker();
            lblStart = new Label();
            dtpStart = new DateTimePicker();
            lblEnd = new Label();
            dtpEnd = new DateTimePicker();
            lblCondition = new Label();
            txtCondition = new TextBox();
            lblPlaces = new Label();
            txtPlaces = new TextBox();
            lblMass = new Label();
            txtMass = new TextBox();
            lblOps = new Label();
            txtOps = new TextBox();
            lblSecSigner = new Label();
            lblCreator = new Label();
            txtCreator = new TextBox();
            lblSignerL = new Label();
            txtSignerL = new TextBox();
            lblSignerF = new Label();
            txtSignerF = new TextBox();
            lblSignerM = new Label();
            txtSignerM = new TextBox();
            lblSignerP = new Label();
            txtSignerP = new TextBox();
            pnlBottom = new Panel();
            flpActions = new FlowLayoutPanel();
            btnClose = new Button();
            btnSend = new Button();
            btnSave = new Button();
            btnValidate = new Button();

            pnlScroll.SuspendLayout();
            tlpMain.SuspendLayout();
            pnlBottom.SuspendLayout();
            flpActions.SuspendLayout();
            SuspendLayout();

            lblCaption.Dock = DockStyle.Top;
            lblCaption.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            lblCaption.ForeColor = Color.FromArgb(31, 41, 55);
            lblCaption.Location = new Point(0, 0);
            lblCaption.Name = "lblCaption";
            lblCaption.Padding = new Padding(16, 10, 16, 10);
            lblCaption.Size = new Size(780, 44);
            lblCaption.TabIndex = 0;
            lblCaption.Text = "T2 — Приём груза перевозчиком";
            lblCaption.TextAlign = ContentAlignment.MiddleLeft;

            pnlScroll.AutoScroll = true;
            pnlScroll.Controls.Add(tlpMain);
            pnlScroll.Dock = DockStyle.Fill;
            pnlScroll.Location = new Point(0, 44);
            pnlScroll.Name = "pnlScroll";
            pnlScroll.Padding = new Padding(20, 8, 20, 8);
            pnlScroll.Size = new Size(780, 492);
            pnlScroll.TabIndex = 1;

            tlpMain.AutoSize = true;
            tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpMain.ColumnCount = 4;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpMain.Controls.Add(lblSecOper, 0, 0);
            tlpMain.Controls.Add(lblOper, 0, 1);
            tlpMain.Controls.Add(txtOper, 1, 1);
            tlpMain.Controls.Add(chkRemarks, 0, 2);
            tlpMain.Controls.Add(lblSecRemarks, 0, 3);
            tlpMain.Controls.Add(lblArrived, 0, 4);
            tlpMain.Controls.Add(dtpArrived, 1, 4);
            tlpMain.Controls.Add(lblStart, 2, 4);
            tlpMain.Controls.Add(dtpStart, 3, 4);
            tlpMain.Controls.Add(lblEnd, 0, 5);
            tlpMain.Controls.Add(dtpEnd, 1, 5);
            tlpMain.Controls.Add(lblCondition, 2, 5);
            tlpMain.Controls.Add(txtCondition, 3, 5);
            tlpMain.Controls.Add(lblPlaces, 0, 6);
            tlpMain.Controls.Add(txtPlaces, 1, 6);
            tlpMain.Controls.Add(lblMass, 2, 6);
            tlpMain.Controls.Add(txtMass, 3, 6);
            tlpMain.Controls.Add(lblOps, 0, 7);
            tlpMain.Controls.Add(txtOps, 1, 7);
            tlpMain.Controls.Add(lblSecSigner, 0, 8);
            tlpMain.Controls.Add(lblCreator, 0, 9);
            tlpMain.Controls.Add(txtCreator, 1, 9);
            tlpMain.Controls.Add(lblSignerL, 0, 10);
            tlpMain.Controls.Add(txtSignerL, 1, 10);
            tlpMain.Controls.Add(lblSignerF, 2, 10);
            tlpMain.Controls.Add(txtSignerF, 3, 10);
            tlpMain.Controls.Add(lblSignerM, 0, 11);
            tlpMain.Controls.Add(txtSignerM, 1, 11);
            tlpMain.Controls.Add(lblSignerP, 2, 11);
            tlpMain.Controls.Add(txtSignerP, 3, 11);
            tlpMain.Dock = DockStyle.Top;
            tlpMain.Location = new Point(20, 8);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 12;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 64F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tlpMain.Size = new Size(720, 444);
            tlpMain.TabIndex = 0;

            tlpMain.SetColumnSpan(lblSecOper, 4);
            tlpMain.SetColumnSpan(txtOper, 3);
            tlpMain.SetColumnSpan(chkRemarks, 4);
            tlpMain.SetColumnSpan(lblSecRemarks, 4);
            tlpMain.SetColumnSpan(txtOps, 3);
            tlpMain.SetColumnSpan(lblSecSigner, 4);
            tlpMain.SetColumnSpan(txtCreator, 3);

            lblSecOper.BackColor = Color.SlateGray;
            lblSecOper.Dock = DockStyle.Fill;
            lblSecOper.ForeColor = Color.White;
            lblSecOper.Location = new Point(0, 8);
            lblSecOper.Margin = new Padding(0, 8, 0, 0);
            lblSecOper.Name = "lblSecOper";
            lblSecOper.Padding = new Padding(10, 0, 0, 0);
            lblSecOper.Size = new Size(720, 24);
            lblSecOper.TabIndex = 0;
            lblSecOper.Text = "Операция";
            lblSecOper.TextAlign = ContentAlignment.MiddleLeft;

            lblOper.Anchor = AnchorStyles.Left;
            lblOper.AutoSize = true;
            lblOper.Location = new Point(3, 54);
            lblOper.Name = "lblOper";
            lblOper.Size = new Size(90, 19);
            lblOper.TabIndex = 1;
            lblOper.Text = "Содержание";

            txtOper.Dock = DockStyle.Fill;
            txtOper.Location = new Point(143, 38);
            txtOper.Margin = new Padding(3, 6, 3, 6);
            txtOper.Multiline = true;
            txtOper.Name = "txtOper";
            txtOper.Size = new Size(574, 52);
            txtOper.TabIndex = 2;

            chkRemarks.Anchor = AnchorStyles.Left;
            chkRemarks.AutoSize = true;
            chkRemarks.Location = new Point(3, 100);
            chkRemarks.Name = "chkRemarks";
            chkRemarks.Size = new Size(228, 23);
            chkRemarks.TabIndex = 3;
            chkRemarks.Text = "Указать замечания при приёме";
            chkRemarks.UseVisualStyleBackColor = true;
            chkRemarks.CheckedChanged += chkRemarks_CheckedChanged;

            lblSecRemarks.BackColor = Color.SlateGray;
            lblSecRemarks.Dock = DockStyle.Fill;
            lblSecRemarks.ForeColor = Color.White;
            lblSecRemarks.Location = new Point(0, 136);
            lblSecRemarks.Margin = new Padding(0, 8, 0, 0);
            lblSecRemarks.Name = "lblSecRemarks";
            lblSecRemarks.Padding = new Padding(10, 0, 0, 0);
            lblSecRemarks.Size = new Size(720, 24);
            lblSecRemarks.TabIndex = 4;
            lblSecRemarks.Text = "Замечания (необязательно)";
            lblSecRemarks.TextAlign = ContentAlignment.MiddleLeft;

            lblArrived.Anchor = AnchorStyles.Left;
            lblArrived.AutoSize = true;
            lblArrived.Location = new Point(3, 167);
            lblArrived.Name = "lblArrived";
            lblArrived.Size = new Size(75, 19);
            lblArrived.TabIndex = 5;
            lblArrived.Text = "Прибытие";
            dtpArrived.CustomFormat = "dd.MM.yyyy HH:mm";
            dtpArrived.Dock = DockStyle.Fill;
            dtpArrived.Format = DateTimePickerFormat.Custom;
            dtpArrived.Location = new Point(143, 166);
            dtpArrived.Margin = new Padding(3, 6, 3, 6);
            dtpArrived.Name = "dtpArrived";
            dtpArrived.ShowUpDown = true;
            dtpArrived.Size = new Size(214, 26);
            dtpArrived.TabIndex = 6;
            lblStart.Anchor = AnchorStyles.Left;
            lblStart.AutoSize = true;
            lblStart.Location = new Point(363, 167);
            lblStart.Name = "lblStart";
            lblStart.Size = new Size(120, 19);
            lblStart.TabIndex = 7;
            lblStart.Text = "Начало погрузки";
            dtpStart.Dock = DockStyle.Fill;
            dtpStart.Format = DateTimePickerFormat.Custom;
            dtpStart.CustomFormat = "dd.MM.yyyy HH:mm";
            dtpStart.Location = new Point(503, 166);
            dtpStart.Margin = new Padding(3, 6, 3, 6);
            dtpStart.Name = "dtpStart";
            dtpStart.ShowUpDown = true;
            dtpStart.Size = new Size(214, 26);
            dtpStart.TabIndex = 8;

            lblEnd.Anchor = AnchorStyles.Left;
            lblEnd.AutoSize = true;
            lblEnd.Location = new Point(3, 203);
            lblEnd.Name = "lblEnd";
            lblEnd.Size = new Size(148, 19);
            lblEnd.TabIndex = 9;
            lblEnd.Text = "Окончание погрузки";
            dtpEnd.CustomFormat = "dd.MM.yyyy HH:mm";
            dtpEnd.Dock = DockStyle.Fill;
            dtpEnd.Format = DateTimePickerFormat.Custom;
            dtpEnd.Location = new Point(143, 202);
            dtpEnd.Margin = new Padding(3, 6, 3, 6);
            dtpEnd.Name = "dtpEnd";
            dtpEnd.ShowUpDown = true;
            dtpEnd.Size = new Size(214, 26);
            dtpEnd.TabIndex = 10;
            lblCondition.Anchor = AnchorStyles.Left;
            lblCondition.AutoSize = true;
            lblCondition.Location = new Point(363, 203);
            lblCondition.Name = "lblCondition";
            lblCondition.Size = new Size(116, 19);
            lblCondition.TabIndex = 11;
            lblCondition.Text = "Состояние груза";
            txtCondition.Dock = DockStyle.Fill;
            txtCondition.Location = new Point(503, 202);
            txtCondition.Margin = new Padding(3, 6, 3, 6);
            txtCondition.Name = "txtCondition";
            txtCondition.Size = new Size(214, 26);
            txtCondition.TabIndex = 12;

            lblPlaces.Anchor = AnchorStyles.Left;
            lblPlaces.AutoSize = true;
            lblPlaces.Location = new Point(3, 239);
            lblPlaces.Name = "lblPlaces";
            lblPlaces.Size = new Size(103, 19);
            lblPlaces.TabIndex = 13;
            lblPlaces.Text = "Мест принято";
            txtPlaces.Dock = DockStyle.Fill;
            txtPlaces.Location = new Point(143, 238);
            txtPlaces.Margin = new Padding(3, 6, 3, 6);
            txtPlaces.Name = "txtPlaces";
            txtPlaces.Size = new Size(214, 26);
            txtPlaces.TabIndex = 14;
            lblMass.Anchor = AnchorStyles.Left;
            lblMass.AutoSize = true;
            lblMass.Location = new Point(363, 239);
            lblMass.Name = "lblMass";
            lblMass.Size = new Size(52, 19);
            lblMass.TabIndex = 15;
            lblMass.Text = "Масса";
            txtMass.Dock = DockStyle.Fill;
            txtMass.Location = new Point(503, 238);
            txtMass.Margin = new Padding(3, 6, 3, 6);
            txtMass.Name = "txtMass";
            txtMass.Size = new Size(214, 26);
            txtMass.TabIndex = 16;

            lblOps.Anchor = AnchorStyles.Left;
            lblOps.AutoSize = true;
            lblOps.Location = new Point(3, 275);
            lblOps.Name = "lblOps";
            lblOps.Size = new Size(133, 19);
            lblOps.TabIndex = 17;
            lblOps.Text = "Погрузочные работы";
            txtOps.Dock = DockStyle.Fill;
            txtOps.Location = new Point(143, 274);
            txtOps.Margin = new Padding(3, 6, 3, 6);
            txtOps.Name = "txtOps";
            txtOps.Size = new Size(574, 26);
            txtOps.TabIndex = 18;

            lblSecSigner.BackColor = Color.SlateGray;
            lblSecSigner.Dock = DockStyle.Fill;
            lblSecSigner.ForeColor = Color.White;
            lblSecSigner.Location = new Point(0, 312);
            lblSecSigner.Margin = new Padding(0, 8, 0, 0);
            lblSecSigner.Name = "lblSecSigner";
            lblSecSigner.Padding = new Padding(10, 0, 0, 0);
            lblSecSigner.Size = new Size(720, 24);
            lblSecSigner.TabIndex = 19;
            lblSecSigner.Text = "Подписант";
            lblSecSigner.TextAlign = ContentAlignment.MiddleLeft;

            lblCreator.Anchor = AnchorStyles.Left;
            lblCreator.AutoSize = true;
            lblCreator.Location = new Point(3, 343);
            lblCreator.Name = "lblCreator";
            lblCreator.Size = new Size(90, 19);
            lblCreator.TabIndex = 20;
            lblCreator.Text = "Составитель";
            txtCreator.Dock = DockStyle.Fill;
            txtCreator.Location = new Point(143, 342);
            txtCreator.Margin = new Padding(3, 6, 3, 6);
            txtCreator.Name = "txtCreator";
            txtCreator.Size = new Size(574, 26);
            txtCreator.TabIndex = 21;

            lblSignerL.Anchor = AnchorStyles.Left;
            lblSignerL.AutoSize = true;
            lblSignerL.Location = new Point(3, 379);
            lblSignerL.Name = "lblSignerL";
            lblSignerL.Size = new Size(69, 19);
            lblSignerL.TabIndex = 22;
            lblSignerL.Text = "Фамилия";
            txtSignerL.Dock = DockStyle.Fill;
            txtSignerL.Location = new Point(143, 378);
            txtSignerL.Margin = new Padding(3, 6, 3, 6);
            txtSignerL.Name = "txtSignerL";
            txtSignerL.Size = new Size(214, 26);
            txtSignerL.TabIndex = 23;
            lblSignerF.Anchor = AnchorStyles.Left;
            lblSignerF.AutoSize = true;
            lblSignerF.Location = new Point(363, 379);
            lblSignerF.Name = "lblSignerF";
            lblSignerF.Size = new Size(39, 19);
            lblSignerF.TabIndex = 24;
            lblSignerF.Text = "Имя";
            txtSignerF.Dock = DockStyle.Fill;
            txtSignerF.Location = new Point(503, 378);
            txtSignerF.Margin = new Padding(3, 6, 3, 6);
            txtSignerF.Name = "txtSignerF";
            txtSignerF.Size = new Size(214, 26);
            txtSignerF.TabIndex = 25;

            lblSignerM.Anchor = AnchorStyles.Left;
            lblSignerM.AutoSize = true;
            lblSignerM.Location = new Point(3, 415);
            lblSignerM.Name = "lblSignerM";
            lblSignerM.Size = new Size(70, 19);
            lblSignerM.TabIndex = 26;
            lblSignerM.Text = "Отчество";
            txtSignerM.Dock = DockStyle.Fill;
            txtSignerM.Location = new Point(143, 414);
            txtSignerM.Margin = new Padding(3, 6, 3, 6);
            txtSignerM.Name = "txtSignerM";
            txtSignerM.Size = new Size(214, 26);
            txtSignerM.TabIndex = 27;
            lblSignerP.Anchor = AnchorStyles.Left;
            lblSignerP.AutoSize = true;
            lblSignerP.Location = new Point(363, 415);
            lblSignerP.Name = "lblSignerP";
            lblSignerP.Size = new Size(80, 19);
            lblSignerP.TabIndex = 28;
            lblSignerP.Text = "Должность";
            txtSignerP.Dock = DockStyle.Fill;
            txtSignerP.Location = new Point(503, 414);
            txtSignerP.Margin = new Padding(3, 6, 3, 6);
            txtSignerP.Name = "txtSignerP";
            txtSignerP.Size = new Size(214, 26);
            txtSignerP.TabIndex = 29;

            pnlBottom.Controls.Add(flpActions);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Location = new Point(0, 536);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Padding = new Padding(16, 8, 16, 8);
            pnlBottom.Size = new Size(780, 64);
            pnlBottom.TabIndex = 2;

            flpActions.Controls.Add(btnClose);
            flpActions.Controls.Add(btnSend);
            flpActions.Controls.Add(btnSave);
            flpActions.Controls.Add(btnValidate);
            flpActions.Dock = DockStyle.Fill;
            flpActions.FlowDirection = FlowDirection.RightToLeft;
            flpActions.Location = new Point(16, 8);
            flpActions.Name = "flpActions";
            flpActions.Size = new Size(748, 48);
            flpActions.TabIndex = 0;
            flpActions.WrapContents = false;

            btnClose.BackColor = Color.Transparent;
            btnClose.Cursor = Cursors.Hand;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font("Segoe UI", 9.75F);
            btnClose.ForeColor = Color.FromArgb(85, 85, 85);
            btnClose.Location = new Point(635, 0);
            btnClose.Margin = new Padding(3, 0, 3, 0);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(110, 40);
            btnClose.TabIndex = 0;
            btnClose.Text = "Закрыть";
            btnClose.UseVisualStyleBackColor = false;

            btnSend.BackColor = Color.FromArgb(14, 116, 144);
            btnSend.Cursor = Cursors.Hand;
            btnSend.FlatAppearance.BorderSize = 0;
            btnSend.FlatStyle = FlatStyle.Flat;
            btnSend.Font = new Font("Segoe UI", 9.75F);
            btnSend.ForeColor = Color.White;
            btnSend.Location = new Point(489, 0);
            btnSend.Margin = new Padding(3, 0, 3, 0);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(140, 40);
            btnSend.TabIndex = 1;
            btnSend.Text = "Подписать";
            btnSend.UseVisualStyleBackColor = false;
            btnSend.Click += btnSend_Click;

            btnSave.BackColor = Color.FromArgb(243, 244, 246);
            btnSave.Cursor = Cursors.Hand;
            btnSave.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            btnSave.FlatAppearance.BorderSize = 1;
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.Font = new Font("Segoe UI", 9.75F);
            btnSave.ForeColor = Color.FromArgb(55, 65, 81);
            btnSave.Location = new Point(313, 0);
            btnSave.Margin = new Padding(3, 0, 3, 0);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(170, 40);
            btnSave.TabIndex = 2;
            btnSave.Text = "Сохранить черновик";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;

            btnValidate.BackColor = Color.FromArgb(243, 244, 246);
            btnValidate.Cursor = Cursors.Hand;
            btnValidate.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            btnValidate.FlatAppearance.BorderSize = 1;
            btnValidate.FlatStyle = FlatStyle.Flat;
            btnValidate.Font = new Font("Segoe UI", 9.75F);
            btnValidate.ForeColor = Color.FromArgb(55, 65, 81);
            btnValidate.Location = new Point(197, 0);
            btnValidate.Margin = new Padding(3, 0, 3, 0);
            btnValidate.Name = "btnValidate";
            btnValidate.Size = new Size(110, 40);
            btnValidate.TabIndex = 3;
            btnValidate.Text = "Проверить";
            btnValidate.UseVisualStyleBackColor = false;
            btnValidate.Click += btnValidate_Click;

            AutoScaleDimensions = new SizeF(8F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(780, 600);
            Controls.Add(pnlScroll);
            Controls.Add(pnlBottom);
            Controls.Add(lblCaption);
            CancelButton = btnClose;
            Font = new Font("Segoe UI", 9F);
            MinimumSize = new Size(720, 560);
            Name = "fEtrnCarrierTitleEdit";
            StartPosition = FormStartPosition.CenterParent;
            Text = "T2 — Приём груза перевозчиком";

            pnlScroll.ResumeLayout(false);
            pnlScroll.PerformLayout();
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            pnlBottom.ResumeLayout(false);
            flpActions.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
