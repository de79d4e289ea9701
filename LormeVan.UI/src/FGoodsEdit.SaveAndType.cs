/*
 * Handles the part of the goods edit form that saves a good, switches its type, fills it from a
 * barcode lookup and keeps recipe cost and weight current. Save validates the form, copies the
 * measures, recalculates the recipe, commits the grid edits, then either inserts or updates the
 * good according to typeChange. When the form stays open after a save, typeChange becomes Change.
 * Type switches go through cbType_SelectionChangeCommitted, which rejects changes that conflict
 * with operations, attributes or ingredients, and then rebuilds the headings and panels.
 * ChangeTypeId does the same visibility work for the type the form opens with. Ctrl+F in the code
 * box queries BarcodeService asynchronously, lets the user pick a name, and fills the fields back
 * on the UI thread.
 */
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API;
using LormeVan.Resources;
using LormeVan.UI.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.Database;
using CheckBox = System.Windows.Forms.CheckBox;
using TextBox = System.Windows.Forms.TextBox;

namespace LormeVan.UI
{
	public partial class FGoodsEdit : ThemeForm
	{
		#region ПЕРЕОПРЕДЕЛЯЕМЫЕ МЕТОДЫ

		/// <summary>
		/// Only shows controls for good.TypeID and never hides any, so it relies on them starting
		/// hidden. Unlike the type combo handler it leaves kpAnalogs and the measures alone.
		/// </summary>
		private void ChangeTypeId()
		{
			switch (good.TypeID)
			{
				case (int)EGoodType.GoodBase:
					kgbDisplayName.Values.Heading = Lang.Товар;
					break;
				case (int)EGoodType.GoodWithAttributes:
					kgbDisplayName.Values.Heading = Lang.Товар;
					kpAttributes.Visible = true;
					// In second-hand mode the attribute grid loses its edit and delete columns, so
					// attributes can be viewed but not changed here.
					if (CurrentSettings_v2.IsSecondHand)
					{
						dgvAttributes.Columns["colDeleteAttribute"].Visible = false;
						dgvAttributes.Columns["colEditAttribute"].Visible = false;
					}
					break;
				case (int)EGoodType.Service:
					kgbDisplayName.Values.Heading = Lang.Услуга;
					break;
				case (int)EGoodType.Recipe:
					kgbDisplayName.Values.Heading = Lang.Рецепт;
					kpRecipe.Visible = true;
					kcmiRecipe.Visible = true;
					chbTemplate.Visible = true;
					// Called with null arguments so the template checkbox's current state is
					// applied as soon as the recipe panel appears.
					chbTemplate_Click(null, null);
					break;
				case (int)EGoodType.Certificate:
					kgbDisplayName.Values.Heading = Lang.Сертификат;
					break;
				case (int)EGoodType.Subscription:
					kgbDisplayName.Values.Heading = Lang.Абонемент;
					break;
				case (int)EGoodType.Rate:
					kgbDisplayName.Values.Heading = Lang.Тариф;
					chbRatePrepayment.Visible = true;
					break;
			}
		}

		private void FGoodsEdit_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// An ID of 0 means the good is not yet in the database, so the summary page stays hidden.
		/// Save calls this again after a save that keeps the form open, which reveals the page once
		/// the good has been inserted.
		/// </summary>
		private void SetVisibleSummaryPage()
		{
			if (good.ID == 0)
			{
				kpSummary.Visible = false;
			}
			else
			{
				kpSummary.Visible = true;
			}
		}

