/*
 * Edits one User_v3 record in a tabbed dialog. On load, every field is bound two-way to the user
 * object, role-based locks are applied, the saved auto-code choice and window position are
 * restored, and the activity-log tab is shown only for users that already have an ID. While the
 * user types, TextChanged handlers send the changed control to CheckData, which compares it with
 * TeltaRexData.Users and colours it. Save runs CheckDataSave, then calls Add or Update depending
 * on typeChange, and sets DialogResult to keep the dialog open or close it. FormClosing writes the
 * auto-code flag and the form position back through Serializing_v2.
 */
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dadata;
using Dadata.Model;

namespace LormeVan.UI
{
    public partial class FUsersEdit : ThemeForm
    {
        /// <summary>
        /// The record being edited. Controls write into it directly through the bindings made in
        /// FUsersEdit_Load, so it already holds every edit before Save is called.
        /// </summary>
        User_v3 user;
        /// <summary>
        /// Chooses between Add (Создание, Копирование) and Update (Change) in Save. It also decides
        /// whether code auto-generation can be switched on, because Change mode disables it.
        /// </summary>
        public TypesChanges typeChange;
        /// <summary>
        /// Set only by Deserializing, before it restores chbAutoCode.Checked. When it is true,
        /// chbAutoCode_CheckedChanged only focuses tbCode and does not overwrite the existing code.
        /// Nothing shown resets it, so it keeps its value for the life of the form.
        /// </summary>
        bool IsFirstStart;
        /// <summary>
        /// Created in SetUp, which the load handler calls. GetData needs it, and before load it is
        /// null.
        /// </summary>
        public SuggestClient api { get; set; }
        public bool isIncorrectData = true;

        /// <summary>
        /// Stores the record and mode before InitializeComponent. The handlers wired there read
        /// typeChange, so it must be set first.
        /// </summary>
        public FUsersEdit(User_v3 user, TypesChanges typeChange)
        {
            this.user = user;
            this.typeChange = typeChange;

            InitializeComponent();
        }

        /// <summary>
        /// Builds the suggestion client from the token and URL in CurrentSettings_v2. It is called
        /// once from FUsersEdit_Load.
        /// </summary>
        public void SetUp()
        {
            this.api = new SuggestClient(CurrentSettings_v2.ApiTokenDadata, CurrentSettings_v2.ApiUrlDadata);
        }

