/*
 * A modal dialog that collects a customer phone number or email address for an electronic receipt.
 * The Tag of btnEmailSMS ("P" for phone, "E" for email) is the shared mode flag: it decides the
 * mask, the live validation colour, the form width and what the numpad's extra key shows. On load
 * the form starts in phone mode and then restores the last saved mode. Confirming saves the mode,
 * puts the raw entered text into ClientAddress and returns DialogResult.OK. Escape or Cancel
 * returns DialogResult.Cancel.
 */
using System;
using System.Linq;
using System.Drawing;
using FastColoredTextBoxNS;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using System.Text.RegularExpressions;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    public partial class  FReceiptEmailSMS : Form
    {

        public bool IsMinSize { get; set; }
        /// <summary>
        /// Номер телефона, пришедший с REQUEST
        /// </summary>
        public string PartnerPhone { get; set; }
        /// <summary>
        /// EMail, пришедший с REQUEST
        /// </summary>
        public string PartnerEmail { get; set; }

        public string ClientAddress { get; set; }

        string pattern = @"^(?(\"")(\""[^\""]+?\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$";

        public FReceiptEmailSMS()
        {
            InitializeComponent();

            // KeyPreview lets OnKeyDown see keys before the focused text box does, so Escape,
            // Enter, F9, F11 and Ctrl+E work while typing.
            KeyPreview = true;
            mdKeyboard.KeyboardFont = ConvertString.GetFont(CurrentSettings_v2.KeyboardFont);
        }

        #region КЛИКИ
        private void btnApply_Click(object sender, EventArgs e)
        {
            mtbEmailSMS.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            ClientAddress = mtbEmailSMS.Text;
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Saves the current mode first, then reads the text without prompts or literals. For
        /// example, a full phone entry "+3(123)45 67 890" yields "31234567890". In email mode the
        /// mask is empty, so the text is unchanged. Setting DialogResult closes the modal dialog.
        /// </summary>
        private void Apply()
        {
            Serializing();
            mtbEmailSMS.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            ClientAddress = mtbEmailSMS.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Escape is checked first and returns early, so it never reaches the confirm branch.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            if (e.KeyCode == Keys.F9 || e.KeyCode == Keys.F11 || e.KeyCode == Keys.Enter)
            {
                Apply();
                return;
            }

            // Ctrl+E toggles between phone and email entry, the same as clicking btnEmailSMS.
            if (e.Control && e.KeyCode == Keys.E)
            {
                EditEmailOrSMS();
            }

        }

        /// <summary>
        /// Переключатель
        /// </summary>
        private void EditEmailOrSMS()
        {
            //email
            if ((string)btnEmailSMS.Tag == "P")
            {
                // The form is in phone mode, so it switches to email: it widens to 800 and
                // recentres on the primary screen. For example, on a 1920-wide screen Left becomes
                // (1920-800)/2 = 560.
                this.Width = 800;
                this.Left = (Screen.PrimaryScreen.Bounds.Width - this.Width) / 2;
                this.Top = (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2;

                btnEmailSMS.Image = GlobalResources.Email_White26;
                btnEmailSMS.Tag = "E";

                pattern = @"^(?(\"")(\""[^\""]+?\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$";
                // An empty mask allows free text, capped at 50 characters, and the box is
                // prefilled with the email from the request.
                mtbEmailSMS.Mask = "";
                mtbEmailSMS.MaxLength = 50;
                mtbEmailSMS.Text = PartnerEmail;
                mdNumPad.AdvButton = "@";

                btnEmailSMS.Text = Lang.ПереключитьНаВводТелефона;
            }
            //sms
            else
            {
                GetPhone();
            }

            // The caret is moved to the start through BeginInvoke, so the move runs after the
            // pending messages from the mode change are processed.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                mtbEmailSMS.Select(0, 0);
            }));
        }

        private void GetPhone()
        {
            // Restores phone mode at width 256. Load also uses this to set the default mode.
            this.Width = 256;
            this.Left = (Screen.PrimaryScreen.Bounds.Width - this.Width) / 2;
            this.Top = (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2;

            btnEmailSMS.Image = GlobalResources.PhoneSMS_White26;
            btnEmailSMS.Tag = "P";

            pattern = @"^\+?\d{1,2}\s?\-?\(?\d{3}\)?\s?\-?\d{3}[\-\s]?\d{2}[\-\s]?\d{2}$";
            // The mask has 11 digit slots. In phone mode, validity is judged by MaskFull rather
            // than by the regex.
            mtbEmailSMS.Mask = "+9(999)99 99 999";
            mtbEmailSMS.MaxLength = 11;
            mtbEmailSMS.Text = PartnerPhone;
            mdNumPad.AdvButton = "+";

            btnEmailSMS.Text = Lang.ПереключитьНаВводEmail;
        }

        /// <summary>
        /// Клик по кнопке Email или SMS
        /// </summary>
        private void btnEmailSMS_Click(object sender, EventArgs e)
        {
            EditEmailOrSMS();
        }

        /// <summary>
        /// Изменение текста в maskedTextBox
        /// </summary>
        private void mtbEmailSMS_TextChanged(object sender, EventArgs e)
        {

            //email
            if ((string)btnEmailSMS.Tag == "E")
            {
                // In email mode the box turns white when the text matches the pattern and light
                // salmon otherwise. IgnoreCase lets upper-case letters match the lower-case
                // ranges.
                if (Regex.IsMatch(((MaskedTextBox)sender).Text, pattern, RegexOptions.IgnoreCase))
                {
                    ((MaskedTextBox)sender).BackColor = Color.White;
                }
                else
                {
                    ((MaskedTextBox)sender).BackColor = Color.LightSalmon;
                }
            }
            //phone
            else
            {
                // A phone number counts as valid only when every digit slot of the mask is filled.
                if (!((MaskedTextBox)sender).MaskFull)
                {
                    ((MaskedTextBox)sender).BackColor = Color.LightSalmon;
                }
                else
                {
                    ((MaskedTextBox)sender).BackColor = Color.White;
                }
            }
        }

        private void mtbEmailSMS_Enter(object sender, EventArgs e)
        {
            // In phone mode the caret is placed after the leading "+" literal. The move is
            // deferred so it runs after the control finishes its own focus handling.
            if ((string)btnEmailSMS.Tag == "P")
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    ((MaskedTextBox)sender).Select(1, 0);
                }));
            }
            
        }


        /// <summary>
        /// Загрузка формы
        /// </summary>
        private void FReceiptEmailSMS_Load(object sender, EventArgs e)
        {
            mtbEmailSMS.Select();

            // The order matters: GetPhone must put the form in phone mode first, because
            // Deserializing switches to email by toggling from phone.
            GetPhone();

            Deserializing();
        }

        /// <summary>
        /// Нажатие на цифровые клавиши
        /// </summary>
        private void btnNumber_Click(object sender, EventArgs e)
        {
            // Backspace and the plus/at key are handled by button name. Any other button sends its
            // Tag text as keystrokes to the focused control.
            if (((Button)sender).Name == "btnBackspace")
            {
                SendKeys.Send("{BACKSPACE}");
                return;
            }
            if (((Button)sender).Name == "btnPlusEmailSymbol")
            {
                if ((string)btnEmailSMS.Tag == "P")
                {
                    SendKeys.Send("{Subtract}"); //кнопка с + не работает воообще
                }
                else
                {
                    SendKeys.Send("@");
                }
                return;
            }

            SendKeys.Send(((Button)sender).Tag.ToString());
        }

        /// <summary>
        /// Преобразование вводимых символов
        /// </summary>
        private void mtbEmailSMS_KeyPress(object sender, KeyPressEventArgs e)
        {
            char rr = e.KeyChar;
            if ((rr >= 'A' && rr <= 'Z') || (rr >= 'a' && rr <= 'z') || (rr >= '0' && rr <= '9') || (rr == 8) || (rr == '-') || (rr == '_') || (rr == '.') || (rr == '@') || rr >= Convert.ToChar(1072) || rr <= Convert.ToChar(1103))
            {
                // Characters passing this test are replaced by the result of
                // ConvertString.TranslateKey before the box receives them.
                e.KeyChar = ConvertString.TranslateKey(e.KeyChar);
            }
        }

        private void mnMain_ClickOK(object sender, EventArgs e)
        {
            Apply();
        }

        private void mnMain_ClickCancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Stores only the mode under the form's Name: IsStatus is true when phone mode was active.
        /// Exceptions are logged and not rethrown, so a failed save does not stop the dialog from
        /// confirming.
        /// </summary>
        private void Serializing()
        {
            try
            {
                SerializationData data = new SerializationData { FormUniversal = new FormUniversal() };
                data.FormUniversal.IsStatus = btnEmailSMS.Tag.ToString() == "P";
                LormeVan.BusinesLogic.Serializing_v2.Save(this.Name, data);
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [Serializing]");
            }
        }

        private void Deserializing()
        {
            try
            {
                SerializationData data;
                if (Serializing_v2.Load(this.Name, out data))
                {
                    // A saved IsStatus of true means phone mode, which load has already set.
                    // Otherwise the form toggles into email mode. When nothing is saved, phone
                    // mode remains.
                    if (data.FormUniversal.IsStatus) return;
                    EditEmailOrSMS();
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [Deserializing]");
            }
        }
    }
}