		/// <summary>
		/// With IsClose true, a successful save ends the dialog with OK; with false, the form stays
		/// open for further edits. Every failure sets DialogResult.None so that a button bound to a
		/// dialog result does not close the form.
		/// </summary>
		private void Save(bool IsClose = true)
		{
			// Taking focus away from the active editor makes it push its pending value before the
			// checks run.
			Focus();

			if (!CheckDataSave())
			{
				AppLogs.MessageLog(Lang.ДанныеЗаполненыНеВерноНекорректныеПоляБудутПодсвеченыКраснымЦветом,ELogStatus.Warning,true);
				DialogResult = DialogResult.None;
				return;
			}

			good.MeasureMain = kcbMeasureMain.Text;
			good.MeasureAdv = kcbMeasureAdv.Text;
			// CalcCostRecipe writes the recipe cost into the price group 1 row of bsPrices, so it
			// must run before PriceOut is read from that list below.
			CalcCostRecipe();
			CalcWeightRecipe();
			dgvProperties.EndEdit();
			dgvPrices.EndEdit();
			dgvAlcohol.EndEdit();

			// Create, copy and clone all insert a new record, while Change updates the existing
			// one; any other value skips the database step entirely.
			switch (typeChange)
			{
				case TypesChanges.Создание:
				case TypesChanges.Копирование:
				case TypesChanges.Clone:
					// PriceOut is taken from the bsPrices row whose PriceGroupID equals the form's
					// priceGroupId.
					good.PriceOut =
						((List<Price_v3>)bsPrices.DataSource).FirstOrDefault(p => p.PriceGroupID == priceGroupId).Price;
					if (!good.Add())
					{
						AppLogs.ShowWarning(
							Lang.СозданиеТовараЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных);
						DialogResult = DialogResult.None;
						return;
					}
					else
					{
						// The barcode, name and main measure are handed to
						// TeltaRexBarcode.AddAsync without awaiting, so its outcome does not
						// affect the save.
						TeltaRexBarcode.AddAsync(good.Barcode, good.DisplayName,good.MeasureMain);
					}
					break;
				case TypesChanges.Change:
					good.PriceOut =
						((List<Price_v3>)bsPrices.DataSource).FirstOrDefault(p => p.PriceGroupID == priceGroupId).Price;
					if (!good.Update())
					{
						AppLogs.ShowWarning(
							Lang.ОбновлениеДанныхПоТоваруЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных);
						DialogResult = DialogResult.None;
						return;
					}
					break;
			}
			// The good now exists, so later saves from this form must update it: typeChange
			// becomes Change. EndEdit runs only if the form was already in Change mode, and then
			// BeginEdit is called again.
			if (!IsClose)
			{
				if (typeChange == TypesChanges.Change)
					good.EndEdit();
				good.BeginEdit();
				typeChange = TypesChanges.Change;
				Text = string.Format("{0}: {1}", kgbDisplayName.Values.Heading,
					good.DisplayName);
				SetVisibleSummaryPage();
			}
			else
			{
				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		/// <summary>
		/// During first start it only focuses the code box. It reads bsaAutoCode rather than the
		/// sender: when unchecked, the code is filled from MaxCode and focus moves to the name;
		/// when checked, the code is cleared for manual entry.
		/// </summary>
		private void chbAutoCode_CheckedChanged(object sender, EventArgs e)
		{
			if (isFirstStart)
			{
				ktbCode.Focus();
				return;
			}
			if (bsaAutoCode.Checked == ButtonCheckState.Unchecked)
			{
				good.Code = MaxCode;
				ktbCode.Text = MaxCode;
				ktbDisplayName.Focus();
			}
			else
			{
				ktbCode.Clear();
				ktbCode.Focus();
			}
		}

		/// <summary>
		/// Escape cancels the dialog. F9 calls Save with its default, so a successful save also
		/// closes the form.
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
				Save();
		}

		#endregion ПЕРЕОПРЕДЕЛЯЕМЫЕ МЕТОДЫ

		#region API BARCODE SERVICE

		/// <summary>
		/// Returns the service result unchanged when it is not a result or has no items. Otherwise
		/// it shows FSelectGoodName so the user can pick one of the returned names, and if the user
		/// cancels, Name keeps the service's value. An exception, including one from a null result,
		/// is logged as critical and yields a new empty BarcodeService instead.
		/// </summary>
		private async Task<BarcodeService> GetDataGood(string barcode)
		{
			try
			{
				var result = await BarcodeService.GetAsync(barcode, true);
				if(!result.IsResult)
					return result;

				if (result.Items.Count == 0)
					return result;

				using (var form = new FSelectGoodName(result.Items.Select(r=>r.Name).ToArray()))
				{
					if (form.ShowDialog(this) != DialogResult.OK)
						return result;
					result.Name = form.selectedName;
					return result;
				}
			}
			catch (Exception e)
			{
				AppLogs.MessageLog(e, Lang.НеУдаетсяПолучитьИнформацияОтВебСервиса, ELogStatus.Critical, false, true);
				return new BarcodeService();
			}
		}

		/// <summary>
		/// tempBarcode prefers the Gtin returned by the service over the searched code. For
		/// example, code "123" with an empty Gtin gives "123".
		/// </summary>
		private void SetDataBarodeService(BarcodeService itemFind, string code)
		{
			if (itemFind == null)
				return;

			kcbMeasureMain.Text = Lang.Шт;
			kcbMeasureAdv.Text = Lang.Шт;

			string tempBarcode = string.IsNullOrWhiteSpace(itemFind.Gtin) ? code : itemFind.Gtin;

			// The searched value was typed into the code box, so the box is cleared once the
			// result is applied.
			ktbCode.Text = string.Empty;

			// On a hit, the name and print name come from the service and CodeUnique from Ntin.
			// The barcode becomes the main barcode if that box is empty; otherwise it is added as
			// an extra barcode unless good.Barcodes already holds it.
			if (itemFind.IsResult)
			{
				ktbDisplayName.Text = itemFind.Name;
				good.DisplayName = itemFind.Name;
				ktbPrintName.Text = ktbDisplayName.Text;
				good.PrintName = ktbDisplayName.Text;
				good.Property.CodeUnique = itemFind.Ntin;
				if (string.IsNullOrWhiteSpace(ktbBarcodeMain.Text))
				{
					good.Barcode = tempBarcode;
					ktbBarcodeMain.Text = good.Barcode;
				}
				else
				{
					if (good.Barcodes.FirstOrDefault(b => b.Barcode == tempBarcode) == null)
					{
						bsGoodsBarcodes.Add(new GoodBarcode { Barcode = tempBarcode });
						bsGoodsBarcodes.ResetBindings(false);
					}
				}

				// Only under Kazakhstan settings, and only for a marked item, is the marking type
				// set. Unmarked items keep their current selection.
				if (CurrentSettings_v2.Country == (int)COUNTRY.Казахстан)
				{
                    if (itemFind.IsMarked)
						kcbMarkProductionType.SelectedValue = "3";	//	Маркировка средствами идентификации (ИС МДЛП)
				}
			}
			else
			{
				// On a miss, an existing CodeUnique is kept and is filled from Ntin only when
				// empty. The main barcode is overwritten with tempBarcode regardless.
				if (!string.IsNullOrWhiteSpace(itemFind.Ntin))
					good.Property.CodeUnique = string.IsNullOrWhiteSpace(good.Property.CodeUnique)
						? itemFind.Ntin
						: good.Property.CodeUnique;
				good.Barcode = tempBarcode;
				ktbBarcodeMain.Text = tempBarcode;
			}
		}

		#endregion API BARCODE SERVICE

		/// <summary>
		/// FromCurrentSynchronizationContext runs the fill on the UI thread. ktbCode.Text is read
		/// as the continuation starts, before SetDataBarodeService clears it.
		/// </summary>
		private async void tbCode_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F && e.Control)
			{
				ktbDisplayName.Focus();
				await GetDataGood(ktbCode.Text).ContinueWith(
					result => SetDataBarodeService(result.Result, ktbCode.Text),
					TaskScheduler.FromCurrentSynchronizationContext());
			}
		}


