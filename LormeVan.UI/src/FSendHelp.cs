/*
 * Lets a user send a support request together with a zip of diagnostic files, along one of two
 * paths chosen by the active user's role. In support mode the user signs in to a portal with login
 * and password, and the subject and description are checked before a token is requested. The
 * support status is then queried, and the archive is submitted as a ticket through LicenseAPI. In
 * every other mode a plain-text message is composed from the sender name, machine name, software
 * version and description, and sent with the zip through Telegram_api.SendDocument. Both paths
 * share the attachment list lbSendFile, which holds AttachmentItem entries, and they use the same
 * sequence: a raw-size check, building the zip in a temp folder, a check of the compressed size,
 * and cleanup in finally. The constructor fixes the role and layout; FSendHelp_Load then resets
 * the list to the mandatory log, config and licence files before the user adds more.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API;

namespace LormeVan.UI
{
    /// <summary>
    /// Modal dialog that closes with DialogResult.OK only after a successful send. Every failure
    /// path logs a message and leaves the form open.
    /// </summary>
    public class FSendHelp : Form
    {
        /// <summary>
        /// Soft limits only change the counter display. Hard limits become the text box MaxLength
        /// and the send-time checks.
        /// </summary>
        private const int MessageSoftLimitCabinet = 2000;
        private const int MessageHardLimitCabinet = 4000;
        /// <summary>
        /// In messenger mode the counter turns orange past 900 characters. The 1024 limit is
        /// applied to the whole composed text, not only to the description.
        /// </summary>
        private const int MessageSoftLimitTelegram = 900;
        private const int MessageHardLimitTelegram = 1024;
        /// <summary>
        /// 10 × 1024 × 1024 = 10,485,760 bytes for the portal and 26,214,400 for the messenger
        /// path. The support-mode user messages state "10 МБ" as literal text.
        /// </summary>
        private const long MaxArchiveBytesCabinet = 10L * 1024 * 1024;
        private const long MaxArchiveBytesTelegram = 25L * 1024 * 1024;
        /// <summary>
        /// This is the cap for each file or folder picked by hand, 5,242,880 bytes. Mandatory files
        /// and checkbox items are not held to it.
        /// </summary>
        private const long MaxExtraItemBytes = 5L * 1024 * 1024;
        /// <summary>
        /// Win32 EM_SETCUEBANNER, which shows grey hint text in an empty edit box.
        /// </summary>
        private const int EmSetCueBanner = 0x1501;

        /// <summary>
        /// CharSet.Unicode marshals the string lParam as a UTF-16 pointer, which is the form the
        /// cue-banner message takes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        /// <summary>
        /// Set once in the constructor from the active user's role. It chooses the send path, the
        /// limits, the labels and which user messages are shown.
        /// </summary>
        private readonly bool isSupportRole;

        /// <summary>
        /// The role is fixed in the constructor, so these three values never change while the form
        /// lives.
        /// </summary>
        private int MessageSoftLimit => isSupportRole ? MessageSoftLimitCabinet : MessageSoftLimitTelegram;
        private int MessageHardLimit => isSupportRole ? MessageHardLimitCabinet : MessageHardLimitTelegram;
        private long MaxArchiveBytes => isSupportRole ? MaxArchiveBytesCabinet : MaxArchiveBytesTelegram;

        /// <summary>
        /// The date is fixed when the form is built, so a form left open past midnight still points
        /// at the previous day's log.
        /// </summary>
        private readonly string logFile = Paths.PathDataApp + "Logs\\" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
        /// <summary>
        /// One of the three mandatory attachments that the Delete key refuses to remove from the
        /// list.
        /// </summary>
        private readonly string licenseFile = Paths.PathDataApp + "uno.lic";
        /// <summary>
        /// These two start at defaults and are overwritten by ResolveConfigAndDevicePaths, both in
        /// the constructor and again on Load.
        /// </summary>
        private string configFile = Paths.PathDataApp + "App.json";
        private string deviceFile = Paths.PathDataApp + "Devices.json";

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpForm;
        private FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSend;
        private Krypton.Toolkit.KryptonButton kbClose;
        private TableLayoutPanel tlpBody;
        private Krypton.Toolkit.KryptonGroupBox kgbAuth;
        private TableLayoutPanel tlpAuth;
        private Label lblNameUser;
        private TextBox tbPatnerName;
        private Label lblTelegramLogin;
        private TextBox tbTelegramLogin;
        private Krypton.Toolkit.KryptonGroupBox kgbTicket;
        private TableLayoutPanel tlpTicket;
        private Label lblSubject;
        private TextBox tbSubject;
        private Label lblPlanFixTaskId;
        private TextBox tbPlanFixTaskId;
        private Label lblNote;
        private Label lblMessageCount;
        private TextBox tbMessage;
        private Krypton.Toolkit.KryptonGroupBox kgbAttachments;
        private TableLayoutPanel tlpAttachments;
        private Label lblProblem;
        private FlowLayoutPanel flpChecks;
        private Krypton.Toolkit.KryptonCheckButton kchbIsDevice;
        private Krypton.Toolkit.KryptonCheckButton kchbIsTemplateReceipt;
        private Krypton.Toolkit.KryptonCheckButton kchbIsLabel;
        private Krypton.Toolkit.KryptonButton btnAddFile;
        private Krypton.Toolkit.KryptonButton btnAddFolder;
        private Label lblInfoFile;
        private ListBox lbSendFile;

        /// <summary>
        /// Builds the controls, then adapts them to the role. The attachment list itself is filled
        /// in FSendHelp_Load, not here.
        /// </summary>
        public FSendHelp()
        {
            InitializeComponent();
            // The role must be known before ApplyRoleLayout and the cue and subject visuals, since
            // all of them branch on it. InitializeComponent comes first because they all touch its
            // controls.
            isSupportRole = CurrentSettings_v2.ActiveUser.Role == ERoleName.Поддержка;
            // Resolved here so that the device checkbox and the display labels already have the
            // right paths before Load, which resolves them again.
            ResolveConfigAndDevicePaths();
            ApplyRoleLayout();
            ApplyFieldCues();
            UpdateSubjectRequiredVisual();
        }

        /// <summary>
        /// Support mode sets the same label, MaxLength and row values the designer gives. Messenger
        /// mode shrinks the form to 520×420, locks the sender fields and hides the subject,
        /// task-number and attachment areas.
        /// </summary>
        private void ApplyRoleLayout()
        {
            if (isSupportRole)
            {
                Text = "Обращение в техподдержку";
                kgbAuth.Values.Heading = "Вход в личный кабинет";
                lblNameUser.Text = "Логин ЛК (email)*";
                lblTelegramLogin.Text = "Пароль ЛК*";
                tbPatnerName.MaxLength = 200;
                tbTelegramLogin.MaxLength = 100;
                // In this mode the second box holds the portal password, so its text is masked.
                tbTelegramLogin.UseSystemPasswordChar = true;
                tbMessage.MaxLength = MessageHardLimitCabinet;
                kgbAttachments.Visible = true;
                tlpBody.RowStyles[0].SizeType = SizeType.Absolute;
                tlpBody.RowStyles[0].Height = 96;
                tlpBody.RowStyles[1].SizeType = SizeType.Percent;
                tlpBody.RowStyles[1].Height = 62;
                tlpBody.RowStyles[2].SizeType = SizeType.Percent;
                tlpBody.RowStyles[2].Height = 38;
            }
            else
            {
                Text = "Сообщение автоматизатору";
                ClientSize = new Size(520, 420);
                kgbAuth.Values.Heading = "Отправитель";
                lblNameUser.Text = "Имя";
                lblTelegramLogin.Text = "Имя ПК";
                // Both sender fields are filled from the active user's display name and the
                // machine name, and the user cannot edit them. SendToAutomatizerTelegram reads
                // them back when it composes the header.
                tbPatnerName.Enabled = false;
                tbTelegramLogin.Enabled = false;
                tbPatnerName.Text = CurrentSettings_v2.ActiveUser.DisplayName;
                tbTelegramLogin.Text = Environment.MachineName;
                tbTelegramLogin.UseSystemPasswordChar = false;
                tbMessage.MaxLength = MessageHardLimitTelegram;

                lblSubject.Visible = false;
                tbSubject.Visible = false;
                lblPlanFixTaskId.Visible = false;
                tbPlanFixTaskId.Visible = false;
                lblMessageCount.Visible = true;

                // This collapses the subject and PlanFix rows. Hiding the controls alone would
                // leave the absolute 22 and 28 pixel rows in place.
                tlpTicket.RowStyles[0].Height = 0f;
                tlpTicket.RowStyles[1].Height = 0f;
                // With the attachment box hidden, the checkboxes and add buttons cannot be used.
                // The messenger archive therefore holds only what Load and
                // EnsureMandatoryFilesInList put in the list.
                kgbAttachments.Visible = false;
                // Row 0 is still Absolute from the designer, so this means 100 pixels. Row 2
                // collapses to zero to drop the attachments box.
                tlpBody.RowStyles[0].Height = 100;
                tlpBody.RowStyles[1].SizeType = SizeType.Percent;
                tlpBody.RowStyles[1].Height = 100;
                tlpBody.RowStyles[2].SizeType = SizeType.Absolute;
                tlpBody.RowStyles[2].Height = 0;
            }
            // Refreshes the counter and the description label for the chosen role. Otherwise the
            // designer text "0 / 2000" would stay until the first keystroke, even in messenger
            // mode, where the soft limit is 900.
            UpdateMessageCounter();
        }

        /// <summary>
        /// Only support mode gets cue text, because the subject and task-number boxes are hidden in
        /// the other mode.
        /// </summary>
        private void ApplyFieldCues()
        {
            if (!isSupportRole) return;
            SetCueBanner(tbSubject, "Кратко, в чём проблема");
            SetCueBanner(tbPlanFixTaskId, "только для продолжения");
            SetCueBanner(tbMessage, "Опишите ситуацию");
        }

        /// <summary>
        /// Static and free of form state, so it works whether or not the box's handle exists yet.
        /// </summary>
        private static void SetCueBanner(TextBox box, string text)
        {
            if (box == null) return;
            // user32 exists only on Windows; elsewhere the boxes stay without cue text.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            if (box.IsHandleCreated)
            {
                // A wParam of 1 keeps the cue visible while the box has focus.
                SendMessage(box.Handle, EmSetCueBanner, (IntPtr)1, text);
                return;
            }
            // Cue text can only be sent to a live window handle, so until then it is applied on
            // HandleCreated. That event also fires if the handle is recreated, so the cue is set
            // again then.
            box.HandleCreated += (s, e) => SendMessage(box.Handle, EmSetCueBanner, (IntPtr)1, text);
        }

        /// <summary>
        /// Wired to TextChanged in InitializeComponent, so the subject's required look follows each
        /// edit of the task number.
        /// </summary>
        private void tbPlanFixTaskId_TextChanged(object sender, EventArgs e)
        {
            UpdateSubjectRequiredVisual();
        }

        /// <summary>
        /// When a task number is present, the subject is shown as optional: the asterisk is
        /// dropped, the label turns grey and the box is tinted. A blank or whitespace-only number
        /// keeps the subject required, which matches the IsNullOrWhiteSpace test in SendToCabinet.
        /// </summary>
        private void UpdateSubjectRequiredVisual()
        {
            if (!isSupportRole) return;
            var fixSet = !string.IsNullOrWhiteSpace(tbPlanFixTaskId.Text);
            lblSubject.Text = fixSet ? "Тема" : "Тема*";
            lblSubject.ForeColor = fixSet ? Color.DimGray : SystemColors.ControlText;
            tbSubject.BackColor = fixSet ? Color.WhiteSmoke : Color.White;
        }

        /// <summary>
        /// Examples: null or blank gives App.json; "app_shop2" gives app_shop2.json and
        /// app_shop2_Devices.json; "main.json" gives main.json and the shared Devices.json.
        /// </summary>
        private void ResolveConfigAndDevicePaths()
        {
            // The value is trimmed first, so " main " becomes main.json.
            string cfg = (AppSettings.configFile_v2 ?? string.Empty).Trim();
            if (string.IsNullOrWhiteSpace(cfg)) cfg = "App.json";
            // The extension test ignores case, so "App.JSON" is kept as it is rather than becoming
            // App.JSON.json.
            if (!cfg.EndsWith(".json", StringComparison.OrdinalIgnoreCase)) cfg += ".json";

            configFile = Paths.PathDataApp + cfg;

            // GetFileNameWithoutExtension also drops any folder part. A value of "sub\app_x.json"
            // gives configFile under sub but a device file named app_x_Devices.json directly in
            // PathDataApp.
            string cfgBaseName = Path.GetFileNameWithoutExtension(cfg) ?? string.Empty;
            // The default "App.json" has base name "App", which lacks the underscore, so it uses
            // the shared Devices.json.
            deviceFile = cfgBaseName.StartsWith("app_", StringComparison.OrdinalIgnoreCase)
                ? Paths.PathDataApp + cfgBaseName + "_Devices.json"
                : Paths.PathDataApp + "Devices.json";
        }

        /// <summary>
        /// Wired to kbSend, which is also the AcceptButton, so Enter triggers a send. The exception
        /// is the description box, where AcceptsReturn keeps Enter as a new line.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (isSupportRole)
            {
                SendToCabinet();
                return;
            }
            SendToAutomatizerTelegram();
        }

        /// <summary>
        /// The steps run in a fixed order: read fields, local checks, login, status query, optional
        /// tariff prompt, raw size check, zip, submit. Each failure logs a message and returns, and
        /// the finally block runs on every exit.
        /// </summary>
        private void SendToCabinet()
        {
            // Declared outside the try so that finally can drop the reference whatever the exit
            // path.
            string token = null;
            string tempPath = null;
            string zipPath = null;

            try
            {
                string patnerName = (tbPatnerName.Text ?? string.Empty).Trim();
                // The password is not trimmed, so leading or trailing spaces are sent as typed.
                // Only the login, subject, task number and description are trimmed.
                string password = tbTelegramLogin.Text ?? string.Empty;
                string subject = (tbSubject.Text ?? string.Empty).Trim();
                string planFixTaskId = (tbPlanFixTaskId.Text ?? string.Empty).Trim();
                string description = (tbMessage.Text ?? string.Empty).Trim();

                // All local checks come before the login request, so incomplete input never
                // reaches the portal.
                if (string.IsNullOrWhiteSpace(patnerName) || string.IsNullOrWhiteSpace(password))
                {
                    AppLogs.MessageLog("Укажите логин и пароль личного кабинета.", ELogStatus.Critical);
                    return;
                }

                // The subject may be left out only when a PlanFix task number is given.
                // UpdateSubjectRequiredVisual shows the same rule on screen but does not enforce
                // it.
                if (string.IsNullOrWhiteSpace(planFixTaskId) && subject.Length < 3)
                {
                    AppLogs.MessageLog("Укажите тему обращения (не короче 3 символов).", ELogStatus.Critical);
                    return;
                }

                // Length is counted after Trim, so "  ab  " has 2 characters and is rejected.
                if (description.Length < 3)
                {
                    AppLogs.MessageLog("Укажите описание ситуации.", ELogStatus.Critical);
                    return;
                }

                // The trimmed length is compared, so trailing whitespace alone never pushes a
                // description over the limit.
                if (description.Length > MessageHardLimitCabinet)
                {
                    AppLogs.MessageLog($"Описание слишком длинное (максимум {MessageHardLimitCabinet} символов).", ELogStatus.Critical);
                    return;
                }

                string authError;
                // On failure the returned authError text is shown as it is and nothing further is
                // sent.
                if (!LicenseAPI.TryRequestCabinetToken(patnerName, password, out token, out authError))
                {
                    AppLogs.MessageLog(authError, ELogStatus.Critical);
                    return;
                }

                bool supportActive;
                bool planFixConfigured;
                string supportInfoError;
                // Both flags come from one call. The first failing check below decides which
                // message the user sees.
                if (!LicenseAPI.TryGetUnoSupportStatus(token, out supportActive, out planFixConfigured, out supportInfoError))
                {
                    AppLogs.MessageLog(supportInfoError, ELogStatus.Critical);
                    return;
                }

                // This is checked before the tariff prompt, so the user is never asked to confirm
                // a send that cannot go through.
                if (!planFixConfigured)
                {
                    AppLogs.MessageLog("У партнёра не настроена связь с PlanFix. Обращение отправить нельзя.", ELogStatus.Critical);
                    return;
                }

                if (!supportActive)
                {
                    var supportAnswer = MessageBox.Show(
                        "К сожалению, ваш тариф техподдержки закончился или не приобретён. Обращение примем, но срок и формат ответа - на усмотрение техподдержки. Отправить всё равно?",
                        "Тариф техподдержки",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning);
                    // Any answer other than Yes cancels the send, and the finally block still
                    // clears the password.
                    if (supportAnswer != DialogResult.Yes) return;
                }

                // Cabinet mode does not add the log, config and licence again. It relies on
                // FSendHelp_Load having listed them, and the Delete key cannot remove them.
                if (!EnsureArchiveWithinLimit()) return;

                if (!TryBuildZip(out tempPath, out zipPath, out string zipError))
                {
                    AppLogs.MessageLog(zipError, ELogStatus.Critical);
                    return;
                }

                int ticketNumber;
                string submitError;
                // planFixTaskId may be empty here. The subject may be empty or short only when a
                // task number was given, because of the check above.
                if (!LicenseAPI.TrySendUnoSupportTicket(token, subject, description, planFixTaskId, zipPath, out ticketNumber, out submitError))
                {
                    // An empty submitError falls back to a generic message that points to the log.
                    AppLogs.MessageLog(string.IsNullOrWhiteSpace(submitError) ? "При отправке обращения что-то пошло не так. Подробности в лог файле." : submitError, ELogStatus.Critical);
                    return;
                }

                AppLogs.MessageLog($"Обращение отправлено в личный кабинет. Номер задачи PlanFix: {ticketNumber}.");

                // Setting DialogResult closes the modal form. On any failure the form stays open
                // so the user can correct and resend.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Exceptions from any step, including the network calls, end up here. The form
                // stays open, and finally still clears the password and temp files.
                AppLogs.MessageLog(ex, "При отправке обращения что-то пошло не так. Подробности в лог файле.", ELogStatus.Critical);
            }
            finally
            {
                // This runs on every outcome, including validation failures. The password box is
                // emptied after each attempt, and the user must retype it to retry.
                token = null;
                tbTelegramLogin.Text = string.Empty;
                CleanupTemp(tempPath, zipPath);
            }
        }

        /// <summary>
        /// There is no login on this path. The sender fields are the locked values filled in
        /// ApplyRoleLayout, and the composed text travels together with the zip in one SendDocument
        /// call.
        /// </summary>
        private void SendToAutomatizerTelegram()
        {
            string tempPath = null;
            string zipPath = null;
            try
            {
                // tbPatnerName is disabled in this mode and filled from DisplayName, so this check
                // trips only when that name is blank.
                if (string.IsNullOrWhiteSpace(tbPatnerName.Text))
                {
                    AppLogs.MessageLog("Представьтесь, пожалуйста!", ELogStatus.Critical);
                    return;
                }

                // An empty description asks for confirmation. Any answer but Yes returns and the
                // form stays open.
                if (string.IsNullOrWhiteSpace(tbMessage.Text) &&
                    MessageBox.Show(
                        "Вы точно не хотите отправить описание возникшей ситуации? Обратите внимание, без описания того, что у вас произошло, нам будет очень тяжело решить Ваш вопрос",
                        "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                    return;

                // With name "A" and machine "PC1" this line is "Отправитель: A (PC1)\n", which is
                // 21 characters.
                string message = "Отправитель: " + tbPatnerName.Text + " (" + tbTelegramLogin.Text + ")\n";
                message += "ℹ Версия ПО: " + CurrentSettings_v2.SoftwareVersion + "\n";

                if (!string.IsNullOrWhiteSpace(tbMessage.Text))
                    message += "Сообщение:\n" + tbMessage.Text;

                // The limit covers the whole text, including the sender and version lines. A
                // message box filled to its own 1024-character cap is therefore still rejected
                // here.
                if (message.Length > MessageHardLimitTelegram)
                {
                    MessageBox.Show("К сожалению, размер сообщения не позволяет его отправить, пожалуйста, опишите свой вопрос более локанично", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // TryAddPath skips duplicates, so adding again on every send is harmless. It also
                // picks up a mandatory file that appeared after the form loaded.
                EnsureMandatoryFilesInList();

                // The raw-size check runs before any copying, so a list that is already too large
                // is rejected without touching the temp folder.
                if (!EnsureArchiveWithinLimit()) return;

                if (!TryBuildZip(out tempPath, out zipPath, out string zipError))
                {
                    AppLogs.MessageLog(zipError, ELogStatus.Critical);
                    return;
                }

                // A false return shows only a generic message. idMessage is read only on success,
                // where it is reported to the user.
                if (!Telegram_api.SendDocument(message, zipPath, out long idMessage))
                {
                    AppLogs.MessageLog("При отправке сообщения в техподдержку что-то пошло не так. Подробности в лог файле.", ELogStatus.Critical);
                    return;
                }

                AppLogs.MessageLog($"Ваше сообщение зарегистрировано под номером {idMessage}. Сообщите этот номер при обращении в службу техподдержки");

                bool isWeekend = false;
                if (DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                {
                    isWeekend = true;
                    // The day name comes from the current culture, so its language follows the
                    // machine's regional settings.
                    AppLogs.MessageLog("Обратите внимание, сегодня " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.DayOfWeek) + ", наша техподдержка работает только в будние дни, Ваше сообщение будет рассмотрено в понедельник");
                }

                // Office hours are judged on a UTC+2 clock, and 17:00 to 08:59 counts as
                // off-hours. The weekend test above uses the machine's local date instead.
                var now = DateTime.UtcNow.AddHours(2);
                // Examples: 15:30 UTC gives 17:30, hour 17, which is off-hours. 06:59 UTC gives
                // 08:59, hour 8, also off-hours. 07:00 UTC gives 09:00, which counts as office
                // time.
                if (now.Hour >= 17 || now.Hour < 9)
                {
                    // On weekends only the weekend notice is shown, so the user never gets both.
                    if (!isWeekend)
                        AppLogs.MessageLog("Обратите внимание, наша техподдержка работает с понедельника по пятницу, с 9 до 17.30 (UTC+2), Ваше обращение будет обработано в рабочее время. ");
                }

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "При отправке сообщения в техподдержку что-то пошло не так. Подробности в лог файле.", ELogStatus.Critical);
            }
            finally
            {
                CleanupTemp(tempPath, zipPath);
            }
        }

        /// <summary>
        /// A null missing-message means an absent file is skipped without a log entry. The kind
        /// hints here match the fixed labels that BuildAttachmentDisplay picks for these exact
        /// paths.
        /// </summary>
        private void EnsureMandatoryFilesInList()
        {
            TryAddPath(logFile, null, kindHint: "лог");
            TryAddPath(configFile, null, kindHint: "конфиг");
            TryAddPath(licenseFile, null, kindHint: "лицензия");
        }

        /// <summary>
        /// Items that are not AttachmentItem fall back to their text, and a null item stays null.
        /// </summary>
        private string ResolveItemPath(object item)
        {
            if (item is AttachmentItem attachment)
                return attachment.FullPath;

            return item?.ToString();
        }

        /// <summary>
        /// Paths match case-insensitively, and this lookup is what stops TryAddPath from listing
        /// the same path twice.
        /// </summary>
        private AttachmentItem FindAttachment(string path)
        {
            if (string.IsNullOrWhiteSpace(path)) return null;

            // Entries that are not AttachmentItem are never matched, and the first match in list
            // order is returned.
            foreach (var o in lbSendFile.Items)
            {
                if (o is AttachmentItem attachment &&
                    string.Equals(attachment.FullPath, path, StringComparison.OrdinalIgnoreCase))
                {
                    return attachment;
                }
            }

            return null;
        }

        /// <summary>
        /// A known path gets its fixed label whatever hint is passed. Otherwise the hint is used,
        /// then "папка" for folders, then the bare name.
        /// </summary>
        private string BuildAttachmentDisplay(string path, string kindHint = null)
        {
            // Blank paths are returned unchanged. TryAddPath never passes one, because it returns
            // earlier.
            if (string.IsNullOrWhiteSpace(path)) return path;

            // The fixed labels are checked before the file system is touched, so they do not
            // depend on whether the path exists.
            if (string.Equals(path, logFile, StringComparison.OrdinalIgnoreCase))
                return "лог - " + Path.GetFileName(path);
            if (string.Equals(path, configFile, StringComparison.OrdinalIgnoreCase))
                return "конфиг - " + Path.GetFileName(path);
            if (string.Equals(path, licenseFile, StringComparison.OrdinalIgnoreCase))
                return "лицензия - " + Path.GetFileName(path);
            if (string.Equals(path, deviceFile, StringComparison.OrdinalIgnoreCase))
                return "оборудование - " + Path.GetFileName(path);
            // Template paths are folders, so a trailing separator is trimmed before GetFileName.
            // "C:\Data\Templates\" gives "Templates".
            if (string.Equals(path, Paths.GetPathTemplateReceipt, StringComparison.OrdinalIgnoreCase))
                return "шаблоны чеков - " + Path.GetFileName(path.TrimEnd('\\', '/'));
            if (string.Equals(path, Paths.GetPathTemplateLabel, StringComparison.OrdinalIgnoreCase))
                return "этикетки - " + Path.GetFileName(path.TrimEnd('\\', '/'));

            // A path that is neither a file nor a folder is treated as a file name.
            bool isDir = Directory.Exists(path);
            string name = isDir
                ? Path.GetFileName(path.TrimEnd('\\', '/'))
                : Path.GetFileName(path);

            // A drive root such as "C:\" yields an empty name, so the full path is shown instead.
            if (string.IsNullOrWhiteSpace(name)) name = path;

            if (!string.IsNullOrWhiteSpace(kindHint))
                return kindHint + " - " + name;

            if (isDir)
                return "папка - " + name;

            return name;
        }

        /// <summary>
        /// Each out parameter is assigned as soon as its path exists. Even when an exception is
        /// caught here, the caller holds the temp folder and zip paths, and its finally block can
        /// remove partial output. Files are copied flat by file name with overwrite, so two list
        /// items with the same name leave only the later one in the archive.
        /// </summary>
        private bool TryBuildZip(out string tempPath, out string zipPath, out string error)
        {
            tempPath = null;
            zipPath = null;
            error = null;
            try
            {
                // Path.GetTempPath ends with a separator, so this is a uniquely named folder
                // directly in the temp directory, and repeated sends never share a folder.
                tempPath = Path.GetTempPath() + $"SendHelp_{Guid.NewGuid()}";
                Directory.CreateDirectory(tempPath);
                foreach (var o in lbSendFile.Items)
                {
                    var path = ResolveItemPath(o);
                    if (string.IsNullOrWhiteSpace(path)) continue;
                    // Items whose path has vanished since they were listed are skipped instead of
                    // failing the whole archive.
                    if (!File.Exists(path) && !Directory.Exists(path)) continue;

                    // The attribute test tells a folder from a file. Files go flat into the
                    // archive root, while folders keep their own top-level name through
                    // CopyFolder.
                    if ((File.GetAttributes(path) & FileAttributes.Directory) != FileAttributes.Directory)
                        File.Copy(path, Path.Combine(tempPath, Path.GetFileName(path)), true);
                    else
                        CopyFolder(new DirectoryInfo(path), new DirectoryInfo(tempPath));
                }

                // Deferred-receipt files are never list items, so they are copied here and counted
                // separately in EnsureArchiveWithinLimit. This happens only in support mode with
                // "Оборудование" checked, and only files directly in that folder are taken.
                if (isSupportRole && kchbIsDevice.Checked)
                {
                    var dir = new DirectoryInfo(Paths.GetPathDeferReceipt);
                    if (dir.Exists)
                    {
                        foreach (var file in dir.GetFiles())
                            File.Copy(file.FullName, Path.Combine(tempPath, file.Name), true);
                    }
                }

                zipPath = tempPath + ".zip";
                // The archive is written beside the temp folder, not inside it, so
                // CreateFromDirectory never tries to pack the zip it is writing.
                ZipFile.CreateFromDirectory(tempPath, zipPath);

                var fi = new FileInfo(zipPath);
                // This check on the compressed archive is the binding one;
                // EnsureArchiveWithinLimit only sums raw sizes beforehand. When it fails, zipPath
                // is already set, so the caller's CleanupTemp still deletes the oversized zip.
                if (fi.Length > MaxArchiveBytes)
                {
                    error = isSupportRole
                        ? "Размер архива больше 10 МБ. Уберите часть вложений и повторите отправку."
                        : "Размер архива слишком большой для отправки. Уберите часть вложений.";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged here and only a short text is returned. The caller shows
                // that text to the user.
                AppLogs.MessageLog(ex, "Не удалось собрать архив вложений.", ELogStatus.Critical, false);
                error = "Не удалось собрать архив вложений.";
                return false;
            }
        }

        /// <summary>
        /// Deletes the temp folder, then the zip. Each step checks for null and existence, so the
        /// paths left by an early return are handled. Exceptions are swallowed, so a cleanup
        /// problem never replaces the send result the user sees.
        /// </summary>
        private static void CleanupTemp(string tempPath, string zipPath)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(tempPath) && Directory.Exists(tempPath))
                    Directory.Delete(tempPath, true);
                if (!string.IsNullOrWhiteSpace(zipPath) && File.Exists(zipPath))
                    File.Delete(zipPath);
            }
            catch
            {
                // игнорируем ошибки очистки временных файлов
            }
        }

        /// <summary>
        /// The source folder is recreated by name inside the target, so a picked folder keeps its
        /// own top-level directory in the archive.
        /// </summary>
        private void CopyFolder(DirectoryInfo source, DirectoryInfo target)
        {
            // Example: picking D:\Logs, which holds a.txt and sub\b.txt, yields Logs\a.txt and
            // Logs\sub\b.txt under the temp folder.
            var targetDirectoryInfo = target.CreateSubdirectory(source.Name);

            foreach (var directoryInfo in source.GetDirectories())
                CopyFolder(directoryInfo, targetDirectoryInfo);

            foreach (var file in source.GetFiles())
                file.CopyTo(Path.Combine(targetDirectoryInfo.FullName, file.Name), true);
        }

        private void FSendHelp_Load(object sender, EventArgs e)
        {
            // Paths are resolved again at load, and the list is rebuilt from the mandatory files
            // only, so each showing starts from the same state.
            ResolveConfigAndDevicePaths();
            lbSendFile.Items.Clear();
            EnsureMandatoryFilesInList();
            // Resets the counter text for whatever the description box holds when the form is
            // shown.
            UpdateMessageCounter();
        }

        /// <summary>
        /// Missing paths are skipped, and the error is logged only when a message is given.
        /// Mandatory files that do not exist yet are left out silently.
        /// </summary>
        private void TryAddPath(string path, string missingMessage, string kindHint = null)
        {
            if (string.IsNullOrWhiteSpace(path)) return;

            if (!File.Exists(path) && !Directory.Exists(path))
            {
                if (!string.IsNullOrWhiteSpace(missingMessage))
                    AppLogs.MessageLog(missingMessage, ELogStatus.Critical);
                return;
            }

            // The duplicate check comes after the existence check. Adding the same path again, in
            // any letter case, is ignored.
            if (FindAttachment(path) != null) return;

            // The display text is fixed at this point. Later path changes from
            // ResolveConfigAndDevicePaths do not relabel items that are already listed.
            lbSendFile.Items.Add(new AttachmentItem(path, BuildAttachmentDisplay(path, kindHint)));
        }

        /// <summary>
        /// Absent paths are ignored, so unchecking a box whose file was never found changes
        /// nothing.
        /// </summary>
        private void TryRemovePath(string path)
        {
            var existing = FindAttachment(path);
            if (existing != null)
                lbSendFile.Items.Remove(existing);
        }

        /// <summary>
        /// If the device file is missing, the error is logged and nothing is listed, but the box
        /// stays checked. That checked state alone still makes send include the deferred-receipt
        /// files in support mode.
        /// </summary>
        private void kchbIsDevice_Click(object sender, EventArgs e)
        {
            if (kchbIsDevice.Checked)
                TryAddPath(deviceFile, "Файл оборудования не найден: " + deviceFile, kindHint: "оборудование");
            else
                TryRemovePath(deviceFile);
        }

        private void kchbIsTemplateReceipt_Click(object sender, EventArgs e)
        {
            // The folder path is read from Paths on each click. The same property is compared in
            // BuildAttachmentDisplay and lbSendFile_KeyDown.
            var dir = Paths.GetPathTemplateReceipt;
            if (kchbIsTemplateReceipt.Checked)
                TryAddPath(dir, "Папка шаблонов чеков не найдена: " + dir, kindHint: "шаблоны чеков");
            else
                TryRemovePath(dir);
        }

        private void kchbIsLabel_Click(object sender, EventArgs e)
        {
            var dir = Paths.GetPathTemplateLabel;
            if (kchbIsLabel.Checked)
                TryAddPath(dir, "Папка шаблонов этикеток не найдена: " + dir, kindHint: "этикетки");
            else
                TryRemovePath(dir);
        }

        /// <summary>
        /// Sums uncompressed sizes before zipping. In support mode with the device box checked, it
        /// adds the deferred-receipt folder, counted recursively. Example: 6 MB listed plus 5 MB
        /// deferred gives 11,534,336 bytes, which exceeds 10,485,760, so the send stops.
        /// </summary>
        private bool EnsureArchiveWithinLimit()
        {
            long totalSize = CalcListSize();
            if (isSupportRole && kchbIsDevice.Checked)
            {
                var dirInfo = new DirectoryInfo(Paths.GetPathDeferReceipt);
                if (dirInfo.Exists) totalSize += DirSize(dirInfo);
            }
            if (totalSize > MaxArchiveBytes)
            {
                AppLogs.MessageLog(isSupportRole
                    ? "Суммарный размер вложений больше 10 МБ. Уберите часть файлов или папок и повторите отправку."
                    : "Размер ранее выбранных файлов слишком большой для отправки.", ELogStatus.Critical);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Missing paths add nothing, so a file deleted after listing is neither counted nor blocks
        /// the send.
        /// </summary>
        private long CalcListSize()
        {
            long length = 0;
            foreach (var o in lbSendFile.Items)
            {
                var path = ResolveItemPath(o);
                if (string.IsNullOrWhiteSpace(path)) continue;
                if (!File.Exists(path) && !Directory.Exists(path)) continue;

                var attr = File.GetAttributes(path);
                length += (attr & FileAttributes.Directory) == FileAttributes.Directory
                    ? DirSize(new DirectoryInfo(path))
                    : new FileInfo(path).Length;
            }
            return length;
        }

        /// <summary>
        /// This runs before a pick dialog and looks only at items already listed, using &gt;=. The
        /// new item is capped separately by MaxExtraItemBytes, and the combined total is checked
        /// again at send time.
        /// </summary>
        private bool GetAllSize()
        {
            // Example in support mode: with exactly 10,485,760 bytes listed, >= blocks a new pick,
            // while the > test in EnsureArchiveWithinLimit would still let that list be sent.
            if (CalcListSize() >= MaxArchiveBytes)
            {
                AppLogs.MessageLog(isSupportRole
                    ? "Размер ранее выбранных файлов не позволяет добавить ещё. Суммарный лимит 10 МБ."
                    : "Размер ранее выбранных файлов не позволяет добавить еще файл. Пожалуйста, при необходимости добавить еще файлов создайте новое обращение в техподдержку.", ELogStatus.Critical);
                return false;
            }
            return true;
        }

        /// <summary>
        /// This recurses into subfolders, and a missing folder counts as 0.
        /// </summary>
        private long DirSize(DirectoryInfo d)
        {
            long size = 0;
            if (!d.Exists) return 0;

            // Only file lengths count. Folder entries add nothing of their own.
            foreach (FileInfo fi in d.GetFiles()) size += fi.Length;
            foreach (DirectoryInfo di in d.GetDirectories()) size += DirSize(di);

            return size;
        }

        /// <summary>
        /// Acts only on Delete with a selected item. The checks below go by the item's FullPath,
        /// not by its displayed text.
        /// </summary>
        private void lbSendFile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || lbSendFile.SelectedItem == null) return;

            var path = ResolveItemPath(lbSendFile.SelectedItem);
            if (string.IsNullOrWhiteSpace(path)) return;

            // Mandatory files can never be removed from the list by hand.
            if (string.Equals(path, licenseFile, StringComparison.OrdinalIgnoreCase)
                || string.Equals(path, configFile, StringComparison.OrdinalIgnoreCase)
                || string.Equals(path, logFile, StringComparison.OrdinalIgnoreCase))
            {
                AppLogs.MessageLog("Вы хотите удалить файл со служебной информацией. Удаление невозможно.", ELogStatus.Critical);
                return;
            }

            // Items driven by a checkbox are removed only through that checkbox, which keeps the
            // toggle state and the list in step.
            if (string.Equals(path, deviceFile, StringComparison.OrdinalIgnoreCase))
            {
                AppLogs.MessageLog("Снимите выбор «Оборудование». Ручное удаление невозможно.", ELogStatus.Critical);
                return;
            }

            if (string.Equals(path, Paths.GetPathTemplateLabel, StringComparison.OrdinalIgnoreCase))
            {
                AppLogs.MessageLog("Снимите выбор «Этикетки». Ручное удаление невозможно.", ELogStatus.Critical);
                return;
            }

            if (string.Equals(path, Paths.GetPathTemplateReceipt, StringComparison.OrdinalIgnoreCase))
            {
                AppLogs.MessageLog("Снимите выбор «Шаблоны чеков». Ручное удаление невозможно.", ELogStatus.Critical);
                return;
            }

            // Removes the selected object itself, so exactly that one entry leaves the list.
            lbSendFile.Items.Remove(lbSendFile.SelectedItem);
        }

        /// <summary>
        /// The ListBox draws ToString, so the user sees Display, while all matching uses FullPath.
        /// </summary>
        private sealed class AttachmentItem
        {
            public string FullPath { get; }
            public string Display { get; }

            public AttachmentItem(string fullPath, string display)
            {
                FullPath = fullPath;
                Display = display;
            }

            public override string ToString() => Display;
        }

        private void UpdateMessageCounter()
        {
            int messageLength = tbMessage.Text?.Length ?? 0;
            // The asterisk marks the description as required only in support mode, matching the
            // length check in SendToCabinet. Messenger mode only asks for confirmation when the
            // description is empty.
            lblNote.Text = isSupportRole ? "Описание*" : "Описание";
            // Up to the soft limit the counter shows the soft limit; past it, it shows the hard
            // limit in orange. In messenger mode 500 characters show "500 / 900" and 950 show "950
            // / 1024".
            lblMessageCount.Text = messageLength > MessageSoftLimit
                ? $"{messageLength} / {MessageHardLimit}"
                : $"{messageLength} / {MessageSoftLimit}";
            lblMessageCount.ForeColor = messageLength > MessageSoftLimit
                ? Color.DarkOrange
                : Color.DimGray;
        }

        /// <summary>
        /// Wired in InitializeComponent, so it runs on every edit, including text set in code.
        /// </summary>
        private void tbMessage_TextChanged(object sender, EventArgs e)
        {
            UpdateMessageCounter();
        }

        /// <summary>
        /// The total check runs before the dialog opens. The chosen file is then held to
        /// MaxExtraItemBytes, so a 5,242,881-byte file is refused.
        /// </summary>
        private void btnAddFile_Click(object sender, EventArgs e)
        {
            if (!GetAllSize()) return;

            var dlg = new OpenFileDialog { Filter = "Все файлы|*.*" };
            if (dlg.ShowDialog() != DialogResult.OK) return;

            var fi = new FileInfo(dlg.FileName);
            if (fi.Length > MaxExtraItemBytes)
            {
                AppLogs.MessageLog("К сожалению, размер файла превышает допустимый. Пожалуйста, отправьте его обычным способом", ELogStatus.Critical);
                return;
            }

            // No kind hint is passed, so a picked file shows by its bare name unless it is one of
            // the fixed paths.
            TryAddPath(dlg.FileName, null);
        }

        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            if (!GetAllSize()) return;

            var dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() != DialogResult.OK) return;

            // The folder is sized recursively before it is listed, the same way CalcListSize will
            // count it later.
            var size = DirSize(new DirectoryInfo(dlg.SelectedPath));
            if (size > MaxExtraItemBytes)
            {
                AppLogs.MessageLog("К сожалению, размер выбранной папки превышает допустимый. Пожалуйста, отправьте ее обычным способом", ELogStatus.Critical);
                return;
            }

            // The "папка" hint gives folders the same label BuildAttachmentDisplay would pick for
            // a folder without a hint.
            TryAddPath(dlg.SelectedPath, null, kindHint: "папка");
        }

        /// <summary>
        /// Disposes the components container when present, then lets Form dispose its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the body rows are authentication (96 px), ticket (62%) and attachments
        /// (38%), and ApplyRoleLayout changes them per role. kbClose is the CancelButton and
        /// carries DialogResult.Cancel, so Esc or that button closes the form without sending.
        /// </summary>
        private void InitializeComponent()
        {
            tlpForm = new TableLayoutPanel();
            flpTop = new FlowLayoutPanel();
            kbSend = new Krypton.Toolkit.KryptonButton();
            kbClose = new Krypton.Toolkit.KryptonButton();
            tlpBody = new TableLayoutPanel();
            kgbAuth = new Krypton.Toolkit.KryptonGroupBox();
            tlpAuth = new TableLayoutPanel();
            lblNameUser = new Label();
            tbPatnerName = new TextBox();
            lblTelegramLogin = new Label();
            tbTelegramLogin = new TextBox();
            kgbTicket = new Krypton.Toolkit.KryptonGroupBox();
            tlpTicket = new TableLayoutPanel();
            lblSubject = new Label();
            tbSubject = new TextBox();
            lblPlanFixTaskId = new Label();
            tbPlanFixTaskId = new TextBox();
            lblNote = new Label();
            lblMessageCount = new Label();
            tbMessage = new TextBox();
            kgbAttachments = new Krypton.Toolkit.KryptonGroupBox();
            tlpAttachments = new TableLayoutPanel();
            lblProblem = new Label();
            flpChecks = new FlowLayoutPanel();
            kchbIsDevice = new Krypton.Toolkit.KryptonCheckButton();
            kchbIsTemplateReceipt = new Krypton.Toolkit.KryptonCheckButton();
            kchbIsLabel = new Krypton.Toolkit.KryptonCheckButton();
            btnAddFile = new Krypton.Toolkit.KryptonButton();
            btnAddFolder = new Krypton.Toolkit.KryptonButton();
            lblInfoFile = new Label();
            lbSendFile = new ListBox();
            tlpForm.SuspendLayout();
            flpTop.SuspendLayout();
            tlpBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgbAuth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgbAuth.Panel).BeginInit();
            kgbAuth.Panel.SuspendLayout();
            kgbAuth.SuspendLayout();
            tlpAuth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgbTicket).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgbTicket.Panel).BeginInit();
            kgbTicket.Panel.SuspendLayout();
            kgbTicket.SuspendLayout();
            tlpTicket.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgbAttachments).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgbAttachments.Panel).BeginInit();
            kgbAttachments.Panel.SuspendLayout();
            kgbAttachments.SuspendLayout();
            tlpAttachments.SuspendLayout();
            flpChecks.SuspendLayout();
            SuspendLayout();
            //
            // tlpForm
            //
            tlpForm.BackColor = Color.Transparent;
            tlpForm.ColumnCount = 1;
            tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpForm.Controls.Add(flpTop, 0, 0);
            tlpForm.Controls.Add(tlpBody, 0, 1);
            tlpForm.Dock = DockStyle.Fill;
            tlpForm.Location = new Point(3, 0);
            tlpForm.Name = "tlpForm";
            tlpForm.RowCount = 2;
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpForm.Size = new Size(674, 641);
            tlpForm.TabIndex = 0;
            //
            // flpTop
            //
            flpTop.BackColor = Color.Transparent;
            flpTop.Controls.Add(kbSend);
            flpTop.Controls.Add(kbClose);
            flpTop.Dock = DockStyle.Fill;
            flpTop.Location = new Point(0, 0);
            flpTop.Margin = new Padding(0);
            flpTop.Name = "flpTop";
            flpTop.Size = new Size(674, 50);
            flpTop.TabIndex = 0;
            //
            // kbSend
            //
            kbSend.Cursor = Cursors.Hand;
            kbSend.Location = new Point(3, 3);
            kbSend.Name = "kbSend";
            kbSend.OverrideDefault.Back.Color1 = Color.White;
            kbSend.OverrideDefault.Back.Color2 = Color.White;
            kbSend.OverrideDefault.Border.Color1 = Color.Gainsboro;
            kbSend.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSend.Size = new Size(140, 44);
            kbSend.StateCommon.Back.Color1 = Color.White;
            kbSend.StateCommon.Back.Color2 = Color.White;
            kbSend.StateCommon.Border.Color1 = Color.Gainsboro;
            kbSend.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSend.StateCommon.Border.Rounding = 20F;
            kbSend.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F);
            kbSend.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbSend.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbSend.StateTracking.Back.Color1 = Color.Transparent;
            kbSend.StateTracking.Border.Color1 = Color.DarkOrange;
            kbSend.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSend.StateTracking.Border.Rounding = 20F;
            kbSend.TabIndex = 90;
            kbSend.Values.Text = "Отправить";
            kbSend.Click += btnApply_Click;
            //
            // kbClose
            //
            kbClose.Cursor = Cursors.Hand;
            kbClose.DialogResult = DialogResult.Cancel;
            kbClose.Location = new Point(149, 3);
            kbClose.Name = "kbClose";
            kbClose.OverrideDefault.Back.Color1 = Color.Transparent;
            kbClose.OverrideDefault.Back.Color2 = Color.Transparent;
            kbClose.OverrideDefault.Border.Color1 = Color.Gainsboro;
            kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.OverrideDefault.Border.Rounding = 20F;
            kbClose.Size = new Size(110, 44);
            kbClose.StateCommon.Back.Color1 = Color.Transparent;
            kbClose.StateCommon.Back.Color2 = Color.Transparent;
            kbClose.StateCommon.Border.Color1 = Color.Gainsboro;
            kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.StateCommon.Border.Rounding = 20F;
            kbClose.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F);
            kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbClose.StateTracking.Back.Color1 = Color.Transparent;
            kbClose.StateTracking.Border.Color1 = Color.Firebrick;
            kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.StateTracking.Border.Rounding = 20F;
            kbClose.TabIndex = 91;
            kbClose.Values.Text = "Отмена";
            //
            // tlpBody
            //
            tlpBody.ColumnCount = 1;
            tlpBody.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBody.Controls.Add(kgbAuth, 0, 0);
            tlpBody.Controls.Add(kgbTicket, 0, 1);
            tlpBody.Controls.Add(kgbAttachments, 0, 2);
            tlpBody.Dock = DockStyle.Fill;
            tlpBody.Location = new Point(0, 50);
            tlpBody.Margin = new Padding(0);
            tlpBody.Name = "tlpBody";
            tlpBody.RowCount = 3;
            tlpBody.RowStyles.Add(new RowStyle(SizeType.Absolute, 96F));
            tlpBody.RowStyles.Add(new RowStyle(SizeType.Percent, 62F));
            tlpBody.RowStyles.Add(new RowStyle(SizeType.Percent, 38F));
            tlpBody.Size = new Size(674, 591);
            tlpBody.TabIndex = 1;
            //
            // kgbAuth
            //
            kgbAuth.Dock = DockStyle.Fill;
            kgbAuth.Location = new Point(3, 3);
            kgbAuth.Name = "kgbAuth";
            kgbAuth.Panel.Controls.Add(tlpAuth);
            kgbAuth.Panel.Padding = new Padding(6, 2, 6, 6);
            kgbAuth.Size = new Size(668, 90);
            kgbAuth.StateCommon.Back.Color1 = Color.White;
            kgbAuth.TabIndex = 0;
            kgbAuth.Values.Heading = "Вход в личный кабинет";
            //
            // tlpAuth
            //
            tlpAuth.ColumnCount = 2;
            tlpAuth.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            tlpAuth.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tlpAuth.Controls.Add(lblNameUser, 0, 0);
            tlpAuth.Controls.Add(lblTelegramLogin, 1, 0);
            tlpAuth.Controls.Add(tbPatnerName, 0, 1);
            tlpAuth.Controls.Add(tbTelegramLogin, 1, 1);
            tlpAuth.Dock = DockStyle.Fill;
            tlpAuth.Location = new Point(6, 2);
            tlpAuth.Name = "tlpAuth";
            tlpAuth.RowCount = 2;
            tlpAuth.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            tlpAuth.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpAuth.Size = new Size(652, 58);
            tlpAuth.TabIndex = 0;
            //
            // lblNameUser
            //
            lblNameUser.Dock = DockStyle.Fill;
            lblNameUser.Font = new Font("Segoe UI Variable Display", 9F);
            lblNameUser.Location = new Point(3, 0);
            lblNameUser.Name = "lblNameUser";
            lblNameUser.Size = new Size(450, 22);
            lblNameUser.TabIndex = 0;
            lblNameUser.Text = "Логин ЛК (email)*";
            lblNameUser.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tbPatnerName
            //
            tbPatnerName.BorderStyle = BorderStyle.FixedSingle;
            tbPatnerName.Dock = DockStyle.Top;
            tbPatnerName.Font = new Font("Segoe UI Variable Display", 9.75F);
            tbPatnerName.Location = new Point(3, 25);
            tbPatnerName.MaxLength = 200;
            tbPatnerName.Name = "tbPatnerName";
            tbPatnerName.Size = new Size(450, 25);
            tbPatnerName.TabIndex = 1;
            //
            // lblTelegramLogin
            //
            lblTelegramLogin.Dock = DockStyle.Fill;
            lblTelegramLogin.Font = new Font("Segoe UI Variable Display", 9F);
            lblTelegramLogin.Location = new Point(459, 0);
            lblTelegramLogin.Name = "lblTelegramLogin";
            lblTelegramLogin.Size = new Size(190, 22);
            lblTelegramLogin.TabIndex = 2;
            lblTelegramLogin.Text = "Пароль ЛК*";
            lblTelegramLogin.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tbTelegramLogin
            //
            tbTelegramLogin.BorderStyle = BorderStyle.FixedSingle;
            tbTelegramLogin.Dock = DockStyle.Top;
            tbTelegramLogin.Font = new Font("Segoe UI Variable Display", 9.75F);
            tbTelegramLogin.Location = new Point(459, 25);
            tbTelegramLogin.MaxLength = 100;
            tbTelegramLogin.Name = "tbTelegramLogin";
            tbTelegramLogin.Size = new Size(190, 25);
            tbTelegramLogin.TabIndex = 2;
            tbTelegramLogin.UseSystemPasswordChar = true;
            //
            // kgbTicket
            //
            kgbTicket.Dock = DockStyle.Fill;
            kgbTicket.Location = new Point(3, 99);
            kgbTicket.Name = "kgbTicket";
            kgbTicket.Panel.Controls.Add(tlpTicket);
            kgbTicket.Panel.Padding = new Padding(6, 2, 6, 6);
            kgbTicket.Size = new Size(668, 300);
            kgbTicket.StateCommon.Back.Color1 = Color.White;
            kgbTicket.TabIndex = 1;
            kgbTicket.Values.Heading = "Обращение";
            //
            // tlpTicket
            //
            tlpTicket.ColumnCount = 2;
            tlpTicket.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            tlpTicket.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tlpTicket.Controls.Add(lblSubject, 0, 0);
            tlpTicket.Controls.Add(lblPlanFixTaskId, 1, 0);
            tlpTicket.Controls.Add(tbSubject, 0, 1);
            tlpTicket.Controls.Add(tbPlanFixTaskId, 1, 1);
            tlpTicket.Controls.Add(lblNote, 0, 2);
            tlpTicket.Controls.Add(lblMessageCount, 1, 2);
            tlpTicket.Controls.Add(tbMessage, 0, 3);
            tlpTicket.Dock = DockStyle.Fill;
            tlpTicket.Location = new Point(6, 2);
            tlpTicket.Name = "tlpTicket";
            tlpTicket.RowCount = 4;
            tlpTicket.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            tlpTicket.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpTicket.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            tlpTicket.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpTicket.Size = new Size(652, 268);
            tlpTicket.TabIndex = 0;
            //
            // lblSubject
            //
            lblSubject.Dock = DockStyle.Fill;
            lblSubject.Font = new Font("Segoe UI Variable Display", 9F);
            lblSubject.Location = new Point(3, 0);
            lblSubject.Name = "lblSubject";
            lblSubject.Size = new Size(450, 22);
            lblSubject.TabIndex = 0;
            lblSubject.Text = "Тема*";
            lblSubject.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tbSubject
            //
            tbSubject.BorderStyle = BorderStyle.FixedSingle;
            tbSubject.Dock = DockStyle.Fill;
            tbSubject.Font = new Font("Segoe UI Variable Display", 9.75F);
            tbSubject.Location = new Point(3, 25);
            tbSubject.MaxLength = 100;
            tbSubject.Name = "tbSubject";
            tbSubject.Size = new Size(450, 25);
            tbSubject.TabIndex = 3;
            //
            // lblPlanFixTaskId
            //
            lblPlanFixTaskId.Dock = DockStyle.Fill;
            lblPlanFixTaskId.Font = new Font("Segoe UI Variable Display", 9F);
            lblPlanFixTaskId.ForeColor = Color.DimGray;
            lblPlanFixTaskId.Location = new Point(459, 0);
            lblPlanFixTaskId.Name = "lblPlanFixTaskId";
            lblPlanFixTaskId.Size = new Size(190, 22);
            lblPlanFixTaskId.TabIndex = 2;
            lblPlanFixTaskId.Text = "№ PlanFix (если есть)";
            lblPlanFixTaskId.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tbPlanFixTaskId
            //
            tbPlanFixTaskId.BorderStyle = BorderStyle.FixedSingle;
            tbPlanFixTaskId.Dock = DockStyle.Fill;
            tbPlanFixTaskId.Font = new Font("Segoe UI Variable Display", 9.75F);
            tbPlanFixTaskId.Location = new Point(459, 25);
            tbPlanFixTaskId.MaxLength = 12;
            tbPlanFixTaskId.Name = "tbPlanFixTaskId";
            tbPlanFixTaskId.Size = new Size(190, 25);
            tbPlanFixTaskId.TabIndex = 4;
            tbPlanFixTaskId.TextChanged += tbPlanFixTaskId_TextChanged;
            //
            // lblNote
            //
            lblNote.Dock = DockStyle.Fill;
            lblNote.Font = new Font("Segoe UI Variable Display", 9F);
            lblNote.Location = new Point(3, 50);
            lblNote.Name = "lblNote";
            lblNote.Size = new Size(450, 22);
            lblNote.TabIndex = 5;
            lblNote.Text = "Описание*";
            lblNote.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblMessageCount
            //
            lblMessageCount.Dock = DockStyle.Fill;
            lblMessageCount.Font = new Font("Segoe UI Variable Display", 8.25F);
            lblMessageCount.ForeColor = Color.DimGray;
            lblMessageCount.Location = new Point(459, 50);
            lblMessageCount.Name = "lblMessageCount";
            lblMessageCount.Size = new Size(190, 22);
            lblMessageCount.TabIndex = 6;
            lblMessageCount.Text = "0 / 2000";
            lblMessageCount.TextAlign = ContentAlignment.MiddleRight;
            //
            // tbMessage
            //
            tbMessage.BorderStyle = BorderStyle.FixedSingle;
            tlpTicket.SetColumnSpan(tbMessage, 2);
            tbMessage.Dock = DockStyle.Fill;
            tbMessage.Font = new Font("Segoe UI Variable Display", 9.75F);
            tbMessage.Location = new Point(3, 75);
            tbMessage.MaxLength = MessageHardLimitCabinet;
            tbMessage.Multiline = true;
            tbMessage.AcceptsReturn = true;
            tbMessage.Name = "tbMessage";
            tbMessage.ScrollBars = ScrollBars.Vertical;
            tbMessage.Size = new Size(646, 190);
            tbMessage.TabIndex = 5;
            tbMessage.TextChanged += tbMessage_TextChanged;
            //
            // kgbAttachments
            //
            kgbAttachments.Dock = DockStyle.Fill;
            kgbAttachments.Location = new Point(3, 405);
            kgbAttachments.Name = "kgbAttachments";
            kgbAttachments.Panel.Controls.Add(tlpAttachments);
            kgbAttachments.Panel.Padding = new Padding(6, 2, 6, 6);
            kgbAttachments.Size = new Size(668, 183);
            kgbAttachments.StateCommon.Back.Color1 = Color.White;
            kgbAttachments.TabIndex = 2;
            kgbAttachments.Values.Heading = "Вложения";
            //
            // tlpAttachments
            //
            tlpAttachments.ColumnCount = 1;
            tlpAttachments.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpAttachments.Controls.Add(lblProblem, 0, 0);
            tlpAttachments.Controls.Add(flpChecks, 0, 1);
            tlpAttachments.Controls.Add(lblInfoFile, 0, 2);
            tlpAttachments.Controls.Add(lbSendFile, 0, 3);
            tlpAttachments.Dock = DockStyle.Fill;
            tlpAttachments.Location = new Point(6, 2);
            tlpAttachments.Name = "tlpAttachments";
            tlpAttachments.RowCount = 4;
            tlpAttachments.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpAttachments.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tlpAttachments.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpAttachments.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpAttachments.Size = new Size(652, 151);
            tlpAttachments.TabIndex = 0;
            //
            // lblProblem
            //
            lblProblem.Dock = DockStyle.Fill;
            lblProblem.Font = new Font("Segoe UI Variable Display", 9F);
            lblProblem.Location = new Point(3, 0);
            lblProblem.Name = "lblProblem";
            lblProblem.Size = new Size(646, 20);
            lblProblem.TabIndex = 0;
            lblProblem.Text = "Дополнительно приложить:";
            lblProblem.TextAlign = ContentAlignment.MiddleLeft;
            //
            // flpChecks
            //
            flpChecks.Controls.Add(kchbIsDevice);
            flpChecks.Controls.Add(kchbIsTemplateReceipt);
            flpChecks.Controls.Add(kchbIsLabel);
            flpChecks.Controls.Add(btnAddFile);
            flpChecks.Controls.Add(btnAddFolder);
            flpChecks.Dock = DockStyle.Fill;
            flpChecks.Location = new Point(0, 20);
            flpChecks.Margin = new Padding(0);
            flpChecks.Name = "flpChecks";
            flpChecks.Size = new Size(652, 36);
            flpChecks.TabIndex = 1;
            //
            // kchbIsDevice
            //
            kchbIsDevice.Cursor = Cursors.Hand;
            kchbIsDevice.Location = new Point(3, 2);
            kchbIsDevice.Margin = new Padding(3, 2, 3, 2);
            kchbIsDevice.Name = "kchbIsDevice";
            kchbIsDevice.Size = new Size(120, 30);
            kchbIsDevice.StateCommon.Border.Color1 = Color.Gainsboro;
            kchbIsDevice.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kchbIsDevice.StateCommon.Border.Rounding = 12F;
            kchbIsDevice.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9F);
            kchbIsDevice.StateCheckedNormal.Back.Color1 = Color.FromArgb(255, 244, 230);
            kchbIsDevice.StateCheckedNormal.Border.Color1 = Color.DarkOrange;
            kchbIsDevice.StateCheckedNormal.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kchbIsDevice.StateCheckedNormal.Border.Rounding = 12F;
            kchbIsDevice.StateTracking.Border.Color1 = Color.DarkOrange;
            kchbIsDevice.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kchbIsDevice.StateTracking.Border.Rounding = 12F;
            kchbIsDevice.TabIndex = 10;
            kchbIsDevice.Values.Text = "Оборудование";
            kchbIsDevice.Click += kchbIsDevice_Click;
            //
            // kchbIsTemplateReceipt
            //
            kchbIsTemplateReceipt.Cursor = Cursors.Hand;
            kchbIsTemplateReceipt.Location = new Point(129, 2);
            kchbIsTemplateReceipt.Margin = new Padding(3, 2, 3, 2);
            kchbIsTemplateReceipt.Name = "kchbIsTemplateReceipt";
            kchbIsTemplateReceipt.Size = new Size(120, 30);
            kchbIsTemplateReceipt.StateCommon.Border.Color1 = Color.Gainsboro;
            kchbIsTemplateReceipt.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kchbIsTemplateReceipt.StateCommon.Border.Rounding = 12F;
            kchbIsTemplateReceipt.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9F);
            kchbIsTemplateReceipt.StateCheckedNormal.Back.Color1 = Color.FromArgb(255, 244, 230);
            kchbIsTemplateReceipt.StateCheckedNormal.Border.Color1 = Color.DarkOrange;
            kchbIsTemplateReceipt.StateCheckedNormal.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kchbIsTemplateReceipt.StateCheckedNormal.Border.Rounding = 12F;
            kchbIsTemplateReceipt.StateTracking.Border.Color1 = Color.DarkOrange;
            kchbIsTemplateReceipt.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kchbIsTemplateReceipt.StateTracking.Border.Rounding = 12F;
            kchbIsTemplateReceipt.TabIndex = 11;
            kchbIsTemplateReceipt.Values.Text = "Шаблоны чеков";
            kchbIsTemplateReceipt.Click += kchbIsTemplateReceipt_Click;
            //
            // kchbIsLabel
            //
            kchbIsLabel.Cursor = Cursors.Hand;
            kchbIsLabel.Location = new Point(255, 2);
            kchbIsLabel.Margin = new Padding(3, 2, 3, 2);
            kchbIsLabel.Name = "kchbIsLabel";
            kchbIsLabel.Size = new Size(100, 30);
            kchbIsLabel.StateCommon.Border.Color1 = Color.Gainsboro;
            kchbIsLabel.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kchbIsLabel.StateCommon.Border.Rounding = 12F;
            kchbIsLabel.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9F);
            kchbIsLabel.StateCheckedNormal.Back.Color1 = Color.FromArgb(255, 244, 230);
            kchbIsLabel.StateCheckedNormal.Border.Color1 = Color.DarkOrange;
            kchbIsLabel.StateCheckedNormal.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kchbIsLabel.StateCheckedNormal.Border.Rounding = 12F;
            kchbIsLabel.StateTracking.Border.Color1 = Color.DarkOrange;
            kchbIsLabel.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kchbIsLabel.StateTracking.Border.Rounding = 12F;
            kchbIsLabel.TabIndex = 12;
            kchbIsLabel.Values.Text = "Этикетки";
            kchbIsLabel.Click += kchbIsLabel_Click;
            //
            // btnAddFile
            //
            btnAddFile.Cursor = Cursors.Hand;
            btnAddFile.Location = new Point(361, 2);
            btnAddFile.Margin = new Padding(3, 2, 3, 2);
            btnAddFile.Name = "btnAddFile";
            btnAddFile.Size = new Size(120, 30);
            btnAddFile.StateCommon.Border.Color1 = Color.Gainsboro;
            btnAddFile.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            btnAddFile.StateCommon.Border.Rounding = 12F;
            btnAddFile.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9F);
            btnAddFile.StateTracking.Border.Color1 = Color.DarkOrange;
            btnAddFile.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            btnAddFile.StateTracking.Border.Rounding = 12F;
            btnAddFile.TabIndex = 13;
            btnAddFile.Values.Text = "Добавить файл";
            btnAddFile.Click += btnAddFile_Click;
            //
            // btnAddFolder
            //
            btnAddFolder.Cursor = Cursors.Hand;
            btnAddFolder.Location = new Point(487, 2);
            btnAddFolder.Margin = new Padding(3, 2, 3, 2);
            btnAddFolder.Name = "btnAddFolder";
            btnAddFolder.Size = new Size(120, 30);
            btnAddFolder.StateCommon.Border.Color1 = Color.Gainsboro;
            btnAddFolder.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            btnAddFolder.StateCommon.Border.Rounding = 12F;
            btnAddFolder.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9F);
            btnAddFolder.StateTracking.Border.Color1 = Color.DarkOrange;
            btnAddFolder.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            btnAddFolder.StateTracking.Border.Rounding = 12F;
            btnAddFolder.TabIndex = 14;
            btnAddFolder.Values.Text = "Добавить папку";
            btnAddFolder.Click += btnAddFolder_Click;
            //
            // lblInfoFile
            //
            lblInfoFile.Dock = DockStyle.Fill;
            lblInfoFile.Font = new Font("Segoe UI Variable Display", 9F);
            lblInfoFile.ForeColor = Color.DimGray;
            lblInfoFile.Location = new Point(3, 56);
            lblInfoFile.Name = "lblInfoFile";
            lblInfoFile.Size = new Size(646, 20);
            lblInfoFile.TabIndex = 3;
            lblInfoFile.Text = "В архив:";
            lblInfoFile.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lbSendFile
            //
            lbSendFile.BorderStyle = BorderStyle.FixedSingle;
            lbSendFile.Dock = DockStyle.Fill;
            lbSendFile.Font = new Font("Segoe UI Variable Display", 9F);
            lbSendFile.FormattingEnabled = true;
            lbSendFile.IntegralHeight = false;
            lbSendFile.ItemHeight = 16;
            lbSendFile.Location = new Point(3, 79);
            lbSendFile.Name = "lbSendFile";
            lbSendFile.Size = new Size(646, 69);
            lbSendFile.TabIndex = 15;
            lbSendFile.KeyDown += lbSendFile_KeyDown;
            //
            // FSendHelp
            //
            AcceptButton = kbSend;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(242, 242, 249);
            CancelButton = kbClose;
            ClientSize = new Size(680, 644);
            Controls.Add(tlpForm);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FSendHelp";
            Padding = new Padding(3, 0, 3, 3);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Сообщение в техподдержку";
            Load += FSendHelp_Load;
            tlpForm.ResumeLayout(false);
            flpTop.ResumeLayout(false);
            tlpBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbAuth.Panel).EndInit();
            kgbAuth.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbAuth).EndInit();
            kgbAuth.ResumeLayout(false);
            tlpAuth.ResumeLayout(false);
            tlpAuth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)kgbTicket.Panel).EndInit();
            kgbTicket.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbTicket).EndInit();
            kgbTicket.ResumeLayout(false);
            tlpTicket.ResumeLayout(false);
            tlpTicket.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)kgbAttachments.Panel).EndInit();
            kgbAttachments.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbAttachments).EndInit();
            kgbAttachments.ResumeLayout(false);
            tlpAttachments.ResumeLayout(false);
            flpChecks.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
