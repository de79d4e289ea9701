/*
 * Prepares the goods editing form: fills lookup combo boxes and grid sources, wires menu and
 * binding handlers, and picks the opening tab pages from the _redirect string. After the form is
 * shown, OnShown pushes values from the shared `good` model into the controls, sets focus, applies
 * a pending maximize, closes the wait dialog and defers image loading. PrintAction saves the good
 * first, then prints the default document that matches the chosen menu item.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Resources;

namespace LormeVan.UI
{
	public partial class FGoodsEdit : Components.ThemeForm
	{
		/// <summary>
		/// Pushes the current `good` values into the controls. SelectedValue is set only on combo
		/// boxes that already have a DataSource, since ValueMember lookups need a list. Each bound
		/// control is then passed to ReadControlBindings. Any exception is logged as critical
		/// rather than rethrown, so the controls after the failing step stay unsynced.
		/// </summary>
		private void ForceSyncBoundFieldsFromModel()
		{
			if (good == null) return;

			try 
			{
				if (kcbVatGroups.DataSource != null) kcbVatGroups.SelectedValue = good.VatGroupID;

				if (kcbTaxSystem.DataSource != null) kcbTaxSystem.SelectedValue = good.Property.TaxSystem;

				if (kcbType.DataSource != null) kcbType.SelectedValue = good.TypeID;
				if (kcbStatus.DataSource != null) kcbStatus.SelectedValue = good.Status;
				if (kcbTypesGoodsFP.DataSource != null) kcbTypesGoodsFP.SelectedValue = good.Property.GoodFPID;
				if (kcbOrganization.DataSource != null) kcbOrganization.SelectedValue = good.Property.Organization;
				if (kcbMarkProductionType.DataSource != null) kcbMarkProductionType.SelectedValue = good.Property.GoodType;

				// The measure boxes are matched by Text, not by SelectedValue, and a null unit
				// clears the box.
				kcbMeasureMain.Text  = good.MeasureMain ?? string.Empty;
				kcbMeasureAdv.Text   = good.MeasureAdv ?? string.Empty;

				ReadControlBindings(ktbCode);
				ReadControlBindings(ktbArticle);
				ReadControlBindings(ktbDisplayNameTop);
				ReadControlBindings(ktbDisplayName);
				ReadControlBindings(ktbPrintName);
				ReadControlBindings(ktbButtonName);
				ReadControlBindings(ktbBarcodeMain);
				ReadControlBindings(ktbBarcodeWeight);
				ReadControlBindings(ktbDescription);
				ReadControlBindings(ktbRatio);
				ReadControlBindings(tbTags);
				ReadControlBindings(knudMargin);
				ReadControlBindings(chbWeight);
				ReadControlBindings(chbGoodNotPrint);
				ReadControlBindings(chbRatePrepayment);
				ReadControlBindings(chbTemplate);
				ReadControlBindings(chbAskAge);
				ReadControlBindings(ktbHotKey);
				ReadControlBindings(kcbMeasureMain);
				ReadControlBindings(kcbMeasureAdv);
				ReadControlBindings(kcbVatGroups);
				ReadControlBindings(kcbTaxSystem);

			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Method [FGoodsEdit.ForceSyncBoundFieldsFromModel]", ELogStatus.Critical, false, true);
			}
		}

		/// <summary>
		/// Clears the existing DataBindings on five combo boxes before their lists are reassigned.
		/// </summary>
		private void RefreshLookupSources()
		{
			kcbVatGroups.DataBindings.Clear();
			kcbMeasureMain.DataBindings.Clear();
			kcbMeasureAdv.DataBindings.Clear();
			kcbOrganization.DataBindings.Clear();
			kcbTaxSystem.DataBindings.Clear();

			// VAT
			kcbVatGroups.ValueMember = "ID";
			kcbVatGroups.DisplayMember = "DisplayName";
			kcbVatGroups.DataSource = TeltaRexData.VATs.ToList();

			var measuresGlobal = TeltaRexData.Measures.ToList();
			kcbMeasureMain.ValueMember = "ID";
			kcbMeasureMain.DisplayMember = "ShortName";
			kcbMeasureMain.DataSource = measuresGlobal;

			kcbMeasureAdv.ValueMember = "ID";
			kcbMeasureAdv.DisplayMember = "ShortName";
			// A separate list instance keeps the two measure boxes from sharing one
			// CurrencyManager, which would make both follow the same selection.
			kcbMeasureAdv.DataSource = measuresGlobal.ToList(); // novaya kopiya listu

			var orgs = TeltaRexData.Organizations.ToList();
			// Adds an ID 0 entry for "not linked" at the end of the list. PrintAction maps ID 0 to
			// organization 1.
			orgs.Add(new Organization_v3 { ID = 0, DisplayName = Lang.НеПривязан });
			kcbOrganization.ValueMember = "ID";
			kcbOrganization.DisplayMember = "DisplayName";
			kcbOrganization.DataSource = orgs;
		}

		private void PreparingControls()
		{
			// Adds one context menu item per attribute type. Each item keeps its type ID in Tag,
			// and all items share btnAddAttribute_Click.
			foreach (var itemType in ItemType.GetAttibuteTypes()) {
				var item = new Krypton.Toolkit.KryptonContextMenuItem(itemType.Name, btnAddAttribute_Click) { Tag = itemType.ID };
				kcmAttrubutes.Items.Add(item);
			}

			kcbVatGroups.ValueMember = "ID";
			kcbVatGroups.DisplayMember = "DisplayName";
			kcbVatGroups.DataSource = TeltaRexData.VATs.ToList();

			kcbType.DataSource = ItemType.GetGoodTypes();
			kcbType.ValueMember = "ID";
			kcbType.DisplayMember = "Name";

			kcbStatus.DataSource = ItemType.GetStatus(true);
			kcbStatus.ValueMember = "ID";
			kcbStatus.DisplayMember = "Name";

			// Each measure box gets its own list from a separate ToList call, for the same reason
			// as in RefreshLookupSources.
			kcbMeasureMain.DataSource = TeltaRexData.Measures.ToList();
			kcbMeasureMain.ValueMember = "ID";
			kcbMeasureMain.DisplayMember = "ShortName";

			kcbMeasureAdv.DataSource = TeltaRexData.Measures.ToList();
			kcbMeasureAdv.ValueMember = "ID";
			kcbMeasureAdv.DisplayMember = "ShortName";

			var organizations = TeltaRexData.Organizations.ToList();
			organizations.Add(new Organization_v3 { ID = 0, DisplayName = Lang.НеПривязан });
			kcbOrganization.ValueMember = "ID";
			kcbOrganization.DisplayMember = "DisplayName";
			kcbOrganization.DataSource = organizations;

			// Auto-generation is turned off before the grids receive their binding sources, so
			// only the predefined columns are shown.
			DisabledAutoGenerateColumns();
			dgvProperties.DataSource = bsProperties;
			dgvRecipe.DataSource = bsRecipe;
			dgvPrices.DataSource = bsPrices;

			PreparingRegionalOptions();
			PreparingVideoDevices();

			ktbDisplayNameTop.StateCommon.Back.Color1 = DEFAUT_BACKCOLOR;
			dgvBalance.BackgroundColor = DEFAUT_BACKCOLOR;
			dgvPricesHistory.BackgroundColor = DEFAUT_BACKCOLOR;
		}

		private void DisabledAutoGenerateColumns()
		{
			dgvPrices.AutoGenerateColumns = false;
			dgvProperties.AutoGenerateColumns = false;
			dgvBarcodeList.AutoGenerateColumns = false;
			dgvRecipe.AutoGenerateColumns = false;
			dgvAlcohol.AutoGenerateColumns = false;
			dgvMinQuantity.AutoGenerateColumns = false;
			dgvModifiers.AutoGenerateColumns = false;
			dgvAnalogs.AutoGenerateColumns = false;
			dgvAttributes.AutoGenerateColumns = false;
		}

		private void PreparingEvents()
		{
			bsAttributes.CurrentItemChanged += new EventHandler(bsAttributes_CurrentItemChanged);
			cmsVisibleColumnDataGridView.Opening += new System.ComponentModel.CancelEventHandler(cmsVisibleColumnDataGridView_Opening);
			// Each print menu item passes its own control name, and that name is the key
			// PrintAction switches on.
			kcmiPrintGoodCard.Click += (s, e) => PrintAction("kcmiPrintGoodCard");
			kcmiProdAct.Click += (s, e) => PrintAction("kcmiProdAct");
			kcmiTK.Click += (s, e) => PrintAction("kcmiTK");
			kcmiTTK.Click += (s, e) => PrintAction("kcmiTTK");
			kcmiCalcCard.Click += (s, e) => PrintAction("kcmiCalcCard");
			kcmiPrintPriceTagDefault.Click += tsmiPrintPriceTagDefault_Click;
			kcmiPrintLabelDefault.Click += tsmiPrintLabelDefault_Click;
		}

		private void SelectPage()
		{
			try {
				// With no redirect, a new good (ID 0) opens on the main page and an existing good
				// opens on the summary page.
				if (string.IsNullOrWhiteSpace(_redirect)) {
					knMain.SelectedPage = good.ID == 0 ? kpMain : kpSummary;
					knCommon.SelectedPage = kpCommon;
					return;
				}

				switch (_redirect) {
					case "PriceIn":
					case "PriceOut":
						knMain.SelectedPage = kpMain;
						knCommon.SelectedPage = kpPrices;
						break;
					case "Properties":
						knMain.SelectedPage = kpMain;
						knCommon.SelectedPage = kpProperties;
						break;
					case "MeasureMain":
					case "MeasureAdv":
						knMain.SelectedPage = kpMain;
						knCommon.SelectedPage = kpAdvanced;
						break;
					// The attributes page is chosen only for goods of type GoodWithAttributes. For
					// other goods, and for any unlisted redirect value, the pages stay as they
					// are.
					case "Attributes":
						if (good.TypeID == (int)EGoodType.GoodWithAttributes)
							knMain.SelectedPage = kpAttributes;
						break;
					case "Quantity":
						knMain.SelectedPage = kpSummary;
						knSummary.SelectedPage = kpBalance;
						break;
				}
			} catch (Exception ex) {
				AppLogs.MessageLog(ex, "Method [FGoodsEdit.SelectPage]", ELogStatus.Critical, false, true);
			}
		}

		protected override void OnShown(EventArgs e)
		{
			// The base call runs first, so Shown subscribers run before the controls are resynced
			// from the model.
			base.OnShown(e);

			// ====== ПРИМЕНЯЕМ СВЕЖИЕ ДАННЫЕ НА КОНТРОЛАХ СРАЗУ ПОСЛЕ ПОКАЗА ФОРМЫ ======
			ForceSyncBoundFieldsFromModel();

			if (this.Opacity < 1)
				this.Opacity = 1;

			try
			{
				Activate();
				// A new good puts focus in the code box. Otherwise focus moves forward from the
				// active control, or from the form itself. Focus errors are ignored.
				if (good?.ID == 0)
					ktbCode.Select();
				else
					this.SelectNextControl(this.ActiveControl ?? this, true, true, true, true);
			}
			catch { }

			if (_applyPendingWindowState)
			{
				_applyPendingWindowState = false;
				if (_pendingWindowState == FormWindowState.Maximized)
				{
					// The maximize is queued with BeginInvoke so it runs after the show finishes.
					// The queued delegate checks IsDisposed because the form may close before it
					// runs.
					this.BeginInvoke(new System.Action(() =>
					{
						if (!this.IsDisposed)
							this.WindowState = FormWindowState.Maximized;
					}));
				}
			}

			if (_closeWaitOnShown)
			{
				// The flag is cleared first, so the wait dialog is closed only once.
				_closeWaitOnShown = false;
				WaitPlease.Close();
			}

			// Image loading is queued behind the first paint. Its errors are logged, not thrown.
			this.BeginInvoke(new System.Action(() =>
			{
				try { PreparingImage(); }
				catch (Exception exc) { AppLogs.MessageLog(exc, "Method [FGoodsEdit.PreparingImage]", ELogStatus.Critical, false, true); }
			}));
		}

		/// <summary>
		/// After the user confirms, saves the good and finds the default print document by
		/// OtherType and OtherTypeInt. For example, "kcmiTTK" gives Recipes/3 and switches to the
		/// recipe page. An unlisted name keeps the defaults Goods/1.
		/// </summary>
		private void PrintAction(string name)
		{
			if (MessageBox.Show(
				Lang.ДляПечатиЦенникиИлиЭтикеткиТоварБудетСохраненЖелаетеПродолжить,
				Lang.Печать, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
				== DialogResult.Yes)
			{
				// The save happens before the document lookup, so the good is still saved when no
				// document matches.
				Save(false);
				bool kontur = false;
				var printDocuments = PrintManager.GetListPrintDocuments;
				string otherType = "Goods";
				int otherTypeInt = 1;

				switch (name) {
					case "kcmiPrintGoodCard":
						otherType = "Goods";
						otherTypeInt = 1;
						break;
					case "kcmiProdAct":
						otherType = "Recipes";
						otherTypeInt = 1;
						if (knMain.SelectedPage != kpRecipe) {
							knMain.SelectedPage = kpRecipe;
						}
						break;
					case "kcmiCalcCard":
						otherType = "Recipes";
						otherTypeInt = 2;
						if (knMain.SelectedPage != kpRecipe) {
							knMain.SelectedPage = kpRecipe;
						}
						break;
					case "kcmiTTK":
						otherType = "Recipes";
						otherTypeInt = 3;
						if (knMain.SelectedPage != kpRecipe) {
							knMain.SelectedPage = kpRecipe;
						}
						break;
					case "kcmiTK":
						otherType = "Recipes";
						otherTypeInt = 4;
						if (knMain.SelectedPage != kpRecipe) {
							knMain.SelectedPage = kpRecipe;
						}
						break;
				}

				// Takes the first document that matches the pair. If none matches, a critical
				// message is logged and printing stops.
				var print = printDocuments.ListDocuments.FirstOrDefault(x => x.OtherType == otherType && x.OtherTypeInt == otherTypeInt);

				if (print == null) {
					AppLogs.MessageLog(Lang.ВозможноДокументПоУмолчаниюНеУстановленПроверьтеНастройкиПечати, ELogStatus.Critical, true);
					return;
				}
				var fileName = print.DocFilePath;
				// The "not linked" placeholder (ID 0) is printed as organization 1. The preview
				// menu's Checked state is passed inverted, and kontur is always false here.
				int organizationID = Convert.ToInt32(kcbOrganization.SelectedValue);
				if (organizationID == 0)
					organizationID = 1;
				Reporting.PrintGoodCard(organizationID, fileName, good, !kcmiPreview.Checked, kontur);
			}
		}
	}
}