		/// <summary>
		/// Checks apply only to goods that are not being created. A rejected change puts
		/// SelectedValue back to good.TypeID and returns before any heading, panel or fiscal type
		/// is touched.
		/// </summary>
		private void cbType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			var tempComboBox = sender as KryptonComboBox;

			if (typeChange != TypesChanges.Создание)
			{
				// Once the good has operations, it cannot move into or out of GoodWithAttributes,
				// nor out of Subscription, Rate or Certificate. A Recipe can leave its type only
				// if it has no ingredients.
				if (good.IsExistOperations())
				{
					if (good.TypeID == (int)EGoodType.GoodWithAttributes && (int)tempComboBox.SelectedValue != (int)EGoodType.GoodWithAttributes)
					{
						AppLogs.ShowWarning(
							Lang.ЗапрещеноМенятьТипТовараСХарактеристикойЕслиОнУчаствуетВОперациях);
						tempComboBox.SelectedValue = good.TypeID;
						return;
					}
					
					if (good.TypeID != (int)EGoodType.GoodWithAttributes && (int)tempComboBox.SelectedValue == (int)EGoodType.GoodWithAttributes)
					{
						AppLogs.ShowWarning(
							Lang.ЗапрещеноМенятьТипТовараНаТоварСХарактеристикойЕслиОнУчаствуетВОперациях);
						tempComboBox.SelectedValue = good.TypeID;
						return;
					}

					if (good.TypeID == (int)EGoodType.Subscription && (int)tempComboBox.SelectedValue != (int)EGoodType.Subscription)
					{
						AppLogs.ShowWarning(
							Lang.ЗапрещеноМенятьТипТовараАбонементЕслиОнУчаствуетВОперациях);
						tempComboBox.SelectedValue = good.TypeID;
						return;
					}

					if (good.TypeID == (int)EGoodType.Rate && (int)tempComboBox.SelectedValue != (int)EGoodType.Rate)
					{
						AppLogs.ShowWarning(
							Lang.ЗапрещеноМенятьТипТовараТарифЕслиОнУчаствуетВОперациях);
						tempComboBox.SelectedValue = good.TypeID;
						return;
					}

					if (good.TypeID == (int)EGoodType.Certificate && (int)tempComboBox.SelectedValue != (int)EGoodType.Certificate)
					{
						AppLogs.ShowWarning(
							Lang.ЗапрещеноМенятьТипТовараСертификатЕслиОнУчаствуетВОперациях);
						tempComboBox.SelectedValue = good.TypeID;
						return;
					}

					if (good.TypeID == (int)EGoodType.Recipe && (int)tempComboBox.SelectedValue != (int)EGoodType.Recipe)
					{
						// If the recipe grid was never loaded, ingredients are counted in
						// TeltaRexData.Recipes by the good's ID. Otherwise the bound list is
						// counted, so unsaved rows also block the change.
						if (bsRecipe.DataSource == null)
						{
							if (TeltaRexData.Recipes.Where(r => r.ID == good.ID).ToList().Count > 0)
							{
								AppLogs.ShowWarning(
									Lang.ЗапрещеноМенятьРецептНаДругойТипТовараЕслиВнесеныИнгредиентыПоНему);
								tempComboBox.SelectedValue = good.TypeID;
								return;
							}
						}
						else if (bsRecipe.Count > 0)
						{
							AppLogs.ShowWarning(
								Lang.ЗапрещеноМенятьРецептНаДругойТипТовараЕслиВнесеныИнгредиентыПоНему);
							tempComboBox.SelectedValue = good.TypeID;
							return;
						}
					}
				}
				else
				{
					// Without operations, only two cases are blocked: leaving GoodWithAttributes
					// while attributes exist, and leaving Recipe while ingredients exist.
					switch ((EGoodType) good.TypeID)
					{
						case EGoodType.GoodWithAttributes:
							if ((int) tempComboBox.SelectedValue != (int) EGoodType.GoodWithAttributes)
							{
								if (bsAttributes.Count > 0)
								{
									AppLogs.ShowWarning(
										Lang
											.ЗапрещеноМенятьТипТовараСХарактеристикойНаДругойТипЕслиЗаполненыХарактеристикиКТовару);
									tempComboBox.SelectedValue = good.TypeID;
									return;
								}
							}

							break;
						case EGoodType.Recipe:
							if ((int) tempComboBox.SelectedValue != (int) EGoodType.Recipe)
							{
								if (bsRecipe.Count > 0)
								{
									AppLogs.ShowWarning(
										Lang.ЗапрещеноМенятьРецептНаДругойТипТовараЕслиВнесеныИнгредиентыПоНему);
									tempComboBox.SelectedValue = good.TypeID;
									return;
								}
							}

							break;
					}
				}
			}

