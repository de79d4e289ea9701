/*
 * Edits the disposal parameters of a WithDravalTurnoverDocument in a dialog. The constructor fills
 * three combo boxes from enums, then loads the document's string fields into the controls by
 * parsing enum names and dates. Choosing a reason or a primary document type switches dependent
 * fields on or off. Save writes every control back into the same document object and returns OK,
 * while Cancel leaves the document unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using LormeVan.BusinesLogic;

namespace CylaRen {
	public partial class FParametrsWithDravalTurnover : Form {

		private WithDravalTurnoverDocument doc;

		public FParametrsWithDravalTurnover(WithDravalTurnoverDocument doc = null) {
			// With no document given, a new default one is edited, so its ProductGroup, Action and
			// DocumentType must already hold parsable enum values.
			this.doc = doc ?? new WithDravalTurnoverDocument();
			InitializeComponent();
			// Категории
			cbProductGroup.ValueMember = "ID";
			cbProductGroup.DisplayMember = "DisplayName";
			cbProductGroup.DataSource = GetListEnums<LormeVan.BusinesLogic.API.ChestnyZnak.EnumTypeGood>();
			
			cbReason.ValueMember = "ID";
			cbReason.DisplayMember = "DisplayName";
			cbReason.DataSource = GetListEnums<EnumDisposalReason>();
			
			cbPrimaryDocType.ValueMember = "ID";
			cbPrimaryDocType.DisplayMember = "DisplayName";
			cbPrimaryDocType.DataSource = GetListEnums<EnumPrimaryDocType>();
			
			// Enum.Parse accepts a member name or number and throws otherwise.
			var productGroup = (LormeVan.BusinesLogic.API.ChestnyZnak.EnumTypeGood)Enum.Parse(typeof(LormeVan.BusinesLogic.API.ChestnyZnak.EnumTypeGood), this.doc.ProductGroup);

			var reason = (EnumDisposalReason)Enum.Parse(typeof(EnumDisposalReason), this.doc.Action );
			var primaryDocType = (EnumPrimaryDocType)Enum.Parse(typeof(EnumPrimaryDocType), this.doc.DocumentType);


			tbFIAS.Text = this.doc.FiasId;
			tbINN.Text = this.doc.Inn;
			dtpActionDate.Value = DateTime.TryParse(this.doc.ActionDate, out var actionDate) ? actionDate : DateTime.Now;
			tbKPP.Text = this.doc.Kpp;
			tbOtherReason.Text = this.doc.WithdrawalTypeOther;
			tbPrimaryDocNumber.Text = this.doc.DocumentNumber;
			// Assigning SelectedValue raises SelectedIndexChanged, whose handlers enable fields to
			// match the loaded values.
			cbPrimaryDocType.SelectedValue = (int)primaryDocType;
			dtpPrimaryDocDate.Value = DateTime.TryParse(this.doc.DocumentDate, out var dtpPrimaryDocDateValue) ? dtpPrimaryDocDateValue : DateTime.Now;
			cbProductGroup.SelectedValue = (int)productGroup;
			cbReason.SelectedValue = (int)reason;
		}

		private List<ItemType> GetListEnums<T>() {
			var array = Enum.GetValues(typeof(T));
			var result = new List<ItemType>();
			foreach( T i in array ) {
				// The label is the member's DescriptionAttribute text, or else its name.
				var descAttributes = (
					DescriptionAttribute[])i.GetType().GetField( i.ToString() ).GetCustomAttributes( typeof( DescriptionAttribute ), false );
				var desc = descAttributes.Length > 0 ? descAttributes[0].Description : i.ToString();
				// Unboxing to int requires T to be an enum whose underlying type is int. Name
				// keeps the member name that btnOK_Click saves and the constructor parses back.
				var newItem = new ItemType {
					ID = (int)(object)i,
					DisplayName = desc,
					Name = i.ToString()
				};
				result.Add( newItem );
			}
			return result;
		}


		private void btnOK_Click( object sender, EventArgs e ) {
			doc.FiasId = tbFIAS.Text;
			doc.Inn = tbINN.Text;
			// Dates are stored as dd.MM.yyyy text with no time part.
			doc.ActionDate = dtpActionDate.Value.ToString("dd.MM.yyyy");
			doc.Kpp = tbKPP.Text;
			doc.WithdrawalTypeOther = tbOtherReason.Text;
			doc.DocumentNumber = tbPrimaryDocNumber.Text;
			doc.DocumentType = ((ItemType)cbPrimaryDocType.SelectedItem).Name.ToString();
			doc.DocumentDate = dtpPrimaryDocDate.Value.ToString("dd.MM.yyyy");
			doc.ProductGroup = ((ItemType)cbProductGroup.SelectedItem).Name.ToString();
			doc.Action = ((ItemType)cbReason.SelectedItem).Name.ToString();

			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click( object sender, EventArgs e ) {
			this.DialogResult = DialogResult.Cancel;
		}

		private void сbReason_SelectedIndexChanged( object sender, EventArgs e ) {
			if( cbReason.SelectedItem is ItemType it ) {
				// The free-text reason can only be edited for OTHER, but its text is saved either
				// way.
				tbOtherReason.Enabled = it.Name == "OTHER";
			}
		}

		private void cbPrimaryDocType_SelectedIndexChanged( object sender, EventArgs e ) {
			if( cbPrimaryDocType.SelectedItem is ItemType it ) {
				// NONE locks the number and date fields, though their values are still saved.
				tbPrimaryDocNumber.Enabled = it.Name != "NONE";
				dtpPrimaryDocDate.Enabled = it.Name != "NONE";
			}
		}
	}
}
