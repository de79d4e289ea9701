/*
 * Shows the user's electronic transport waybills (ЭТрН) in one grid, split into an incoming view
 * and an outgoing view, with a header strip for the selected ЭПД device, certificate, token, ЭДО
 * ИД and tariff. On load, the header is filled in a fixed order: device and object, then
 * certificate, token, identity and tariff, then list mode, and finally the list itself. The token
 * result in `_authOk` gates the identity lookup, platform loading and the actions menu. `Reload`
 * stores the full merged list in `_allRows`, and `ApplyListFilter` narrows it by mode, completion
 * and search text into the grid's binding list. Opening a row first loads the platform copy when
 * the row has a platform id, then picks an editor by title type or role, and reloads when the
 * editor closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI;
using ZalleDor.Api;
using ZalleDor.Models;

namespace ZalleDor.UI
{
    /// <summary>Главная форма ЭПД: список ЭТрН исходящих и входящих.</summary>
    public class fEpdMain : Form
    {
        /// <summary>
        /// Shared by every platform call on this form; it is replaced with a fresh instance when
        /// the user switches the ЭПД device.
        /// </summary>
        private EtrnWorkflowService _workflow = new EtrnWorkflowService(null);
        /// <summary>
        /// Filtered rows currently bound to the grid; rebuilt by every `ApplyListFilter` call, so
        /// grid row objects come from `_allRows`.
        /// </summary>
        private BindingList<EtrnListRow> _rows;
        /// <summary>
        /// Result of the last `EnsureToken` call; gates identity and tariff lookup, platform
        /// loading in `OpenEdit`, carrier title resolution and the actions menu.
        /// </summary>
        private bool _authOk;
        /// <summary>
        /// Full unfiltered result of the last `Reload`; the mode, completion and search filters
        /// always start from this list.
        /// </summary>
        private System.Collections.Generic.List<EtrnListRow> _allRows = new System.Collections.Generic.List<EtrnListRow>();
        /// <summary>
        /// Starts as Incoming, which matches the designer defaults: the incoming nav button is bold
        /// and the section caption reads incoming.
        /// </summary>
        private EtrnListMode _listMode = EtrnListMode.Incoming;
        /// <summary>
        /// Starts true to match `chbHideCompleted.Checked = true` in the designer; only applied in
        /// incoming mode.
        /// </summary>
        private bool _hideCompleted = true;
        /// <summary>
        /// Trimmed Gid from the last identity lookup, or null; tariff lookup needs it, and the ЭДО
        /// ИД label copies it.
        /// </summary>
        private string _edoGid;
        /// <summary>
        /// Token captured when auth succeeds; the copy handlers fall back to the workflow's current
        /// token when this is null.
        /// </summary>
        private string _accessToken;
        /// <summary>
        /// Full tariff text or error shown in the tariff tooltip; this is what a non-left click on
        /// the tariff label copies.
        /// </summary>
        private string _tariffDetails;

        /// <summary>
        /// Owns the context menus and tooltip created with it in `InitializeComponent`, and is
        /// disposed in `Dispose`.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tlpRoot;
        private Panel pnlInfo;
        private FlowLayoutPanel flpInfo;
        private Label lblSelectedEpd;
        private Label lblObject;
        private Label lblCurrentCert;
        private Label lblCertDate;
        private Label lblEdoId;
        private Label lblTarif;
        private Label lblAuth;
        private ContextMenuStrip cmsColumns;
        private Panel pnlNav;
        private Label lblNavTitle;
        private Button btnNavEtrnOut;
        private Button btnNavEtrnIn;
        private TableLayoutPanel tlpContent;
        private Panel pnlToolbar;
        private Label lblSection;
        private TextBox txtSearch;
        private CheckBox chbHideCompleted;
        private Panel pnlGrid;
        private Label lblEmptyHint;
        private ToolTip toolTipMain;
        private DataGridView dgvDocs;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colDocNumber;
        private DataGridViewTextBoxColumn colNumber;
        private DataGridViewTextBoxColumn colRole;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewTextBoxColumn colPlatformId;
        private DataGridViewTextBoxColumn colSale;
        private DataGridViewTextBoxColumn colCreated;
        private ContextMenuStrip cmsDocs;
        private ToolStripMenuItem tsmiActions;
        private Panel pBottom;
        private Button btnRefresh;
        private Button btnNew;
        private Button btnOpen;

        /// <summary>
        /// Selects which half of `_allRows` is shown, and which toolbar buttons and captions apply.
        /// </summary>
        private enum EtrnListMode
        {
            Outgoing,
            Incoming
        }

        public fEpdMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: auth must run before `UpdateIdentityAndTariff`, which returns early when
        /// `_authOk` is false, and `ApplyListModeUi` sets button layout before the first list is
        /// shown.
        /// </summary>
        private void fEpdMain_Load(object sender, EventArgs e)
        {
            UpdateSelectedEpdUi();
            UpdateCertificateUi();
            EnsureAuthOnOpen();
            UpdateIdentityAndTariff();
            ApplyListModeUi();
            Reload();
        }

        /// <summary>
        /// Resets both certificate labels to their defaults first, so a failed load or a missing
        /// certificate leaves no stale name or date from a previously selected device.
        /// </summary>
        private void UpdateCertificateUi()
        {
            lblCurrentCert.Text = "Сертификат не выбран";
            lblCertDate.Text = "Действителен до:";
            lblCertDate.BackColor = Color.Gainsboro;
            lblCertDate.Visible = true;

            string err;
            if (!_workflow.Auth.LoadCertificate(out err))
                return;

            X509Certificate2 cert = _workflow.Auth.GetCertificate();
            if (cert == null)
                return;

            lblCurrentCert.Text = FormatCertificateName(cert);
            DateTime notAfter = cert.NotAfter;
            lblCertDate.Text = "Действителен до: " + notAfter.ToString("dd.MM.yy");
            // Warns when fewer than 14 days remain; for example, a certificate expiring 10 days
            // from now gives Now+14 > NotAfter, so the date label turns red and a message box is
            // shown once per call.
            if (DateTime.Now.AddDays(14) > notAfter)
            {
                lblCertDate.BackColor = Color.Red;
                AppLogs.Warning("ЭПД: Сертификат скоро истечёт, необходимы действия по замене!");
                MessageExtra.Show(this, "Обратитесь к автоматизатору",
                    "Сертификат скоро истечёт, необходимы действия по замене!",
                    "Осталось менее двух недель до окончания действия выбранного сертификата, необходимо его продлить. Обратитесь к автоматизатору",
                    "");
            }
        }

        /// <summary>
        /// Returns the CN value from the multi-line subject, or the raw Subject string, or a fixed
        /// placeholder, in that order of preference.
        /// </summary>
        private static string FormatCertificateName(X509Certificate2 cert)
        {
            try
            {
                // With `true`, each subject component is on its own line, separated by CR LF, so
                // the CN value ends at the next '\r'; for example, "CN=Test User\r\nO=Org" gives
                // "Test User".
                string full = cert.SubjectName.Format(true) ?? "";
                int cnPos = full.IndexOf("CN=", StringComparison.OrdinalIgnoreCase);
                if (cnPos >= 0)
                {
                    int start = cnPos + "CN=".Length;
                    int end = full.IndexOf('\r', start);
                    // CN is the last component, so it runs to the end of the string.
                    if (end < 0) end = full.Length;
                    string cn = full.Substring(start, end - start).Trim();
                    if (!string.IsNullOrWhiteSpace(cn))
                        return cn;
                }
            }
            catch { }

            if (!string.IsNullOrWhiteSpace(cert.Subject))
                return cert.Subject;

            return "Сертификат";
        }

        /// <summary>
        /// Sets `_authOk` and `_accessToken` together; on failure a warning explains that drafts
        /// can still be saved but sending and signing are blocked.
        /// </summary>
        private void EnsureAuthOnOpen()
        {
            SetAuthUi(false, "Подключение…", "Подключение к Платформе ЭПД…");
            // Lets the "connecting" label paint before `EnsureToken`, which blocks the UI thread.
            Application.DoEvents();

            var auth = _workflow.Auth.EnsureToken(false);
            _authOk = auth.Ok;
            // Stays null on failure, so the copy handlers fall back to whatever token the workflow
            // still holds.
            _accessToken = auth.Ok ? _workflow.Auth.AccessToken : null;
            if (auth.Ok)
            {
                SetAuthUi(true, "Токен", "Токен получен.");
                return;
            }

            SetAuthUi(false, "Нет токена", auth.Error);
            AppLogs.ShowWarning("ЭПД: Не удалось войти в Платформу ЭПД." + Environment.NewLine
                + Environment.NewLine + auth.Error + Environment.NewLine + Environment.NewLine
                + "Черновики можно сохранять. Отправка и подпись будут недоступны, пока не исправите сертификат или доступ.");
        }

        /// <summary>
        /// Green-grey means ok and red with white text means no token; the tooltip carries the
        /// detail, or a generic ok/not-ok text when the detail is blank.
        /// </summary>
        private void SetAuthUi(bool ok, string label, string detail = null)
        {
            lblAuth.Text = label;
            if (ok)
            {
                lblAuth.BackColor = Color.Gainsboro;
                lblAuth.ForeColor = Color.Black;
            }
            else
            {
                lblAuth.BackColor = Color.Red;
                lblAuth.ForeColor = Color.White;
            }

            string tip = string.IsNullOrWhiteSpace(detail)
                ? (ok ? "Токен получен" : "Токен не получен")
                : detail.Trim();
            toolTipMain.SetToolTip(lblAuth, tip);
        }

        /// <summary>
        /// Reloads the device registry on each call, so a device chosen in the dictionary dialog is
        /// found by its GUID; the object line reads from the global `EpdModule` context.
        /// </summary>
        private void UpdateSelectedEpdUi()
        {
            DevicesRegistry.Load();
            EpdDevice selectedEpd = DevicesRegistry.FindByGuid<EpdDevice>(CurrentSettings_v2.UsedEPD);
            lblSelectedEpd.Text = selectedEpd?.Name ?? "ЭПД не выбран";
            toolTipMain.SetToolTip(lblSelectedEpd, "Нажмите, чтобы сменить оборудование ЭПД");
            lblObject.Text = EpdModule.CurrentContext?.Object != null
                ? "Объект: " + EpdModule.CurrentContext.Object.DisplayName
                : "Объект: не задан";
        }

        /// <summary>
        /// Switches the active ЭПД device. The new GUID is saved before `TryPrepare` and put back
        /// if preparation fails, so a failed switch keeps the previous device in settings.
        /// </summary>
        private void lblSelectedEpd_Click(object sender, EventArgs e)
        {
            using (FDictionaryDevices frm = new FDictionaryDevices(EDeviceType.EPD))
            {
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return;

                EpdDevice selected = frm.selectedDevice as EpdDevice;
                if (selected == null)
                    return;
                // Choosing the current device again does nothing, which avoids a needless
                // re-authentication.
                if (selected.GUID == CurrentSettings_v2.UsedEPD)
                    return;

                // Holds the previous device GUID for the rollback below; it may be null, so it is
                // saved as an empty string in that case.
                string previewPath = CurrentSettings_v2.UsedEPD;
                CurrentSettings_v2.UsedEPD = selected.GUID;
                CurrentSettings_v2.SetSetting("UsedEPD", CurrentSettings_v2.UsedEPD, true);

                EpdApiResult<EpdRuntimeContext> prepared = EpdDeviceBootstrap.TryPrepare(selected, this);
                if (!prepared.Ok)
                {
                    CurrentSettings_v2.UsedEPD = previewPath;
                    CurrentSettings_v2.SetSetting("UsedEPD", previewPath ?? string.Empty, true);
                    if (!string.IsNullOrWhiteSpace(prepared.Error))
                        AppLogs.ShowWarning("ЭПД: " + prepared.Error);
                    return;
                }

                // On success the new context is installed, and a new workflow replaces the old one
                // so no state from the previous device is kept; the load sequence then reruns,
                // except `ApplyListModeUi`, because the list mode does not change.
                EpdModule.SetContext(prepared.Data);
                _workflow = new EtrnWorkflowService(null);
                UpdateSelectedEpdUi();
                UpdateCertificateUi();
                EnsureAuthOnOpen();
                UpdateIdentityAndTariff();
                Reload();
            }
        }

        /// <summary>
        /// Resets the ЭДО ИД label, the tariff and `_edoGid` first, so an auth failure or a device
        /// switch shows neutral values rather than old ones.
        /// </summary>
        private void UpdateIdentityAndTariff()
        {
            lblEdoId.Text = "ЭДО ИД";
            SetTariffUi("Тариф", null, null);
            _edoGid = null;

            if (!_authOk)
                return;

            var identity = _workflow.ResolveIdentity(true);
            // A non-blank Gid is preferred; an identity with only a positive numeric id shows "—
            // (id N)", and `_edoGid` stays null, so the tariff is then reported as not active.
            if (identity != null && !string.IsNullOrWhiteSpace(identity.Gid))
            {
                _edoGid = identity.Gid.Trim();
                lblEdoId.Text = "ЭДО ИД: " + _edoGid;
            }
            else if (identity != null && identity.Id > 0)
                lblEdoId.Text = "ЭДО ИД: — (id " + identity.Id + ")";

            if (string.IsNullOrWhiteSpace(_edoGid))
            {
                SetTariffUi("Тариф не активен", false, "Нет ЭДО ИД — лицензия ЭПД недоступна.");
                return;
            }

            // The tariff is judged by its text: an "Нет активного тарифа" substring anywhere in
            // the reply marks it inactive, even when the call itself succeeded.
            var tarif = _workflow.FetchTariffText(_edoGid);
            {
                if (tarif.Ok && !string.IsNullOrWhiteSpace(tarif.Data))
                {
                    string t = tarif.Data.Trim();
                    bool inactive = t.IndexOf("Нет активного тарифа", StringComparison.OrdinalIgnoreCase) >= 0;
                    SetTariffUi(inactive ? "Тариф не активен" : "Тариф активен", !inactive, t);
                    if (inactive)
                        LormeVan.UI.MessageExtra.Show(this,
                            "Нет активного тарифа ЭПД",
                            "Лицензия «Модуль ЭПД» закончилась или не активна.",
                            "", "");
                }
                else
                {
                    // A failed call or an empty reply both count as inactive; only a non-blank
                    // error is written to the log.
                    SetTariffUi("Тариф не активен", false, string.IsNullOrWhiteSpace(tarif.Error) ? "Лицензия ЭПД не получена." : tarif.Error);
                    if (!string.IsNullOrWhiteSpace(tarif.Error))
                        AppLogs.Warning("ЭПД: " + tarif.Error);
                }
            }
        }

        /// <summary>
        /// `active` has three states: true gives green, false gives red with white text, and null
        /// gives the neutral grey used while the state is unknown.
        /// </summary>
        private void SetTariffUi(string label, bool? active, string details)
        {
            lblTarif.Text = label;
            _tariffDetails = details;
            if (active == true)
                lblTarif.BackColor = Color.YellowGreen;
            else if (active == false)
                lblTarif.BackColor = Color.Red;
            else
                lblTarif.BackColor = Color.Gainsboro;
            lblTarif.ForeColor = active == false ? Color.White : Color.Black;
            toolTipMain.SetToolTip(lblTarif, string.IsNullOrWhiteSpace(details) ? label : details);
        }

        /// <summary>
        /// The merged list is applied before any error check, so the grid always shows whatever
        /// rows came back, or an empty list when `Data` is null.
        /// </summary>
        private void Reload()
        {
            var loaded = _workflow.LoadMergedList(null, -20);
            _allRows = loaded.Data ?? new System.Collections.Generic.List<EtrnListRow>();
            ApplyListFilter();
            // A list error overrides the auth label to "no token" even when the token was
            // obtained, and skips the subscriber message below.
            if (!loaded.Ok && !string.IsNullOrWhiteSpace(loaded.Error))
            {
                SetAuthUi(false, "Нет токена", "Список с платформы: ошибка. " + loaded.Error);
                AppLogs.Warning("ЭПД: " + loaded.Error);
                return;
            }

            // A subscriber resolve error with a valid token keeps the green label but notes in the
            // tooltip that only local rows are listed.
            if (!string.IsNullOrWhiteSpace(_workflow.LastSubscriberResolveError))
            {
                if (_authOk)
                    SetAuthUi(true, "Токен", "Токен получен. Список: только локальные. " + _workflow.LastSubscriberResolveError);
                else
                    SetAuthUi(false, "Нет токена", _workflow.LastSubscriberResolveError);
            }
            else if (_authOk)
                SetAuthUi(true, "Токен", "Токен получен.");
        }

        /// <summary>
        /// Filters run in this order: mode, then completed-hiding (incoming only), then search.
        /// Null rows are dropped by the mode filter, so the later lambdas never see null.
        /// </summary>
        private void ApplyListFilter()
        {
            System.Collections.Generic.IEnumerable<EtrnListRow> query = _allRows ?? new System.Collections.Generic.List<EtrnListRow>();

            if (_listMode == EtrnListMode.Incoming)
                query = query.Where(r => r != null && r.IsIncomingListItem);
            else
                query = query.Where(r => r != null && r.IsOutgoingListItem);

            if (_listMode == EtrnListMode.Incoming && _hideCompleted)
                query = query.Where(r => !EtrnStatusText.IsCompleted(r.PlatformStatus));

            // `txtSearch` may be null if a filter runs before the designer creates it; a blank
            // search means no search filter.
            string search = (txtSearch?.Text ?? "").Trim();
            if (!string.IsNullOrEmpty(search))
                query = query.Where(r => MatchesSearch(r, search));

            var list = query.ToList();
            _rows = new BindingList<EtrnListRow>(list);
            // Off, so only the designer columns, bound by `DataPropertyName`, appear.
            dgvDocs.AutoGenerateColumns = false;
            dgvDocs.DataSource = _rows;
            UpdateSectionCaption(list.Count);
        }

        /// <summary>
        /// Case-insensitive substring match over the number, platform id, document number, role and
        /// status; for example, "12" matches DocNumber 112 or platform id 5120. A DocNumber of 0 or
        /// less is never matched.
        /// </summary>
        private static bool MatchesSearch(EtrnListRow r, string search)
        {
            if (r == null)
                return false;
            if (!string.IsNullOrEmpty(r.Number) && r.Number.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0)
                return true;
            if (r.PlatformEtrnId != null && r.PlatformEtrnId.Value.ToString().IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0)
                return true;
            if (r.DocNumber > 0 && r.DocNumber.ToString().IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0)
                return true;
            if (!string.IsNullOrEmpty(r.RoleText) && r.RoleText.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0)
                return true;
            if (!string.IsNullOrEmpty(r.StatusText) && r.StatusText.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0)
                return true;
            return false;
        }

        /// <summary>
        /// The empty hint and the grid both fill `pnlGrid`, so `BringToFront` decides which one is
        /// visible; the hint text depends on the mode.
        /// </summary>
        private void UpdateSectionCaption(int count)
        {
            string title = _listMode == EtrnListMode.Outgoing ? "ЭТрН исходящие" : "ЭТрН входящие";
            lblSection.Text = title + " (" + count + ")";
            if (lblEmptyHint != null)
            {
                lblEmptyHint.Visible = count == 0;
                lblEmptyHint.Text = _listMode == EtrnListMode.Incoming
                    ? "Нет входящих документов по текущему фильтру."
                    : "Нет исходящих документов. Нажмите «Создать».";
                if (count == 0)
                    lblEmptyHint.BringToFront();
                else
                    dgvDocs.BringToFront();
            }
        }

        /// <summary>
        /// In outgoing mode, Create is shown at x=234 and Open sits to its right at 460; in
        /// incoming mode Create is hidden and Open moves left into the 234 slot, labelled "open /
        /// accept".
        /// </summary>
        private void ApplyListModeUi()
        {
            bool outgoing = _listMode == EtrnListMode.Outgoing;
            SetNavActive(btnNavEtrnOut, outgoing);
            SetNavActive(btnNavEtrnIn, !outgoing);

            btnNew.Visible = outgoing;
            btnNew.Enabled = outgoing;
            btnOpen.Text = outgoing ? "Открыть" : "Открыть / принять";
            btnRefresh.Location = new Point(8, 4);
            btnNew.Location = new Point(234, 4);
            btnOpen.Location = new Point(outgoing ? 460 : 234, 4);

            if (chbHideCompleted != null)
                chbHideCompleted.Visible = !outgoing;
        }

        /// <summary>
        /// The active colour matches the designer's initial incoming button, and the inactive
        /// colour matches the nav panel background, so an inactive button blends into the panel. A
        /// new Font is built on every call.
        /// </summary>
        private static void SetNavActive(Button button, bool active)
        {
            button.Font = active
                ? new Font("Segoe UI", 9.75f, FontStyle.Bold)
                : new Font("Segoe UI", 9.75f, FontStyle.Regular);
            button.BackColor = active
                ? Color.FromArgb(14, 116, 144)
                : Color.FromArgb(32, 42, 58);
        }

        /// <summary>
        /// Mode switches only re-filter the list already loaded; no platform call is made.
        /// </summary>
        private void btnNavEtrnOut_Click(object sender, EventArgs e)
        {
            if (_listMode == EtrnListMode.Outgoing)
                return;
            _listMode = EtrnListMode.Outgoing;
            ApplyListModeUi();
            ApplyListFilter();
        }

        private void btnNavEtrnIn_Click(object sender, EventArgs e)
        {
            if (_listMode == EtrnListMode.Incoming)
                return;
            _listMode = EtrnListMode.Incoming;
            ApplyListModeUi();
            ApplyListFilter();
        }

        /// <summary>
        /// Re-filters on every keystroke against the cached `_allRows`.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            ApplyListFilter();
        }

        private void chbHideCompleted_CheckedChanged(object sender, EventArgs e)
        {
            _hideCompleted = chbHideCompleted.Checked;
            ApplyListFilter();
        }

        /// <summary>
        /// Works because the grid is bound to `_rows`, so each row's `DataBoundItem` is the
        /// `EtrnListRow` itself.
        /// </summary>
        private EtrnListRow SelectedRow()
        {
            if (dgvDocs.CurrentRow == null)
                return null;
            return dgvDocs.CurrentRow.DataBoundItem as EtrnListRow;
        }

        private EtrnOutDoc SelectedDoc()
        {
            return SelectedRow()?.LocalDoc;
        }

        /// <summary>
        /// A null doc becomes a new outgoing draft. Documents with a platform id must be refreshed
        /// from the platform before editing, and without a token they cannot be opened at all.
        /// </summary>
        private void OpenEdit(EtrnOutDoc doc, EtrnPartyRole role = EtrnPartyRole.Unknown, string preferredTitleType = null)
        {
            if (doc == null)
                doc = CreateNewDoc();

            if (doc.PlatformEtrnId != null)
            {
                if (!_authOk)
                {
                    AppLogs.ShowWarning("ЭПД: Документ есть на платформе (id=" + doc.PlatformEtrnId.Value + "), но нет подключения к ЭПД."
                        + Environment.NewLine + "Откройте модуль после успешного входа.");
                    return;
                }

                // The wait cursor is cleared in `finally`, so it is also reset when the hydrate
                // call throws or returns early.
                UseWaitCursor = true;
                try
                {
                    var load = _workflow.HydrateFromPlatform(doc, role);
                    if (!load.Ok)
                    {
                        AppLogs.ShowWarning("ЭПД: Не удалось загрузить документ с платформы (id=" + doc.PlatformEtrnId.Value + ")." + Environment.NewLine + load.Error);
                        return;
                    }
                }
                finally
                {
                    UseWaitCursor = false;
                }
            }

            // The editor dialogs are modal, so `Reload` runs after they close and picks up any
            // saved or sent changes.
            OpenTitleByRoleOrType(doc, role, preferredTitleType);
            Reload();
        }

        /// <summary>
        /// An explicit title type always wins. Otherwise Consignee and Carrier get their own paths,
        /// and every other role, including Unknown, gets the default title type.
        /// </summary>
        private void OpenTitleByRoleOrType(EtrnOutDoc doc, EtrnPartyRole role, string preferredTitleType)
        {
            string titleType = preferredTitleType;
            if (string.IsNullOrWhiteSpace(titleType))
            {
                if (role == EtrnPartyRole.Consignee)
                    titleType = "1110341v5.01";
                else if (role == EtrnPartyRole.Carrier)
                {
                    // The carrier needs a choice between two titles, so it has its own resolver
                    // and returns directly.
                    OpenCarrierTitle(doc);
                    return;
                }
                else
                    titleType = "1110339v5.01";
            }

            OpenTitleByType(doc, titleType);
        }

        /// <summary>
        /// Maps the title type to a kind and opens the matching modal editor. T1, or Unknown with a
        /// blank type, opens the main editor. An unknown non-blank type only shows an "not
        /// supported" message.
        /// </summary>
        private void OpenTitleByType(EtrnOutDoc doc, string titleType)
        {
            EtrnTitleKind kind = EtrnTitleCatalog.DetectKind(titleType);
            if (kind == EtrnTitleKind.T1 || (kind == EtrnTitleKind.Unknown && string.IsNullOrWhiteSpace(titleType)))
            {
                using (var frm = new fEtrnEdit(doc, _workflow, _authOk))
                {
                    frm.ShowDialog(this);
                }
                return;
            }

            if (kind == EtrnTitleKind.T3)
            {
                // T3 is prefilled from the T1 form data; the destination address comes from our
                // own site only when every destination field is still empty.
                var prefillT3 = EtrnT3FormData.PrefillFromT1(doc.Form, null);
                PrefillT3AddressIfEmpty(prefillT3);
                using (var frmT3 = new fEtrnT3Edit(doc, _workflow, _authOk, prefillT3))
                {
                    frmT3.ShowDialog(this);
                }
                return;
            }

            if (kind == EtrnTitleKind.T2 || kind == EtrnTitleKind.T4)
            {
                // T2 and T4 share one carrier editor; the flag and prefill method pick which of
                // the two it fills.
                bool t2 = kind == EtrnTitleKind.T2;
                var prefillCarrier = t2
                    ? EtrnCarrierTitleFormData.PrefillT2(doc.Form, null)
                    : EtrnCarrierTitleFormData.PrefillT4(doc.Form, null);
                using (var frmCarrier = new fEtrnCarrierTitleEdit(doc, _workflow, _authOk, t2, prefillCarrier))
                {
                    frmCarrier.ShowDialog(this);
                }
                return;
            }

            AppLogs.ShowInfo("ЭПД: Титул «" + EtrnTitleCatalog.DisplayName(titleType) + "» пока не поддерживается в модуле." + Environment.NewLine
                + "Тип: " + titleType);
        }

        /// <summary>
        /// First asks the platform for the next carrier title when the document is on the platform
        /// and a token exists. If that is not possible or fails, the user chooses: Yes means T2, No
        /// means T4, and Cancel opens nothing.
        /// </summary>
        private void OpenCarrierTitle(EtrnOutDoc doc)
        {
            string titleType = null;
            if (doc.PlatformEtrnId != null && _authOk)
            {
                var resolved = _workflow.ResolveCarrierNextTitle(doc.PlatformEtrnId.Value);
                if (resolved.Ok)
                    titleType = resolved.Data;
            }

            if (string.IsNullOrEmpty(titleType))
            {
                string prompt = "Какой титул перевозчика оформить?" + Environment.NewLine
                    + Environment.NewLine
                    + "Да — T2 (приём на погрузке)" + Environment.NewLine
                    + "Нет — T4 (выдача на выгрузке)" + Environment.NewLine
                    + "Отмена — закрыть";
                AppLogs.Info("ЭПД: " + prompt);
                DialogResult more = MessageBox.Show(this, prompt, this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                AppLogs.Info("ЭПД: Выбор титула перевозчика: " + more.ToString());
                if (more == DialogResult.Cancel)
                    return;
                titleType = more == DialogResult.Yes ? "1110340v5.01" : "1110342v5.01";
            }

            OpenTitleByType(doc, titleType);
        }

        /// <summary>
        /// Builds an empty T1 draft and prefills the shipper fields from the current object and
        /// organisation.
        /// </summary>
        private EtrnOutDoc CreateNewDoc()
        {
            var doc = new EtrnOutDoc
            {
                Form = new EtrnT1FormData(),
                OperType = 1005
            };
            PrefillFromSettings(doc.Form);
            return doc;
        }

        /// <summary>
        /// Fills only blank fields, with organisation data first, then the object's own data for
        /// anything still blank, and finally the context INN in the МЧД case; a value the form
        /// already has is never overwritten.
        /// </summary>
        private static void PrefillFromSettings(EtrnT1FormData form)
        {
            if (form == null)
                return;

            Object_v3 currentObject = EpdModule.CurrentContext?.Object;
            Organization_v3 org = null;
            if (currentObject != null && currentObject.OrganizationID > 0)
            {
                // Loads organisations into the shared cache only when it is empty, then matches by
                // the object's organisation id.
                if (TeltaRexData.Organizations == null || TeltaRexData.Organizations.Count == 0)
                    Organization_v3.GetOrganizations();
                org = TeltaRexData.Organizations?.FirstOrDefault(o => o.ID == currentObject.OrganizationID);
            }

            if (org != null)
            {
                if (string.IsNullOrWhiteSpace(form.GoName))
                    form.GoName = org.DisplayName ?? "";
                if (string.IsNullOrWhiteSpace(form.GoInn) && !string.IsNullOrWhiteSpace(org.IdentityNumber))
                    form.GoInn = org.IdentityNumber;
                if (string.IsNullOrWhiteSpace(form.GoKpp) && !string.IsNullOrWhiteSpace(org.TaxNumber))
                    form.GoKpp = org.TaxNumber;
                if (string.IsNullOrWhiteSpace(form.GoPhone) && !string.IsNullOrWhiteSpace(org.Phone))
                    form.GoPhone = org.Phone;
                if (string.IsNullOrWhiteSpace(form.GoEmail) && !string.IsNullOrWhiteSpace(org.Email))
                    form.GoEmail = org.Email;
            }

            if (currentObject != null)
            {
                if (string.IsNullOrWhiteSpace(form.GoName))
                    form.GoName = currentObject.DisplayName ?? "";

                // КПП подставляем только если TaxNumber длиной 9 символов
                if (string.IsNullOrWhiteSpace(form.GoKpp)
                    && !string.IsNullOrWhiteSpace(currentObject.TaxNumber)
                    && currentObject.TaxNumber.Trim().Length == 9)
                    form.GoKpp = currentObject.TaxNumber.Trim();

                // ИНН — только если TaxNumber длиной 10 или 12 символов
                if (string.IsNullOrWhiteSpace(form.GoInn)
                    && !string.IsNullOrWhiteSpace(currentObject.TaxNumber))
                {
                    // The object's tax number is checked by trimmed length: 9 characters fills
                    // КПП, 10 or 12 fills ИНН; any other length fills neither.
                    string tn = currentObject.TaxNumber.Trim();
                    if (tn.Length == 10 || tn.Length == 12)
                        form.GoInn = tn;
                }

                // The load address comes from the object's address, falling back to the
                // organisation's, and is parsed into the form's address parts.
                string siteAddr = OurSiteAddress(currentObject, org);
                if (!string.IsNullOrWhiteSpace(siteAddr))
                    EtrnAddressParser.ApplyToLoadAddress(form, siteAddr);
            }

            // The context INN is used only when both org and object left ИНН blank and the context
            // is flagged `IsMCHD`.
            if (string.IsNullOrWhiteSpace(form.GoInn))
            {
                if (EpdModule.CurrentContext?.IsMCHD == true
                    && !string.IsNullOrWhiteSpace(EpdModule.CurrentContext.Inn))
                    form.GoInn = EpdModule.CurrentContext.Inn;
            }
        }

        /// <summary>
        /// Does nothing if any destination address field is already set, so a partly filled address
        /// is never mixed with site data.
        /// </summary>
        private static void PrefillT3AddressIfEmpty(EtrnT3FormData form)
        {
            if (form == null)
                return;
            if (!string.IsNullOrWhiteSpace(form.DestRegionCode)
                || !string.IsNullOrWhiteSpace(form.DestSettlement)
                || !string.IsNullOrWhiteSpace(form.DestStreet)
                || !string.IsNullOrWhiteSpace(form.DestAddressText)
                || !string.IsNullOrWhiteSpace(form.DestIndex)
                || !string.IsNullOrWhiteSpace(form.DestDistrict)
                || !string.IsNullOrWhiteSpace(form.DestHouse))
                return;

            Object_v3 currentObject = EpdModule.CurrentContext?.Object;
            Organization_v3 org = null;
            if (currentObject != null && currentObject.OrganizationID > 0)
            {
                if (TeltaRexData.Organizations == null || TeltaRexData.Organizations.Count == 0)
                    Organization_v3.GetOrganizations();
                org = TeltaRexData.Organizations?.FirstOrDefault(o => o.ID == currentObject.OrganizationID);
            }

            string siteAddr = OurSiteAddress(currentObject, org);
            if (!string.IsNullOrWhiteSpace(siteAddr))
                EtrnAddressParser.ApplyToT3DestAddress(form, siteAddr);
        }

        /// <summary>
        /// Preference order: the object's address, then the organisation's business address, then
        /// its general address; returns "" when none is set, which callers treat as "no address".
        /// </summary>
        private static string OurSiteAddress(Object_v3 obj, Organization_v3 org)
        {
            if (obj != null && !string.IsNullOrWhiteSpace(obj.Address))
                return obj.Address.Trim();

            string orgAddr = org?.AddressBusiness ?? org?.Address;
            if (!string.IsNullOrWhiteSpace(orgAddr))
                return orgAddr.Trim();

            return "";
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Reload();
        }

        /// <summary>
        /// Also guarded in code, even though `ApplyListModeUi` hides the button outside outgoing
        /// mode.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (_listMode != EtrnListMode.Outgoing)
            {
                AppLogs.ShowInfo("ЭПД: Создание новой ЭТрН доступно только во вкладке «Исходящие».");
                return;
            }
            OpenEdit(CreateNewDoc());
        }

        /// <summary>
        /// Rows without a local document cannot be opened; the row's own role is passed so the
        /// editor choice fits our side of the waybill.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            EtrnListRow row = SelectedRow();
            EtrnOutDoc doc = row?.LocalDoc;
            if (doc == null)
            {
                AppLogs.ShowInfo("ЭПД: Выберите документ в списке.");
                return;
            }
            OpenEdit(doc, row?.OurRole ?? EtrnPartyRole.Unknown);
        }

        private void dgvDocs_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row, so header double-clicks are ignored.
            if (e.RowIndex < 0)
                return;
            var row = SelectedRow();
            if (row?.LocalDoc != null)
                OpenEdit(row.LocalDoc, row.OurRole);
        }

        /// <summary>
        /// The actions item is enabled only when a token exists and the selected row's document has
        /// a platform id; `tsmiActions_Click` repeats the platform-id check.
        /// </summary>
        private void cmsDocs_Opening(object sender, CancelEventArgs e)
        {
            EtrnListRow row = SelectedRow();
            bool onPlatform = row?.LocalDoc != null && row.LocalDoc.PlatformEtrnId != null;
            tsmiActions.Enabled = _authOk && onPlatform;
        }

        /// <summary>
        /// Fetches the actions the platform allows for this document and lets the user pick one. A
        /// picked action with a title type opens that title; one without a title type falls back to
        /// opening by role.
        /// </summary>
        private void tsmiActions_Click(object sender, EventArgs e)
        {
            EtrnListRow row = SelectedRow();
            EtrnOutDoc doc = row?.LocalDoc;
            if (doc == null || doc.PlatformEtrnId == null)
            {
                AppLogs.ShowInfo("ЭПД: Выберите документ в Платформе.");
                return;
            }

            UseWaitCursor = true;
            EpdApiResult<System.Collections.Generic.List<EtrnActionItem>> actions;
            try
            {
                actions = _workflow.FetchAvailableActions(doc.PlatformEtrnId.Value);
            }
            finally
            {
                UseWaitCursor = false;
            }

            if (!actions.Ok)
            {
                AppLogs.ShowWarning("ЭПД: " + (actions.Error ?? "Не удалось получить действия."));
                return;
            }

            // A null list is treated as empty, so both cases give the same "no actions" message.
            var list = actions.Data ?? new System.Collections.Generic.List<EtrnActionItem>();
            if (list.Count == 0)
            {
                AppLogs.ShowInfo("ЭПД: Платформа не вернула доступных действий (документ закрыт или действий нет).");
                return;
            }

            EtrnActionItem picked = EpdActionsPicker.Pick(this, list);
            if (picked == null)
                return;
            if (string.IsNullOrWhiteSpace(picked.TitleType))
            {
                AppLogs.ShowInfo("ЭПД: Действие получено, но тип титула не распознан:" + Environment.NewLine
                    + picked.Label + Environment.NewLine + picked.Raw + Environment.NewLine + Environment.NewLine
                    + "Откроем документ по роли.");
                OpenEdit(doc, row.OurRole);
                return;
            }

            OpenEdit(doc, row.OurRole, picked.TitleType);
        }

        /// <summary>
        /// Only a right-click on a real column header opens the menu; it is rebuilt each time, so
        /// the check marks show the current column visibility.
        /// </summary>
        private void dgvDocs_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.ColumnIndex < 0)
                return;

            cmsColumns.Items.Clear();
            AddColumnToggle(colId, "Local ID");
            AddColumnToggle(colPlatformId, "ID у оператора");
            cmsColumns.Show(Cursor.Position);
        }

        /// <summary>
        /// The column is kept in `Tag`. With `CheckOnClick`, the item toggles `Checked` before
        /// `Click` fires, so the handler applies the new state to `Visible`.
        /// </summary>
        private void AddColumnToggle(DataGridViewColumn column, string title)
        {
            var item = new ToolStripMenuItem(title)
            {
                Checked = column.Visible,
                CheckOnClick = true,
                Tag = column
            };
            item.Click += (s, _) =>
            {
                var mi = s as ToolStripMenuItem;
                if (mi != null)
                {
                    var col = mi.Tag as DataGridViewColumn;
                    if (col != null)
                        col.Visible = mi.Checked;
                }
            };
            cmsColumns.Items.Add(item);
        }

        /// <summary>
        /// The copy rules match `lblEdoId_MouseClick`: the stored Gid is preferred, otherwise the
        /// label text minus its prefix is used, and a value starting with "—" is refused.
        /// </summary>
        private void tsmiCopyEdoId_Click(object sender, EventArgs e)
        {
            string gid = !string.IsNullOrWhiteSpace(_edoGid) ? _edoGid : (lblEdoId.Text ?? "").Replace("ЭДО ИД:", "").Trim();
            // Rejects the "— (id N)" label form; for example, "ЭДО ИД: — (id 42)" becomes "— (id
            // 42)", which starts with "—", so nothing is copied.
            if (string.IsNullOrWhiteSpace(gid) || gid == "—" || gid.StartsWith("—", StringComparison.Ordinal))
            {
                AppLogs.ShowInfo("ЭПД: ЭДО ИД ещё не определён.");
                return;
            }
            Clipboard.SetText(gid);
        }

        private void tsmiCopyToken_Click(object sender, EventArgs e)
        {
            string token = _accessToken ?? _workflow.Auth.AccessToken;
            if (string.IsNullOrWhiteSpace(token))
            {
                AppLogs.ShowInfo("ЭПД: Токен ещё не получен.");
                return;
            }
            Clipboard.SetText(token);
        }

        /// <summary>
        /// Left clicks are ignored; a right or middle click copies the ЭДО ИД.
        /// </summary>
        private void lblEdoId_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                return;

            string gid = !string.IsNullOrWhiteSpace(_edoGid) ? _edoGid : (lblEdoId.Text ?? "").Replace("ЭДО ИД:", "").Trim();
            if (string.IsNullOrWhiteSpace(gid) || gid == "—" || gid.StartsWith("—", StringComparison.Ordinal))
            {
                AppLogs.ShowInfo("ЭПД: ЭДО ИД ещё не определён.");
                return;
            }
            Clipboard.SetText(gid);
        }

        /// <summary>
        /// A non-left click copies the full tariff text or error kept in `_tariffDetails`, or the
        /// label caption when there is none.
        /// </summary>
        private void lblTarif_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                return;

            string raw = !string.IsNullOrWhiteSpace(_tariffDetails) ? _tariffDetails : (lblTarif.Text ?? "").Trim();
            if (string.IsNullOrWhiteSpace(raw))
            {
                AppLogs.ShowInfo("ЭПД: Нет данных по тарифу.");
                return;
            }

            Clipboard.SetText(raw);
        }

        /// <summary>
        /// A non-left click copies the access token, with the same fallback order as
        /// `tsmiCopyToken_Click`.
        /// </summary>
        private void lblAuth_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                return;

            string token = _accessToken ?? _workflow.Auth.AccessToken;
            if (string.IsNullOrWhiteSpace(token))
            {
                AppLogs.ShowInfo("ЭПД: Токен ещё не получен.");
                return;
            }

            Clipboard.SetText(token);
        }

        /// <summary>
        /// Disposes the container that owns the context menus and tooltip before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the form out as a 3-row by 2-column grid: a full-width info strip, a nav panel
        /// spanning the two lower rows on the left, and the toolbar with grid above the bottom
        /// buttons on the right. The initial incoming look set here must stay in line with the
        /// `_listMode` and `_hideCompleted` defaults.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tlpRoot = new TableLayoutPanel();
            pnlInfo = new Panel();
            flpInfo = new FlowLayoutPanel();
            lblSelectedEpd = new Label();
            lblObject = new Label();
            lblCurrentCert = new Label();
            lblCertDate = new Label();
            lblEdoId = new Label();
            lblTarif = new Label();
            lblAuth = new Label();
            pnlNav = new Panel();
            btnNavEtrnIn = new Button();
            btnNavEtrnOut = new Button();
            lblNavTitle = new Label();
            tlpContent = new TableLayoutPanel();
            pnlToolbar = new Panel();
            chbHideCompleted = new CheckBox();
            txtSearch = new TextBox();
            lblSection = new Label();
            pnlGrid = new Panel();
            dgvDocs = new DataGridView();
            lblEmptyHint = new Label();
            colId = new DataGridViewTextBoxColumn();
            colDocNumber = new DataGridViewTextBoxColumn();
            colNumber = new DataGridViewTextBoxColumn();
            colRole = new DataGridViewTextBoxColumn();
            colStatus = new DataGridViewTextBoxColumn();
            colPlatformId = new DataGridViewTextBoxColumn();
            colSale = new DataGridViewTextBoxColumn();
            colCreated = new DataGridViewTextBoxColumn();
            cmsDocs = new ContextMenuStrip(components);
            tsmiActions = new ToolStripMenuItem();
            pBottom = new Panel();
            btnRefresh = new Button();
            btnOpen = new Button();
            btnNew = new Button();
            cmsColumns = new ContextMenuStrip(components);
            toolTipMain = new ToolTip(components);
            tlpRoot.SuspendLayout();
            pnlInfo.SuspendLayout();
            flpInfo.SuspendLayout();
            pnlNav.SuspendLayout();
            tlpContent.SuspendLayout();
            pnlToolbar.SuspendLayout();
            pnlGrid.SuspendLayout();
            ((ISupportInitialize)dgvDocs).BeginInit();
            cmsDocs.SuspendLayout();
            pBottom.SuspendLayout();
            SuspendLayout();

            // tlpRoot
            tlpRoot.ColumnCount = 2;
            tlpRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tlpRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpRoot.Controls.Add(pnlInfo, 0, 0);
            tlpRoot.Controls.Add(pnlNav, 0, 1);
            tlpRoot.Controls.Add(tlpContent, 1, 1);
            tlpRoot.Controls.Add(pBottom, 1, 2);
            tlpRoot.Dock = DockStyle.Fill;
            tlpRoot.Location = new Point(0, 0);
            tlpRoot.Margin = new Padding(0);
            tlpRoot.Name = "tlpRoot";
            tlpRoot.RowCount = 3;
            tlpRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            tlpRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 62F));
            tlpRoot.Size = new Size(1080, 620);
            tlpRoot.TabIndex = 0;

            // pnlInfo
            pnlInfo.BackColor = Color.FromArgb(245, 246, 248);
            tlpRoot.SetColumnSpan(pnlInfo, 2);
            pnlInfo.Controls.Add(flpInfo);
            pnlInfo.Dock = DockStyle.Fill;
            pnlInfo.Location = new Point(0, 0);
            pnlInfo.Margin = new Padding(0);
            pnlInfo.Name = "pnlInfo";
            pnlInfo.Padding = new Padding(8, 4, 8, 4);
            pnlInfo.Size = new Size(1080, 56);
            pnlInfo.TabIndex = 0;

            // flpInfo
            flpInfo.Controls.Add(lblSelectedEpd);
            flpInfo.Controls.Add(lblObject);
            flpInfo.Controls.Add(lblCurrentCert);
            flpInfo.Controls.Add(lblCertDate);
            flpInfo.Controls.Add(lblEdoId);
            flpInfo.Controls.Add(lblTarif);
            flpInfo.Controls.Add(lblAuth);
            flpInfo.Dock = DockStyle.Fill;
            flpInfo.Location = new Point(8, 4);
            flpInfo.Name = "flpInfo";
            flpInfo.Size = new Size(1064, 48);
            flpInfo.TabIndex = 0;

            // lblSelectedEpd
            lblSelectedEpd.AutoSize = true;
            lblSelectedEpd.BackColor = Color.Gainsboro;
            lblSelectedEpd.BorderStyle = BorderStyle.FixedSingle;
            lblSelectedEpd.Cursor = Cursors.Hand;
            lblSelectedEpd.Location = new Point(0, 1);
            lblSelectedEpd.Margin = new Padding(0, 1, 5, 1);
            lblSelectedEpd.Name = "lblSelectedEpd";
            lblSelectedEpd.Padding = new Padding(4, 6, 4, 6);
            lblSelectedEpd.Size = new Size(44, 33);
            lblSelectedEpd.TabIndex = 7;
            lblSelectedEpd.Text = "ЭПД";
            lblSelectedEpd.TextAlign = ContentAlignment.MiddleLeft;
            lblSelectedEpd.Click += new EventHandler(lblSelectedEpd_Click);

            // lblObject
            lblObject.AutoSize = true;
            lblObject.BackColor = Color.Gainsboro;
            lblObject.BorderStyle = BorderStyle.FixedSingle;
            lblObject.Location = new Point(49, 1);
            lblObject.Margin = new Padding(0, 1, 5, 1);
            lblObject.Name = "lblObject";
            lblObject.Padding = new Padding(4, 6, 4, 6);
            lblObject.Size = new Size(66, 33);
            lblObject.TabIndex = 0;
            lblObject.Text = "Объект";
            lblObject.TextAlign = ContentAlignment.MiddleLeft;

            // lblCurrentCert
            lblCurrentCert.AutoSize = true;
            lblCurrentCert.BackColor = Color.Gainsboro;
            lblCurrentCert.BorderStyle = BorderStyle.FixedSingle;
            lblCurrentCert.Location = new Point(71, 1);
            lblCurrentCert.Margin = new Padding(0, 1, 5, 1);
            lblCurrentCert.Name = "lblCurrentCert";
            lblCurrentCert.Padding = new Padding(4, 6, 4, 6);
            lblCurrentCert.Size = new Size(166, 33);
            lblCurrentCert.TabIndex = 1;
            lblCurrentCert.Text = "Сертификат не выбран";
            lblCurrentCert.TextAlign = ContentAlignment.MiddleLeft;

            // lblCertDate
            lblCertDate.AutoSize = true;
            lblCertDate.BackColor = Color.Gainsboro;
            lblCertDate.BorderStyle = BorderStyle.FixedSingle;
            lblCertDate.Location = new Point(242, 1);
            lblCertDate.Margin = new Padding(0, 1, 5, 1);
            lblCertDate.Name = "lblCertDate";
            lblCertDate.Padding = new Padding(4, 6, 4, 6);
            lblCertDate.Size = new Size(129, 33);
            lblCertDate.TabIndex = 2;
            lblCertDate.Text = "Действителен до:";
            lblCertDate.TextAlign = ContentAlignment.MiddleLeft;

            // lblEdoId
            lblEdoId.AutoSize = true;
            lblEdoId.BackColor = Color.DarkOrange;
            lblEdoId.BorderStyle = BorderStyle.FixedSingle;
            lblEdoId.Cursor = Cursors.Hand;
            lblEdoId.Location = new Point(376, 1);
            lblEdoId.Margin = new Padding(0, 1, 5, 1);
            lblEdoId.Name = "lblEdoId";
            lblEdoId.Padding = new Padding(4, 6, 4, 6);
            lblEdoId.Size = new Size(73, 33);
            lblEdoId.TabIndex = 3;
            lblEdoId.Text = "ЭДО ИД";
            lblEdoId.TextAlign = ContentAlignment.MiddleLeft;
            lblEdoId.MouseClick += new MouseEventHandler(lblEdoId_MouseClick);

            // lblTarif
            lblTarif.AutoSize = true;
            lblTarif.BackColor = Color.YellowGreen;
            lblTarif.BorderStyle = BorderStyle.FixedSingle;
            lblTarif.Cursor = Cursors.Hand;
            lblTarif.Location = new Point(454, 1);
            lblTarif.Margin = new Padding(0, 1, 5, 1);
            lblTarif.Name = "lblTarif";
            lblTarif.Padding = new Padding(4, 6, 4, 6);
            lblTarif.Size = new Size(113, 33);
            lblTarif.TabIndex = 4;
            lblTarif.Text = "Тариф";
            lblTarif.TextAlign = ContentAlignment.MiddleLeft;
            lblTarif.MouseClick += new MouseEventHandler(lblTarif_MouseClick);

            // lblAuth
            lblAuth.AutoSize = true;
            lblAuth.BackColor = Color.Gainsboro;
            lblAuth.BorderStyle = BorderStyle.FixedSingle;
            lblAuth.Cursor = Cursors.Hand;
            lblAuth.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblAuth.ForeColor = Color.Black;
            lblAuth.Location = new Point(572, 1);
            lblAuth.Margin = new Padding(0, 1, 5, 1);
            lblAuth.Name = "lblAuth";
            lblAuth.Padding = new Padding(4, 6, 4, 6);
            lblAuth.Size = new Size(55, 33);
            lblAuth.TabIndex = 5;
            lblAuth.Text = "Токен";
            lblAuth.TextAlign = ContentAlignment.MiddleLeft;
            lblAuth.MouseClick += new MouseEventHandler(lblAuth_MouseClick);

            // pnlNav
            pnlNav.BackColor = Color.FromArgb(32, 42, 58);
            pnlNav.Controls.Add(btnNavEtrnOut);
            pnlNav.Controls.Add(btnNavEtrnIn);
            pnlNav.Controls.Add(lblNavTitle);
            pnlNav.Dock = DockStyle.Fill;
            pnlNav.Location = new Point(0, 56);
            pnlNav.Margin = new Padding(0);
            pnlNav.Name = "pnlNav";
            pnlNav.Padding = new Padding(0, 8, 0, 8);
            tlpRoot.SetRowSpan(pnlNav, 2);
            pnlNav.Size = new Size(200, 564);
            pnlNav.TabIndex = 1;

            // btnNavEtrnIn
            btnNavEtrnIn.BackColor = Color.FromArgb(14, 116, 144);
            btnNavEtrnIn.Cursor = Cursors.Hand;
            btnNavEtrnIn.Dock = DockStyle.Top;
            btnNavEtrnIn.FlatAppearance.BorderSize = 0;
            btnNavEtrnIn.FlatStyle = FlatStyle.Flat;
            btnNavEtrnIn.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            btnNavEtrnIn.ForeColor = Color.White;
            btnNavEtrnIn.Location = new Point(0, 48);
            btnNavEtrnIn.Name = "btnNavEtrnIn";
            btnNavEtrnIn.Padding = new Padding(14, 0, 8, 0);
            btnNavEtrnIn.Size = new Size(200, 40);
            btnNavEtrnIn.TabIndex = 1;
            btnNavEtrnIn.Text = "ЭТрН входящие";
            btnNavEtrnIn.TextAlign = ContentAlignment.MiddleLeft;
            btnNavEtrnIn.UseVisualStyleBackColor = false;
            btnNavEtrnIn.Click += new EventHandler(btnNavEtrnIn_Click);

            // btnNavEtrnOut
            btnNavEtrnOut.BackColor = Color.FromArgb(32, 42, 58);
            btnNavEtrnOut.Cursor = Cursors.Hand;
            btnNavEtrnOut.Dock = DockStyle.Top;
            btnNavEtrnOut.FlatAppearance.BorderSize = 0;
            btnNavEtrnOut.FlatStyle = FlatStyle.Flat;
            btnNavEtrnOut.Font = new Font("Segoe UI", 9.75F);
            btnNavEtrnOut.ForeColor = Color.White;
            btnNavEtrnOut.Location = new Point(0, 88);
            btnNavEtrnOut.Name = "btnNavEtrnOut";
            btnNavEtrnOut.Padding = new Padding(14, 0, 8, 0);
            btnNavEtrnOut.Size = new Size(200, 40);
            btnNavEtrnOut.TabIndex = 2;
            btnNavEtrnOut.Text = "ЭТрН исходящие";
            btnNavEtrnOut.TextAlign = ContentAlignment.MiddleLeft;
            btnNavEtrnOut.UseVisualStyleBackColor = false;
            btnNavEtrnOut.Click += new EventHandler(btnNavEtrnOut_Click);

            // lblNavTitle
            lblNavTitle.Dock = DockStyle.Top;
            lblNavTitle.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            lblNavTitle.ForeColor = Color.White;
            lblNavTitle.Location = new Point(0, 8);
            lblNavTitle.Name = "lblNavTitle";
            lblNavTitle.Padding = new Padding(14, 6, 8, 12);
            lblNavTitle.Size = new Size(200, 40);
            lblNavTitle.TabIndex = 0;
            lblNavTitle.Text = "ЭПД";

            // tlpContent
            tlpContent.ColumnCount = 1;
            tlpContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpContent.Controls.Add(pnlToolbar, 0, 0);
            tlpContent.Controls.Add(pnlGrid, 0, 1);
            tlpContent.Dock = DockStyle.Fill;
            tlpContent.Location = new Point(200, 56);
            tlpContent.Margin = new Padding(0);
            tlpContent.Name = "tlpContent";
            tlpContent.Padding = new Padding(16, 10, 16, 8);
            tlpContent.RowCount = 2;
            tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 72F));
            tlpContent.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpContent.Size = new Size(880, 502);
            tlpContent.TabIndex = 2;

            // pnlToolbar
            pnlToolbar.Controls.Add(chbHideCompleted);
            pnlToolbar.Controls.Add(txtSearch);
            pnlToolbar.Controls.Add(lblSection);
            pnlToolbar.Dock = DockStyle.Fill;
            pnlToolbar.Location = new Point(19, 13);
            pnlToolbar.Name = "pnlToolbar";
            pnlToolbar.Size = new Size(842, 66);
            pnlToolbar.TabIndex = 0;

            // chbHideCompleted
            chbHideCompleted.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chbHideCompleted.AutoSize = true;
            chbHideCompleted.Checked = true;
            chbHideCompleted.CheckState = CheckState.Checked;
            chbHideCompleted.Location = new Point(668, 38);
            chbHideCompleted.Name = "chbHideCompleted";
            chbHideCompleted.Size = new Size(162, 23);
            chbHideCompleted.TabIndex = 3;
            chbHideCompleted.Text = "Скрыть завершённые";
            chbHideCompleted.UseVisualStyleBackColor = true;
            chbHideCompleted.Visible = false;
            chbHideCompleted.CheckedChanged += new EventHandler(chbHideCompleted_CheckedChanged);

            // txtSearch
            txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtSearch.Location = new Point(0, 36);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(650, 26);
            txtSearch.TabIndex = 2;
            toolTipMain.SetToolTip(txtSearch, "Поиск по номеру, ID, роли, статусу");
            txtSearch.TextChanged += new EventHandler(txtSearch_TextChanged);

            // lblSection
            lblSection.AutoSize = true;
            lblSection.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            lblSection.ForeColor = Color.FromArgb(31, 41, 55);
            lblSection.Location = new Point(0, 4);
            lblSection.Name = "lblSection";
            lblSection.Size = new Size(214, 32);
            lblSection.TabIndex = 0;
            lblSection.Text = "ЭТрН входящие";

            // pnlGrid
            pnlGrid.Controls.Add(lblEmptyHint);
            pnlGrid.Controls.Add(dgvDocs);
            pnlGrid.Dock = DockStyle.Fill;
            pnlGrid.Location = new Point(19, 85);
            pnlGrid.Name = "pnlGrid";
            pnlGrid.Size = new Size(842, 406);
            pnlGrid.TabIndex = 1;

            // dgvDocs
            dgvDocs.AllowUserToAddRows = false;
            dgvDocs.AllowUserToDeleteRows = false;
            dgvDocs.BackgroundColor = Color.White;
            dgvDocs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDocs.Columns.AddRange(new DataGridViewColumn[] { colId, colDocNumber, colNumber, colRole, colStatus, colPlatformId, colSale, colCreated });
            dgvDocs.ContextMenuStrip = cmsDocs;
            dgvDocs.Dock = DockStyle.Fill;
            dgvDocs.Location = new Point(0, 0);
            dgvDocs.MultiSelect = false;
            dgvDocs.Name = "dgvDocs";
            dgvDocs.ReadOnly = true;
            dgvDocs.RowHeadersVisible = false;
            dgvDocs.RowHeadersWidth = 51;
            dgvDocs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvDocs.Size = new Size(842, 406);
            dgvDocs.TabIndex = 0;
            dgvDocs.CellDoubleClick += new DataGridViewCellEventHandler(dgvDocs_CellDoubleClick);
            dgvDocs.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dgvDocs_ColumnHeaderMouseClick);

            // lblEmptyHint
            lblEmptyHint.BackColor = Color.White;
            lblEmptyHint.Dock = DockStyle.Fill;
            lblEmptyHint.ForeColor = Color.FromArgb(107, 114, 128);
            lblEmptyHint.Location = new Point(0, 0);
            lblEmptyHint.Name = "lblEmptyHint";
            lblEmptyHint.Size = new Size(842, 406);
            lblEmptyHint.TabIndex = 1;
            lblEmptyHint.Text = "Нет документов";
            lblEmptyHint.TextAlign = ContentAlignment.MiddleCenter;
            lblEmptyHint.Visible = false;

            // colId
            colId.DataPropertyName = "LocalId";
            colId.HeaderText = "Local ID";
            colId.MinimumWidth = 6;
            colId.Name = "colId";
            colId.ReadOnly = true;
            colId.Visible = false;
            colId.Width = 55;

            // colDocNumber
            colDocNumber.DataPropertyName = "DocNumber";
            colDocNumber.HeaderText = "№";
            colDocNumber.MinimumWidth = 6;
            colDocNumber.Name = "colDocNumber";
            colDocNumber.ReadOnly = true;
            colDocNumber.Width = 55;

            // colNumber
            colNumber.DataPropertyName = "Number";
            colNumber.HeaderText = "Номер ТрН";
            colNumber.MinimumWidth = 6;
            colNumber.Name = "colNumber";
            colNumber.ReadOnly = true;
            colNumber.Width = 130;

            // colRole
            colRole.DataPropertyName = "RoleText";
            colRole.HeaderText = "Роль";
            colRole.MinimumWidth = 6;
            colRole.Name = "colRole";
            colRole.ReadOnly = true;
            colRole.Width = 140;

            // colStatus
            colStatus.DataPropertyName = "StatusText";
            colStatus.HeaderText = "Статус";
            colStatus.MinimumWidth = 6;
            colStatus.Name = "colStatus";
            colStatus.ReadOnly = true;
            colStatus.Width = 140;

            // colPlatformId
            colPlatformId.DataPropertyName = "PlatformIdText";
            colPlatformId.HeaderText = "ID у оператора";
            colPlatformId.MinimumWidth = 6;
            colPlatformId.Name = "colPlatformId";
            colPlatformId.ReadOnly = true;
            colPlatformId.Visible = false;
            colPlatformId.Width = 120;

            // colSale
            colSale.DataPropertyName = "SaleDocNumber";
            colSale.HeaderText = "Связь №";
            colSale.MinimumWidth = 6;
            colSale.Name = "colSale";
            colSale.ReadOnly = true;
            colSale.Visible = false;
            colSale.Width = 80;

            // colCreated
            colCreated.DataPropertyName = "DisplayCreated";
            colCreated.HeaderText = "Создан";
            colCreated.MinimumWidth = 6;
            colCreated.Name = "colCreated";
            colCreated.ReadOnly = true;
            colCreated.Width = 140;

            // cmsDocs
            cmsDocs.ImageScalingSize = new Size(20, 20);
            cmsDocs.Items.AddRange(new ToolStripItem[] { tsmiActions });
            cmsDocs.Name = "cmsDocs";
            cmsDocs.Size = new Size(144, 28);
            cmsDocs.Opening += new CancelEventHandler(cmsDocs_Opening);

            // tsmiActions
            tsmiActions.Name = "tsmiActions";
            tsmiActions.Size = new Size(143, 24);
            tsmiActions.Text = "Действия";
            tsmiActions.Click += new EventHandler(tsmiActions_Click);

            // pBottom
            pBottom.BackColor = Color.White;
            pBottom.BorderStyle = BorderStyle.FixedSingle;
            pBottom.Controls.Add(btnOpen);
            pBottom.Controls.Add(btnNew);
            pBottom.Controls.Add(btnRefresh);
            pBottom.Dock = DockStyle.Fill;
            pBottom.Location = new Point(200, 558);
            pBottom.Margin = new Padding(0);
            pBottom.Name = "pBottom";
            pBottom.Size = new Size(880, 62);
            pBottom.TabIndex = 3;

            // btnRefresh
            btnRefresh.BackColor = Color.SteelBlue;
            btnRefresh.Cursor = Cursors.Hand;
            btnRefresh.FlatAppearance.BorderSize = 0;
            btnRefresh.FlatStyle = FlatStyle.Flat;
            btnRefresh.Font = new Font("Century Gothic", 9.75F);
            btnRefresh.ForeColor = Color.White;
            btnRefresh.Location = new Point(8, 4);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(220, 52);
            btnRefresh.TabIndex = 2;
            btnRefresh.Text = "Обновить";
            btnRefresh.UseVisualStyleBackColor = false;
            btnRefresh.Click += new EventHandler(btnRefresh_Click);

            // btnOpen
            btnOpen.BackColor = Color.Gray;
            btnOpen.FlatAppearance.BorderSize = 0;
            btnOpen.FlatStyle = FlatStyle.Flat;
            btnOpen.Font = new Font("Century Gothic", 9.75F);
            btnOpen.ForeColor = Color.White;
            btnOpen.Location = new Point(460, 4);
            btnOpen.Name = "btnOpen";
            btnOpen.Size = new Size(220, 52);
            btnOpen.TabIndex = 1;
            btnOpen.Text = "Открыть";
            btnOpen.UseVisualStyleBackColor = false;
            btnOpen.Click += new EventHandler(btnOpen_Click);

            // btnNew
            btnNew.BackColor = Color.ForestGreen;
            btnNew.FlatAppearance.BorderSize = 0;
            btnNew.FlatStyle = FlatStyle.Flat;
            btnNew.Font = new Font("Century Gothic", 9.75F);
            btnNew.ForeColor = Color.White;
            btnNew.Location = new Point(234, 4);
            btnNew.Name = "btnNew";
            btnNew.Size = new Size(220, 52);
            btnNew.TabIndex = 0;
            btnNew.Text = "Создать";
            btnNew.UseVisualStyleBackColor = false;
            btnNew.Click += new EventHandler(btnNew_Click);

            // cmsColumns
            cmsColumns.ImageScalingSize = new Size(20, 20);
            cmsColumns.Name = "cmsColumns";
            cmsColumns.Size = new Size(61, 4);

            // fEpdMain
            AutoScaleDimensions = new SizeF(8F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1080, 620);
            Controls.Add(tlpRoot);
            Font = new Font("Segoe UI", 8.25F);
            MinimizeBox = false;
            MinimumSize = new Size(900, 480);
            Name = "fEpdMain";
            StartPosition = FormStartPosition.CenterParent;
            Text = "ЭПД";
            Load += new EventHandler(fEpdMain_Load);
            tlpRoot.ResumeLayout(false);
            pnlInfo.ResumeLayout(false);
            flpInfo.ResumeLayout(false);
            flpInfo.PerformLayout();
            pnlNav.ResumeLayout(false);
            tlpContent.ResumeLayout(false);
            pnlToolbar.ResumeLayout(false);
            pnlToolbar.PerformLayout();
            pnlGrid.ResumeLayout(false);
            ((ISupportInitialize)dgvDocs).EndInit();
            cmsDocs.ResumeLayout(false);
            pBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