        /// <summary>
        /// The order matters here. Data sources go in first, then bindings, then SecurityLoad
        /// overrides what the bindings enable. Deserializing comes after the bindings, so a
        /// restored auto-code tick generates its code through bound controls.
        /// </summary>
        private void FUsersEdit_Load(object sender, EventArgs e)
        {
            SetUp();
            // ToList makes a new list, so the extra entry below is added only to this combo's data
            // and not to TeltaRexData.Objects.
            var objects = TeltaRexData.Objects.ToList();
            // Adds an entry with ID 0 at the end of the list. It is what the bound ObjectID
            // selects when its value is 0.
            objects.Add(new Object_v3 { ID = 0, DisplayName = "Все" });
            cbObjects.ValueMember = "ID";
            cbObjects.DisplayMember = "DisplayName";
            cbObjects.DataSource = objects;

            cbRoles.ValueMember = "ID";
            cbRoles.DisplayMember = "RoleName";
            RoleUser.GetRoles(out List<RoleUser> roles);
            // Shows only roles whose ID is at or above the active user's RoleID. For example, with
            // RoleID 2 the roles 2, 3 and so on appear, and role 1 does not.
            cbRoles.DataSource = roles.Where(r => r.ID >= CurrentSettings_v2.ActiveUser.RoleID).ToList();

            // OnPropertyChanged pushes every keystroke into the user object at once, so the
            // property always matches the text box.
            tbCode.DataBindings.Add("Text", user, "Code", false, DataSourceUpdateMode.OnPropertyChanged);
            tbDisplayName.DataBindings.Add("Text", user, "DisplayName", false, DataSourceUpdateMode.OnPropertyChanged);
            tbPrintName.DataBindings.Add("Text", user, "PrintName", false, DataSourceUpdateMode.OnPropertyChanged);
            tbPosition.DataBindings.Add("Text", user, "Position", false, DataSourceUpdateMode.OnPropertyChanged);
            tbPassport.DataBindings.Add("Text", user, "Passport", false, DataSourceUpdateMode.OnPropertyChanged);
            tbAddress.DataBindings.Add("Text", user, "Address", false, DataSourceUpdateMode.OnPropertyChanged);
            tbUniqueCode.DataBindings.Add("Text", user, "UniqueCode", false, DataSourceUpdateMode.OnPropertyChanged);
            tbPhone.DataBindings.Add("Text", user, "Phone", false, DataSourceUpdateMode.OnPropertyChanged);
            tbEmail.DataBindings.Add("Text", user, "Email", false, DataSourceUpdateMode.OnPropertyChanged);
            // Binds to the decrypt-named properties, not the stored ones, so the user sees and
            // types the plain values.
            tbCardNumber.DataBindings.Add("Text", user, "CardNumberDecrypt", false, DataSourceUpdateMode.OnPropertyChanged);
            mtbPassword.DataBindings.Add("Text", user, "PasswordDecrypt", false, DataSourceUpdateMode.OnPropertyChanged);
            tbNote.DataBindings.Add("Text", user, "Note", false, DataSourceUpdateMode.OnPropertyChanged);
            cbRoles.DataBindings.Add("SelectedValue", user, "RoleID", false, DataSourceUpdateMode.OnPropertyChanged);
            cbObjects.DataBindings.Add("SelectedValue", user, "ObjectID", false, DataSourceUpdateMode.OnPropertyChanged);
            dtpBirthday.DataBindings.Add("Value", user, "Birthday", false, DataSourceUpdateMode.OnPropertyChanged);
            // Status is bound to SelectedIndex. The designer's item order therefore fixes the
            // mapping: 0 is the first item ("Скрытый") and 1 is the second.
            cbStatus.DataBindings.Add("SelectedIndex", user, "Status", false, DataSourceUpdateMode.OnPropertyChanged);

            // When an existing user is being changed, both the tick box and the picture that
            // toggles it are locked.
            chbAutoCode.Enabled = typeChange != TypesChanges.Change;
            pbCheck.Enabled = typeChange != TypesChanges.Change;

            SecurityLoad();

            // Sets the caption once here. Later, CheckData rewrites it whenever the display name
            // changes.
            Text = String.Format("Пользователь: " + tbDisplayName.Text);

            Deserializing();
            // Focus goes to the first field that still needs input: the code if it is blank,
            // otherwise the name.
            if (String.IsNullOrWhiteSpace(tbCode.Text))
            {
                tbCode.Select();
            }
            else
            {
                tbDisplayName.Select();
            }

            LoadTpApplog();
        }

