/*
 * Edits one Partner_v3 in a WinForms dialog. The constructor shows a wait window, fills the lookup
 * combo boxes and applies country rules, and OnShown closes the wait window once the form appears.
 * FPartnersEdit_Load creates the Dadata client, binds each editor directly to the partner,
 * prefills fields from CurrentSettings_v2.UserText when the mode is GenerateFromCash, and opens
 * either the summary tab or the main tab. Save checks the data and then calls Add or Update on the
 * partner, depending on typeChange. The result goes back through DialogResult. GetDataOrganization
 * fills company details from a Dadata party lookup, but only for Russia.
 */
using Dadata.Model;
using Dadata;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI
{
    public partial class FPartnersEdit : LormeVan.UI.Components.ThemeForm
    {
        public bool isNewDogovor = false;
        /// <summary>
        /// The record being edited. The bindings made in FPartnersEdit_Load write into it on every
        /// change, and Save persists it through Add or Update.
        /// </summary>
        private Partner_v3 partner;
        private BindingSource bsContacts;
        private BindingSource bsProperties;
        /// <summary>
        /// The caller's mode. It controls the default-client check in the constructor, the switch
        /// in FPartnersEdit_Load, the auto-code button's state, and whether Save adds or updates.
        /// </summary>
        private TypesChanges typeChange;
        /// <summary>
        /// Read by the auto-code handler. When it is true, that handler only focuses the code box.
        /// FPartnersEdit_Load sets it to false after Deserializing.
        /// </summary>
        private bool IsFirstStart = false;

        #region[DaData]
        /// <summary>
        /// The Dadata suggestion client. It is null until SetUp runs, so GetDataOrganization can
        /// only be used after FPartnersEdit_Load has called SetUp.
        /// </summary>
        private Dadata.SuggestClient api { get; set; }
        #endregion

        /// <summary>
        /// True while OnShown still has to close the wait window opened by the constructor. Keeping
        /// this flag means the window is closed once, either by OnShown or by the constructor's
        /// catch block.
        /// </summary>
        private bool _closeWaitOnShown;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbBankAccount2;
        private System.Windows.Forms.Label lblBankAccount2;
        private System.Windows.Forms.TextBox tbBankAccount;
        private System.Windows.Forms.Label lblBankAccount;
        private System.Windows.Forms.TextBox tbBankCode;
        private System.Windows.Forms.Label lblBankCode;
        private System.Windows.Forms.TextBox tbBankName;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.TextBox tbPublicCode;
        private System.Windows.Forms.Label lblPublicCode;
        private System.Windows.Forms.TextBox tbClassifierCode;
        private System.Windows.Forms.Label lblClassifierCode;
        private System.Windows.Forms.TextBox tbBankSWIFT;
        private System.Windows.Forms.Label lblSWIFT;
        private System.Windows.Forms.Button btnGetDataBankCode;
        private System.Windows.Forms.Button btnGetDataBankSWIFT;
        private System.Windows.Forms.DataGridView dgvPropery;
        private System.Windows.Forms.ToolTip ttPartnersEdit;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.TextBox tbAddressBusiness;
        private System.Windows.Forms.Label lblAddressBusiness;
        private System.Windows.Forms.TextBox tbAccountant;
        private System.Windows.Forms.Label lblAccountant;
        private System.Windows.Forms.TextBox tbDirector;
        private System.Windows.Forms.Label lblDirector;
        private System.Windows.Forms.TextBox tbResponsiblePerson;
        private System.Windows.Forms.Label lblResponsiblePerson;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox tbPhone;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.CheckBox chbDefaultClient;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridView dgvContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.TableLayoutPanel tlpPricesHistory;
        private System.Windows.Forms.Button btnCreateNewDoc;
        private System.Windows.Forms.Button btnGetPartnersDoc;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private LormeVan.UI.Components.TeltaRexDataGridView dgvPartnerDocs;
        private System.Windows.Forms.Label lblLastSale;
        private System.Windows.Forms.Label lblOborotMonth;
        private System.Windows.Forms.Label lblOborotAll;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tlpBalance;
        private System.Windows.Forms.Label lblDolg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblBonuses;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblRecipientCode;
        private System.Windows.Forms.TextBox tbRecipientCode;
        private System.Windows.Forms.Label tbBalance;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbBankAddress;
        private System.Windows.Forms.Label lblBankAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIDContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPartnerIDContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNameContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPhoneContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmailContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPositionContacts;
        private System.Windows.Forms.Label lblDataTxt;
        private Krypton.Navigator.KryptonNavigator knMain;
        private Krypton.Navigator.KryptonPage kpMain;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Krypton.Navigator.KryptonPage kpSummury;
        private Krypton.Navigator.KryptonNavigator knSummary;
        private Krypton.Navigator.KryptonPage kpSummaryData;
        private Krypton.Navigator.KryptonPage kpDocuments;
        private Krypton.Navigator.KryptonNavigator knCommon;
        private Krypton.Navigator.KryptonPage kpCommon;
        private Krypton.Navigator.KryptonPage kpContacts;
        private Krypton.Navigator.KryptonPage kpProperty;
        private System.Windows.Forms.TableLayoutPanel tlpContacts;
        private System.Windows.Forms.TableLayoutPanel tlpBank;
        private Krypton.Navigator.KryptonPage kpBank;
        private Krypton.Navigator.KryptonPage kpAdvanced;
        private System.Windows.Forms.TableLayoutPanel tlpAdvanced;
        private Krypton.Navigator.KryptonPage kpOtherContacts;
        private System.Windows.Forms.Label lblSummaryINN;
        private System.Windows.Forms.TextBox tbSummaryINN;
        private System.Windows.Forms.Label lblSummaryPhone;
        private System.Windows.Forms.TextBox tbSummaryPhone;
        private System.Windows.Forms.Label lblSummaryEmail;
        private System.Windows.Forms.TextBox tbSummaryEmail;
        private Krypton.Navigator.KryptonPage kpEquipment;
        private LormeVan.UI.Components.TeltaRexDataGridView dgvEquipment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceLicenseDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceEndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.ContextMenuStrip cmsCommon;
        private System.Windows.Forms.ToolStripMenuItem tsmiApplyForGroups;
        private System.Windows.Forms.ToolStripMenuItem tsmiApplyForAllPartners;
        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private System.Windows.Forms.TableLayoutPanel tlpName;
        private Krypton.Toolkit.KryptonCheckBox kcbBan;
        private Krypton.Toolkit.KryptonTextBox ktbDisplayNameTop;
        private Krypton.Toolkit.KryptonCheckBox kcbVisible;
        private Krypton.Toolkit.KryptonGroupBox kgbCode;
        private Krypton.Toolkit.KryptonTextBox ktbCode;
        /// <summary>
        /// Button spec whose checked state chbAutoCode_CheckedChanged reads to choose between
        /// generating a code and clearing it.
        /// </summary>
        private Krypton.Toolkit.ButtonSpecAny bsaAutoCode;
        private Krypton.Toolkit.KryptonGroupBox kgbDisplayName;
        private Krypton.Toolkit.KryptonTextBox ktbDisplayName;
        private Krypton.Toolkit.KryptonGroupBox kgbTaxNumber;
        private Krypton.Toolkit.KryptonTextBox ktbTaxNumber;
        private Krypton.Toolkit.KryptonGroupBox kgbPrintName;
        private Krypton.Toolkit.KryptonTextBox ktbPrintName;
        private Krypton.Toolkit.KryptonGroupBox kgbIdentityNumber;
        private Krypton.Toolkit.KryptonTextBox ktbIdentityNumber;
        private Krypton.Toolkit.ButtonSpecAny bsaGetDataOrganization;
        private Krypton.Toolkit.KryptonGroupBox kgbStatus;
        private Krypton.Toolkit.KryptonComboBox kcbStatus;
        private Krypton.Toolkit.KryptonGroupBox kgbPriceGroup;
        private Krypton.Toolkit.KryptonComboBox kcbPriceGroup;
        private Krypton.Toolkit.KryptonGroupBox kgbType;
        private Krypton.Toolkit.KryptonComboBox kcbType;
        private Krypton.Toolkit.KryptonGroupBox kgbNote;
        private Krypton.Toolkit.KryptonTextBox ktbNote;
        private Krypton.Toolkit.KryptonGroupBox kgbCardNumber;
        private Krypton.Toolkit.KryptonTextBox ktbCardNumber;
        private Krypton.Toolkit.ButtonSpecAny bsaGenerateCardNumber;
        private Krypton.Toolkit.KryptonGroupBox kgbDiscount;
        private Krypton.Toolkit.KryptonNumericUpDown knudDiscount;
        private Krypton.Toolkit.KryptonGroupBox kgbUniqueCode;
        private Krypton.Toolkit.KryptonTextBox ktbUniqueCode;
        private Krypton.Toolkit.KryptonGroupBox kgbRegistrationNumber;
        private Krypton.Toolkit.KryptonTextBox ktbRegistrationNumber;
        private Krypton.Toolkit.KryptonGroupBox kgbVatGroups;
        private Krypton.Toolkit.KryptonComboBox kcbVatGroups;
        private Krypton.Toolkit.KryptonGroupBox kgbBirthday;
        private Krypton.Toolkit.KryptonDateTimePicker kdtpBirthday;
        private Krypton.Toolkit.KryptonGroupBox kgbOptions2;
        private System.Windows.Forms.TableLayoutPanel tlpTop;
        private Krypton.Toolkit.KryptonButton kbAddProperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodeProperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNameProperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTypeProperty;
        private System.Windows.Forms.DataGridViewButtonColumn colPropertyEdit;
        private System.Windows.Forms.DataGridViewButtonColumn colPropertyRemove;
        private Krypton.Toolkit.KryptonGroup kgProperty;

        /// <summary>
        /// Runs behind a wait window. Any exception closes the window and is rethrown, so the form
        /// is never shown with the window stuck open.
        /// </summary>
        public FPartnersEdit(Partner_v3 partner, TypesChanges typeChange)
        {
            // The flag is set right after the wait window opens. That way every normal exit from
            // the try block, including the early return for a new partner, leaves the closing to
            // OnShown.
            WaitPlease.ShowWithDataAsync(LormeVan.Resources.Lang.ЗагрузкаДанных, false);
            _closeWaitOnShown = true;
            try
            {
                this.partner = partner;
                // Contacts and Properties are set to null on the partner before any editor is
                // bound.
                this.partner.Contacts = null;
                this.partner.Properties = null;
                this.typeChange = typeChange;

                InitializeComponent();

                // The captions for the identity-number and tax-number boxes come from Translate,
                // keyed by the current country, so the same field can have a different caption in
                // each country.
                kgbIdentityNumber.Text = Translate.GetString("strIdentityNumber", (COUNTRY)CurrentSettings_v2.Country);
                kgbTaxNumber.Text = Translate.GetString("strTaxNumber", (COUNTRY)CurrentSettings_v2.Country);

                // GetAll runs before the combo box reads TeltaRexData.PriceGroups, so the list is
                // loaded when it is bound.
                PriceGroup.GetAll();
                kcbPriceGroup.DataSource = TeltaRexData.PriceGroups;
                kcbPriceGroup.ValueMember = nameof(PriceGroup.ID);
                kcbPriceGroup.DisplayMember = nameof(PriceGroup.Name);

                VAT.GetAll();
                // ToList gives a private copy, so the extra entry is never added to the shared
                // TeltaRexData.VATs.
                var vat = TeltaRexData.VATs.ToList();
                // An entry with ID 0 at the top of the list lets a VatGroupID of 0 show as "Без
                // привязки" instead of leaving the combo box without a match.
                vat.Insert(0, new VAT { ID = 0, DisplayName = "Без привязки" });
                kcbVatGroups.ValueMember = nameof(VAT.ID);
                kcbVatGroups.DisplayMember = nameof(VAT.DisplayName);
                kcbVatGroups.DataSource = vat;

                kcbStatus.ValueMember = nameof(ItemType.ID);
                kcbStatus.DisplayMember = nameof(ItemType.Name);
                kcbStatus.DataSource = ItemType.GetStatus(false);

                kcbType.ValueMember = nameof(ItemType.ID);
                kcbType.DisplayMember = nameof(ItemType.Name);
                kcbType.DataSource = ItemType.GetPartnerTypes();

                dgvContacts.AutoGenerateColumns = false;
                dgvPropery.AutoGenerateColumns = false;

                // Kazakhstan and Belarus disable the organization lookup and both bank lookup
                // buttons. Kazakhstan also limits the bank code to 8 characters. In every other
                // country these stay enabled.
                if (CurrentSettings_v2.Country == (int)COUNTRY.Казахстан)
                {
                    bsaGetDataOrganization.Enabled = Krypton.Toolkit.ButtonEnabled.False;
                    btnGetDataBankCode.Enabled = false;
                    btnGetDataBankSWIFT.Enabled = false;
                    tbBankCode.MaxLength = 8;
                }
                else if (CurrentSettings_v2.Country == (int)COUNTRY.Беларусь)
                {
                    bsaGetDataOrganization.Enabled = Krypton.Toolkit.ButtonEnabled.False;
                    btnGetDataBankCode.Enabled = false;
                    btnGetDataBankSWIFT.Enabled = false;
                }

                // A new partner (ID 0) returns here and skips the default-client check and the
                // equipment tab visibility. The wait window stays open until OnShown.
                if (partner.ID == 0)
                {
                    return;
                }

                if (typeChange != TypesChanges.Копирование)
                {
                    // The default client is stored as a partner ID in the configuration, with 0 as
                    // the fallback. For example, if DefaultClient is 15, only the partner with ID
                    // 15 gets IsDefaultClient = true. When the mode is Копирование, the flag keeps
                    // whatever value the source record had.
                    partner.IsDefaultClient = partner.ID == Configuration_v2.GetInt("DefaultClient", 0);
                }

                // The equipment tab appears only when cash services are enabled in the current
                // settings.
                kpEquipment.Visible = CurrentSettings_v2.IsCashServices;
            }
            catch
            {
                // The flag is cleared before the window is closed so that OnShown will not close
                // it again. The exception is then passed on unchanged.
                _closeWaitOnShown = false;
                WaitPlease.Close();
                throw;
            }
        }

        /// <summary>
        /// Closes the constructor's wait window once the form is on screen, so the window covers
        /// the binding work done in FPartnersEdit_Load.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if(_closeWaitOnShown)
            {
                _closeWaitOnShown = false;
                WaitPlease.Close();
            }
        }

        /// <summary>
        /// Builds the suggestion client from the Dadata token and URL in the current settings.
        /// FPartnersEdit_Load calls it first, before the GenerateFromCash branch can reach
        /// GetDataOrganization.
        /// </summary>
        public void SetUp()
        {
            this.api = new SuggestClient(CurrentSettings_v2.ApiTokenDadata, CurrentSettings_v2.ApiUrlDadata);
        }

        /// <summary>
        /// The bindings are added here, after the constructor has filled the combo box data
        /// sources. Because of that order, the SelectedValue bindings find their ID items already
        /// loaded.
        /// </summary>
        private void FPartnersEdit_Load(object sender, EventArgs e)
        {
            SetUp();

            // Every binding uses OnPropertyChanged, so each keystroke is written to the partner
            // straight away instead of when the control is validated. Save and the lookups can
            // then read the partner without waiting for focus to change.
            ktbCode.DataBindings.Add("Text", partner, nameof(partner.Code), false, DataSourceUpdateMode.OnPropertyChanged);
            ktbDisplayName.DataBindings.Add("Text", partner, nameof(partner.DisplayName), false, DataSourceUpdateMode.OnPropertyChanged);
            // The top header box and the name box on the main tab are both bound to DisplayName.
            ktbDisplayNameTop.DataBindings.Add("Text", partner, nameof(partner.DisplayName), false, DataSourceUpdateMode.OnPropertyChanged);
            ktbPrintName.DataBindings.Add("Text", partner, nameof(partner.PrintName), false, DataSourceUpdateMode.OnPropertyChanged);
            tbAddressBusiness.DataBindings.Add("Text", partner, nameof(partner.AddressBusiness), false, DataSourceUpdateMode.OnPropertyChanged);
            tbAddress.DataBindings.Add("Text", partner, nameof(partner.Address), false, DataSourceUpdateMode.OnPropertyChanged);
            ktbIdentityNumber.DataBindings.Add("Text", partner, nameof(partner.IdentityNumber), false, DataSourceUpdateMode.OnPropertyChanged);
            ktbTaxNumber.DataBindings.Add("Text", partner, nameof(partner.TaxNumber), false, DataSourceUpdateMode.OnPropertyChanged);
            ktbRegistrationNumber.DataBindings.Add("Text", partner, nameof(partner.RegistrationNumber), false, DataSourceUpdateMode.OnPropertyChanged);
            ktbUniqueCode.DataBindings.Add("Text", partner, nameof(partner.UniqueCode), false, DataSourceUpdateMode.OnPropertyChanged);
            tbResponsiblePerson.DataBindings.Add("Text", partner, nameof(partner.ResponsiblePerson), false, DataSourceUpdateMode.OnPropertyChanged);
            tbDirector.DataBindings.Add("Text", partner, nameof(partner.Director), false, DataSourceUpdateMode.OnPropertyChanged);
            tbAccountant.DataBindings.Add("Text", partner, nameof(partner.Accountant), false, DataSourceUpdateMode.OnPropertyChanged);
            tbPhone.DataBindings.Add("Text", partner, nameof(partner.Phone), false, DataSourceUpdateMode.OnPropertyChanged);
            tbEmail.DataBindings.Add("Text", partner, nameof(partner.Email), false, DataSourceUpdateMode.OnPropertyChanged);
            ktbCardNumber.DataBindings.Add("Text", partner, nameof(partner.CardNumber), false, DataSourceUpdateMode.OnPropertyChanged);
            tbBankName.DataBindings.Add("Text", partner, nameof(partner.BankName), false, DataSourceUpdateMode.OnPropertyChanged);
            tbBankCode.DataBindings.Add("Text", partner, nameof(partner.BankCode), false, DataSourceUpdateMode.OnPropertyChanged);
            tbBankAddress.DataBindings.Add("Text", partner, nameof(partner.BankAddress), false, DataSourceUpdateMode.OnPropertyChanged);
            tbBankSWIFT.DataBindings.Add("Text", partner, nameof(partner.BankSWIFT), false, DataSourceUpdateMode.OnPropertyChanged);
            tbBankAccount.DataBindings.Add("Text", partner, nameof(partner.BankAccount), false, DataSourceUpdateMode.OnPropertyChanged);
            tbBankAccount2.DataBindings.Add("Text", partner, nameof(partner.BankAccount2), false, DataSourceUpdateMode.OnPropertyChanged);
            tbClassifierCode.DataBindings.Add("Text", partner, nameof(partner.ClassifierCode), false, DataSourceUpdateMode.OnPropertyChanged);
            tbPublicCode.DataBindings.Add("Text", partner, nameof(partner.PublicCode), false, DataSourceUpdateMode.OnPropertyChanged);
            tbRecipientCode.DataBindings.Add("Text", partner, nameof(partner.RecipientCode), false, DataSourceUpdateMode.OnPropertyChanged);
            // The discount is bound to the numeric box's Value, so it takes whatever range that
            // control allows.
            knudDiscount.DataBindings.Add("Value", partner, nameof(partner.Discount), false, DataSourceUpdateMode.OnPropertyChanged);
            // The SelectedValue bindings use the ID ValueMember set in the constructor. The VAT
            // binding therefore stores 0 when "Без привязки" is selected.
            kcbVatGroups.DataBindings.Add("SelectedValue", partner, nameof(partner.VatGroupID), false, DataSourceUpdateMode.OnPropertyChanged);
            kcbType.DataBindings.Add("SelectedValue", partner, nameof(partner.TypeID), false, DataSourceUpdateMode.OnPropertyChanged);
            kcbPriceGroup.DataBindings.Add("SelectedValue", partner, nameof(partner.PriceGroupID), false, DataSourceUpdateMode.OnPropertyChanged);
            ktbNote.DataBindings.Add("Text", partner, nameof(partner.Note), false, DataSourceUpdateMode.OnPropertyChanged);
            kdtpBirthday.DataBindings.Add("Value", partner, nameof(partner.Birthday), false, DataSourceUpdateMode.OnPropertyChanged);
            kcbStatus.DataBindings.Add("SelectedValue", partner, nameof(partner.Status), false, DataSourceUpdateMode.OnPropertyChanged);
            kcbBan.DataBindings.Add("Checked", partner, nameof(partner.Blacklisted), false, DataSourceUpdateMode.OnPropertyChanged);
            chbDefaultClient.DataBindings.Add("Checked", partner, nameof(partner.IsDefaultClient), false, DataSourceUpdateMode.OnPropertyChanged);

            // In Change mode the auto-code button is disabled, so an existing partner's code
            // cannot be regenerated from this form.
            bsaAutoCode.Enabled = typeChange == TypesChanges.Change ? Krypton.Toolkit.ButtonEnabled.False : Krypton.Toolkit.ButtonEnabled.True;

            // The summary tab's phone, INN and email boxes are bound a second time to the same
            // partner properties that the main editors use.
            tbSummaryPhone.DataBindings.Add("Text", partner, nameof(partner.Phone),false, DataSourceUpdateMode.OnPropertyChanged);
            tbSummaryINN.DataBindings.Add("Text", partner, nameof(partner.IdentityNumber), false, DataSourceUpdateMode.OnPropertyChanged);
            tbSummaryEmail.DataBindings.Add("Text", partner, nameof(partner.Email), false, DataSourceUpdateMode.OnPropertyChanged);

            // The header name is shown in red for a blacklisted partner and in dark gray (64, 64,
            // 64) otherwise. This reflects the state at load time only.
            ktbDisplayNameTop.StateCommon.Content.Color1 = partner.Blacklisted ? Color.Red : System.Drawing.Color.FromArgb(64, 64, 64);
            ChangeStatus(partner.Status);

            switch (typeChange)
            {
                // Prefills a new partner from the text typed at the cash register,
                // CurrentSettings_v2.UserText. The default-client box is locked in this mode.
                case TypesChanges.GenerateFromCash:
                {
                    chbDefaultClient.Enabled = false;

                    var str = CurrentSettings_v2.UserText;
                    var symbols = str.Length;

                    // long.TryParse accepts a leading sign, so "+79001234567" counts as numeric
                    // here and reaches the 12-character "+" phone branch.
                    if (long.TryParse(str, out _))
                    {
                        if (str.Substring(0, 1) == "+" && symbols == 12)
                        {
                            tbPhone.Text = str;
                            partner.Phone = str;
                        }
                        else if (str.Length > 1 && (str.Substring(0, 2) == "79" || str.Substring(0, 2) == "89") && symbols == 11)
                        {
                            // An 11-digit number starting with 79 or 89 is treated as a phone
                            // number. For example, "79001234567" becomes the phone.
                            tbPhone.Text = str;
                            partner.Phone = str;
                        }
                        else if (symbols == 12)
                        {
                            // A 12-digit string without "+" is taken as an identity number, and
                            // the organization lookup runs for it. The "+" check above comes
                            // first, so "+7…" never reaches this branch.
                            ktbIdentityNumber.Text = str;
                            partner.IdentityNumber = str;
                            GetDataOrganization();
                        }
                        else if (symbols == 10)
                        {
                            // A 10-digit string, such as "7707083893", is also taken as an
                            // identity number and triggers the lookup.
                            ktbIdentityNumber.Text = str;
                            partner.IdentityNumber = str;
                            GetDataOrganization();
                        }
                        else if (symbols == 9)
                        {
                            // A 9-digit string is stored as the tax number.
                            ktbTaxNumber.Text = str;
                            partner.TaxNumber = str;
                        }
                        else if (symbols == 8 || symbols == 13)
                        {
                            // An 8- or 13-digit string is put only into the card number box. The
                            // Text binding added above is what carries it to partner.CardNumber.
                            ktbCardNumber.Text = str;
                        }
                        else if (symbols == 0)
                        {
                            MessageBox.Show("TestActionAttribute");
                        }
                    }
                    else
                    {
                        // Non-numeric text is treated as a name. Empty text clears both names, and
                        // any other text becomes "Новый партнер (text)" for display and the bare
                        // text for print. The non-empty case writes only the text boxes and leaves
                        // it to the bindings to update the partner.
                        if (symbols == 0)
                        {
                            ktbDisplayName.Text = string.Empty;
                            partner.DisplayName = string.Empty;
                            ktbPrintName.Text = string.Empty;
                            partner.PrintName = string.Empty;
                        }
                        else
                        {
                            ktbDisplayName.Text = $"Новый партнер ({str})";
                            ktbPrintName.Text = $"{str}";
                        }
                    }

                    // Focus is put on the name box so the operator can adjust the name that was
                    // just prefilled.
                    ktbDisplayName.Select();

                    break;
                }
                case TypesChanges.Change:
                {
                    // The default-client box can be used only for a Client-type partner that is
                    // not already the default. The current default client therefore cannot be
                    // unchecked here.
                    chbDefaultClient.Enabled = !partner.IsDefaultClient && partner.TypeID == (int)EPartnerType.Client;
                    break;
                }
                default:
                {
                    break;
                }
            }

            // The title is built after the switch, so in GenerateFromCash mode it includes the
            // generated name.
            Text = "Партнёр: " + ktbDisplayName.Text;
            ktbDisplayNameTop.StateCommon.Back.Color1 = DEFAUT_BACKCOLOR;

            // IsFirstStart is cleared after Deserializing, so the auto-code handler only responds
            // normally from this point on.
            Deserializing();
            IsFirstStart = false;

            LoadTpInfo();

            // Calls the type-selection handler once, with null sender and args, so its effects for
            // the loaded TypeID also apply when the form opens. That handler therefore has to
            // accept null arguments.
            kcbType_SelectionChangeCommitted(null, null);
        }

        /// <summary>
        /// Chooses the opening tab. A new partner has no summary, so that page is hidden and the
        /// main/common page is shown. An existing partner opens on the summary data page.
        /// </summary>
        private void LoadTpInfo()
        {
            if(partner.ID == 0)
            {
                kpSummury.Visible = false;
                knMain.SelectedPage = kpMain;
                knCommon.SelectedPage = kpCommon;
                return;
            }

            knMain.SelectedPage = kpSummury;    //Вкладка со сводкой
            knSummary.SelectedPage = kpSummaryData; //Подвкладка с информацией
            
            //Показывает информацию по контрагенту(Продажи, долги и тд)
            GetInfoPartner();
        }

        #region[Service method]

        /// <summary>
        /// Sets DialogResult None on every failure that it handles with a return. This keeps the
        /// dialog open so the user can correct the data, and only a successful path reaches OK.
        /// </summary>
        private void Save()
        {
            // Takes focus back to the form so the active editor loses focus before the checks run.
            Focus();

            // When CheckDataSave returns false, the form stays open and a critical log message
            // tells the user to fix the fields highlighted in red.
            if (!CheckDataSave())
            {
                DialogResult = DialogResult.None;
                AppLogs.MessageLog(Lang.ДанныеЗаполненыНеВерноНекорректныеПоляПодсвеченыКраснымЦветом, ELogStatus.Critical, true);
                return;
            }

            switch (typeChange)
            {
                // Creating, copying and generating from cash all insert a new record. A failed Add
                // keeps the dialog open.
                case TypesChanges.Создание:
                case TypesChanges.Копирование:
                case TypesChanges.GenerateFromCash:
                {
                    if (!partner.Add())
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }

                    break;
                }
                // An existing partner is updated in place. When Update returns false, the method
                // returns before DialogResult is set to OK.
                case TypesChanges.Change:
                {
                    if (!partner.Update())
                        return;

                    break;
                }
                default:
                {
                    break;
                }
            }

            // OK reaches this line only after the checks and the Add or Update step for the
            // current mode. When the form is shown with ShowDialog, this closes it.
            DialogResult = DialogResult.OK;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Handles the auto-code button. An Unchecked state fills the next code from
        /// partner.GetMaxCode, derives a card number from it and validates the code box. Any other
        /// state clears the code so the user can type one.
        /// </summary>
        private void chbAutoCode_CheckedChanged(object sender, EventArgs e)
        {
            if (IsFirstStart)
            {
                ktbCode.Focus();
                return;
            }

            if (bsaAutoCode.Checked == Krypton.Toolkit.ButtonCheckState.Unchecked)
            {
                ktbCode.Text = partner.GetMaxCode();
                // The card number is generated after the code is set, because GenerateCardNumber
                // reads it from ktbCode.Text.
                GenerateCardNumber();

                CheckData(ktbCode);

                ktbDisplayName.Focus();
            }
            else
            {
                ktbCode.Clear();
                ktbCode.Focus();
            }
        }

        /// <summary>
        /// Builds the card number as the settings prefix followed by the numeric code, padded to at
        /// least five digits. For example, with prefix P, code "42" gives "P00042" and "123456"
        /// gives "P123456". A code that is not an integer, such as "A1", gives "P00001".
        /// </summary>
        private void GenerateCardNumber()
        {
            ktbCardNumber.Text = int.TryParse(ktbCode.Text, out var i)
                ? $"{CurrentSettings_v2.PartnerCardNumberPrefix}{i:D5}"
                : CurrentSettings_v2.PartnerCardNumberPrefix + "00001";

            // The partner is also set directly, in addition to the text box binding.
            partner.CardNumber = ktbCardNumber.Text;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Keyboard shortcuts for the dialog: Escape cancels and F9 saves. Escape returns before
        /// the F9 check is reached.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            if (e.KeyCode == Keys.F9)
            {
                Save();
            }
        }

        /// <summary>
        /// Returns true without a lookup outside Russia. In Russia it fills the partner from the
        /// first Dadata suggestion for the identity number. It returns false when nothing usable is
        /// found or when an exception is logged.
        /// </summary>
        private bool GetDataOrganization()
        {
            try
            {
                if (CurrentSettings_v2.Country != (int)COUNTRY.Россия)
                {
                    return true;
                }

                // Searches Dadata for a party using the current text of the identity number box.
                // This needs the client that SetUp creates.
                var response = api.FindParty(ktbIdentityNumber.Text);

                if (response.suggestions.Count == 0 || response == null) return false;

                // Only the first suggestion is used, even when the search returns several matches.
                var party = response.suggestions[0];

                if (party == null) return false;

                // The address goes through a null-conditional, so a party without an address
                // leaves the business address empty instead of throwing. Each box is set and then
                // copied into the partner explicitly.
                tbAddressBusiness.Text = party.data.address?.value;
                partner.AddressBusiness = tbAddressBusiness.Text;
                // The KPP becomes the tax number and the OGRN becomes the registration number.
                ktbTaxNumber.Text = party.data.kpp;
                partner.TaxNumber = ktbTaxNumber.Text;
                ktbRegistrationNumber.Text = party.data.ogrn;
                partner.RegistrationNumber = ktbRegistrationNumber.Text;

                // The short name with legal form becomes the display name, and the full name with
                // legal form becomes the print name.
                ktbDisplayName.Text = party.data.name.short_with_opf;
                partner.DisplayName = ktbDisplayName.Text;
                ktbPrintName.Text = party.data.name.full_with_opf;
                partner.PrintName = ktbPrintName.Text;

                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a network error or a missing name block, is logged as a
                // warning and reported as false. Fields that were set before the failure keep
                // their new values.
                AppLogs.MessageLog(ex, "Метод [GetDataOrganization]", ELogStatus.Warning, false, true);
                return false;
            }
        }

        #endregion
    }
}
