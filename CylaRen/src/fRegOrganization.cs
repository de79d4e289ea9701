/*
 * Shows a registration dialog that takes an incoming organization certificate and returns a new
 * certificate built from the user's edits. The constructor creates a Dadata suggestion client and
 * builds the controls. It then tries to pre-fill the organization and address fields by looking up
 * the certificate's INN, and copies the signer's names from the certificate. The type combo box
 * drives which fields are required and how the organization name is shown. OK stays disabled until
 * the terms checkbox is ticked. Clicking it validates the fields and builds either a
 * sole-proprietor or a legal-entity certificate into OrgSertJSON.
 */
using System;
using System.Windows.Forms;
using Dadata;
using Dadata.Model;
using LormeVan.BusinesLogic;
using CylaRen.Models.OrgRegistration;

namespace CylaRen
{
    public partial class fRegOrganization : Form
    {
        /// <summary>
        /// Incoming certificate; the type-change handler reads its name and signer, so it must be
        /// set before anything changes cbOrgType.
        /// </summary>
        private CylaRen.Models.OrgRegistration.OrgCert OrgCert;
        /// <summary>
        /// Result of the dialog, built in BtnOK_Click; it stays null when validation fails or no
        /// type is chosen.
        /// </summary>
        public CylaRen.Models.OrgRegistration.OrgCert OrgSertJSON;
        public SuggestClient api { get; set; } 
        /// <summary>
        /// Builds the suggestion client from the current settings; must run before GetOrgINN, which
        /// calls api.
        /// </summary>
        public void SetUp()
        {
            api = new SuggestClient(CurrentSettings_v2.ApiTokenDadata, CurrentSettings_v2.ApiUrlDadata);
        }

        public fRegOrganization(CylaRen.Models.OrgRegistration.OrgCert OrgCert)
        {
            SetUp();
            this.OrgCert = OrgCert;
            if (OrgCert == null)
            {
                return;
            }
            // Controls have to exist before GetOrgINN and the name assignments below write into
            // them.
            InitializeComponent();
            // When the lookup fails (no match or an exception), only the INN and OGRN from the
            // certificate are filled in; other fields stay as the lookup left them.
            if (!GetOrgINN(OrgCert.Details.Inn))
            {
                tbINN.Text = OrgCert.Details.Inn;
                tbOGRN.Text = OrgCert.Details.Ogrn;
            }

            tbLastName.Text = OrgCert.OfferAcceptance.Signer.Last;
            tbFirstName.Text = OrgCert.OfferAcceptance.Signer.First;
            tbMiddleName.Text = OrgCert.OfferAcceptance.Signer.Middle;
        }

        private void FOrganizationData_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Looks up a party by INN through Dadata and fills the form from the first suggestion;
        /// returns true only when the form was filled.
        /// </summary>
        public bool GetOrgINN(string INN)
        {
            try
            {
                // A 12-character INN beginning with "00" is cut to its last 10 characters before
                // the lookup, e.g. "007701234567" becomes "7701234567".
                if (INN.Length == 12)
                {
                    if (INN.Substring(0, 2)== "00")
                    {
                        INN = INN.Substring(2, 10);             
                    }               
                }

                SuggestResponse<Party> response = api.FindParty(INN);
                if (response.suggestions.Count == 0 || response == null)
                {
                    return false;
                }
                // обработка ответа
                Suggestion<Party> party = response.suggestions[0];

                if (party == null)
                {
                    return false;
                }

                // Setting SelectedIndex raises CbOrgType_SelectedIndexChanged, which rewrites
                // tbOrgName and clears tbKPP; the assignments below run afterwards and overwrite
                // those values with the lookup's data, so this order matters.
                if (party.data.type == Dadata.Model.PartyType.LEGAL)
                {
                    cbOrgType.SelectedIndex = 1;
                }
                else
                {
                    cbOrgType.SelectedIndex = 2;
                }

                tbOrgName.Text = party.data.name.short_with_opf;
                tbINN.Text = party.data.inn;
                tbKPP.Text = String.IsNullOrWhiteSpace(party.data.kpp) ? "" : party.data.kpp;
                tbOGRN.Text = String.IsNullOrWhiteSpace(party.data.ogrn) ? "" : party.data.ogrn;
                tbCodeNO.Text = party.data.address.data.tax_office;
                // Keeps only the first two characters of the region's KLADR id, e.g.
                // "7700000000000" gives "77".
                tbState.Text = party.data.address.data.region_kladr_id.Substring(0, 2);
                tbStreet.Text = party.data.address.data.street_with_type;
                tbSettlement.Text = party.data.address.data.settlement_with_type;
                tbZipCode.Text = party.data.address.data.postal_code;
                tbHouse.Text = party.data.address.data.house;
                tbAppartament.Text = party.data.address.data.flat;
                tbBuilding.Text = party.data.address.data.block;
                tbDistrict.Text = party.data.address.data.area_with_type;
                tbCity.Text = party.data.address.data.city;
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a missing nested field in the response, is logged as
                // critical and reported as false instead of being thrown.
                AppLogs.MessageLog(ex, "", ELogStatus.Critical, false, true);
                
                return false;
            }
        }