        /// <summary>
        /// Disables controls by role. Each later block can only disable more controls than the
        /// blocks before it, so the last matching rule wins.
        /// </summary>
        void SecurityLoad()
        {
            // Counts the available users with the Поддержка role.
            var users = TeltaRexData.Users.Where(u => u.RoleID == (int)ERoleName.Поддержка && u.Status == (int)EDictionaryStatus.Available).ToList();
            // If the edited user is the only available Поддержка user, status and role are locked
            // in Change mode. This keeps an edit from hiding or demoting that user.
            if (users.Count == 1 && user.RoleID == (int)ERoleName.Поддержка)
            {
                cbStatus.Enabled = typeChange != TypesChanges.Change;
                cbRoles.Enabled = typeChange != TypesChanges.Change;
            }

            // Users cannot change their own status or role.
            if (CurrentSettings_v2.ActiveUser.ID == user.ID)
            {
                cbStatus.Enabled = false;
                cbRoles.Enabled = false;
            }

            // Enum comparison: any role ranked after Администратор gets the reduced set of
            // editable fields below.
            if (CurrentSettings_v2.ActiveUser.Role > ERoleName.Администратор)
            {
                tbCode.Enabled = false;
                tbPosition.Enabled = false;
                tbUniqueCode.Enabled = false;
                tbCardNumber.Enabled = false;
                tbNote.Enabled = false;
                cbObjects.Enabled = false;
                dtpBirthday.Enabled = false;
                cbStatus.Enabled = false;
                cbRoles.Enabled = false;
                btnGenerateCardNumber.Enabled = false;

                // For another user's record, all personal fields and the save button are also
                // disabled, so the form is effectively read-only. For your own record, name,
                // password and contacts stay editable.
                if (CurrentSettings_v2.ActiveUser.ID != user.ID)
                {
                    mtbPassword.Enabled = false;
                    chbShowPassword.Enabled = false;
                    btnGeneratePassword.Enabled = false;
                    tbDisplayName.Enabled = false;
                    tbPrintName.Enabled = false;
                    tbAddress.Enabled = false;
                    tbEmail.Enabled = false;
                    tbPhone.Enabled = false;
                    kbSave.Enabled = false;
                }
                else
                {
                    cbStatus.Enabled = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Setting DialogResult to None keeps a modal dialog open. Setting OK closes it. Every
        /// failure path therefore leaves the form up for correction.
        /// </summary>
        private void Save()
        {
            if (!CheckDataSave())
            {
                DialogResult = DialogResult.None;
                AppLogs.MessageLog("Данные заполнены не верно. Некорректные поля подсвечены красным цветом.", ELogStatus.Warning, true);
                return;
            }

            switch (typeChange)
            {
                case TypesChanges.Создание:
                case TypesChanges.Копирование:
                    // Add and Update report failure by returning false. The form stays open, and
                    // no message is shown here.
                    if (!user.Add())
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }
                    DialogResult = DialogResult.OK;
                    break;

                case TypesChanges.Change:
                    if (!user.Update())
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }
                    // After you edit your own record, the session's active user is replaced with
                    // this object, so later checks see the new values.
                    if (CurrentSettings_v2.ActiveUser.ID == user.ID)
                        CurrentSettings_v2.ActiveUser = user;
                    DialogResult = DialogResult.OK;
                    break;
            }

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Toggles on the box's current masking state, not on Checked. Setting Checked from the
        /// generators therefore always unmasks the password.
        /// </summary>
        private void chbShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (mtbPassword.UseSystemPasswordChar)
            {
                mtbPassword.UseSystemPasswordChar = false;
                chbShowPassword.Text = "Скрыть";
            }
            else
            {
                mtbPassword.UseSystemPasswordChar = true;
                chbShowPassword.Text = "Показать";
            }
        }

        /// <summary>
        /// Ticking fetches the next code and derives a card number from it. Unticking clears the
        /// code. During the restore in Deserializing with IsFirstStart set, it only moves focus.
        /// </summary>
        private void chbAutoCode_CheckedChanged(object sender, EventArgs e)
        {
            if (IsFirstStart) tbCode.Select();
            else
            if (chbAutoCode.Checked)
            {
                int cardNumber;
                tbCode.Text = user.GetMaxCode();
                // The code is padded to five digits after the fixed prefix. For example, code 42
                // gives "97100042", and 123456 gives "971123456" because d5 never truncates. A
                // non-numeric code falls back to "97100001".
                tbCardNumber.Text = int.TryParse(tbCode.Text, out cardNumber) ? $"971{cardNumber:d5}" : "97100001";
                user.CardNumberDecrypt = tbCardNumber.Text;
                // CheckData is called by hand so the new code is checked for duplicates, and the
                // tick box and picture get locked.
                CheckData(tbCode);
                tbDisplayName.Select();
            }
            else
            {
                tbCode.Text = String.Empty;
                tbCode.Select();
            }
        }

        private void tbDisplayName_TextChanged(object sender, EventArgs e)
        {
            CheckData((Control)sender);
        }

        /// <summary>
        /// Passwords under 4 characters are marked and never reach CheckData. Longer ones turn
        /// green first, and CheckData may then turn them salmon again on a duplicate.
        /// </summary>
        private void mtbPassword_TextChanged(object sender, EventArgs e)
        {
            if (mtbPassword.Text.Length < 4)
            {
                mtbPassword.BackColor = Color.LightSalmon;
                ttUsersEdit.SetToolTip(mtbPassword, "Не безопасный пароль. Укажите не меньше 4 символов");
            }
            else
            {
                mtbPassword.BackColor = Color.LightGreen;
                ttUsersEdit.SetToolTip(mtbPassword, "");
                CheckData((Control)sender);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Uses the same derivation as auto-code, from whatever is in tbCode right now.
        /// </summary>
        private void btnGenerateCardNumber_Click(object sender, EventArgs e)
        {
            int cardNumber;
            tbCardNumber.Text = int.TryParse(tbCode.Text, out cardNumber) ? $"971{cardNumber:d5}" : "97100001";
            user.CardNumberDecrypt = tbCardNumber.Text;
        }

        private void btnGeneratePassword_Click(object sender, EventArgs e)
        {
            // d4 pads with zeros. For example, 7 becomes "0007".
            mtbPassword.Text = $"{GetSecureRandom(1, 9999):d4}";
            user.PasswordDecrypt = mtbPassword.Text;

            // Setting Checked raises chbShowPassword_CheckedChanged, which unmasks the password so
            // the user can read it.
            if (mtbPassword.UseSystemPasswordChar)
                chbShowPassword.Checked = true;
        }

        /// <summary>
        /// Draws 4 random bytes as a uint and reduces it modulo (maxValue - minValue). The result
        /// runs from minValue to maxValue - 1, so (1, 9999) gives 1 to 9998. Each call creates and
        /// disposes its own generator.
        /// </summary>
        static int GetSecureRandom(int minValue, int maxValue)
        {
            using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                byte[] bytes = new byte[4];
                rng.GetBytes(bytes);
                return minValue + (int)(BitConverter.ToUInt32(bytes, 0) % (uint)(maxValue - minValue));
            }
        }

        /// <summary>
        /// Looks up the entered code through the suggestion client and copies the first result's
        /// management name into the display name. That assignment fires tbDisplayName_TextChanged
        /// and its checks. Any exception is logged and shown, including an empty result list, where
        /// indexing [0] throws.
        /// </summary>
        private void GetData()
        {
            try
            {
                SuggestPartyResponse response = api.FindParty(tbUniqueCode.Text);
                Suggestion<Party> item = response.suggestions[0];
                if (item != null)
                {
                    tbDisplayName.Text = item.data.management.name;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", activeMessage: true);
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys work whichever child control has focus.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
            if (e.KeyCode == Keys.F9)
            {
                // Focus moves to the save button before Save runs, the same as a mouse click would
                // do.
                kbSave.Focus();
                Save();
            }

        }

        /// <summary>
        /// The lookup runs only on Enter, and only when the text is exactly 10 or 12 characters
        /// long.
        /// </summary>
        private void tbUniqueCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (tbUniqueCode.Text.Length == 10 || tbUniqueCode.Text.Length == 12) { GetData(); }
            }
        }

        /// <summary>
        /// Filters what can be typed into the unique-code box to digits.
        /// </summary>
        private void OnlyNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // These three control codes are let through before the digit filter so it does not
            // swallow them.
            if (e.KeyChar == 22)
            {
                e.Handled = false;
                return;
            }

            if (e.KeyChar == 3)
            {
                e.Handled = false;
                return;
            }

            if (e.KeyChar == 24)
            {
                e.Handled = false;
                return;
            }

            // Only codes 48 to 57 (the ASCII digits) and 8 (backspace) get through. Every other
            // character is marked handled and dropped.
            if (e.KeyChar <= 47 || e.KeyChar >= 58)
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The picture overlaps the tick box, so clicking it toggles the box and runs the same
        /// CheckedChanged logic.
        /// </summary>
        private void pbCheck_Click(object sender, EventArgs e)
        {
            chbAutoCode.Checked = !chbAutoCode.Checked;
        }

        /// <summary>
        /// Dispatches on the control's Name, so renaming a control silently skips its check. Each
        /// branch loops over all users, returns at the first conflict with salmon and a tooltip,
        /// and otherwise resets the colour. If no users are loaded, the loop never runs and the
        /// field keeps its old colour.
        /// </summary>
        void CheckData(Control c)
        {

            if (c.Name == "tbCode")
            {
                if (String.IsNullOrWhiteSpace(c.Text))
                {
                    // A blank code re-enables auto-code outside Change mode and unticks it. Any
                    // text locks auto-code.
                    pbCheck.Enabled = typeChange != TypesChanges.Change;
                    chbAutoCode.Enabled = typeChange != TypesChanges.Change;
                    chbAutoCode.Checked = false;
                }
                else
                {
                    pbCheck.Enabled = false;
                    chbAutoCode.Enabled = false;
                }

                foreach (User_v3 u in TeltaRexData.Users)
                {
                    // && binds before ||. This is true when another user has the same code, or
                    // when the text is blank for any user.
                    if (user.ID != u.ID && u.Code == c.Text || String.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttUsersEdit.SetToolTip(c, "Код дублируется или не указан!");
                        return;
                    }
                    else
                    {
                        c.BackColor = Color.White;
                        ttUsersEdit.SetToolTip(c, "");
                    }
                }


            }
            else if (c.Name == "tbDisplayName")
            {
                this.Text = "Пользователь: " + tbDisplayName.Text;

                // Names are compared in upper case, so "Ivan" and "IVAN" count as duplicates. A
                // blank name is flagged before any comparison.
                foreach (User_v3 u in TeltaRexData.Users)
                {
                    if (String.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttUsersEdit.SetToolTip(c, "Имя не указано!");
                        return;
                    }
                    // The user.ID != u.ID test skips the record being edited. For a new user with
                    // ID 0, it skips only a stored user with ID 0.
                    if (user.ID != u.ID && u.DisplayName.ToUpper() == c.Text.ToUpper() && !String.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttUsersEdit.SetToolTip(c, "Имя дублируется");
                        return;
                    }

                    c.BackColor = Color.White;
                    ttUsersEdit.SetToolTip(c, "");

                }


            }
            else if (c.Name == "tbPrintName")
            {
                foreach (User_v3 u in TeltaRexData.Users)
                {
                    if (String.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttUsersEdit.SetToolTip(c, "Имя для печати не указано!");
                        return;
                    }
                    if (user.ID != u.ID && u.PrintName.ToUpper() == c.Text.ToUpper() && !String.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttUsersEdit.SetToolTip(c, "Имя дублируется");
                        return;
                    }
                    c.BackColor = Color.White;
                    ttUsersEdit.SetToolTip(c, "");
                }
            }
            else if (c.Name == "mtbPassword")
            {
                foreach (User_v3 u in TeltaRexData.Users)
                {
                    // Same precedence as the code check: this fires on another user's equal
                    // decrypted password, or on a blank field.
                    if (user.ID != u.ID && u.PasswordDecrypt == c.Text || String.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttUsersEdit.SetToolTip(c, "Пароль дублируется или не указан!");
                        return;
                    }
                    else
                    {
                        c.BackColor = Color.LightGreen;
                        ttUsersEdit.SetToolTip(c, "");
                    }
                }
            }
            else if (c.Name == "tbUniqueCode")
            {
                // The unique code is optional. A blank field is shown as valid and is not checked
                // for duplicates.
                if (String.IsNullOrWhiteSpace(c.Text))
                {
                    c.BackColor = Color.White;
                    ttUsersEdit.SetToolTip(c, "");
                    return;
                }

                string errorDescription;
                // Format is checked first. Duplicates are searched only when the value passes, so
                // an invalid code shows the validator's error text.
                bool valid = Validations.IsValidINN(c.Text, out errorDescription, tryFormatINN: true);

                if (valid)
                {
                    foreach (User_v3 u in TeltaRexData.Users)
                    {
                        if (user.ID != u.ID && u.UniqueCode == c.Text)
                        {
                            c.BackColor = Color.LightSalmon;
                            ttUsersEdit.SetToolTip(c, "Уникальный код (ИНН) дублируется!");
                            return;
                        }
                        else
                        {
                            c.BackColor = Color.White;
                            ttUsersEdit.SetToolTip(c, "");
                        }
                    }
                }
                else
                {
                    c.BackColor = Color.LightSalmon;
                    ttUsersEdit.SetToolTip(c, errorDescription);
                    return;
                }

            }
            else if (c.Name == "tbCardNumber")
            {
                foreach (User_v3 u in TeltaRexData.Users)
                {
                    // Empty card numbers and e-mails are never counted as duplicates.
                    if (user.ID != u.ID && u.CardNumber == c.Text && !String.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttUsersEdit.SetToolTip(c, "Номер карты дублируется!");
                        return;
                    }
                    else
                    {
                        c.BackColor = Color.White;
                        ttUsersEdit.SetToolTip(c, "");
                    }
                }
            }
            else if (c.Name == "tbEmail")
            {
                foreach (User_v3 u in TeltaRexData.Users)
                {
                    if (user.ID != u.ID && u.Email == c.Text && !String.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttUsersEdit.SetToolTip(c, "Email дублируется!");
                        return;
                    }
                    else
                    {
                        c.BackColor = Color.White;
                        ttUsersEdit.SetToolTip(c, "");
                    }
                }
            }
        }

        /// <summary>
        /// Re-checks every field against each user and moves to the tab and field of the last
        /// failure found. With no users loaded, the loop body never runs and the result is true.
        /// </summary>
        Boolean CheckDataSave()
        {
            Boolean result = true;
            foreach (User_v3 u in TeltaRexData.Users)
            {

                // A blank or duplicate code is first replaced with GetMaxCode and checked again
                // against the same user. Only if it still conflicts does it fail.
                if (user.ID != u.ID && u.Code == tbCode.Text || String.IsNullOrWhiteSpace(tbCode.Text))
                {
                    tbCode.Text = user.GetMaxCode();
                    if (user.ID != u.ID && u.Code == tbCode.Text || String.IsNullOrWhiteSpace(tbCode.Text))
                    {
                        tbCode.BackColor = Color.LightSalmon;
                        ttUsersEdit.SetToolTip(tbCode, "Код дублируется или не указан!");
                        tcMain.SelectedTab = tpGeneral;
                        tbCode.Focus();
                        result = false;
                    }

                }
                if (String.IsNullOrWhiteSpace(tbDisplayName.Text))
                {
                    tbDisplayName.BackColor = Color.LightSalmon;
                    ttUsersEdit.SetToolTip(tbDisplayName, "Имя не указано!");
                    tcMain.SelectedTab = tpGeneral;
                    tbDisplayName.Focus();
                    result = false;
                }
                else
                {
                    // A duplicate display name or print name is highlighted and focused but leaves
                    // result unchanged, so on its own it does not block saving.
                    if (user.ID != u.ID && u.DisplayName.ToUpper() == tbDisplayName.Text.ToUpper() && !String.IsNullOrWhiteSpace(tbDisplayName.Text))
                    {
                        tbDisplayName.BackColor = Color.LightSalmon;
                        ttUsersEdit.SetToolTip(tbDisplayName, "Имя дублируется!");
                        tcMain.SelectedTab = tpGeneral;
                        tbDisplayName.Focus();
                    }

                }
                if (String.IsNullOrWhiteSpace(tbPrintName.Text))
                {
                    tbPrintName.BackColor = Color.LightSalmon;
                    ttUsersEdit.SetToolTip(tbPrintName, "Имя для печати не указано!");
                    tcMain.SelectedTab = tpGeneral;
                    tbPrintName.Focus();
                    result = false;
                }
                else
                {
                    if (user.ID != u.ID && u.PrintName.ToUpper() == tbPrintName.Text.ToUpper() && !String.IsNullOrWhiteSpace(tbPrintName.Text))
                    {
                        tbPrintName.BackColor = Color.LightSalmon;
                        ttUsersEdit.SetToolTip(tbPrintName, "Имя для печати дублируется!");
                        tcMain.SelectedTab = tpGeneral;
                        tbPrintName.Focus();
                    }
                }
                if (user.ID != u.ID && u.PasswordDecrypt == mtbPassword.Text || String.IsNullOrWhiteSpace(mtbPassword.Text))
                {
                    mtbPassword.BackColor = Color.LightSalmon;
                    ttUsersEdit.SetToolTip(mtbPassword, "Пароль дублируется или не указан!");
                    tcMain.SelectedTab = tpGeneral;
                    mtbPassword.Focus();
                    result = false;
                }
                if (user.ID != u.ID && u.UniqueCode == tbUniqueCode.Text && !String.IsNullOrWhiteSpace(tbUniqueCode.Text))
                {
                    tbUniqueCode.BackColor = Color.LightSalmon;
                    ttUsersEdit.SetToolTip(tbUniqueCode, "Уникальный код (ИНН) дублируется!");
                    tcMain.SelectedTab = tpGeneral;
                    tbUniqueCode.Focus();

                    // A duplicate unique code asks for confirmation. Answering No blocks the save.
                    // The question is asked once for each matching user.
                    if (MessageBox.Show("Уникальный код (ИНН) дублируется! Желаете продолжить?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        result = false;

                }


                string errorDescription = null;
                bool valid;
                // A blank unique code counts as valid. Otherwise the same validator as CheckData
                // is used.
                valid = !String.IsNullOrWhiteSpace(tbUniqueCode.Text) ? Validations.IsValidINN(tbUniqueCode.Text, out errorDescription, tryFormatINN: true) : true;

                if (!valid)
                {
                    tbUniqueCode.BackColor = Color.LightSalmon;
                    ttUsersEdit.SetToolTip(tbUniqueCode, errorDescription);
                    tcMain.SelectedTab = tpGeneral;
                    tbUniqueCode.Focus();
                    result = false;
                }

                if (user.ID != u.ID && u.CardNumber == tbCardNumber.Text && !String.IsNullOrWhiteSpace(tbCardNumber.Text))
                {
                    tbCardNumber.BackColor = Color.LightSalmon;
                    ttUsersEdit.SetToolTip(tbCardNumber, "Номер карты дублируется!");
                    tcMain.SelectedTab = tpGeneral;
                    tbCardNumber.Focus();
                    result = false;
                }
                if (user.ID != u.ID && u.Email == tbEmail.Text && !String.IsNullOrWhiteSpace(tbEmail.Text))
                {
                    tbEmail.BackColor = Color.LightSalmon;
                    ttUsersEdit.SetToolTip(tbEmail, "Email дублируется!");
                    tcMain.SelectedTab = tpAdvanced;
                    tbEmail.Focus();
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Shared handler for several boxes. CheckData picks the right rule from the sender's Name.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            CheckData((Control)sender);
        }

        private void tsmiGenCodeType1_Click(object sender, EventArgs e)
        {
            // Code-based password generators never overwrite a password already typed in.
            if (!String.IsNullOrWhiteSpace(mtbPassword.Text)) return;

            if (String.IsNullOrWhiteSpace(tbCode.Text))
            {
                string maxCode = user.GetMaxCode();
                // Builds the code, the last two digits of the current year, and the code again.
                // For example, code "15" gives "15", then the year digits, then "15". If no code
                // is entered yet, the next code from GetMaxCode is used.
                mtbPassword.Text = $"{maxCode}{DateTime.Now.Year.ToString().Substring(2, 2)}{maxCode}";
            }
            else
            {
                mtbPassword.Text = $"{tbCode.Text}{DateTime.Now.Year.ToString().Substring(2, 2)}{tbCode.Text}";
            }

            user.PasswordDecrypt = mtbPassword.Text;

            if (mtbPassword.UseSystemPasswordChar)
                chbShowPassword.Checked = true;
        }

        private void tsmiPasswordRandom_Click(object sender, EventArgs e)
        {
            mtbPassword.Text = $"{GetSecureRandom(1, 9999):d4}";
            user.Password = mtbPassword.Text;

            if (mtbPassword.UseSystemPasswordChar)
                chbShowPassword.Checked = true;
        }

        private void tsmiGenCodeType2_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrWhiteSpace(mtbPassword.Text)) return;

            if (String.IsNullOrWhiteSpace(tbCode.Text))
            {
                string maxCode = user.GetMaxCode();
                // Appends the birthday as yyMMdd, six digits of two-digit year, month and day, to
                // the code.
                mtbPassword.Text = $"{maxCode}{dtpBirthday.Value.ToString("yyMMdd")}";
            }
            else
            {
                mtbPassword.Text = $"{tbCode.Text}{dtpBirthday.Value.ToString("yyMMdd")}";
            }
            user.PasswordDecrypt = mtbPassword.Text;

            if (mtbPassword.UseSystemPasswordChar)
                chbShowPassword.Checked = true;
        }

        private void FUsersEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            Serializing();
        }

        void Serializing()
        {
            try
            {
                // Only the auto-code choice and the window's top-left corner are saved. The key is
                // the form's Name, so Deserializing reads the same entry.
                SerializationData serializationData = new SerializationData { FormEdit = new FormEdit { AutoCode = chbAutoCode.Checked, LocationX = this.Location.X, LocationY = this.Location.Y } };
                Serializing_v2.Save(this.Name, serializationData);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Ошибка сериализация формы пользователя", activeMessage: true);
            }
        }

        void Deserializing()
        {
            try
            {
                // If nothing has been saved yet, the form keeps its start position and auto-code
                // stays unticked.
                if (Serializing_v2.Load(this.Name, out SerializationData SerializationData))
                {
                    Location = new System.Drawing.Point(SerializationData.FormEdit.LocationX, SerializationData.FormEdit.LocationY);
                    // IsFirstStart must be set before Checked is assigned on the next line. That
                    // assignment can raise CheckedChanged, which reads this flag.
                    switch (typeChange)
                    {
                        case TypesChanges.Создание:
                        case TypesChanges.Копирование:
                            IsFirstStart = false;
                            break;
                        case TypesChanges.Change:
                        default:
                            IsFirstStart = true;
                            break;
                    }

                    chbAutoCode.Checked = SerializationData.FormEdit.AutoCode;
                }

            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Ошибка десериализация формы пользователя", activeMessage: true);
            }
        }

        /// <summary>
        /// Keeps start no later than end. The pair of handlers cannot loop, because after one
        /// adjusts the other, the condition is false.
        /// </summary>
        private void dtpEnd_ValueChanged(object sender, EventArgs e)
        {
            if (dtpStart.Value > dtpEnd.Value) dtpStart.Value = dtpEnd.Value;
        }

        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            if (dtpStart.Value > dtpEnd.Value) dtpEnd.Value = dtpStart.Value;
        }

        private void LoadTpApplog()
        {
            // ID 0 means the user has not been saved, so the activity tab is removed by detaching
            // it from the tab control.
            if (user.ID == 0)
            {
                this.tpUserLog.Parent = null;
            }
            else
            {
                this.tpUserLog.Parent = tcMain;
            }
        }
        private void btnGetLog_Click(object sender, EventArgs e)
        {

            // Start is cut to midnight, and end is stretched to 23:59:59 on its day, so both
            // chosen days are fully included.
            var start = new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, dtpStart.Value.Day);
            var end = new DateTime(dtpEnd.Value.Year, dtpEnd.Value.Month, dtpEnd.Value.Day, 23, 59, 59);



            // The pickers' Checked flags are passed along with the dates. Presumably they decide
            // whether each bound is used; GetUserLog's code is not shown.
            var log = user.GetUserLog(start, end, dtpStart.Checked, dtpEnd.Checked);

            // When there are no entries, the grid keeps whatever it showed before.
            if (log == null || log.Count == 0)
            {
                return;
            }

            BindingSource bindingSource = new BindingSource();

            bindingSource.DataSource = log;


            dgvDoc.DataSource = bindingSource;
            // These column names must match the property names of the log items, or the lookup
            // fails.
            dgvDoc.Columns["Date"].HeaderText = "Дата, время";
            dgvDoc.Columns["Log"].HeaderText = "Действие";
            dgvDoc.Columns["MachineName"].HeaderText = "Имя ПК";
            dgvDoc.Columns["Log"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvDoc.Columns["Date"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvDoc.Columns["MachineName"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvDoc.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvDoc.Columns["Log"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
    }
}