			#region Выбор системы налогообложения

			// Under Russia settings the fiscal print type follows the new type: Service and Rate
			// map to Service, Certificate maps to Payment, and every other type maps to Good.
			if (CurrentSettings_v2.Country == (int)COUNTRY.Россия)
			{
				switch ((EGoodType) kcbType.SelectedValue)
				{
					case EGoodType.Service:
					case EGoodType.Rate:
						kcbTypesGoodsFP.SelectedValue = (int)EFiscalPrintTypeID.Service;
						break;
					case EGoodType.Certificate:
						kcbTypesGoodsFP.SelectedValue = (int)EFiscalPrintTypeID.Payment;
						break;
					default:
						kcbTypesGoodsFP.SelectedValue = (int)EFiscalPrintTypeID.Good;
						break;
				}
			}

			#endregion
			// All type-specific controls are hidden first, so the switch below only has to show
			// what the new type uses.
			chbRatePrepayment.Visible = false;
			chbTemplate.Visible = false;
			kcmiRecipe.Visible = false;
			kpAttributes.Visible = false;
			kpRecipe.Visible = false;
			kpAnalogs.Visible = false;
			

			switch (kcbType.SelectedValue)
			{
				case (int)EGoodType.GoodBase:
					kgbDisplayName.Values.Heading = Lang.Товар;
					kpAnalogs.Visible = true;
					break;
				case (int)EGoodType.GoodWithAttributes:
					kgbDisplayName.Values.Heading = Lang.Товар;
					kpAttributes.Visible = true;
					kpAnalogs.Visible = true;
					if (CurrentSettings_v2.IsSecondHand)
					{
						dgvAttributes.Columns["colDeleteAttribute"].Visible = false;
						dgvAttributes.Columns["colEditAttribute"].Visible = false;
					}
					break;
				case (int)EGoodType.Service:
					kgbDisplayName.Values.Heading = Lang.Услуга;
					break;
				case (int)EGoodType.Recipe:
					kgbDisplayName.Values.Heading = Lang.Рецепт;
					kpRecipe.Visible = true;
					kcmiRecipe.Visible = true;
					kpAnalogs.Visible = true;
					chbTemplate.Visible = true;

					chbTemplate_Click(null, null);
					break;
				case (int)EGoodType.Certificate:
					kgbDisplayName.Values.Heading = Lang.Сертификат;
					break;
				case (int)EGoodType.Subscription:
					kgbDisplayName.Values.Heading = Lang.Абонемент;
					kpAnalogs.Visible = true;
					break;
				case (int)EGoodType.Rate:
					kgbDisplayName.Values.Heading = Lang.Тариф;
					// A rate's main and additional measures are both set to Lang.МинСокращение.
					good.MeasureMain = Lang.МинСокращение;
					good.MeasureAdv = Lang.МинСокращение;
					chbRatePrepayment.Visible = true;
					break;
			}

