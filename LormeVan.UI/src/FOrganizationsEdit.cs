/*
 * Edits one Organization_v3 in a dialog. The constructor clears its Contacts and Properties and
 * prepares lookup tables. The Load handler binds nearly every field to the object with
 * OnPropertyChanged updates, so typing writes straight into it. Each wired TextChanged re-runs
 * CheckData on that box to color it against the other entries of TeltaRexData.Organizations. Save
 * runs CheckDataSave and then calls Add or Update, depending on typeChange, and sets DialogResult.
 * For Russia, organization and bank fields can be filled through the SuggestClient made in SetUp.
 * The contact and property grids load when their tabs are selected, their handlers mark each
 * item's ChangedType, and window position and the auto-code flag are saved on closing and restored
 * at the end of Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using Dadata;
using Dadata.Model;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Linq;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    public partial class FOrganizationsEdit : ThemeForm
    {
        #region Private Fields
		// Таблица клиентов для точек
		private BindingSource bsContacts;
		// Таблица имущества организации
		private BindingSource bsProperties;
        // Рабочий объект организации
        private Organization_v3 organization;
		// Список группы НДС
		private DataTable dtVatsGroups;
        // Тип изменения объекта
        private TypesChanges typeChange;
        // Значение для автонумерации
        private bool IsFirstStart;
        #endregion

        #region Constructor
        /// <summary>
        /// Stores the organization and the edit mode that Save and the code checks branch on, and
        /// prepares the data sources that do not depend on the form being shown.
        /// </summary>
        public FOrganizationsEdit(Organization_v3 organization, TypesChanges typeChange)
        {
            this.organization = organization;
            // Both lists stay null until tcMain_Selecting calls the matching GetAll before reading
            // them. The grid ListChanged and UserDeletingRow handlers only run after that load.
            this.organization.Contacts = null;
            this.organization.Properties = null;
			this.typeChange = typeChange;
			// Lookup table for the property grid's type combo column. Cells store the TypeID 1, 2
			// or 3, and dgvPropery_DefaultValuesNeeded relies on 1 existing.
			DataTable dtProperty = new DataTable();
			dtProperty.TableName = "Property";
			dtProperty.Columns.Add("TypeID", Type.GetType("System.Int32"));
			dtProperty.Columns.Add("Name");
			dtProperty.Rows.Add(new object[] { 1, "Автомобиль" });
			dtProperty.Rows.Add(new object[] { 2, "Оборудование" });
			dtProperty.Rows.Add(new object[] { 3, "Другое" });

			// Must run before the lines below, which use labels, combos and grid columns that only
			// exist after it.
			InitializeComponent();
            
			// Label captions come from Translate, keyed by the configured country cast to COUNTRY.
			this.lblIdentityNumber.Text = Translate.GetString("strIdentityNumber", (COUNTRY)CurrentSettings_v2.Country);
            this.lblTaxNumber.Text = Translate.GetString("strTaxNumber", (COUNTRY)CurrentSettings_v2.Country);

			dtVatsGroups = VATGood.GetVATGroups();
			// Adds an extra row with ID "0" so an organization whose VatGroupID is 0 still matches
			// an item. Rows.Add with four values requires the returned table to have at least four
			// columns, in the order that matches these values.
			dtVatsGroups.Rows.Add(new object[] { "0", "0", "Без привязки", "0" });
			cbVatsGroups.DataSource = dtVatsGroups;
			cbVatsGroups.ValueMember = "ID";
			cbVatsGroups.DisplayMember = "DisplayName";

			// The combo column shows Name but writes TypeID into the bound TypeID property of each
			// property row.
			colTypeProperty.DataSource = dtProperty;
			colTypeProperty.ValueMember = "TypeID";
			colTypeProperty.DisplayMember = "Name";

			// Keeps only the designer columns, which map to object properties through their
			// DataPropertyName, when the grids get a DataSource later.
			dgvContacts.AutoGenerateColumns = false;
			dgvPropery.AutoGenerateColumns = false;
		}
        /// <summary>
        /// Creates the lookup client from settings. It is called from Load, so api is null before
        /// the form loads, and GetDataOrganization and GetDataBank both use it.
        /// </summary>
        public void SetUp()
        {
            api = new SuggestClient(CurrentSettings_v2.ApiTokenDadata, CurrentSettings_v2.ApiUrlDadata);
        }
        public SuggestClient api { get; set; }
        /// <summary>
        /// Kazakhstan and Belarus disable the three lookup buttons, and Kazakhstan also caps the
        /// BIC at 8 characters, matching the 8-length check in CheckData and CheckDataSave. Every
        /// other country gets the tax system combo, which the designer leaves hidden and disabled.
        /// </summary>
        private void RegionalOptions()
        {
            if (CurrentSettings_v2.Country == (int)COUNTRY.Казахстан)
            {
                btnGetDataOrganization.Enabled = false;
                btnGetDataBankCode.Enabled = false;
                btnGetDataBankSWIFT.Enabled = false;
                tbBankCode.MaxLength = 8;
            }
            else if (CurrentSettings_v2.Country == (int)COUNTRY.Беларусь)
            {
                btnGetDataOrganization.Enabled = false;
                btnGetDataBankCode.Enabled = false;
                btnGetDataBankSWIFT.Enabled = false;
            }
            else
            {
                List<ItemType> ListTaxSystem = ItemType.TaxTypes();

                // Adds an ID 0 item so a TaxSystemID of 0 has something to select.
                ListTaxSystem.Add(new ItemType(0, "Без привязки"));
                this.cbTaxSystem.DataSource = ListTaxSystem;
                this.cbTaxSystem.ValueMember = "ID";
                this.cbTaxSystem.DisplayMember = "Name";

                this.lblTaxSystem.Visible = true;
                this.lblTaxSystem.Enabled = true;
                this.cbTaxSystem.Visible = true;
                this.cbTaxSystem.Enabled = true;

                // Runs in Load before the cbTaxSystem binding is added further down.
                if (typeChange == TypesChanges.Создание)
                    this.cbTaxSystem.SelectedValue = 0;
            }
        }

        #endregion

        #region События и методы
        /// <summary>
        /// The order matters. The client and regional data sources come first, then combo lists,
        /// then bindings, and Deserializing comes last, so restoring the auto-code checkbox happens
        /// with everything bound.
        /// </summary>
        private void FOrganizationsEdit_Load(object sender, EventArgs e)
        {
            SetUp();
            RegionalOptions();

            // Заполняем таблицу ответственных
            cbDirector.ValueMember = "ID";
            cbDirector.DisplayMember = "DisplayName";
            cbAccountant.ValueMember = "ID";
            cbAccountant.DisplayMember = "DisplayName";

            // Two separate list instances give each combo its own currency manager. If both combos
            // shared one source, choosing a director would also move the accountant selection.
            // Both lists hold the same users, those with Status above 0.
            List<User_v3> listAccountant = TeltaRexData.Users.Where(u => u.Status > 0).ToList();
            List<User_v3> listDirector = TeltaRexData.Users.Where(u => u.Status > 0).ToList();

            // Привязываем Binding List к выпадающему списку
            cbDirector.DataSource = listAccountant;
            cbAccountant.DataSource = listDirector;

            // Привязываем поля к организации
            tbCode.DataBindings.Add(new Binding("Text", organization, "Code", false, DataSourceUpdateMode.OnPropertyChanged));
            tbDisplayName.DataBindings.Add(new Binding("Text", organization, "DisplayName", false, DataSourceUpdateMode.OnPropertyChanged));
            tbPrintName.DataBindings.Add(new Binding("Text", organization, "PrintName", false, DataSourceUpdateMode.OnPropertyChanged));
            tbAddress.DataBindings.Add(new Binding("Text", organization, "Address", false, DataSourceUpdateMode.OnPropertyChanged));
            tbAddressBusiness.DataBindings.Add(new Binding("Text", organization, "AddressBusiness", false, DataSourceUpdateMode.OnPropertyChanged));
            tbIdentityNumber.DataBindings.Add(new Binding("Text", organization, "IdentityNumber", false, DataSourceUpdateMode.OnPropertyChanged));
            tbTaxNumber.DataBindings.Add(new Binding("Text", organization, "TaxNumber", false, DataSourceUpdateMode.OnPropertyChanged));
            tbRegistrationNumber.DataBindings.Add(new Binding("Text", organization, "RegistrationNumber", false, DataSourceUpdateMode.OnPropertyChanged));
            tbUniqueCode.DataBindings.Add(new Binding("Text", organization, "UniqueCode", false, DataSourceUpdateMode.OnPropertyChanged));
            // Ответственные лица
            cbDirector.DataBindings.Add(new Binding("SelectedValue", organization, "DirectorID", false, DataSourceUpdateMode.OnPropertyChanged));
            cbAccountant.DataBindings.Add(new Binding("SelectedValue", organization, "AccountantID", false, DataSourceUpdateMode.OnPropertyChanged));
            tbPhone.DataBindings.Add(new Binding("Text", organization, "Phone", false, DataSourceUpdateMode.OnPropertyChanged));
            tbEmail.DataBindings.Add(new Binding("Text", organization, "Email", false, DataSourceUpdateMode.OnPropertyChanged));

            tbBankName.DataBindings.Add(new Binding("Text", organization, "BankName", false, DataSourceUpdateMode.OnPropertyChanged));
            tbBankCode.DataBindings.Add(new Binding("Text", organization, "BankCode", false, DataSourceUpdateMode.OnPropertyChanged));
            tbBankAddress.DataBindings.Add(new Binding("Text", organization, "BankAddress", false, DataSourceUpdateMode.OnPropertyChanged));
            tbBankSWIFT.DataBindings.Add(new Binding("Text", organization, "BankSWIFT", false, DataSourceUpdateMode.OnPropertyChanged));
            tbBankAccount.DataBindings.Add(new Binding("Text", organization, "BankAccount", false, DataSourceUpdateMode.OnPropertyChanged));
            tbBankAccount2.DataBindings.Add(new Binding("Text", organization, "BankAccount2", false, DataSourceUpdateMode.OnPropertyChanged));

            tbClassifierCode.DataBindings.Add(new Binding("Text", organization, "ClassifierCode", false, DataSourceUpdateMode.OnPropertyChanged));
            tbPublicCode.DataBindings.Add(new Binding("Text", organization, "PublicCode", false, DataSourceUpdateMode.OnPropertyChanged));
            tbRecipientCode.DataBindings.Add(new Binding("Text", organization, "RecipientCode", false, DataSourceUpdateMode.OnPropertyChanged));
            cbVatsGroups.DataBindings.Add(new Binding("SelectedValue", organization, "VatGroupID", false, DataSourceUpdateMode.OnPropertyChanged));
            cbTaxSystem.DataBindings.Add(new Binding("SelectedValue", organization, "TaxSystemID", false, DataSourceUpdateMode.OnPropertyChanged));
            tbToken.DataBindings.Add(new Binding("Text", organization, "Token", false, DataSourceUpdateMode.OnPropertyChanged));

            tbNote.DataBindings.Add(new Binding("Text", organization, "Note", false, DataSourceUpdateMode.OnPropertyChanged));
            // Status is bound to the index, not the text, so 0 maps to "Скрытый" and 1 to
            // "Доступен", in the order the designer adds the items.
            cbStatus.DataBindings.Add(new Binding("SelectedIndex", organization, "Status", false, DataSourceUpdateMode.OnPropertyChanged));

			// При изменении существующей организации автонумерация кода недоступна
			chbAutoCode.Enabled = (typeChange != TypesChanges.Change) ? true : false;
			// Automatic code numbering and the picture-box toggle are only enabled when typeChange
			// is not Change.
			pbCheck.Enabled = (typeChange != TypesChanges.Change) ? true : false;
			chbAutoCode.Enabled = (typeChange != TypesChanges.Change) ? true : false;

			tbCode.Select();
			// Sets the title once from the bound name; CheckData keeps it updated afterwards as
			// the name changes.
			this.Text = $"Организация: {tbDisplayName.Text}";

			// Deserializing sets IsFirstStart before it sets the checkbox, so
			// chbAutoCode_CheckedChanged sees the right mode when the restored value fires it.
			Deserializing();
		}
        /// <summary>
        /// Filtering happens only when the country is Russia; elsewhere every key passes. Codes 22,
        /// 3 and 24 are let through explicitly. Any other character outside '0'..'9' (codes 48 to
        /// 57), except code 8, is marked Handled and never reaches the box. For example, typing 'a'
        /// into the INN box does nothing in Russia.
        /// </summary>
        private void OnlyNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(CurrentSettings_v2.Country != (int)COUNTRY.Россия)
                return;
            else if ((e.KeyChar == (char)22) || (e.KeyChar == (char)3))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar == (char)24))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar < (char)48 || e.KeyChar > (char)57))
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// A failed check sets DialogResult to None and shows a warning, so the form stays open.
        /// Создание and Special insert through Add, and Change goes through Update. A failed write
        /// also leaves None, and OK is set only after a successful call.
        /// </summary>
        private void Save()
		{
			// Проверяем правильность данных
			if (!CheckDataSave())
			{
				DialogResult = DialogResult.None;
				AppLogs.MessageLog("Данные заполнены не верно. Некорректные поля подсвечены красным цветом.", ELogStatus.Warning, true);
				return;
			}
			if (typeChange == TypesChanges.Создание || typeChange == TypesChanges.Special)
			{
				if (!organization.Add())
				{
					DialogResult = DialogResult.None;
					return;
				}
				DialogResult = DialogResult.OK;
			}
			else if (typeChange == TypesChanges.Change)
			{
				if (!organization.Update())
				{
					DialogResult = DialogResult.None;
					return;
				}
				DialogResult = DialogResult.OK;
			}
		}
        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

		/// <summary>
		/// When IsFirstStart is true, which Deserializing sets for non-creation modes, the toggle
		/// only focuses the code box and keeps the stored code. Checking the box fills the next
		/// code from GetMaxCode. Because that text is not empty, CheckData then disables the
		/// checkbox and pbCheck. Unchecking clears the code.
		/// </summary>
		private void chbAutoCode_CheckedChanged(object sender, EventArgs e)
		{
			if (IsFirstStart)
			{
				tbCode.Focus();
				return;
			}
			if (chbAutoCode.Checked)
			{
				// Setting Text also pushes the new code into organization.Code through the
				// binding, and raises TextChanged.
				tbCode.Text = organization.GetMaxCode();
				CheckData(tbCode);
				tbDisplayName.Focus();
			}
			else
			{
				// An empty code makes CheckData re-enable the checkbox, outside Change mode, and
				// mark the box as missing.
				tbCode.Text = String.Empty;
				tbCode.Focus();
			}
		}
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        private void tbAddressBusiness_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys even when a child control has focus.
        /// Escape cancels. F9 first moves focus to the save button, giving the same focus change as
        /// a click, and then saves.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
            else if (e.KeyCode == Keys.F9)
            {
                kbSave.Focus();
                Save();
            }
        }

        /// <summary>
        /// Returns true without any lookup outside Russia, so callers show no warning there. It
        /// searches by the INN text and takes the first suggestion. It then copies the legal
        /// address, KPP, OGRN and the short and full names into both the boxes and organization.
        /// Any exception is logged and reported as false.
        /// </summary>
        private bool GetDataOrganization()
        {
            try
            {
                if (CurrentSettings_v2.Country != (int)COUNTRY.Россия)
                    return true;
                SuggestResponse<Dadata.Model.Party> resp = api.FindParty(tbIdentityNumber.Text);
                if (resp.suggestions.Count == 0 || resp == null)
                {
                    return false;
                }

                Suggestion<Dadata.Model.Party> suggestion = resp.suggestions[0];
                if (suggestion == null)
                {
                    return false;
                }
                // Only the address is read with a null check; the other fields are read directly.
                tbAddressBusiness.Text = suggestion.data.address?.value;
                // Because focus is on the button or another box during a lookup, the
                // tbAddressBusiness branch of CheckData does not copy this value into Address.
                organization.AddressBusiness = tbAddressBusiness.Text;
                tbTaxNumber.Text = suggestion.data.kpp;
                organization.TaxNumber = tbTaxNumber.Text;
                tbRegistrationNumber.Text = suggestion.data.ogrn;
                organization.RegistrationNumber = tbRegistrationNumber.Text;
                tbDisplayName.Text = suggestion.data.name.short_with_opf;
                organization.DisplayName = tbDisplayName.Text;
                tbPrintName.Text = suggestion.data.name.full_with_opf;
                organization.PrintName = tbPrintName.Text;
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Метод [GetDataOrganization]", ELogStatus.Critical, false, true);
                return false;
            }
        }
        /// <summary>
        /// Called with a 9-character BIC or an 8- or 11-character SWIFT, and asks for up to 5
        /// banks. Only the first suggestion is used. An empty suggestion list makes the indexer
        /// throw, which the catch logs. Outside Russia it returns without a request.
        /// </summary>
        private void GetDataBank(string BankCode)
        {
            try
            {
                if (CurrentSettings_v2.Country != (int)COUNTRY.Россия)
                    return;
                SuggestResponse<Dadata.Model.Bank> resp = api.SuggestBank(BankCode, 5);
                Suggestion<Dadata.Model.Bank> suggestion = resp.suggestions[0];
                if (suggestion != null)
                {
                    tbBankName.Text = suggestion.data.name.payment;
                    organization.BankName = tbBankName.Text;
                    // Overwrites both the BIC and the SWIFT, so a SWIFT search also replaces the
                    // BIC box with the bank's value.
                    tbBankCode.Text = suggestion.data.bic;
                    organization.BankCode = tbBankCode.Text;
                    tbBankSWIFT.Text = suggestion.data.swift;
                    organization.BankSWIFT = tbBankSWIFT.Text;
                    tbBankAccount2.Text = suggestion.data.correspondent_account;
                    organization.BankAccount2 = tbBankAccount2.Text;
                    tbPublicCode.Text = suggestion.data.okpo;
                    organization.PublicCode = tbPublicCode.Text;
                }
            }
            catch(Exception ex)
            {
                AppLogs.MessageLog(ex, "Метод [GetDataBank]", ELogStatus.Critical, false, true);
            }
        }

        private void btnGetData_Click(object sender, EventArgs e)
        {
            // Если длинна ИНН = 10 или 12 то выполняем поиск по ИНН
            if (tbIdentityNumber.Text.Length == 10 || tbIdentityNumber.Text.Length == 12)
            {
                if (!GetDataOrganization())
                {
                    AppLogs.MessageLog("К сожалению не удалось найти указанный ИНН.", ELogStatus.Warning, true);
                }
            }
        }
        /// <summary>
        /// Enter in the code box with 10 or 12 characters treats the text as an INN. It copies the
        /// text to the INN field, runs the lookup, and clears the code. The lookup result is
        /// ignored, so no "not found" message appears here.
        /// </summary>
        private void tbCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Если длинна код = 10 или 12 то выполняем поиск по ИНН
                if (tbCode.Text.Length == 10 || tbCode.Text.Length == 12)
                {
                    tbIdentityNumber.Text = tbCode.Text;
                    organization.IdentityNumber = tbCode.Text;

                    // Получаем данные по организации
                    GetDataOrganization();
                    // Clearing the code triggers CheckData, which marks the code as missing and
                    // re-enables auto-numbering outside Change mode.
                    tbCode.Text = String.Empty;
                }
            }
        }
        private void tbIdentityNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Если длинна ИНН = 10 или 12 то выполняем поиск по ИНН
                if (tbIdentityNumber.Text.Length == 10 || tbIdentityNumber.Text.Length == 12)
                {
                    if (!GetDataOrganization())
                    {
                        AppLogs.MessageLog("К сожалению не удалось найти указанный ИНН.", ELogStatus.Warning, true);
                    }
                }
            }
        }
        private void btnGetDataBankCode_Click(object sender, EventArgs e)
        {
            // Only a 9-character BIC is looked up, even though RegionalOptions allows 8 in
            // Kazakhstan, where this button is disabled anyway.
            if (tbBankCode.Text.Length == 9)
            {
                GetDataBank(tbBankCode.Text);
            }
        }
        private void tbBankCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (tbBankCode.Text.Length == 9)
                {
                    GetDataBank(tbBankCode.Text);
                }
            }
        }
        private void tbSWIFT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // 8 and 11 are the two SWIFT lengths accepted, the same rule CheckData and
                // CheckDataSave enforce.
                if ((tbBankSWIFT.Text.Length == 8) || (tbBankSWIFT.Text.Length == 11))
                {
                    GetDataBank(tbBankSWIFT.Text);
                }
            }
        }
        private void btnGetDataBankSWIFT_Click(object sender, EventArgs e)
        {
            if ((tbBankSWIFT.Text.Length == 8) || (tbBankSWIFT.Text.Length == 11))
            {
                GetDataBank(tbBankSWIFT.Text);
            }
        }

        /// <summary>
        /// The picture box sits over the checkbox area: the box is at (183,19) and 33x21 in size,
        /// and the checkbox is at (193,23). A click on it flips the checkbox, which raises
        /// chbAutoCode_CheckedChanged.
        /// </summary>
        private void pbCheck_Click(object sender, EventArgs e)
        {
            chbAutoCode.Checked = !chbAutoCode.Checked;
        }

		/// <summary>
		/// Метод проверки полей forms.
		/// Меняем цвет и подсказку при не пройденной проверке.
		/// </summary>
		private void CheckData(Control c)
		{
			// The check to run is chosen by the control's Name string, so renaming a designer
			// control silently skips its check.
			if (c.Name == "tbCode")
			{
				// Разблокируем Checkbox и pic
				if (string.IsNullOrWhiteSpace(c.Text))
				{
					pbCheck.Enabled = (typeChange != TypesChanges.Change) ? true : false;
					chbAutoCode.Enabled = (typeChange != TypesChanges.Change) ? true : false;
					chbAutoCode.Checked = false;
				}
				// Блокируем Checkbox и pic
				else
				{
					pbCheck.Enabled = false;
					chbAutoCode.Enabled = false;
				}

				// Each loop paints the box white for every non-matching organization and returns
				// on the first match, so the color reflects whether any match exists. An empty
				// code fails on the first pass. For example, code "5" while another ID has "5"
				// turns salmon. With no organizations loaded, the box is not recolored at all.
				foreach (Organization_v3 o in TeltaRexData.Organizations)
				{
					// Если код дублируется либо не указан
					if (organization.ID != o.ID && o.Code == c.Text || string.IsNullOrWhiteSpace(c.Text))
					{
						c.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(c, "Код дублируется или не указан!");
						return;
					}
					else
					{
						c.BackColor = Color.White;
						ttOrganizationsEdit.SetToolTip(c, "");
					}
				}
			}
			else if (c.Name == "tbDisplayName")
			{
				// Refreshes the window title on every change of the display name.
				this.Text = $"Организация: {tbDisplayName.Text}";

				foreach (Organization_v3 o in TeltaRexData.Organizations)
				{					
					if (string.IsNullOrWhiteSpace(c.Text))
					{
						c.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(c, Lang.ИмяНеУказано);
						return;
					}
					else if (organization.ID != o.ID && o.DisplayName.ToUpper() == c.Text.ToUpper() && !string.IsNullOrWhiteSpace(c.Text))
					{
						c.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(c, Lang.ИмяДублируется);
						return;
					}
					else
					{
						c.BackColor = Color.White;
						ttOrganizationsEdit.SetToolTip(c, "");
					}
				}
			}
			else if (c.Name == "tbPrintName")
			{
				foreach (Organization_v3 o in TeltaRexData.Organizations)
				{
					// Если поле не заполнено
					if (string.IsNullOrWhiteSpace(c.Text))
					{
						c.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(c, "Имя для печати не указано!");
						return;
					}
					// Если есть дубликат
					else if (organization.ID != o.ID && o.PrintName.ToUpper() == c.Text.ToUpper() && !string.IsNullOrWhiteSpace(c.Text))
					{
						c.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(c, Lang.ИмяДублируется);
						return;
					}
					else
					{
						c.BackColor = Color.White;
						ttOrganizationsEdit.SetToolTip(c, "");
					}
				}
			}
			else if (c.Name == "tbIdentityNumber")
			{
				// Если поле не заполнено
				if (string.IsNullOrWhiteSpace(c.Text))
				{
					// An empty INN is allowed and shown green, not as an error.
					c.BackColor = Color.LightGreen;
					ttOrganizationsEdit.SetToolTip(c, string.Empty);
					return;
				}

				// Делаем проверку ИНН
				string message;

				// The format check runs once before the loop. A failing INN shows the message from
				// Validations.IsValidINN.
				if (!Validations.IsValidINN(c.Text, out message, false))
				{
					c.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(c, message);
					return;
				}

				foreach (Organization_v3 o in TeltaRexData.Organizations)
				{
					// An INN counts as a duplicate only when the other organization has no KPP.
					// Two records with the same INN but where the other has, say, a 9-digit KPP
					// are accepted.
					if (organization.ID != o.ID && o.IdentityNumber == c.Text && string.IsNullOrWhiteSpace(o.TaxNumber))
					{
						c.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(c, Lang.ИННДублируется);
						return;
					}
					else
					{
						c.BackColor = Color.LightGreen;
						ttOrganizationsEdit.SetToolTip(c, string.Empty);
					}
				}
			}
			else if (c.Name == "tbTaxNumber")
			{
				// Exactly 9 characters is required here, so an empty KPP also turns salmon while
				// typing. CheckDataSave, by contrast, lets an empty KPP pass.
				if (c.Text.Length == 9)
				{
					foreach (Organization_v3 o in TeltaRexData.Organizations)
					{
						if (organization.ID != o.ID && o.TaxNumber == c.Text && !string.IsNullOrWhiteSpace(c.Text))
						{
							c.BackColor = Color.LightSalmon;
							ttOrganizationsEdit.SetToolTip(c, Lang.КППДублируется);
							return;
						}
						else
						{
							c.BackColor = Color.White;
							ttOrganizationsEdit.SetToolTip(c, "");
						}
					}
				}
				else
				{
					c.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(c, Lang.НеКорректныйКППДлинаДолжнаБыть9Символов);
					return;
				}
			}
			else if (c.Name == "tbEmail")
			{
				// Matched case-insensitively. Empty text does not match, so clearing the box marks
				// it invalid while typing, while CheckDataSave ignores an empty email.
				string pattern = @"^(?("")(""[^""]+?""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$";

				// Если прошел проверку по маске
				if (Regex.IsMatch(c.Text, pattern, RegexOptions.IgnoreCase))
				{
					foreach (Organization_v3 o in TeltaRexData.Organizations)
					{
						if (organization.ID != o.ID && o.Email == c.Text && !string.IsNullOrWhiteSpace(c.Text))
						{
							c.BackColor = Color.LightSalmon;
							ttOrganizationsEdit.SetToolTip(c, Lang.EmailДублируется);
							return;
						}
						else
						{
							c.BackColor = Color.White;
							ttOrganizationsEdit.SetToolTip(c, "");
						}
					}					
				}
				else
				{
					c.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(c, Lang.НеКорректныйEmail);
					return;
				}
			}
			else if (c.Name == "tbUniqueCode")
			{
				foreach (Organization_v3 o in TeltaRexData.Organizations)
				{
					// An empty unique code is never treated as a duplicate; the same rule holds
					// for the token and bank account branches below.
					if (organization.ID != o.ID && o.UniqueCode == c.Text && !string.IsNullOrWhiteSpace(c.Text))
					{
						c.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(c, Lang.УникальныйКодДублируется);
						return;
					}
					else
					{
						c.BackColor = Color.White;
						ttOrganizationsEdit.SetToolTip(c, "");
					}
				}
			}
			else if (c.Name == "tbToken")
			{
				foreach (Organization_v3 o in TeltaRexData.Organizations)
				{
					if (organization.ID != o.ID && o.Token == c.Text && !string.IsNullOrWhiteSpace(c.Text))
					{
						c.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(c, Lang.ТокенДублируется);
						return;
					}
					else
					{
						c.BackColor = Color.White;
						ttOrganizationsEdit.SetToolTip(c, "");
					}
				}
			}
			else if (c.Name == "tbBankAccount")
			{
				foreach (Organization_v3 o in TeltaRexData.Organizations)
				{
					if (organization.ID != o.ID && o.BankAccount == c.Text && !string.IsNullOrWhiteSpace(c.Text))
					{
						c.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(c, "Расчетный счёт дублируется дублируется!");
						return;
					}
					else
					{
						c.BackColor = Color.White;
						ttOrganizationsEdit.SetToolTip(c, "");
					}
				}
			}
			else if (c.Name == "tbBankSWIFT")
			{
				// No duplicate search here: only the length, 8 or 11, decides green or salmon.
				if (c.Text.Length == 8 || c.Text.Length == 11)
				{
					c.BackColor = Color.LightGreen;
					ttOrganizationsEdit.SetToolTip(c, "");
				}
				else
				{
					c.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(c, "Не корректный SWIFT. Длинна должна быть 8 или 11 символов.");
				}
			}
			else if (c.Name == "tbBankCode")
			{
				// The BIC length rule depends on the country: 9 for Russia and 8 for Kazakhstan.
				// Other countries leave the box's color unchanged.
				if (CurrentSettings_v2.Country == (int)COUNTRY.Россия)
				{
					if (c.Text.Length == 9)
					{
						c.BackColor = Color.LightGreen;
						ttOrganizationsEdit.SetToolTip(c, "");
					}
					else
					{
						c.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(c, "Не корректный БИК. Длинна должна быть 9 символов.");
					}
				}
				else if (CurrentSettings_v2.Country == (int)COUNTRY.Казахстан)
				{
					if (c.Text.Length == 8)
					{
						c.BackColor = Color.LightGreen;
						ttOrganizationsEdit.SetToolTip(c, "");
					}
					else
					{
						c.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(c, "Не корректный БИК. Длинна должна быть 8 символов.");
					}
				}
			}
			else if (c.Name == "tbAddressBusiness")
			{
				// Если поле подсвеченно
				if (tbAddressBusiness.Focused)
				{
					// Добавляем в фактический адрес
					organization.Address = tbAddressBusiness.Text;
				}
			}
		}
		/// <summary>
		/// Wired in the designer to the code, name, print name, INN, KPP, legal address, email,
		/// unique code, SWIFT, bank account and BIC boxes. It also fires on programmatic Text
		/// changes, such as lookups and auto-numbering.
		/// </summary>
		private void TextBox_TextChanged(object sender, EventArgs e)
		{
			CheckData(sender as Control);
		}

		// Проверка данных перед сохранением
		private bool CheckDataSave()
		{
			// Every check sits inside the loop and runs once per organization. With an empty
			// collection the checks run once against this organization itself. Only failures that set ok to false
			// block the save: missing code or names, an INN failing IsValidINN, a TaxNumber not 9
			// long, a duplicate unique code, token or bank account, and a wrong BIC or SWIFT
			// length. A duplicate name, print name, INN or TaxNumber, and any email problem, only
			// mark the field. When several fields fail, the last one checked decides the tab and
			// focus.
			bool ok = true;
			string pattern = @"^(?("")(""[^""]+?""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$";
			// When the collection is empty, o is this organization itself. Every "organization.ID
			// != o.ID" test is then false, so only the empty and length checks can fire.
			foreach (Organization_v3 o in TeltaRexData.Organizations.DefaultIfEmpty(organization))
			{
				// Если код дублируется либо не указан
				if (organization.ID != o.ID && o.Code == tbCode.Text || string.IsNullOrWhiteSpace(tbCode.Text))
				{
					// A duplicate or empty code is first replaced with GetMaxCode, which also
					// updates organization.Code through the binding. It fails only if the new code
					// still clashes with the same o or is empty.
					tbCode.Text = organization.GetMaxCode();
					// Если код дублируется либо не указан
					if(organization.ID != o.ID && o.Code == tbCode.Text || string.IsNullOrWhiteSpace(tbCode.Text))
					{
						tbCode.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(tbCode, "Код дублируется или не указан!");
						tcMain.SelectedTab = tpGeneral;
						tbCode.Focus();
						ok = false;
					}
				}
				if (string.IsNullOrWhiteSpace(tbDisplayName.Text))
				{
					tbDisplayName.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(tbDisplayName, "Имя не указано!");
					tcMain.SelectedTab = tpGeneral;
					tbDisplayName.Focus();
					ok = false;
				}
				// Если есть дубликат
				else if (organization.ID != o.ID && o.DisplayName.ToUpper() == tbDisplayName.Text.ToUpper() && !string.IsNullOrWhiteSpace(tbDisplayName.Text))
				{
					tbDisplayName.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(tbDisplayName, "Имя дублируется!");
					tcMain.SelectedTab = tpGeneral;
					tbDisplayName.Focus();
				}
				// Если поле не заполнено
				if (string.IsNullOrWhiteSpace(tbPrintName.Text))
				{
					tbPrintName.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(tbPrintName, "Имя для печати не указано!");
					tcMain.SelectedTab = tpGeneral;
					tbPrintName.Focus();
					ok = false;
				}
				// Если есть дубликат
				else if (organization.ID != o.ID && o.PrintName.ToUpper() == tbPrintName.Text.ToUpper() && !string.IsNullOrWhiteSpace(tbPrintName.Text))
				{
					tbPrintName.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(tbPrintName, Lang.ИмяДляПечатиДублируется);
					tcMain.SelectedTab = tpGeneral;
					tbPrintName.Focus();
				}
				// Если ИНН дублируется
				if (organization.ID != o.ID && o.IdentityNumber == tbIdentityNumber.Text && string.IsNullOrWhiteSpace(o.TaxNumber) && !string.IsNullOrWhiteSpace(tbIdentityNumber.Text))
				{
					tbIdentityNumber.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(tbIdentityNumber, Lang.ИННДублируется);
					tcMain.SelectedTab = tpGeneral;
					tbIdentityNumber.Focus();
				}
				// Делаем проверку ИНН
				else if (!string.IsNullOrWhiteSpace(tbIdentityNumber.Text))
				{
					string message;

					if (!Validations.IsValidINN(tbIdentityNumber.Text, out message, false))
					{
						tbIdentityNumber.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(tbIdentityNumber, message);
						tcMain.SelectedTab = tpGeneral;
						tbIdentityNumber.Focus();
						ok = false;
					}
				}
				// A duplicate KPP only marks the box. Only a non-empty KPP whose length is not 9
				// sets ok to false.
				if (organization.ID != o.ID && o.TaxNumber == tbTaxNumber.Text && !string.IsNullOrWhiteSpace(tbTaxNumber.Text))
				{
					tbTaxNumber.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(tbTaxNumber, Lang.КППДублируется);
					tcMain.SelectedTab = tpGeneral;
					tbTaxNumber.Focus();
				}
				else if (!string.IsNullOrWhiteSpace(tbTaxNumber.Text) && tbTaxNumber.Text.Length != 9)
				{
					tbTaxNumber.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(tbTaxNumber, Lang.НеКорректныйКППДлинаДолжнаБыть9Символов);
					tcMain.SelectedTab = tpGeneral;
					tbTaxNumber.Focus();
					ok = false;
				}
				if (organization.ID != o.ID && o.Email == tbEmail.Text && !string.IsNullOrWhiteSpace(tbEmail.Text))
				{
					tbEmail.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(tbEmail, Lang.EmailДублируется);
					tcMain.SelectedTab = tpContacts;
					tbEmail.Focus();
				}
				else if (!Regex.IsMatch(tbEmail.Text, pattern, RegexOptions.IgnoreCase) && !string.IsNullOrWhiteSpace(tbEmail.Text))
				{
					tbEmail.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(tbEmail, Lang.НеКорректныйEmail);
					tcMain.SelectedTab = tpContacts;
					tbEmail.Focus();
				}
				if (organization.ID != o.ID && o.UniqueCode == tbUniqueCode.Text && !string.IsNullOrWhiteSpace(tbUniqueCode.Text))
				{
					tbUniqueCode.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(tbUniqueCode, Lang.УникальныйКодДублируется);
					tcMain.SelectedTab = tpAdvanced;
					tbUniqueCode.Focus();
					ok = false;
				}
				if (organization.ID != o.ID && o.Token == tbToken.Text && !string.IsNullOrWhiteSpace(tbToken.Text))
				{
					tbToken.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(tbToken, Lang.ТокенДублируется);
					tcMain.SelectedTab = tpAdvanced;
					tbToken.Focus();
					ok = false;
				}
				if (organization.ID != o.ID && o.BankAccount == tbBankAccount.Text && !string.IsNullOrWhiteSpace(tbBankAccount.Text))
				{
					tbBankAccount.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(tbBankAccount, "Расчетный счёт дублируется дублируется!");
					tcMain.SelectedTab = tpBank;
					tbBankAccount.Focus();
					ok = false;
				}
				// Same country rule for BIC length as CheckData. An empty BIC passes, and other
				// countries skip the check.
				if (CurrentSettings_v2.Country == (int)COUNTRY.Россия)
				{
					if (!string.IsNullOrWhiteSpace(tbBankCode.Text) && tbBankCode.Text.Length != 9)
					{
						tbBankCode.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(tbBankCode, "Не корректный БИК. Длинна должна быть 9 символов.");
						tcMain.SelectedTab = tpBank;
						tbBankCode.Focus();
						ok = false;
					}
				}
				else if(CurrentSettings_v2.Country == (int)COUNTRY.Казахстан)
				{
					if (!string.IsNullOrWhiteSpace(tbBankCode.Text) && tbBankCode.Text.Length != 8)
					{
						tbBankCode.BackColor = Color.LightSalmon;
						ttOrganizationsEdit.SetToolTip(tbBankCode, "Не корректный БИК. Длинна должна быть 8 символов.");
						tcMain.SelectedTab = tpBank;
						tbBankCode.Focus();
						ok = false;
					}
				}
				if (!string.IsNullOrWhiteSpace(tbBankSWIFT.Text) && tbBankSWIFT.Text.Length != 8 && tbBankSWIFT.Text.Length != 11)
				{
					tbBankSWIFT.BackColor = Color.LightSalmon;
					ttOrganizationsEdit.SetToolTip(tbBankSWIFT, "Не корректный SWIFT. Длинна должна быть 8 или 11 символов.");
					tcMain.SelectedTab = tpBank;
					tbBankSWIFT.Focus();
					ok = false;
				}
			}
			// Save proceeds only when no check in any pass set ok to false.
			return ok;
		}

		/// <summary>
		/// Runs on every close, including Cancel and Escape, so position and the auto-code state
		/// are remembered either way.
		/// </summary>
		private void FOrganizationsEdit_FormClosing(object sender, FormClosingEventArgs e)
		{
			Serializing();
		}

		/// <summary>
		/// Stored under the form's Name, so every instance of this dialog shares one saved record.
		/// </summary>
		private void Serializing()
		{
			try
			{
				SerializationData data = new SerializationData();
				data.FormEdit = new FormEdit
				{
					AutoCode = chbAutoCode.Checked,
					LocationX = Location.X,
					LocationY = Location.Y
				};

				// Any failure is logged, not thrown, so closing the form is never stopped by it.
				Serializing_v2.Save(this.Name, data, false);
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Ошибка сериализация формы Организации.", ELogStatus.Critical, false, true);
			}
		}

		private void Deserializing()
		{
			try
			{
				SerializationData data;
				// With nothing stored yet, it returns early. IsFirstStart keeps its default of
				// false, and the checkbox stays unchecked.
				if (!Serializing_v2.Load(this.Name, out data))
					return;

				this.Location = new Point(data.FormEdit.LocationX, data.FormEdit.LocationY);

				// For Создание and Special, a restored checked state fetches a fresh code through
				// chbAutoCode_CheckedChanged right away. For other modes, IsFirstStart makes that
				// handler only focus the code box, so the existing code is kept.
				if (typeChange == TypesChanges.Создание || typeChange == TypesChanges.Special)
				{
					IsFirstStart = false;
				}
				else
				{
					IsFirstStart = true;
				}

				this.chbAutoCode.Checked = data.FormEdit.AutoCode;
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Ошибка десериализация формы Организации.", ELogStatus.Critical, false, true);
			}			
		}

		/// <summary>
		/// Each time one of the two grid tabs is selected, its data is fetched through GetAll. A
		/// new BindingSource is built over a ToList copy, and a fresh ListChanged handler is
		/// attached to it. Because the grid edits that copy, the handlers must add new rows to
		/// organization's own collection themselves.
		/// </summary>
		private void tcMain_Selecting(object sender, TabControlCancelEventArgs e)
		{
			// Если выбрана вкладка контактов
			if (e.TabPage == tpOthersContacts)
			{
				OrganizationContact.GetAll(organization);
				bsContacts = new BindingSource();
				bsContacts.DataSource = organization.Contacts.ToList();
				dgvContacts.DataSource = bsContacts;

				bsContacts.ListChanged += BsContacts_ListChanged;
			}
			// Если выбрана вкладка имущества
			else if(e.TabPage == tpProperty)
			{
				OrganizationProperty.GetAll(organization);
				bsProperties = new BindingSource();
				bsProperties.DataSource = organization.Properties.ToList();
				dgvPropery.DataSource = bsProperties;

				bsProperties.ListChanged += BsProperties_ListChanged;
			}
		}
		/// <summary>
		/// Events whose index is at or past Count are ignored. So are rows already marked and rows
		/// still blank. A filled row with ID 0 is marked ItemAdded and appended to
		/// organization.Properties once; later edits skip it because ChangedType is no longer null.
		/// A change to a stored row marks the item with the same ID in organization.Properties as
		/// ItemChanged.
		/// </summary>
		private void BsProperties_ListChanged(object sender, ListChangedEventArgs e)
		{
			// Проверка на валидность индекса списка
			if (e.NewIndex >= (((BindingSource)sender)).Count)
				return;
			// Получаем рабочую строку по индексу
			OrganizationProperty property = (OrganizationProperty)((BindingSource)sender)[e.NewIndex];
			// Если по строке уже били действия с данными не нужно обрабатывать событие
			if (property.ChangedType != null)
				return;
			// Если в строке ничего нет обработка не нужна
			if (property.IsNullOrWhiteSpace)
				return;
			// Если строка добавлена, но ID = 0, изменяем тип изменения на добавление
			if (property.ID == 0)
			{
				property.ChangedType = ListChangedType.ItemAdded;
				organization.Properties.Add(property);
				return;
			}
			// Если изменения в строке, то ставим тип изменения
			if (e.ListChangedType == ListChangedType.ItemChanged)
				organization.Properties.FirstOrDefault(c => c.ID == property.ID).ChangedType = e.ListChangedType;
		}
		/// <summary>
		/// Same flow as BsProperties_ListChanged, applied to contacts and organization.Contacts. A
		/// new contact becomes ItemAdded once its row has content, and an edited stored contact,
		/// matched by ID, becomes ItemChanged.
		/// </summary>
		private void BsContacts_ListChanged(object sender, ListChangedEventArgs e)
		{
			// Проверка на валидность индекса списка
			if (e.NewIndex >= (((BindingSource)sender)).Count)
				return;
			// Получаем рабочую строку по индексу
			OrganizationContact contact = (OrganizationContact)((BindingSource)sender)[e.NewIndex];
			// Если по строке уже били действия с данными не нужно обрабатывать событие
			if (contact.ChangedType != null)
				return;
			// Если в строке ничего нет обработка не нужна
			if (contact.IsNullOrWhiteSpace)
				return;
			// Если строка добавлена, но ID = 0, изменяем тип изменения на добавление
			if (contact.ID == 0)
			{
				contact.ChangedType = ListChangedType.ItemAdded;
				organization.Contacts.Add(contact);
				return;
			}
			// Если изменения в строке, то ставим тип изменения
			if (e.ListChangedType == ListChangedType.ItemChanged)
				organization.Contacts.FirstOrDefault(c => c.ID == contact.ID).ChangedType = e.ListChangedType;
		}
		/// <summary>
		/// An unsaved row (ID 0) is simply removed from organization.Contacts. A stored row stays
		/// in the collection, marked ItemDeleted. The grid itself then removes the row from the
		/// bound copy.
		/// </summary>
		private void dgvContacts_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			OrganizationContact contact = (OrganizationContact)bsContacts[e.Row.Index];
			if (contact != null && contact.ID == 0)
				organization.Contacts.Remove(contact);
			// Если в строка пуста - ничего не нужно
			if (contact == null || contact.ID == 0)
				return;
			organization.Contacts.FirstOrDefault(c => c.ID == contact.ID).ChangedType = ListChangedType.ItemDeleted;
		}
		/// <summary>
		/// Mirrors dgvContacts_UserDeletingRow for properties: unsaved rows are dropped, and stored
		/// rows are marked ItemDeleted by ID.
		/// </summary>
		private void dgvPropery_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			OrganizationProperty property = (OrganizationProperty)bsProperties[e.Row.Index];
			if (property != null && property.ID == 0)
				organization.Properties.Remove(property);
			// Если в строка пуста - ничего не нужно
			if (property == null || property.ID == 0)
				return;
			organization.Properties.FirstOrDefault(c => c.ID == property.ID).ChangedType = ListChangedType.ItemDeleted;
		}
		private void dgvPropery_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
			// A new property row starts with TypeID 1, the first row of the lookup table built in
			// the constructor.
			dgvPropery.Rows[e.Row.Index].Cells["colTypeProperty"].Value = 1;
		}
		// Поведение ячейки после выделения всей строки
		private void dgvPropery_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Selecting a whole row by its header switches to keystroke or F2 editing and ends any
			// open edit, so the selected row is not placed into edit mode.
			dgvPropery.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
			dgvPropery.EndEdit();
		}
		// Поведение ячейки после клика на ячейку
		private void dgvPropery_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicking a cell restores edit-on-enter and opens the editor at once.
			// BeginEdit(false) leaves the cell's text unselected.
			dgvPropery.EditMode = DataGridViewEditMode.EditOnEnter;
			dgvPropery.BeginEdit(false);
		}
		#endregion
	}
}