        private void GbAddress_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Index 1 fills the name from the certificate and enables KPP. Index 2 composes "ИП" plus
        /// the signer's last, first and middle names and disables KPP. Index 0 leaves the fields as
        /// they are.
        /// </summary>
        private void CbOrgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbOrgType.SelectedIndex == 1)
            {
                tbOrgName.Text = OrgCert.Details.Name.ToString();
                tbKPP.Text = "";
                tbKPP.Enabled = true;
            }
            else if (cbOrgType.SelectedIndex == 2)
            {
                tbOrgName.Text = $"ИП {OrgCert.OfferAcceptance.Signer.Last} {OrgCert.OfferAcceptance.Signer.First} {OrgCert.OfferAcceptance.Signer.Middle}";
                tbKPP.Text = "";
                tbKPP.Enabled = false;
            }


        }

        private void LblLicOffer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the agreement page with the system's default handler for the address.
            System.Diagnostics.Process.Start("https://edo.platformaofd.ru/subscriber/public/api/v3/offer");
        }

        private void ChbLicens_CheckedChanged(object sender, EventArgs e)
        {
            // OK starts disabled in the designer, so it can be pressed only while the terms are
            // accepted.
            if (chbLicens.Checked)
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// Returns false if any required field is blank or whitespace. These are the organization
        /// name, INN, both names and the middle name, OGRN, tax office code and region. KPP is also
        /// required for type index 0 or 1. Address fields other than the region are not checked.
        /// </summary>
        private bool CheckText()
        {
            bool A = true;

            if (String.IsNullOrWhiteSpace(tbOrgName.Text))
            {
                A = false;
            }
            if (String.IsNullOrWhiteSpace(tbINN.Text))
            {
                A = false;
            }
            // Index 2 (ИП) skips KPP, matching its disabled text box.
            if (cbOrgType.SelectedIndex == 1 || cbOrgType.SelectedIndex == 0)
            {
                if (String.IsNullOrWhiteSpace(tbKPP.Text))
                {
                    A = false;
                }
            }
            if (String.IsNullOrWhiteSpace(tbLastName.Text))
            {
                A = false;
            }
            if (String.IsNullOrWhiteSpace(tbFirstName.Text))
            {
                A = false;
            }
            if (String.IsNullOrWhiteSpace(tbMiddleName.Text))
            {
                A = false;
            }

            if (String.IsNullOrWhiteSpace(tbOGRN.Text))
            {
                A = false;
            }

            if (String.IsNullOrWhiteSpace(tbCodeNO.Text))
            {
                A = false;
            }

            if (String.IsNullOrWhiteSpace(tbState.Text))
            {
                A = false;
            }


            return A;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Reset first so a failed validation leaves no certificate from an earlier click.
            OrgSertJSON = null;
            if (CheckText())
            {


                switch (cbOrgType.SelectedIndex)
                {
                    case 1:
                        OrgSertJSON = RegOrgJsonOOO();
                        break;
                    case 2:
                        OrgSertJSON = RegOrgJsonIP();
                        break;
                }
            }

            
            // The dialog closes with OK whether or not validation passed; callers tell success
            // apart by OrgSertJSON being non-null.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Builds a sole-proprietor certificate: Type "SP", the person's names used both as signer
        /// and as Details.Name, and no KPP.
        /// </summary>
        private CylaRen.Models.OrgRegistration.OrgCert RegOrgJsonIP() 
        {
            // Address parts left empty become null so optional fields are omitted rather than sent
            // as empty strings; the region is always passed as typed. Signature starts empty.
            CylaRen.Models.OrgRegistration.OrgCert IIPOrg = new CylaRen.Models.OrgRegistration.OrgCert() /* START IIP */
            {
                Type = "SP", /*SP|LE*/
                OfferAcceptance = new OfferAcceptance()
                {
                    Signature = "",
                    Signer = new Signer()
                    {
                        First = this.tbFirstName.Text,
                        Middle = this.tbMiddleName.Text,
                        Last = this.tbLastName.Text,
                    }
                },
                Details = new Details()
                {
                    Address = new CylaRen.Models.OrgRegistration.Address()
                    {
                        State = this.tbState.Text,
                        District = this.tbDistrict.Text == "" ? null : this.tbDistrict.Text, //Район и уровень адреса (необязательное, нельзя чтобы при указании SP было районным, а при указании LE было областным например)
                        City = this.tbCity.Text == "" ? null : this.tbCity.Text, // Город и уровень адреса — необязательное, а при указании LE было областным и городским например
                        Settlement = this.tbSettlement.Text == "" ? null : this.tbSettlement.Text, // Нас. пункт. Необязательное 
                        Zip = this.tbZipCode.Text == "" ? null : this.tbZipCode.Text,  // Индекс. Необязательное
                        Street = this.tbStreet.Text == "" ? null : this.tbStreet.Text,    // Улица. Необязательное 
                        Building = this.tbBuilding.Text == "" ? null : this.tbBuilding.Text,  // Корпус. Строение - необязательное 
                        House = this.tbHouse.Text == "" ? null : this.tbHouse.Text,  // Дом - необязательное 
                        Apartment = this.tbAppartament.Text == "" ? null : this.tbAppartament.Text // Квартира - необязательное 
                    },
                    Inn = this.tbINN.Text, /* 10 или 12 ЗНАКОВ */
                    Name = new Signer()
                    {
                        First = this.tbFirstName.Text,
                        Middle = this.tbMiddleName.Text,
                        Last = this.tbLastName.Text
                    },
                    Ogrn = this.tbOGRN.Text,   /*13 ЗНАКОВ*/
                    TaxBranch = this.tbCodeNO.Text, /*4 символа*/
                }
            }; /* END IIP */
            return IIPOrg;

        }

        /// <summary>
        /// Builds a legal-entity certificate: Type "LE", with the typed organization name as a
        /// string and the KPP included; the address and signer are mapped the same way as in
        /// RegOrgJsonIP.
        /// </summary>
        private CylaRen.Models.OrgRegistration.OrgCert RegOrgJsonOOO()
        {
            CylaRen.Models.OrgRegistration.OrgCert LEOrg = new CylaRen.Models.OrgRegistration.OrgCert() /* START LE */
            {
                Type = "LE", /*SP|LE*/
                OfferAcceptance = new OfferAcceptance()
                {
                    Signature = "",
                    Signer = new Signer()
                    {
                        First = this.tbFirstName.Text,
                        Middle = this.tbMiddleName.Text,
                        Last = this.tbLastName.Text,
                    }
                },
                Details = new Details()
                {
                    Address = new CylaRen.Models.OrgRegistration.Address()
                    {
                        State = this.tbState.Text,
                        District = this.tbDistrict.Text == "" ? null : this.tbDistrict.Text, //Район и уровень адреса (необязательное, нельзя чтобы при указании SP было районным, а при указании LE было областным например)
                        City = this.tbCity.Text == "" ? null : this.tbCity.Text, // Город и уровень адреса — необязательное, а при указании LE было областным и городским например
                        Settlement = this.tbSettlement.Text == "" ? null : this.tbSettlement.Text, // Нас. пункт. Необязательное 
                        Zip = this.tbZipCode.Text == "" ? null : this.tbZipCode.Text,  // Индекс. Необязательное
                        Street = this.tbStreet.Text == "" ? null : this.tbStreet.Text,    // Улица. Необязательное 
                        Building = this.tbBuilding.Text == "" ? null : this.tbBuilding.Text,  // Корпус. Строение - необязательное 
                        House = this.tbHouse.Text == "" ? null : this.tbHouse.Text,  // Дом - необязательное 
                        Apartment = this.tbAppartament.Text == "" ? null : this.tbAppartament.Text // Квартира - необязательное 
                    },
                    Inn = this.tbINN.Text,
                    Kpp = this.tbKPP.Text,
                    Name = this.tbOrgName.Text,
                    Ogrn = this.tbOGRN.Text,
                    TaxBranch = this.tbCodeNO.Text,
                }
            }; /* END LE */
            return LEOrg;
        } 

        private void tbDistrict_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by the INN, KPP, OGRN and zip code boxes. Setting Handled to true discards a
        /// keystroke. Codes 22, 3 and 24 and the digit range 48–57 pass through. Code 8 also
        /// passes; every other key is blocked.
        /// </summary>
        private void OnlyNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 22 || e.KeyChar == 3|| e.KeyChar == 24)
            {
                e.Handled = false;

            }
            else if (e.KeyChar >47 && e.KeyChar < 58)
            {

            }
            else
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }

        }
    }
}
