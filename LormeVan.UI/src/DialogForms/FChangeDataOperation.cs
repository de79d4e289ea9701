/*
 * Edits the common fields of a `Document`: partner, organization, employee, the incoming or
 * outgoing note number and date, and a free note. `FChangeDataOperation_Load` fills the controls
 * from the document and enables only the fields that apply to its IDs and operation type. The
 * "..." buttons open an `FDictionary` and store the first picked item in the matching field.
 * Saving sends those fields' IDs and the control values to `UpdateCommonInfo`, and the dialog
 * closes with OK only when that call returns true.
 */
namespace LormeVan.UI.DialogForms
{
	using System;
	using System.Windows.Forms;
	using LormeVan.BusinesLogic;
	using LormeVan.Resources;
	using LormeVan.UI.Components;

	public partial class FChangeDataOperation : ThemeForm
	{
		private Document document;

		/// <summary>
		/// Starts as an empty object so that `btnOK_Click` can read `ID` without a null check when
		/// nothing was loaded or picked; the same holds for `organization` and `employee`.
		/// </summary>
		private Partner_v3 partner = new();

		private Organization_v3 organization = new();

		private User_v3 employee = new();

		public FChangeDataOperation(Document document)
		{
			this.document = document;
			// `InitializeComponent` must run before `TranslateUI`, which overwrites the texts it
			// sets; the log entry then records the translated title.
			this.InitializeComponent();

			this.TranslateUI();
			ApplicationLog.Add(Lang.ОткрытоОкно, this.Text);
		}

		private void TranslateUI()
		{
			this.Text = Lang.ИзменениеОсновныхДанныхОперации;
			this.kbSave.Text = Lang.СохранитьИЗакрыть;
			this.kbClose.Text = Lang.Закрыть;

			this.lblPartner.Text = Lang.Partner;
			this.lblOrganization.Text = Lang.Organization;
			this.lblEmployee.Text = Lang.Консультант;
			this.lblDocInNote.Text = Lang.НомерТТНВходящий;
			this.lblDocInDate.Text = Lang.ДатаТТНВходящая;
			this.lblNote.Text = Lang.Note;
		}

		private void FChangeDataOperation_Load(object sender, EventArgs e)
		{
			this.lblHeader.Text = $"{this.document.OperTypeName} №{this.document.DocNumber}";
			// The partner box stays disabled unless the document has a positive `PartnerID`; if
			// `Partner` is null, the field still gets an empty object and the box shows no name.
			if (this.document.PartnerID > 0)
			{
				this.partner = this.document.Partner ?? new Partner_v3();
				this.ktbPartner.Text = this.document.Partner?.DisplayName;
				this.ktbPartner.Enabled = true;
			}
			if (this.document.OrganizationID > 0)
			{
				this.organization = this.document.Organization ?? new Organization_v3();
				this.ktbOrganization.Text = this.document.Organization?.DisplayName;
				this.ktbOrganization.Enabled = true;
			}
			// Only `Sale` documents expose the employee.
			if (this.document.OperType == ECodeOperationType.Sale)
			{
				this.employee = this.document.Employee ?? new User_v3();
				this.ktbEmployee.Text = this.document.Employee?.DisplayName;
				this.ktbEmployee.Enabled = true;
			}
			// `Sale` and `SetCost` relabel the pair as outgoing number and ship-by date, and
			// `Purchase` keeps the incoming labels. Any other type leaves both controls disabled,
			// but they are still filled below.
			switch (this.document.OperType)
			{
				case ECodeOperationType.Sale:
				case ECodeOperationType.SetCost:
					this.lblDocInNote.Text = Lang.ИсходящийТТН;
					this.lblDocInDate.Text = Lang.ОтгрузитьДо;
					this.kdtpDocInDate.Enabled = true;
					this.ktbDocInNote.Enabled = true;
					break;
				case ECodeOperationType.Purchase:
					this.kdtpDocInDate.Enabled = true;
					this.ktbDocInNote.Enabled = true;
					break;
			}
			this.kdtpDocInDate.Value = this.document.DocInDate;
			this.ktbDocInNote.Text = this.document.DocInNote;
			this.tbNote.Text = this.document.Note;
		}

		private void OpenDictionaryPartners()
		{
			FDictionary fDictionary = new("", "", false)
			{
				TypeData = (int)ECodeDataType.Partners
				, TypeChange = (int)TypesChanges.multiply
			};
			// A cancelled dialog or an empty selection leaves the current partner untouched.
			// Although `multiply` mode is requested, only the first selected item is used.
			if (fDictionary.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			if (fDictionary.selectedItems == null || fDictionary.selectedItems.Count == 0)
			{
				return;
			}
			this.partner = (Partner_v3)fDictionary.selectedItems[0];
			this.ktbPartner.Text = this.partner.DisplayName;
		}

		private void bsaSelectPartner_Click(object sender, EventArgs e)
		{
			this.OpenDictionaryPartners();
		}

		private void OpenDictionaryUsers()
		{
			FDictionary fDictionary = new("", "", false)
			{
				TypeData = (int)ECodeDataType.Users
				, TypeChange = (int)TypesChanges.multiply
			};
			if (fDictionary.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			if (fDictionary.selectedItems == null || fDictionary.selectedItems.Count == 0)
			{
				return;
			}
			this.employee = (User_v3)fDictionary.selectedItems[0];
			this.ktbEmployee.Text = this.employee.DisplayName;
		}

		private void bsaSelectEmployee_Click(object sender, EventArgs e)
		{
			this.OpenDictionaryUsers();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The document is saved with the IDs of the held objects, not the box texts, so a
			// cleared employee sends the empty object's ID.
			if (!this.document.UpdateCommonInfo(this.partner.ID, this.organization.ID, this.employee.ID, this.ktbDocInNote.Text, this.kdtpDocInDate.Value, this.tbNote.Text))
			{
				AppLogs.ShowWarning(Lang.НеУдалосьИзменитьДанныеОперации);
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void OpenDictionaryOrganizations()
		{
			FDictionary fDictionary = new("", "", false)
			{
				TypeData = (int)ECodeDataType.Organizations
				, TypeChange = (int)TypesChanges.multiply
			};
			if (fDictionary.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			if (fDictionary.selectedItems == null || fDictionary.selectedItems.Count == 0)
			{
				return;
			}
			this.organization = (Organization_v3)fDictionary.selectedItems[0];
			this.ktbOrganization.Text = this.organization.DisplayName;
		}

		private void bsaSelectOrganization_Click(object sender, EventArgs e)
		{
			this.OpenDictionaryOrganizations();
		}

		private void bsaClearEmployee_Click(object sender, EventArgs e)
		{
			// Replacing the object, rather than only clearing the text, is what changes the ID
			// sent on save.
			this.employee = new User_v3();
			this.ktbEmployee.Text = string.Empty;
		}

		private void FChangeDataOperation_KeyDown(object sender, KeyEventArgs e)
		{
			// These keys arrive here because the form has `KeyPreview` on. Setting `Cancel` closes
			// a modal dialog, matching `kbClose`.
			if (e.KeyCode == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				return;
			}
			if (e.KeyCode == Keys.F9)
			{
				// F9 reuses the save path; the handler never reads its arguments, so nulls are
				// harmless.
				this.btnOK_Click(null, null);
			}
		}
	}
}
