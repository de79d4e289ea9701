/*
 * Builds a supplier request document from the minimum stock quantities set for one object, for the
 * partner, object, goods groups and method chosen in this dialog. The constructor loads objects
 * and partners and binds both combo boxes. The partner comes from the dictionary picker or an
 * Enter search, and the groups come from a group picker. The Save button or F9 routes by the
 * selected method value to one of two builders. Each builder filters goods, compares summed stock
 * with the minimum, adds a row for each shortfall, saves the document and sets DialogResult to OK.
 * Both builders share opData and GroupsID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static LormeVan.BusinesLogic.Operations;
using LormeVan.BusinesLogic;
using LogicCalculate = LormeVan.BusinesLogic.MethodsOperations;

namespace LormeVan.UI
{
	public partial class FAutoRequest : Components.ThemeForm
	{
		#region Properties

		/// <summary>
		/// Comma-separated group ids from the group picker; empty means no group filter. Each piece
		/// is compared as an exact string with the good's GroupID, so "3,12" matches group 12 but
		/// not group 1.
		/// </summary>
		private string GroupsID { get; set; } = string.Empty;
		/// <summary>
		/// Holds the partner set by the partner pickers; the builders fill in the object and the
		/// document date just before building.
		/// </summary>
		private OperationData opData = new OperationData();
		#endregion
		public FAutoRequest()
		{
			// The operation type is set first because OpenDictionaryPartners passes it to the
			// partner dictionary.
			opData.TypeOperation = (int)ECodeOperationType.RequestSupplier;
			Object_v3.GetObjects();
			Partner_v3.GetAll();
			InitializeComponent();

			// ValueMember is set before DataSource so that SelectedValue yields the integer ID,
			// which the builders cast to find the object; only objects with Available status are
			// offered.
			cbObjects.ValueMember = "ID";
			cbObjects.DisplayMember = "DisplayName";
			cbObjects.DataSource = TeltaRexData.Objects.Where(o => o.Status == (int)EDictionaryStatus.Available).ToList();

			// Binding this list replaces the designer's single text item, so SelectedValue becomes
			// one of these two method codes.
			var cbData = new List<ItemSimple>() {
				new ItemSimple((int)EAutoOrderMethod.RequestMinimalQuantity, "До минимальных количеств" ),
				new ItemSimple((int)EAutoOrderMethod.RequestMinimalQuantityPartner, "До минимальных количеств по поставщику" )
			};
			cbMethod.ValueMember = nameof(ItemSimple.ID);
			cbMethod.DisplayMember = nameof(ItemSimple.Name);
			cbMethod.DataSource = cbData;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			var methodValue = cbMethod.SelectedValue;
			// With no selection, SelectedValue is not an int and nothing happens; a code outside
			// the two cases is also ignored.
			if (methodValue is int method)
			{
				switch (method)
				{
					case (int)EAutoOrderMethod.RequestMinimalQuantity:
						CreateRequestSupplier();
						break;
					case (int)EAutoOrderMethod.RequestMinimalQuantityPartner:
						CreateRequestMinimalSupplier();
						break;
				}
			}
		}

		/// <summary>
		/// Candidates come from Operations.GetPurchacesGoodIds rather than from the minimum list. A
		/// good with no minimum row gets a minimum of 0, so it is ordered only when its stock is
		/// negative: stock -2 gives an order of 2.
		/// </summary>
		private void CreateRequestMinimalSupplier()
		{
			try
			{
				// A partner with ID 0 counts as no partner.
				if (this.opData.Partner is null || this.opData.Partner.ID == 0)
				{
					AppLogs.MessageLog(Resources.Lang.WarningNoPartnerHasBeenSelectedForTheOrder, ELogStatus.Warning, activeMessage: true);
					return;
				}

				this.opData.CurrentDocDate = DateTime.Now;
				this.opData.Object = TeltaRexData.Objects.FirstOrDefault(o => o.ID == (int)cbObjects.SelectedValue);

				// Rows are collected in od.dtCurrent and written only by Save below.
				var od = new OperationHelper().Init(ECodeOperationType.RequestSupplier,
					this.opData, docStatus: EDocStatusType.NotDefined);

				// Stock and goods are reloaded for the chosen object before the loop reads
				// TeltaRexData.Store and the minimums.
				GoodStore.GetQuantities_v2(opData.Object.ID);
				TeltaRexData.LoadGoods();
				ControlQuantity.GetAllQuantityControl(this.opData.Object.ID, out List<ControlQuantity> vcq);

				var goodIds = Operations.GetPurchacesGoodIds(this.opData);
				foreach (var id in goodIds)
				{
					if (!Good_v3.Get(id, out Good_v3 good))
						continue;

					// Hidden goods are skipped only when the checkbox is set; non-base goods are
					// always skipped.
					if (chbExcludeHiddenGoods.Checked && good.Status == (int)EDictionaryStatus.Hidden)
						continue;

					if (good.TypeID != (int)EGoodType.GoodBase)
						continue;

					if (!string.IsNullOrWhiteSpace(this.GroupsID))
					{
						var indGroup = this.GroupsID.Split(',').ToList().IndexOf($"{good.GroupID}");
						if (indGroup == -1)
							continue;
					}

					// Example: minimum 10 and stock rows of 3 and 2 for this object sum to 5,
					// which is below 10. Math.Abs(5 - 10) orders 5.
					var controlQuantity = vcq.FirstOrDefault(cq => cq.GoodID == good.ID);
					var quantity = controlQuantity is null ? 0 : controlQuantity.Quantity;
					var qyantWH = TeltaRexData.Store.Where(s => s.GoodID == good.ID && s.ObjectID == opData.Object.ID).Sum(s => s.Quantity);
					if (qyantWH >= quantity)
						continue;

					var rec = new Operation
					{
						Good = good,
						Quantity = Math.Abs(qyantWH - quantity),
						PriceIn = good.PriceIn,
						PriceInNotEdit = good.PriceIn,
						PriceOut = good.PriceOut,
						PriceOutNotEdit = good.PriceOut,
						CurrencyID = 1,
						CurrencyValue = 1
					};

					// VAT for both prices uses the good's own rate; the total uses a margin of 0.
					rec.VatIn = LogicCalculate.CalcVat(rec.PriceIn, good.VAT.VatValue);
					rec.VatOut = LogicCalculate.CalcVat(rec.PriceOut, good.VAT.VatValue);
					rec.GoodTotal = GlobalCommon.GetTotalWithMargin(rec.PriceOut, 0, rec.Quantity);
					od.AddRow(rec, opData.Note);
				}

				// When no good falls short, no document is saved and the dialog stays open.
				if (od.dtCurrent.Rows.Count == 0)
				{
					AppLogs.MessageLog(Resources.Lang.WarningAccordingToTheseConditionsCreationOfAnOrderIsNotRequired, ELogStatus.Warning, activeMessage: true);
					return;
				}

				var saveres = od.Save();
				if (!saveres)
				{
					AppLogs.MessageLog(Resources.Lang.ErrorFailedCreateOrderDocument, ELogStatus.Critical, activeMessage: true);
					return;
				}

				// cbMethod.Text puts the displayed method name into the message and the
				// application log.
				var meg = String.Format("Создан автоматический заказ поставщику №{0} ({1})", od.DocNumber, cbMethod.Text);
				AppLogs.MessageLog(meg, ELogStatus.Warning, activeMessage: true);
				ApplicationLog.Add(meg);

				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, Resources.Lang.ErrorFailedCreateOrderDocument, ELogStatus.Critical, true, true);
			}
		}

		/// <summary>
		/// Walks the minimum-quantity rows directly, so only goods that have a minimum set are
		/// considered. Warnings here go through ShowInfo, not MessageLog.
		/// </summary>
		private void CreateRequestSupplier()
		{
			try
			{
				if (this.opData.Partner is null || this.opData.Partner.ID == 0)
				{
					AppLogs.ShowInfo(Resources.Lang.WarningNoPartnerHasBeenSelectedForTheOrder);
					return;
				}

				this.opData.CurrentDocDate = DateTime.Now;
				this.opData.Object = TeltaRexData.Objects.FirstOrDefault(o => o.ID == (int)cbObjects.SelectedValue);

				var od = new OperationHelper().Init(ECodeOperationType.RequestSupplier,
					this.opData, docStatus: EDocStatusType.NotDefined);

				GoodStore.GetQuantities_v2(opData.Object.ID);
				TeltaRexData.LoadGoods();
				ControlQuantity.GetAllQuantityControl(this.opData.Object.ID, out List<ControlQuantity> vcq);

				foreach (var cq in vcq)
				{
					if (!Good_v3.Get(cq.GoodID, out Good_v3 good))
						continue;

					if (chbExcludeHiddenGoods.Checked && good.Status == (int)EDictionaryStatus.Hidden)
						continue;

					if (good.TypeID != (int)EGoodType.GoodBase)
						continue;

					if (!string.IsNullOrWhiteSpace(this.GroupsID))
					{
						var indGroup = this.GroupsID.Split(',').ToList().IndexOf($"{good.GroupID}");
						if (indGroup == -1)
							continue;
					}

					var qyantWH = TeltaRexData.Store.Where(s => s.GoodID == good.ID && s.ObjectID == opData.Object.ID).Sum(s => s.Quantity);
					// Stock equal to the minimum needs no order; only a strict shortfall adds a
					// row.
					if (qyantWH >= cq.Quantity)
						continue;

					var rec = new Operation
					{
						Good = good,
						Quantity = Math.Abs(qyantWH - cq.Quantity),
						PriceIn = good.PriceIn,
						PriceInNotEdit = good.PriceIn,
						PriceOut = good.PriceOut,
						PriceOutNotEdit = good.PriceOut,
						CurrencyID = 1,
						CurrencyValue = 1
					};

					rec.VatIn = LogicCalculate.CalcVat(rec.PriceIn, good.VAT.VatValue);
					rec.VatOut = LogicCalculate.CalcVat(rec.PriceOut, good.VAT.VatValue);
					rec.GoodTotal = GlobalCommon.GetTotalWithMargin(rec.PriceOut, 0, rec.Quantity);
					od.AddRow(rec, opData.Note);
				}

				if (od.dtCurrent.Rows.Count == 0)
				{
					AppLogs.ShowInfo(Resources.Lang.WarningAccordingToTheseConditionsCreationOfAnOrderIsNotRequired);
					return;
				}

				var saveres = od.Save();
				if (!saveres)
				{
					AppLogs.MessageLog(Resources.Lang.ErrorFailedCreateOrderDocument, ELogStatus.Critical, activeMessage: true);
					return;
				}

				var meg = String.Format("Создан автоматический заказ поставщику №{0} ({1})", od.DocNumber, cbMethod.Text);
				AppLogs.MessageLog(meg, ELogStatus.Warning, activeMessage: true);
				ApplicationLog.Add(meg);

				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, Resources.Lang.ErrorFailedCreateOrderDocument, ELogStatus.Critical, true, true);
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// KeyPreview is on, so these keys work whichever control has focus; F9 runs the same
			// path as the Save button.
			switch (e.KeyCode)
			{
				case Keys.Escape:
					this.DialogResult = DialogResult.Cancel;
					break;
				case Keys.F9:
					btnOK_Click(this, EventArgs.Empty);
					break;
			}
		}

		private void btnClearGoodsGroups_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Действительно хотите сбросить выбранные группы?",
				"Сброс выбранных групп",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{ return; }

			// The text and GroupsID are cleared together so the filter matches what is shown.
			this.ktbGoodsGroups.Clear();
			this.GroupsID = string.Empty;
		}

		private void btnOpenGoodsGroups_Click(object sender, EventArgs e)
		{
			// The current ids are passed in as the starting selection; both fields change only
			// when the picker returns OK.
			using (var form = new FDictionaryGroups(ECodeDataType.Goods, this.GroupsID))
			{
				if (form.ShowDialog(this) != DialogResult.OK) { return; }
				this.GroupsID = form.GroupsID;
				this.ktbGoodsGroups.Text = form.GroupsName;
			}
		}

		private void FCalcPrice_Load(object sender, EventArgs e)
		{
			ApplicationLog.Add(LormeVan.Resources.Lang.ОткрытоОкно, this.Text);
		}

		private void FCalcPrice_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A close is logged only on Cancel; a successful build logs its creation message
			// instead.
			if (this.DialogResult == DialogResult.Cancel)
			{
				ApplicationLog.Add(LormeVan.Resources.Lang.ЗакрытоОкно, this.Text);
			}
		}

		private void OpenDictionaryPartners()
		{
			// Only the first selected item is used, even though the dictionary allows several.
			var fd = new FDictionary("", "", false)
			{
				TypeData = (int)ECodeDataType.Partners,
				TypeChange = (int)TypesChanges.multiply,
				TypeOperation = this.opData.TypeOperation
			};

			if (fd.ShowDialog(this) != DialogResult.OK) { return; }
			if (fd.selectedItems == null || fd.selectedItems.Count == 0)
			{ return; }
			this.opData.Partner = (Partner_v3)fd.selectedItems[0];
			this.ktbPartner.Text = this.opData.Partner.DisplayName;
		}

		private void btnOpenPartners_Click(object sender, EventArgs e)
		{
			OpenDictionaryPartners();
		}

		private void tbPartner_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return) { return; }
			// When no partner is found for the typed text, the field is cleared and the full
			// dictionary opens instead.
			if (!Partner_v3.FindMulti(this.ktbPartner.Text, out Partner_v3 partner))
			{
				this.ktbPartner.Clear();
				OpenDictionaryPartners();
				return;
			}

			this.opData.Partner = partner;
			this.ktbPartner.Text = partner.DisplayName;
		}
	}
}
