/*
 * Validates and auto-fills the fields of the partner edit form. Enter keys and buttons send typed
 * bank codes or identity numbers to lookups (a Dadata bank suggestion, GetDataOrganization, or the
 * TelraTix customer import), which copy their results into both the text boxes and the shared
 * partner object. Every text change goes through CheckData, which colours one control by its own
 * rule or by comparing it against TeltaRexData.Partners. Before saving, CheckDataSave runs the
 * rules again and returns whether the blocking ones pass. Closing the form stores its position and
 * auto-code toggle under the form's Name, and Deserializing restores them and reapplies the toggle
 * through chbAutoCode_CheckedChanged.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Transactions;
using System.ComponentModel;
using DataGridViewAutoFilter;
using Krypton.Toolkit;
using LormeVan;
using LormeVan.UI.Components;
using LormeVan.BusinesLogic.TelraTix;
using LormeVan.BusinesLogic;
using LormeVan.Resources;

namespace LormeVan.UI
{
    public partial class FPartnersEdit : ThemeForm
    {
        #region Metods

        /// <summary>
        /// Acts only when the country setting is COUNTRY.Россия, so for any other country every
        /// field stays as it is. The code is sent to Dadata's bank suggestion with a limit of 5
        /// results, and only the first suggestion is used. Each value goes into its text box first
        /// and is then read back into partner, so the partner and the box carry the same value.
        /// </summary>
        void GetDataBank(String BankCode)
        {
            try
            {
                if (CurrentSettings_v2.Country == (int)COUNTRY.Россия)
                {
                    // Indexing suggestions[0] throws when Dadata returns no match. The catch below
                    // logs that instead of letting it escape the UI event.
                    Dadata.Model.Suggestion<Dadata.Model.Bank> bank = ((Dadata.SuggestClientSync)api).SuggestBank(BankCode, 5).suggestions[0];

                    if (bank == null)
                        return;

                    tbBankName.Text = bank.data.name.payment;
                    partner.BankName = tbBankName.Text;
                    tbBankCode.Text = bank.data.bic;
                    partner.BankCode = tbBankCode.Text;
                    tbBankSWIFT.Text = bank.data.swift;
                    partner.BankSWIFT = tbBankSWIFT.Text;
                    tbBankAccount2.Text = bank.data.correspondent_account;
                    partner.BankAccount2 = tbBankAccount2.Text;
                    tbPublicCode.Text = bank.data.okpo;
                    partner.PublicCode = tbPublicCode.Text;
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether no suggestion or a lookup error, is only logged. Fields
                // already written before the failure keep their new values.
                AppLogs.MessageLog(ex, "Метод [GetDataBank]");
            }
        }

        /// <summary>
        /// Enter in the code box first tries the TelraTix customer import. Only when that finds
        /// nothing is a 10- or 12-character entry treated as an identity number.
        /// </summary>
        private void tbCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            if (GetDataTelraTix())
                return;

            if (ktbCode.Text.Length == 10 || ktbCode.Text.Length == 12)
            {
                // The typed value moves into the identity number box and partner before the
                // organization lookup runs, and the code box is emptied afterwards, so that text
                // does not also stay as the partner's code.
                ktbIdentityNumber.Text = ktbCode.Text;
                partner.IdentityNumber = ktbIdentityNumber.Text;

                GetDataOrganization();
                ktbCode.Text = string.Empty;

                // The toggle is set and then its handler is called directly. This makes the
                // auto-code logic run even if Checked was already set and no change event fired.
                bsaAutoCode.Checked = ButtonCheckState.Checked;
                chbAutoCode_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Filters keystrokes only under COUNTRY.Россия; for other countries every character is
        /// accepted. Setting Handled to true drops the character, so anything outside '0' to '9' is
        /// rejected except the codes allowed below.
        /// </summary>
        void OnlyNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (CurrentSettings_v2.Country != (int)COUNTRY.Россия)
                return;

            // These three control characters are let through explicitly, because the digit test
            // below would otherwise reject them.
            if (e.KeyChar == 22 || e.KeyChar == 3 || e.KeyChar == 24)
            {
                e.Handled = false;
                return;
            }

            // Character code 8 is also exempt, and every other non-digit is swallowed. Example:
            // typing 'a' sets Handled and nothing appears, while typing '7' leaves Handled false.
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                if (e.KeyChar != 8)
                    e.Handled = true;
        }

        /// <summary>
        /// A SWIFT lookup fires only for 8 or 11 characters, the same lengths CheckData accepts.
        /// GetDataBank itself still queries only under COUNTRY.Россия.
        /// </summary>
        private void btnGetDataBankSWIFT_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(tbBankSWIFT.Text))
            {
                if (tbBankSWIFT.TextLength == 8 || tbBankSWIFT.TextLength == 11)
                {
                    GetDataBank(tbBankSWIFT.Text);
                }
            }
        }

        /// <summary>
        /// The button needs exactly 9 characters, which matches the COUNTRY.Россия bank code length
        /// that CheckData enforces.
        /// </summary>
        private void btnGetDataBankCode_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(tbBankCode.Text) && tbBankCode.TextLength == 9)
            {
                GetDataBank(tbBankCode.Text);
            }
        }

        /// <summary>
        /// Unlike the buttons, pressing Enter in a bank box sends any non-blank text to GetDataBank
        /// with no length check.
        /// </summary>
        private void GetDataBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            if (!string.IsNullOrWhiteSpace((sender as TextBox).Text))
            {
                GetDataBank((sender as TextBox).Text);
            }
        }

        /// <summary>
        /// Only identity numbers of 10 or 12 characters are looked up. A false result from
        /// GetDataOrganization shows a warning, and any other length does nothing without a
        /// message.
        /// </summary>
        private void btnGetData_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(ktbIdentityNumber.Text))
            {
                if (ktbIdentityNumber.TextLength == 10 || ktbIdentityNumber.TextLength == 12)
                {
                    if (!GetDataOrganization())
                        AppLogs.MessageLog("К сожалению не удалось найти указанный ИНН.", ELogStatus.Warning, true);
                }
            }
        }

        /// <summary>
        /// Follows the same rule as btnGetData_Click but reads the text from the box that raised
        /// the event, so the handler is not tied to ktbIdentityNumber.
        /// </summary>
        private void tbIdentityNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            if (!string.IsNullOrWhiteSpace((sender as TextBox).Text))
            {
                if ((sender as TextBox).TextLength == 10 || (sender as TextBox).TextLength == 12)
                {
                    if (!GetDataOrganization())
                        AppLogs.MessageLog("К сожалению не удалось найти указанный ИНН.", ELogStatus.Warning, true);
                }
            }
        }

        /// <summary>
        /// Runs a live check for one field on every text change, picking the rule by the control's
        /// Name, so renaming a control stops its check from running. LightSalmon marks a problem
        /// and White or LightGreen marks an accepted value; the tooltip carries the reason or is
        /// cleared. Controls with names not listed here are left untouched.
        /// </summary>
        private void CheckData(Control c)
        {
            if (c.Name == "ktbCode")
            {
                // The loop resets the box to White on each item until it finds a conflict, then
                // breaks. The final colour is therefore salmon if any other partner has the same
                // code and white otherwise. With an empty Partners list the loop never runs and
                // the colour stays as it was.
                foreach (Partner_v3 item in TeltaRexData.Partners)
                {
                    // Because && binds tighter than ||, this reads as (another partner with the
                    // same code) or (blank text). A blank code therefore turns salmon at the first
                    // item.
                    if (partner.ID != item.ID && item.Code == c.Text || string.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttPartnersEdit.SetToolTip(c, Lang.КодДублируетсяИлиНеУказан);
                        break;
                    }
                    else
                    {
                        c.BackColor = Color.White;
                        ttPartnersEdit.SetToolTip(c, "");
                    }
                }
            }
            else if (c.Name == "ktbDisplayName")
            {
                // The form title follows the display name on every change, before any duplicate
                // check.
                this.Text = "Партнёр: " + ktbDisplayName.Text;

                foreach (Partner_v3 item in TeltaRexData.Partners)
                {
                    // Names are compared case-insensitively through ToUpper, so 'Acme' and 'ACME'
                    // count as duplicates. A blank name is flagged at the first item.
                    if (string.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttPartnersEdit.SetToolTip(c, Lang.ИмяНеУказано);
                        break;
                    }
                    else if (partner.ID != item.ID && item.DisplayName.ToUpper() == c.Text.ToUpper() && !string.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttPartnersEdit.SetToolTip(c, Lang.ИмяДублируется);

                        break;
                    }
                    else
                    {
                        c.BackColor = Color.White;
                        ttPartnersEdit.SetToolTip(c, "");
                    }
                }
            }
            else if (c.Name == "ktbPrintName")
            {
                // Applies the same rule as the display name, compared against PrintName, but
                // leaves the title alone.
                foreach (Partner_v3 item in TeltaRexData.Partners)
                {
                    if (string.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttPartnersEdit.SetToolTip(c, Lang.ИмяДляПечатиНеУказано);
                        break;
                    }
                    else if (partner.ID != item.ID && item.PrintName.ToUpper() == c.Text.ToUpper() && !string.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttPartnersEdit.SetToolTip(c, Lang.ИмяДляПечатиДублируется);

                        break;
                    }
                    else
                    {
                        c.BackColor = Color.White;
                        ttPartnersEdit.SetToolTip(c, "");
                    }
                }
            }
            else if (c.Name == "ktbIdentityNumber")
            {
                // An empty identity number is allowed and shown in green. Format errors come from
                // Validations.IsValidINN, and its message becomes the tooltip.
                if (string.IsNullOrWhiteSpace(c.Text))
                {
                    c.BackColor = Color.LightGreen;
                    ttPartnersEdit.SetToolTip(c, string.Empty);
                    return;
                }

                if(!Validations.IsValidINN(c.Text, out string result, false))
                {
                    c.BackColor = Color.LightSalmon;
                    ttPartnersEdit.SetToolTip(c, result);
                    return;
                }

                foreach (Partner_v3 item in TeltaRexData.Partners)
                {
                    // A match counts as a duplicate only when the other partner has no TaxNumber,
                    // so partners that share an identity number but each carry a tax number are
                    // accepted. Example: another partner with the same number and TaxNumber
                    // '123456789' leaves the box green.
                    if (partner.ID != item.ID && item.IdentityNumber == c.Text && string.IsNullOrWhiteSpace(item.TaxNumber))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttPartnersEdit.SetToolTip(c, "ИНН дублируется");
                        break;
                    }
                    else
                    {
                        c.BackColor = Color.LightGreen;
                        ttPartnersEdit.SetToolTip(c, string.Empty);
                    }
                }
            }
            else if (c.Name == "ktbTaxNumber")
            {
                // Exactly 9 characters are accepted. Any other length, including empty, turns the
                // box salmon here, whereas CheckDataSave lets an empty tax number pass.
                if (c.Text.Length == 9)
                {
                    c.BackColor = Color.White;
                    ttPartnersEdit.SetToolTip(c, "");
                    return;
                }
                else
                {
                    c.BackColor = Color.LightSalmon;
                    ttPartnersEdit.SetToolTip(c, Lang.НеКорректныйКППДлинаДолжнаБыть9Символов);
                    return;
                }
            }
            else if (c.Name == "tbCardNumber")
            {
                // A blank card number never conflicts. Otherwise, another partner with the same
                // card number flags the box.
                foreach (Partner_v3 item in TeltaRexData.Partners)
                {
                    if (partner.ID != item.ID && item.CardNumber == c.Text && !string.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttPartnersEdit.SetToolTip(c, Lang.НомерКартыДублируется);

                        break;
                    }
                    else
                    {
                        c.BackColor = Color.White;
                        ttPartnersEdit.SetToolTip(c, "");
                    }
                }
            }
            else if (c.Name == "tbEmail")
            {
                // The pattern accepts either a quoted local part, or one that starts and ends with
                // a letter or digit and has no two dots in a row. The domain must be either a
                // bracketed four-part numeric address or dot-separated labels ending in a label of
                // 2 to 17 characters. The match ignores case.
                string matchEmailPattern =
                  @"^(?("")(""[^""]+?""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))"
                  + @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$";

                // Only a well-formed address is checked for duplicates; a malformed one turns
                // salmon but keeps whatever tooltip it had. Example: an empty box fails the
                // pattern and turns salmon here, while CheckDataSave skips a blank email.
                if (Regex.IsMatch(c.Text, matchEmailPattern, RegexOptions.IgnoreCase))
                {
                    foreach (Partner_v3 item in TeltaRexData.Partners)
                    {
                        if (partner.ID != item.ID && item.Email == c.Text && !string.IsNullOrWhiteSpace(c.Text))
                        {
                            c.BackColor = Color.LightSalmon;
                            ttPartnersEdit.SetToolTip(c, Lang.EmailДублируется);

                            break;
                        }
                        else
                        {
                            c.BackColor = Color.White;
                            ttPartnersEdit.SetToolTip(c, "");
                        }
                    }
                }
                else
                {
                    c.BackColor = Color.LightSalmon;
                    return;
                }
            }
            else if (c.Name == "tbUniqueCode")
            {
                // Applies the same duplicate rule as the card number, this time to UniqueCode.
                foreach (Partner_v3 item in TeltaRexData.Partners)
                {
                    if (partner.ID != item.ID && item.UniqueCode == c.Text && !string.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttPartnersEdit.SetToolTip(c, Lang.УникальныйКодДублируется);

                        break;

                    }
                    else
                    {
                        c.BackColor = Color.White;
                        ttPartnersEdit.SetToolTip(c, "");
                    }
                }
            }
            else if (c.Name == "tbBankAccount")
            {
                // Applies the same duplicate rule to BankAccount.
                foreach (Partner_v3 item in TeltaRexData.Partners)
                {
                    if (partner.ID != item.ID && item.BankAccount == c.Text && !string.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttPartnersEdit.SetToolTip(c, Lang.РасчетныйСчётДублируетсяДублируется);
                        break;
                    }
                    else
                    {
                        c.BackColor = Color.White;
                        ttPartnersEdit.SetToolTip(c, "");
                    }
                }
            }
            else if (c.Name == "tbBankSWIFT")
            {
                // Lengths of 8 or 11 characters pass. Any other length, including empty, turns the
                // box salmon.
                if (c.Text.Length == 8 || c.Text.Length == 11)
                {
                    c.BackColor = Color.LightGreen;
                    ttPartnersEdit.SetToolTip(c, "");
                    return;
                }
                else
                {
                    c.BackColor = Color.LightSalmon;
                    ttPartnersEdit.SetToolTip(c, Lang.НеКорректныйSWIFTДлинаДолжнаБыть8Или11Символов);
                    return;
                }
            }
            else if (c.Name == "tbBankCode")
            {
                // The expected bank code length depends on the country setting: 9 for
                // COUNTRY.Россия and 8 for COUNTRY.Казахстан. For any other country the control is
                // left as it was.
                if (CurrentSettings_v2.Country == (int)COUNTRY.Россия)
                {
                    if (c.Text.Length == 9)
                    {
                        c.BackColor = Color.LightGreen;
                        ttPartnersEdit.SetToolTip(c, "");
                        return;
                    }
                    else
                    {
                        c.BackColor = Color.LightSalmon;
                        ttPartnersEdit.SetToolTip(c, Lang.НеКорректныйБИКДлинаДолжнаБыть9Символов);
                        return;
                    }
                }
                else if (CurrentSettings_v2.Country == (int)COUNTRY.Казахстан)
                {
                    if (c.Text.Length == 8)
                    {
                        c.BackColor = Color.LightGreen;
                        ttPartnersEdit.SetToolTip(c, "");
                        return;
                    }
                    else
                    {
                        c.BackColor = Color.LightSalmon;
                        ttPartnersEdit.SetToolTip(c, Lang.НеКорректныйБИКДлинаДолжнаБыть8Символов);
                        return;
                    }
                }
            }
            else if (c.Name == "tbAddressBusiness")
            {
                // Only typed edits reach partner.Address. Text set by code while another control
                // has focus is not copied here.
                if(tbAddressBusiness.Focused)
                    partner.Address = tbAddressBusiness.Text;
            }
        }

        /// <summary>
        /// Runs once before saving. Returns false if any blocking rule fails. Every check runs
        /// again for each partner in the list. When Partners is empty, the checks run once against
        /// the edited partner itself. When several checks fail, the last one to run decides the selected page
        /// and focus.
        /// </summary>
        private bool CheckDataSave()
        {
            // Starts true and can only change to false, so one failing blocking check in any
            // iteration makes the whole save fail.
            bool result = true;

            // Uses the same pattern as the live email check in CheckData.
            string matchEmailPattern =
              @"^(?("")(""[^""]+?""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))"
              + @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$";

            // Cast lets LINQ run over Partners and throws if any element is not a Partner_v3.
            // Example: when Partners is empty the only item is partner itself, so every partner.ID
            // != item.ID test is false and only the rules that don't compare against other
            // partners can fail.
            foreach (Partner_v3 item in TeltaRexData.Partners.Cast<Partner_v3>().DefaultIfEmpty(partner))
            {
                // A duplicate code is not rejected at once. The box gets partner.GetMaxCode() and
                // is compared with the same item again, and the save is blocked only if the new
                // code still equals that item's code.
                if (partner.ID != item.ID && item.Code == ktbCode.Text)
                {
                    ktbCode.Text = partner.GetMaxCode();

                    if (partner.ID != item.ID && item.Code == ktbCode.Text)
                    {
                        kgbCode.StateCommon.Border.Color1 = Color.LightSalmon;
                        knMain.SelectedPage = kpMain;
                        knCommon.SelectedPage = kpCommon;
                        ktbCode.Focus();
                        result = false;
                    }
                }
                // A blank display name blocks saving. A case-insensitive duplicate only marks the
                // group and moves focus, without changing result.
                if (string.IsNullOrWhiteSpace(ktbDisplayName.Text))
                {
                    kgbDisplayName.StateCommon.Border.Color1 = Color.LightSalmon;
                    kgbDisplayName.ToolTipValues.Heading = Lang.ИмяНеУказано;
                    knMain.SelectedPage = kpMain;
                    knCommon.SelectedPage = kpCommon;
                    ktbDisplayName.Focus();
                    result = false;
                }
                else if (partner.ID != item.ID && item.DisplayName.ToUpper() == ktbDisplayName.Text.ToUpper() && !string.IsNullOrWhiteSpace(ktbDisplayName.Text))
                {
                    kgbDisplayName.StateCommon.Border.Color1 = Color.LightSalmon;
                    kgbDisplayName.ToolTipValues.Heading = Lang.ИмяДублируется;
                    knMain.SelectedPage = kpMain;
                    knCommon.SelectedPage = kpCommon;
                    ktbDisplayName.Focus();
                }
                // The print name follows the same split: a blank one blocks, while a duplicate
                // only warns.
                if (string.IsNullOrWhiteSpace(ktbPrintName.Text))
                {
                    kgbPrintName.StateCommon.Border.Color1 = Color.LightSalmon;
                    kgbPrintName.ToolTipValues.Heading = Lang.ИмяДляПечатиНеУказано;
                    knMain.SelectedPage = kpMain;
                    knCommon.SelectedPage = kpCommon;
                    ktbPrintName.Focus();
                    result = false;
                }
                else if (partner.ID != item.ID && item.PrintName.ToUpper() == ktbPrintName.Text.ToUpper() && !string.IsNullOrWhiteSpace(ktbPrintName.Text))
                {
                    kgbPrintName.StateCommon.Border.Color1 = Color.LightSalmon;
                    kgbPrintName.ToolTipValues.Heading = Lang.ИмяДляПечатиДублируется;
                    knMain.SelectedPage = kpMain;
                    knCommon.SelectedPage = kpCommon;
                    ktbPrintName.Focus();
                }
                // A duplicate identity number, under the same TaxNumber condition as CheckData,
                // only warns. The format is checked with IsValidINN only when there is no such
                // duplicate, and a format error does block.
                if (partner.ID != item.ID && item.IdentityNumber == ktbIdentityNumber.Text && string.IsNullOrWhiteSpace(item.TaxNumber) && !string.IsNullOrWhiteSpace(ktbIdentityNumber.Text))
                {
                    kgbIdentityNumber.StateCommon.Border.Color1 = Color.LightSalmon;
                    kgbIdentityNumber.ToolTipValues.Heading = Lang.ИННДублируется;
                    knMain.SelectedPage = kpMain;
                    knCommon.SelectedPage = kpCommon;
                    ktbIdentityNumber.Focus();
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(ktbIdentityNumber.Text))
                    {
                        if (!Validations.IsValidINN(ktbIdentityNumber.Text, out string result2, false))
                        {
                            kgbIdentityNumber.StateCommon.Border.Color1 = Color.LightSalmon;
                            kgbIdentityNumber.ToolTipValues.Heading = result2;
                            knMain.SelectedPage = kpMain;
                            knCommon.SelectedPage = kpCommon;
                            ktbIdentityNumber.Focus();
                            result = false;
                        }
                    }
                }
                // An empty tax number passes; a non-empty one must be exactly 9 characters.
                if (!string.IsNullOrWhiteSpace(ktbTaxNumber.Text) && ktbTaxNumber.Text.Length != 9)
                {
                    kgbTaxNumber.StateCommon.Border.Color1 = Color.LightSalmon;
                    kgbTaxNumber.ToolTipValues.Heading = Lang.НеКорректныйКППДлинаДолжнаБыть9Символов;
                    knMain.SelectedPage = kpMain;
                    knCommon.SelectedPage = kpCommon;
                    ktbTaxNumber.Focus();
                    result = false;
                }
                // A duplicate card number blocks saving and moves to kpCommon.
                if (partner.ID != item.ID && item.CardNumber == ktbCardNumber.Text && !string.IsNullOrWhiteSpace(ktbCardNumber.Text))
                {
                    kgbCardNumber.StateCommon.Border.Color1 = Color.LightSalmon;
                    kgbCardNumber.ToolTipValues.Heading = Lang.НомерКартыДублируется;
                    knMain.SelectedPage = kpMain;
                    knCommon.SelectedPage = kpCommon;
                    ktbCardNumber.Focus();
                    result = false;
                }
                // Email problems, whether a duplicate or a malformed address, only highlight the
                // box and switch to kpContacts; they never set result to false. A blank email is
                // accepted.
                if (partner.ID != item.ID && item.Email == tbEmail.Text && !string.IsNullOrWhiteSpace(tbEmail.Text))
                {
                    tbEmail.BackColor = Color.LightSalmon;
                    ttPartnersEdit.SetToolTip(tbEmail, Lang.EmailДублируется);
                    knMain.SelectedPage = kpMain;
                    knCommon.SelectedPage = kpContacts;
                    tbEmail.Focus();
                }
                else if (!Regex.IsMatch(tbEmail.Text, matchEmailPattern, RegexOptions.IgnoreCase) && !string.IsNullOrWhiteSpace(tbEmail.Text))
                {
                    tbEmail.BackColor = Color.LightSalmon;
                    ttPartnersEdit.SetToolTip(tbEmail, Lang.НеКорректныйEmail);
                    knMain.SelectedPage = kpMain;
                    knCommon.SelectedPage = kpContacts;
                    tbEmail.Focus();
                }
                // A duplicate UniqueCode blocks saving and opens kpAdvanced.
                if (partner.ID != item.ID && item.UniqueCode == ktbUniqueCode.Text && !string.IsNullOrWhiteSpace(ktbUniqueCode.Text))
                {
                    kgbUniqueCode.StateCommon.Border.Color1 = Color.LightSalmon;
                    kgbUniqueCode.ToolTipValues.Heading = Lang.УникальныйКодДублируется;
                    knMain.SelectedPage = kpMain;
                    knCommon.SelectedPage = kpAdvanced;
                    ktbUniqueCode.Focus();
                    result = false;
                }
                // A duplicate BankAccount blocks saving and opens kpBank.
                if (partner.ID != item.ID && item.BankAccount == tbBankAccount.Text && !string.IsNullOrWhiteSpace(tbBankAccount.Text))
                {
                    tbBankAccount.BackColor = Color.LightSalmon;
                    ttPartnersEdit.SetToolTip(tbBankAccount, Lang.РасчетныйСчётДублируетсяДублируется);
                    knMain.SelectedPage = kpMain;
                    knCommon.SelectedPage = kpBank;
                    tbBankAccount.Focus();
                    result = false;
                }

                // Checks the bank code length by country as in CheckData, except that an empty
                // code passes. Other countries get no bank code check.
                if (CurrentSettings_v2.Country == (int)COUNTRY.Россия)
                {
                    if (!string.IsNullOrWhiteSpace(tbBankCode.Text) && tbBankCode.Text.Length != 9)
                    {
                        tbBankCode.BackColor = Color.LightSalmon;
                        ttPartnersEdit.SetToolTip(tbBankCode, Lang.НеКорректныйБИКДлинаДолжнаБыть9Символов);
                        knMain.SelectedPage = kpMain;
                        knCommon.SelectedPage = kpBank;
                        tbBankCode.Focus();
                        result = false;
                    }
                }
                else if (CurrentSettings_v2.Country == (int)COUNTRY.Казахстан)
                {
                    if (!string.IsNullOrWhiteSpace(tbBankCode.Text) && tbBankCode.Text.Length != 8)
                    {
                        tbBankCode.BackColor = Color.LightSalmon;
                        ttPartnersEdit.SetToolTip(tbBankCode, Lang.НеКорректныйБИКДлинаДолжнаБыть8Символов);
                        knMain.SelectedPage = kpMain;
                        knCommon.SelectedPage = kpBank;
                        tbBankCode.Focus();
                        result = false;
                    }
                }

                // The SWIFT code must be empty or 8 or 11 characters long, whatever the country.
                if (!string.IsNullOrWhiteSpace(tbBankSWIFT.Text) && tbBankSWIFT.Text.Length != 8 && tbBankSWIFT.Text.Length != 11)
                {
                    tbBankSWIFT.BackColor = Color.LightSalmon;
                    ttPartnersEdit.SetToolTip(tbBankSWIFT, Lang.НеКорректныйSWIFTДлинаДолжнаБыть8Или11Символов);
                    knMain.SelectedPage = kpMain;
                    knCommon.SelectedPage = kpBank;
                    tbBankSWIFT.Focus();
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// A shared TextChanged handler: any control wired to it is checked by CheckData under that
        /// control's Name.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            CheckData((sender as Control));
        }

        /// <summary>
        /// Settings are saved on every close, however the form is closed.
        /// </summary>
        private void FPartnersEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            Serializing();
        }

        #endregion Metods

        #region Serializing and Deserializing

        /// <summary>
        /// Stores only the auto-code toggle and the window position, keyed by the form's Name,
        /// which is the same key Deserializing reads. A failure is logged and closing continues.
        /// </summary>
        void Serializing()
        {
            try
            {
                SerializationData dataFormEdit = new SerializationData();

                dataFormEdit.FormEdit = new FormEdit()
                {
                    AutoCode = bsaAutoCode.Checked == ButtonCheckState.Checked,
                    LocationX = this.Location.X,
                    LocationY = this.Location.Y
                };

                Serializing_v2.Save(this.Name, dataFormEdit);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Ошибка сериализация формы партнёра");
            }
        }

        /// <summary>
        /// If nothing was saved under this Name, the form keeps its default position and toggle.
        /// IsFirstStart is assigned before the restored toggle and its handler are applied.
        /// </summary>
        void Deserializing()
        {
            try
            {
                if (Serializing_v2.Load(this.Name, out SerializationData settings) == false)
                    return;

                // The location is restored first, whatever typeChange is.
                this.Location = new Point(settings.FormEdit.LocationX, settings.FormEdit.LocationY);

                // Copy is never a first start. Pars counts as a first start only when a code is
                // already filled in. Every other type, editing too, counts as a first start, so the
                // restored toggle leaves an edited partner's code as it is.
                switch (typeChange)
                {
                    case TypesChanges.Копирование: IsFirstStart = false; break;
                    case TypesChanges.Pars: IsFirstStart = !string.IsNullOrWhiteSpace(ktbCode.Text); break;
                    default: IsFirstStart = true; break;
                }

                bsaAutoCode.Checked = settings.FormEdit.AutoCode ? ButtonCheckState.Checked : ButtonCheckState.Unchecked;

                // The handler is called directly so the restored state takes effect even when
                // Checked did not change.
                chbAutoCode_CheckedChanged(null, null);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Ошибка десериализация формы партнёра");
            }
        }

        #endregion Serializing and Deserializing

        #region Импорт покупателя

        /// <summary>
        /// Imports a customer when Enter is pressed in the code box, but only when
        /// CurrentSettings_v2.IsSecondHand is set. The code text is used as the customer key.
        /// Returns true only when TelraTix_api.GetCustomer finds a customer, which stops
        /// tbCode_KeyDown from trying the identity-number path.
        /// </summary>
        private bool GetDataTelraTix()
        {
            if (!CurrentSettings_v2.IsSecondHand)
                return false;

            string code = ktbCode.Text;
            Customer customer = TelraTix_api.GetCustomer(code);

            if (customer == null)
                return false;

            // The display name is written to partner only, not to ktbDisplayName, with the three
            // name parts joined by single spaces.
            partner.DisplayName = $"{customer.LastName} {customer.FirstName} {customer.MiddleName}";

            tbPhone.Text = customer.Phone;
            partner.Phone = tbPhone.Text;

            // partner.Discount is read back from the numeric control rather than taken from the
            // customer directly.
            knudDiscount.Value = Convert.ToDecimal(customer.Discount);
            partner.Discount = knudDiscount.Value;
            // The typed code becomes the partner's card number.
            partner.CardNumber = code;

            // A missing or unparsable birthday falls back to 1900-01-01.
            if (DateTime.TryParse(customer.Birthday, out DateTime dt) == false)
                dt = Convert.ToDateTime("1900-01-01");

            kdtpBirthday.Value = dt;
            partner.Birthday = kdtpBirthday.Value;
            tbEmail.Text = customer.Email;
            partner.Email = tbEmail.Text;

            // The balance is appended to the current title rather than replacing it.
            this.Text = $"{Text} | Баланс: {customer.Balance}";

            // The partner is switched to EPartnerType.Client in both the combo box and partner.
            kcbType.SelectedValue = (int)EPartnerType.Client;
            partner.TypeID = (int)EPartnerType.Client;

            return true;
        }

        #endregion Импорт покупателя

        private void BsProperties_ListChanged(object sender, ListChangedEventArgs e)
        {
        }
    }
}