			// The title is rebuilt from the new heading and the name currently typed.
			Text = string.Format("{0}: {1}", kgbDisplayName.Values.Heading, ktbDisplayName.Text);
		}

		private void btnOpenImage_Click(object sender, EventArgs e)
		{
			GetGoodImage();
		}

		#region РЕЦЕПТ

		/// <summary>
		/// Returns early once both the grid and bsRecipe are bound, so loading happens only once.
		/// It binds a GetDeepClone of the TeltaRexData.Recipes rows whose ID equals good.ID, then
		/// loads RecipeInfo and binds its text and cooking-time fields.
		/// </summary>
		private void PreparingDataGridRecipe()
		{
			if (dgvRecipe.DataSource != null && bsRecipe.DataSource != null)
				return;

			good.Components = TeltaRexData.Recipes.Where(r => r.ID == good.ID).ToList().GetDeepClone();
			bsRecipe.DataSource = good.Components;
			dgvRecipe.DataSource = bsRecipe;
			good.RecipeInfo.RecipeID = good.ID;
			good.RecipeInfo.GetInfo();
			SafeBind(tbRecipeDescription, "Text", good.RecipeInfo, "Description");
			SafeBind(tbRecipePreparation, "Text", good.RecipeInfo, "Preparation");
			SafeBind(knudCookingTime, "Value", good.RecipeInfo, "CookingTime");

			// The column-visibility menu is built only while it is empty. It skips colOpen and the
			// key, description and preparation columns, and each item is named after its column
			// and titled with the column's header.
			if (cmsVisibleColumnDataGridView.Items.Count == 0)
				foreach (DataGridViewColumn item in dgvRecipe.Columns)
				{
					if (item.Name == "colOpen" || item.DataPropertyName == nameof(Recipe.RecipeID) || item.DataPropertyName == nameof(Recipe.ComponentID) ||
					    item.DataPropertyName == nameof(Recipe.Description) || item.DataPropertyName == nameof(Recipe.Preparation))
					    continue;
					cmsVisibleColumnDataGridView.Items.Add(item.Name).Name = item.Name;
					cmsVisibleColumnDataGridView.Items[item.Name].Click += cmsVisibleColumnDataGridView_Click;
					cmsVisibleColumnDataGridView.Items[item.Name].Text = item.HeaderText;
				}
			
			// Saved visibility from RecipeDataGridColumn is applied to each column whose name
			// matches an entry; unmatched columns keep their state.
			if (RecipeDataGridColumn != null)
			{
				foreach (DataGridViewColumn column in dgvRecipe.Columns)
				{
					DictMenu tempMenu = RecipeDataGridColumn.Find(t => t.Name == column.Name);
					if (tempMenu != null) column.Visible = tempMenu.Checked;
				}
			}
			// Removing the handler before adding it keeps a single subscription if this method
			// runs again.
			bsRecipe.CurrentItemChanged -= BsRecipe_CurrentItemChanged;
			bsRecipe.CurrentItemChanged += BsRecipe_CurrentItemChanged;

			CalcCostRecipe();
			CalcWeightRecipe();
		}

		/// <summary>
		/// Cost is the sum of PriceIn × Quantity, written to the price group 1 row and the label.
		/// For example, components 10 × 0.5 and 4 × 2 give 13. For an empty recipe only the label
		/// shows 0 and the price row is left as it is.
		/// </summary>
		private void CalcCostRecipe()
		{
			if (good.TypeID != (int) EGoodType.Recipe)
				return;

			if (bsRecipe.DataSource == null || bsRecipe.Count == 0)
			{
				lblPriceIn.Text = string.Format(Lang.Себестоимость, 0);
				return;
			}

			foreach (Price_v3 price in bsPrices)
				if (price.PriceGroupID == 1)
				{
					decimal priceInTemp = 0;
					foreach (Recipe component in bsRecipe)
					{
						priceInTemp += component.PriceIn*component.Quantity;
					}

					price.Price = priceInTemp;
					lblPriceIn.Text = string.Format(Lang.Себестоимость, priceInTemp);
					break;
				}
		}

		/// <summary>
		/// Gross weight is the sum of quantities. Net weight applies the cold and then the hot loss
		/// percentages multiplicatively: 200 with ColdLoss 10 and HotLoss 25 gives 200 × 0.9 × 0.75
		/// = 135.
		/// </summary>
		private void CalcWeightRecipe()
		{
			if (good.TypeID != (int) EGoodType.Recipe)
				return;

			if (bsRecipe.DataSource == null || bsRecipe.Count == 0)
			{
				lblWeightBrutto.Text = string.Format(Lang.ВесБрутто, 0);
				lblWeightNetto.Text = string.Format(Lang.ВесСУчётомПотерь, 0);
				return;
			}

			decimal countComponentTemp = ((List<Recipe>) bsRecipe.DataSource).Sum(component => component.Quantity);
			decimal countComponentDryGoodTemp = ((List<Recipe>) bsRecipe.DataSource).Sum(component => component.Quantity*(1 - component.ColdLoss/100)* (1 - component.HotLoss/100));
			lblWeightBrutto.Text = string.Format(Lang.ВесБрутто, countComponentTemp);
			lblWeightNetto.Text = string.Format(Lang.ВесСУчётомПотерь, countComponentDryGoodTemp);
		}

		/// <summary>
		/// Any edit to the current ingredient row refreshes both the cost and the weight labels.
		/// </summary>
		private void BsRecipe_CurrentItemChanged(object sender, EventArgs e)
		{
			CalcCostRecipe();
			CalcWeightRecipe();
		}

		#endregion РЕЦЕПТ

		#region Attributes

		/// <summary>
		/// Needs a current attribute that is already saved (ID not 0). It then opens FQuantity
		/// modally for the good and that attribute, titled with the attribute's value.
		/// </summary>
		private void OpenQuantityObjects()
		{
			if (bsAttributes.Current == null)
				return;

			if (((GoodAttribute_v3) bsAttributes.Current).ID == 0)
			{
				AppLogs.MessageLog(
					Lang.ХарактеристикаНеЗаписанаНеВозможноПолучитьДанныеПоНей,ELogStatus.Warning,true);
				return;
			}

			using (var newActForm =
				new FQuantity(good, ((GoodAttribute_v3) bsAttributes.Current).ID) {Text = string.Format(Lang.ХарактеристикаСЗначением,((GoodAttribute_v3)bsAttributes.Current).Value)})
			{
				newActForm.ShowDialog(this);
			}
		}

		#endregion Attributes
		
		#region ДРУГОЕ

		/// <summary>
		/// The price cell of the price group 1 row is made read-only; CalcCostRecipe fills that row
		/// for recipes. DataGridView reuses its editing controls, so CheckKey is removed before
		/// being attached, and it is attached only for decimal columns.
		/// </summary>
		private void dgvPrices_EditingControlShowing(object sender,
			DataGridViewEditingControlShowingEventArgs e)
		{
			int currIdx = dgvPrices.CurrentCell.ColumnIndex;

			if (((Price_v3)bsPrices.Current).PriceGroupID == 1)
				dgvPrices["colPrice", bsPrices.Position].ReadOnly =
					true;
			else
				dgvPrices["colPrice", bsPrices.Position].ReadOnly
					= false;

			e.Control.KeyPress -= new KeyPressEventHandler(CheckKey);
			if (dgvPrices.Columns[currIdx].ValueType == typeof(decimal))
			{
				e.Control.KeyPress += new KeyPressEventHandler(CheckKey);
			}
		}

		/// <summary>
		/// An empty price entry cancels the current edit of bsPrices instead of being committed.
		/// </summary>
		private void dgvPrices_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (String.IsNullOrEmpty(e.FormattedValue.ToString()))
			{
				bsPrices.CancelEdit();
			}
		}

		/// <summary>
		/// A generated EAN-13 code is put in only when the main barcode is blank; an existing value
		/// is never replaced.
		/// </summary>
		private void btnBarcodeMain_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(ktbBarcodeMain.Text))
				ktbBarcodeMain.Text = GeneratedBarcode.BarcodeMainEAN13();
		}

		/// <summary>
		/// Editing a field resets its background to white and clears its tooltip. Both plain
		/// TextBox and KryptonTextBox senders are handled.
		/// </summary>
		private void TextBox_TextChanged(object sender, EventArgs e)
		{
			if (sender is TextBox)
			{
				(sender as TextBox).BackColor = Color.White;
				ttGoodsEdit.SetToolTip((sender as TextBox), "");
				return;
			}
			(sender as KryptonTextBox).BackColor = Color.White;
			ttGoodsEdit.SetToolTip((sender as KryptonTextBox), "");
		}

		#endregion ДРУГОЕ
	}
}
