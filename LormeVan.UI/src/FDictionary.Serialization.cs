/*
 * Saves and restores the dictionary form's layout under a key built from the form name and data
 * type: panel collapse states, group panel width, type-menu checks, grid column visibility, order
 * and width, expanded tree groups, the selected group, window bounds and sort. Serializing first
 * loads any stored record so that fields it does not touch keep their values, then overwrites and
 * saves it. Deserializing replays the stored state through the same click handlers the panel
 * buttons use, and its finally block re-applies the check box column. The remaining handlers send
 * keys typed in the grid or tree to the search box, run a delayed auto-search, print labels for
 * the selected rows, and switch price groups when the object changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.DeviceManager.BarcodeInput_v2;
using LormeVan.Resources;
using LormeVan.UI.Components;
using LormeVan.UI.DialogForms;
using LormeVan.UI.Properties;
using BarcodeInput_v2 = LormeVan.DeviceManager.BarcodeInput_v2.BarcodeInput_v2;

namespace LormeVan.UI
{
	public partial class FDictionary : LormeVan.UI.Components.TeltaRexForm
	{
		private void Serializing()
		{
			try
			{
				string text;
				List<DictMenu> item;
				List<DictMenu> list;
				List<int> nums;

				// The key is Name followed by the enum name of TypeData, with "_multiply" appended
				// in multiply mode, so the two modes keep separate layouts.
				text = (TypeChange != (int)TypesChanges.multiply ? string.Concat(Name, (ECodeDataType)TypeData) : string.Concat(Name, (ECodeDataType)TypeData, "_", TypesChanges.multiply));
				if (!Serializing_v2.Load(text, out serData))
				{
					// When nothing is stored yet, the record is seeded from the current panel
					// states; IsGroupsPanel is overwritten again further down.
					serData = new SerializationData()
					{
						FormDictionary = new LormeVan.BusinesLogic.FormDictionary()
						{
							IsDataPanel = this.khgDataInfo.Collapsed,
							IsPropertiesPanel = this.khgProperties.Collapsed,
							IsImagePanel = this.khgImage.Collapsed,
							IsGroupsPanel = this.khgDictionaryGroups.Collapsed,
							ChangeQuantity = (int)this.bshgChangeQuantity.Checked
						}
					};
				}
				// A collapsed groups panel has no meaningful splitter distance, so the last
				// remembered width is stored instead.
				serData.FormDictionary.GroupsPanelWidht = (this.khgDictionaryGroups.Collapsed ? this.dictionaryGroupsWidth : this.kscMain.SplitterDistance);
				item = new List<DictMenu>();
				list = new List<DictMenu>();
				nums = new List<int>();
				if (this.kcmiTypes.Visible)
				{
					// Only real menu items are saved, keyed by the Name of the ItemType in their
					// Tag; a non-ItemType Tag throws, the catch logs it, and nothing is saved.
					foreach (KryptonContextMenuItemBase kryptonContextMenuItemBase1 in ((KryptonContextMenuItems)this.kcmiTypes.Items[0]).Items)
					{
						if (kryptonContextMenuItemBase1 as KryptonContextMenuItem == null)
						{
							continue;
						}
						item.Add(new DictMenu()
						{
							Name = ((ItemType)kryptonContextMenuItemBase1.Tag).Name,
							Checked = ((KryptonContextMenuItem)kryptonContextMenuItemBase1).Checked
						});
					}
				}
				// These two fixed names are the strings Deserializing matches on, so renaming one
				// side breaks the restore.
				item.Add(new DictMenu()
				{
					Name = "tsmiVisibleGroups",
					Checked = this.kcmiVisibleGroups.Checked
				});
				item.Add(new DictMenu()
				{
					Name = "tsmiHidePosition",
					Checked = this.bsaShowHide.Checked == ButtonCheckState.Checked
				});
				// The IsChecked column is left out; Deserializing's finally block shows it on its
				// own terms.
				foreach (DataGridViewColumn dataGridViewColumn in this.dgwDictionary.Columns)
				{
					if (dataGridViewColumn.Name.Equals("IsChecked"))
					{
						continue;
					}
					list.Add(new DictMenu()
					{
						Name = dataGridViewColumn.Name,
						Checked = dataGridViewColumn.Visible,
						DisplayIndex = dataGridViewColumn.DisplayIndex,
						Width = dataGridViewColumn.Width
					});
				}
				// Auto width is inferred only from the grid having vertical scroll bars alone;
				// Deserializing switches to both scroll bars when this is false.
				serData.FormDictionary.IsAutoWidthColumn = this.dgwDictionary.ScrollBars == ScrollBars.Vertical;
				// Only expanded nodes are recorded, by their Tag as an int; descendants are walked
				// even under collapsed parents.
				foreach (TreeNode node in this.tvDictionary.Nodes)
				{
					if (node.IsExpanded)
					{
						nums.Add(Convert.ToInt32(node.Tag));
					}
					GetChildTreeView(node, nums);
				}
				if (TypeChange == (int)TypesChanges.multiply)
				{
					// A minimized window is stored as Normal so the form never reopens minimized.
					serData.FormDictionary.WindowMode = (int)((WindowState == FormWindowState.Minimized ? FormWindowState.Normal : WindowState));
					// Size and position are taken only in the Normal state, so maximized bounds
					// never replace the restore bounds; a negative position keeps the previously
					// stored one.
					if (WindowState == FormWindowState.Normal)
					{
						serData.FormDictionary.Width = Width;
						serData.FormDictionary.Height = Height;
						if (Location.X >= 0 && Location.Y >= 0)
						{
							serData.FormDictionary.LocationX = Location.X;
							serData.FormDictionary.LocationY = Location.Y;
						}
					}
				}
				if (tvDictionary.SelectedNode != null && tvDictionary.SelectedNode.Tag != null)
				{
					serData.FormDictionary.LastSelectedTreeView = (int)tvDictionary.SelectedNode.Tag;
				}
				serData.FormDictionary.DictMenu = item;
				serData.FormDictionary.GridHeaderMenu = list;
				serData.FormDictionary.DictTreeView = nums;
				serData.FormDictionary.IsGroupsPanel = khgDictionaryGroups.Collapsed;
				serData.FormDictionary.IsPreviewPrint = kcmiPreview.Checked;
				// The sort uses BindingSource syntax, e.g. a column "Price" sorted descending
				// gives "Price DESC"; with no sorted column the previously loaded value is saved
				// unchanged.
				if (dgwDictionary.SortedColumn != null)
				{
					serData.FormDictionary.Sort = dgwDictionary.SortOrder == SortOrder.Ascending ? dgwDictionary.SortedColumn.Name + " ASC" : dgwDictionary.SortedColumn.Name + " DESC";
				}
				Serializing_v2.Save(text, serData, false);
			}
			catch (Exception exception)
			{
				// Any failure is only logged, so the stored layout stays as it was.
				AppLogs.MessageLog(exception, "FDictionary.Serializing");
			}
		}

		private void Deserializing()
		{
			try
			{
				string str;
				str = (TypeChange != (int)TypesChanges.multiply ? string.Concat(Name, (ECodeDataType)TypeData) : string.Concat(Name, (ECodeDataType)TypeData, "_", TypesChanges.multiply));
				if (!Serializing_v2.Load(str, out serData))
				{
					serData = new SerializationData()
					{
						FormDictionary = new LormeVan.BusinesLogic.FormDictionary()
					};
					// With nothing stored, the form keeps its designer layout; the finally block
					// still runs.
					return;
				}
				// IsGroupsPanel holds the saved Collapsed flag, so true means collapsed: the width
				// is restored first and the arrow handler then collapses the panel.
				if (serData.FormDictionary.IsGroupsPanel)
				{
					this.dictionaryGroupsWidth = serData.FormDictionary.GroupsPanelWidht;
					this.bshgDictionaryGroupsArrow_Click(null, null);
				}
				else
				{
					// Panel1 is made the fixed panel before the saved splitter distance is
					// applied.
					this.kscMain.FixedPanel = FixedPanel.Panel1;
					int groupsPanelWidth = serData.FormDictionary.GroupsPanelWidht;
					this.dictionaryGroupsWidth = groupsPanelWidth;
					this.kscMain.SplitterDistance = groupsPanelWidth;
				}
				if (serData.FormDictionary.IsDataPanel)
				{
					this.bshgDataInfoArrow_Click(null, null);
				}
				if (serData.FormDictionary.IsImagePanel)
				{
					this.bshgImageArrow_Click(null, null);
				}
				// The properties panel uses the opposite test: its handler runs when the saved
				// state was not collapsed.
				if (!serData.FormDictionary.IsPropertiesPanel)
				{
					this.bshgProperties_Click(null, null);
				}
				// Each saved entry is dispatched by name: the two fixed names go to their own
				// controls, and any other name is matched against the type menu by ItemType Name.
				// Names that match nothing are ignored.
				foreach (DictMenu dictMenu in serData.FormDictionary.DictMenu)
				{
					string name = dictMenu.Name;
					if (name != "tsmiVisibleGroups")
					{
						if (name != "tsmiHidePosition")
						{
							if (!this.kcmiTypes.Visible)
							{
								continue;
							}
							foreach (KryptonContextMenuItemBase kryptonContextMenuItemBase1 in ((KryptonContextMenuItems)this.kcmiTypes.Items[0]).Items)
							{
								if (((ItemType)kryptonContextMenuItemBase1.Tag).Name != dictMenu.Name)
								{
									continue;
								}
								((KryptonContextMenuItem)kryptonContextMenuItemBase1).Checked = dictMenu.Checked;
							}
						}
						else
						{
							this.bsaShowHide.Checked = (dictMenu.Checked ? ButtonCheckState.Checked : ButtonCheckState.Unchecked);
						}
					}
					else
					{
						this.kcmiVisibleGroups.Checked = dictMenu.Checked;
						// Unchecking "visible groups" also collapses the groups panel if it is
						// still open.
						if (this.kcmiVisibleGroups.Checked || this.khgDictionaryGroups.Collapsed)
						{
							continue;
						}
						this.bshgDictionaryGroupsArrow_Click(null, null);
					}
				}
				foreach (DictMenu dictMenu1 in serData.FormDictionary.GridHeaderMenu)
				{
					// Saved columns that no longer exist in the grid are skipped.
					if (!this.dgwDictionary.Columns.Contains(dictMenu1.Name))
					{
						continue;
					}
					// TypeGoodFPID is forced hidden unless the country setting is COUNTRY.Россия.
					if (dictMenu1.Name != "TypeGoodFPID" || CurrentSettings_v2.Country == (int)COUNTRY.Россия)
					{
						string str1 = dictMenu1.Name;
						if (str1 != "PriceIn")
						{
							if (str1 != "Quantity")
							{
								this.dgwDictionary.Columns[dictMenu1.Name].Visible = dictMenu1.Checked;
							}
							else if (Configuration_v2.GetBool("HideRealQuantity", true, -1))
							{
								this.dgwDictionary.Columns[dictMenu1.Name].Visible = false;
								continue;
							}
							else
							{
								this.dgwDictionary.Columns[dictMenu1.Name].Visible = dictMenu1.Checked;
							}
						}
						else if (Configuration_v2.GetBool("HideGoodPriceIn", true, -1))
						{
							this.dgwDictionary.Columns[dictMenu1.Name].Visible = false;
							continue;
						}
						else
						{
							this.dgwDictionary.Columns[dictMenu1.Name].Visible = dictMenu1.Checked;
						}
						// A saved DisplayIndex of 0 is not applied, so such a column keeps its
						// current position.
						if (dictMenu1.DisplayIndex > 0)
						{
							this.dgwDictionary.Columns[dictMenu1.Name].DisplayIndex = dictMenu1.DisplayIndex;
						}
						// In manual width mode, the width menu item is unchecked, DisplayName
						// stops auto-sizing and both scroll bars are shown; this runs for every
						// restored column. A missing or non-positive saved width keeps the current
						// width.
						if (!serData.FormDictionary.IsAutoWidthColumn)
						{
							((ToolStripMenuItem)this.cmsVisibleColumnDataGridView.Items["colChangeWidth"]).Checked = false;
							this.dgwDictionary.Columns["DisplayName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
							this.dgwDictionary.ScrollBars = ScrollBars.Both;
							this.dgwDictionary.Columns[dictMenu1.Name].Width = (dictMenu1.Width.HasValue && dictMenu1.Width.Value > 0 ? dictMenu1.Width.Value : this.dgwDictionary.Columns[dictMenu1.Name].Width);
						}
					}
					else
					{
						this.dgwDictionary.Columns[dictMenu1.Name].Visible = false;
					}
				}
				// For each saved expanded tag, every root and its descendants are searched.
				// Matches are expanded, and the node to select is SelectedGroupID, or the saved
				// last selection when that is 0. A null Tag throws here and ends the restore
				// through the catch.
				foreach (int dictTreeView in serData.FormDictionary.DictTreeView)
				{
					foreach (TreeNode node in this.tvDictionary.Nodes)
					{
						if ((int)node.Tag == dictTreeView)
						{
							node.Expand();
						}
						int selectedGroupID = (this.SelectedGroupID == 0 ? serData.FormDictionary.LastSelectedTreeView : this.SelectedGroupID);
						if ((int)node.Tag == selectedGroupID)
						{
							this.tvDictionary.SelectedNode = node;
						}
						GetChildTreeView(node, dictTreeView, selectedGroupID);
					}
				}
				// With no expanded groups saved, this pass only selects at root level; lower down,
				// nodes tagged with the target are expanded, and a node tagged 0 is selected.
				if (serData.FormDictionary.DictTreeView.Count == 0)
				{
					foreach (TreeNode node1 in this.tvDictionary.Nodes)
					{
						int num = (this.SelectedGroupID == 0 ? serData.FormDictionary.LastSelectedTreeView : this.SelectedGroupID);
						if ((int)node1.Tag == num)
						{
							this.tvDictionary.SelectedNode = node1;
						}
						GetChildTreeView(node1, num, 0);
					}
				}
				if (TypeChange == (int)TypesChanges.multiply)
				{
					WindowState = (serData.FormDictionary.WindowMode == (int)FormWindowState.Minimized ? FormWindowState.Normal : (FormWindowState)serData.FormDictionary.WindowMode);
					if (WindowState == FormWindowState.Normal)
					{
						// The restored size is clamped to at least 700 by 400; a location that was
						// never stored comes back as 0,0.
						Width = (serData.FormDictionary.Width < 700 ? 700 : serData.FormDictionary.Width);
						Height = (serData.FormDictionary.Height < 400 ? 400 : serData.FormDictionary.Height);
						Location = new System.Drawing.Point(serData.FormDictionary.LocationX, serData.FormDictionary.LocationY);
					}
				}
				this.bshgChangeQuantity.Checked = (ButtonCheckState)serData.FormDictionary.ChangeQuantity;
				this.kcmiPreview.Checked = serData.FormDictionary.IsPreviewPrint;
				// A null Sort clears sorting on the binding source.
				this.bsDictionary.Sort = serData.FormDictionary.Sort;
			}
			catch (Exception exception)
			{
				AppLogs.MessageLog(exception, "FDictionary.Deserializing");
			}
			finally
			{
				// This runs even after the early return or an exception, so a check box column is
				// always shown first, visible and editable, and the grid is made writable.
				if (isCheckBoxColumn)
				{
					this.dgwDictionary.Columns["IsChecked"].DisplayIndex = 0;
					this.dgwDictionary.Columns["IsChecked"].Visible = true;
					this.dgwDictionary.Columns["IsChecked"].ReadOnly = false;
					this.dgwDictionary.ReadOnly = false;
				}
			}
		}

		/// <summary>
		/// Depth-first walk that appends the Tag of every expanded descendant; an exception is
		/// logged and stops the walk, keeping the tags collected so far.
		/// </summary>
		private void GetChildTreeView(TreeNode parentNode, List<int> dictTreeView)
		{
			try
			{
				foreach (TreeNode node in parentNode.Nodes)
				{
					if (node.IsExpanded)
					{
						dictTreeView.Add(Convert.ToInt32(node.Tag));
					}
					GetChildTreeView(node, dictTreeView);
				}
			}
			catch (Exception exception)
			{
				AppLogs.MessageLog(exception, "Method [FDictionary.GetChildTreeView]");
			}
		}

		/// <summary>
		/// i is the tag to expand, and -1 expands nothing; LastSelected is the tag to select. When
		/// several nodes match, the last one reached depth-first ends up selected.
		/// </summary>
		private void GetChildTreeView(TreeNode parentNode, int i = -1, int LastSelected = 0)
		{
			try
			{
				foreach (TreeNode node in parentNode.Nodes)
				{
					if ((int)node.Tag == i && i != -1)
					{
						node.Expand();
					}
					if ((int)node.Tag == LastSelected)
					{
						tvDictionary.SelectedNode = node;
					}
					GetChildTreeView(node, i, LastSelected);
				}
			}
			catch (Exception exception)
			{
				AppLogs.MessageLog(exception, "Method [FDictionary.GetChildTreeView]");
			}
		}

		private void DgwDictionary_CurrentCellChanged(object sender, EventArgs e)
		{
			try
			{
				if (dgwDictionary.CurrentRow == null)
				{
					return;
				}
				// serData or its FormDictionary may be null, leaving the flag null; then only the
				// search box focus test can pass.
				bool? isFindWithGroups = serData?.FormDictionary?.IsFindWithGroups;
				// & binds tighter than ||: the tree follows the row's GroupID when
				// find-with-groups is explicitly false or the search box has focus, and only when
				// search text exists. A null GroupID value throws and is logged.
				if ((isFindWithGroups.GetValueOrDefault() == false & isFindWithGroups.HasValue || ktbSearch.Focused) && ktbSearch.TextLength > 0 && int.TryParse(dgwDictionary.CurrentRow.Cells["GroupID"].Value.ToString(), out int num))
				{
					CallGroupRecursive(tvDictionary, num);
				}
			}
			catch (Exception exception)
			{
				AppLogs.MessageLog(exception, "Method [FDictionary.DgwDictionary_CurrentCellChanged]");
			}
		}

		private void DgwDictionary_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Letters, digits, separators and whitespace typed in the grid are appended to the
			// search box, which starts the auto-search; Backspace removes the last character.
			if (!char.IsLetterOrDigit(e.KeyChar) && !char.IsSeparator(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
			{
				if (e.KeyChar == '\b' && ktbSearch.Text.Length > 0)
				{
					ktbSearch.Text = ktbSearch.Text.Substring(0, ktbSearch.Text.Length - 1);
					return;
				}
			}
			else
			{
				// Enter counts as whitespace, so it is excluded here to keep it out of the search
				// text.
				if (e.KeyChar == '\r')
				{
					return;
				}
				ktbSearch.Text += e.KeyChar.ToString();
			}
		}

		private void cmsDictionary_Opening(object sender, CancelEventArgs e)
		{
			// Context menu items mirror the enabled state of their toolbar counterparts each time
			// the menu opens.
			tsmiAddRecord.Enabled = kdbAdd.Enabled;
			tsmiCopyRecord_cms.Enabled = kcmiCopyItem.Enabled;
			tsmiEditRecord.Enabled = kbEdit.Enabled;
			tsmiRemoveRecord.Enabled = kbRemove.Enabled;
		}

		private void tsmiPrintLabel_Click(object sender, EventArgs e)
		{
			PrintLabel(CurrentSettings_v2.PriceTagDefault);
		}

		private void PrintLabel(string nameLabel)
		{
			Good_v3 good_v3;
			LormeVan.BusinesLogic.PrintData printDatum = new LormeVan.BusinesLogic.PrintData();
			// Selected rows whose ID does not resolve to a good are skipped.
			foreach (object selectedRow in dgwDictionary.SelectedRows)
			{
				if (Good_v3.Get(Convert.ToInt32(((DataGridViewRow)selectedRow).Cells["ID"].Value), out good_v3))
				{
					printDatum.Goods.Add(good_v3);
				}
			}
			if (printDatum.Goods.Count == 0)
			{
				AppLogs.MessageLog(Lang.НетВыбранныхДанныхДляПечатиЭтикеткиЦенника, ELogStatus.Warning);
				return;
			}
			Organization_v3.GetOrganizations();
			// The organization is taken from the selected object; if no object matches, the first
			// loaded organization is used.
			Object_v3 object_v3 = TeltaRexData.Objects.FirstOrDefault<Object_v3>((Object_v3 o) => o.ID == (int)kcbObject.SelectedValue);
			Organization_v3 organizationV3 = (object_v3 != null ? TeltaRexData.Organizations.FirstOrDefault<Organization_v3>((Organization_v3 o) => o.ID == object_v3.OrganizationID) : TeltaRexData.Organizations.FirstOrDefault<Organization_v3>());
			printDatum.Organizations.Add(organizationV3);
			// With preview checked, the third argument is false.
			Reporting.PrintCurrentLabel(printDatum, nameLabel, !kcmiPreview.Checked, 0);
		}

		private void tsmiBonuses_Click(object sender, EventArgs e)
		{
			// The ChangeBonuses setting must be true (the default) before the bonus dialog opens
			// for the current partner.
			if (!Configuration_v2.GetBool("ChangeBonuses", true, -1))
			{
				AppLogs.MessageLog(Lang.НеДостаточноПравДляВыполненияДаннойОперации, ELogStatus.Critical);
				return;
			}
			using (FChangeBonuses fChangeBonu = new FChangeBonuses((Partner_v3)bsDictionary.Current))
			{
				fChangeBonu.ShowDialog(this);
			}
		}

		private async void tbSearch_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (!CurrentSettings_v2.AutoSearchDictionary)
				{
					return;
				}
				// Debounce: the text is captured and, after one second off the UI thread, compared
				// again. If typing continued, the newer event does the search; e.g. typing "ab"
				// quickly leaves the "a" event returning and the "ab" event filtering.
				this.IsFinishFilter = false;
				string text = this.ktbSearch.Text;
				await Task.Run(() => System.Threading.Thread.Sleep(1000));
				if (this.ktbSearch.Text != text)
				{
					return;
				}
				this.TextBoxSearch_v2(0);
				this.IsFinishFilter = true;
			}
			catch { }

		}

		private void btnClearSearch_Click(object sender, EventArgs e)
		{
			specialFilter = string.Empty;
			this.ktbSearch.Clear();
			this.TextBoxSearch_v2(0);
		}

		private void cbObject_SelectionChangeCommitted(object sender, EventArgs e)
		{
			Object_v3 object_v3;
			ObjectID = (int)kcbObject.SelectedValue;
			// Object 0 selects the basic price group; an unknown object keeps the previous price
			// group.
			if (ObjectID != 0)
			{
				object_v3 = TeltaRexData.Objects.FirstOrDefault<Object_v3>((Object_v3 o) => o.ID == ObjectID);
				if (object_v3 != null)
				{
					PriceGroupID = object_v3.PriceGroupID;
				}
			}
			else
			{
				PriceGroupID = (int)GroupPrice.BASIC;
			}
			tsslPriceGroup.Text = "ЦГ: " + PriceGroup.GetName(PriceGroupID);
			// Quantities and goods are reloaded for the new object and price group before the
			// search runs again.
			GoodStore.GetQuantities_v2(ObjectID);
			TeltaRexData.LoadGoods(PriceGroupID, null);
			TextBoxSearch_v2(0);
		}

		private void tsmiSendSMS_Click(object sender, EventArgs e)
		{
			using (FSendSMS fSendSM = new FSendSMS(this.bsDictionary))
			{
				fSendSM.ShowDialog(this);
			}
		}

		private void tsmiLoadGoodsScale_Click(object sender, EventArgs e)
		{

			if (MessageBox.Show(Lang.ВыполнитьЗагрузкуТоваровВВесы, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			WaitPlease.ShowWithDataAsync(Lang.ЗагрузкаВесовПодготовкаТоваров, false);
			// Programming runs synchronously between showing and closing the wait window, and its
			// result text is then shown to the user.
			var result = LormeVan.DeviceManager.ScaleService.ProgrammingAll();
			WaitPlease.Close();
			System.Windows.Forms.MessageBox.Show(result, Lang.ВыгрузкаВВесы, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void chbHideNotQuantity_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged only stores the flag and updates the label; the Click handler runs
			// the search, after the check state has already changed.
			this.IsFilterQuantity = this.chbHideNotQuantity.Checked;
			this.chbHideNotQuantity.Text = (!this.IsFilterQuantity ? Lang.БезУчетаКоличеств : Lang.ТоварыВНаличии);
		}

		private void chbHideNotQuantity_Click(object sender, EventArgs e)
		{
			TextBoxSearch_v2(0);
		}

		private void tsmiFastCreateGoods_Click(object sender, EventArgs e)
		{
			using (FFastCreateGoods fFastCreateGood = new FFastCreateGoods((int)tvDictionary.SelectedNode.Tag, null))
			{
				// Barcode input is directed to the dialog only while it is open.
				using (BarcodeInput_v2.EnterDeliveryScope(fFastCreateGood))
				{
					if (fFastCreateGood.ShowDialog() != DialogResult.OK)
					{
						return;
					}
				}
			}
			// The data is not refreshed in place; the user is told to reopen the dictionary.
			AppLogs.MessageLog(Lang.ДляОбновленияДанныхЗакройтеИСноваОткройтеСправочникТоваров, ELogStatus.Warning);
		}

		private void tsmiPropertiesTypes_Click(object sender, EventArgs e)
		{
			if (!DatabaseManager.TestConnection())
			{
				return;
			}
			using (FDataList fDataList = new FDataList(ECodeDataType.ExtraFieldTypes))
			{
				if (fDataList.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				AppLogs.MessageLog(Lang.ДляОбновленияДанныхЗакройтеИСноваОткройтеСправочникТоваров, ELogStatus.Warning);
			}
		}

		private void tvDictionary_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsLetterOrDigit(e.KeyChar) && !char.IsSeparator(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
			{
				if (e.KeyChar == '\b' && ktbSearch.Text.Length > 0)
				{
					ktbSearch.Text = ktbSearch.Text.Substring(0, ktbSearch.Text.Length - 1);
					return;
				}
			}
			else
			{
				if (e.KeyChar == '\r')
				{
					return;
				}
				ktbSearch.Text += e.KeyChar.ToString();
			}
		}

		private void tsmiCalcPrice_Click(object sender, EventArgs e)
		{
			if (!DatabaseManager.TestConnection())
			{
				return;
			}
			using (FCalcPrice fCalcPrice = new FCalcPrice(PriceGroupID, 0, null))
			{
				if (fCalcPrice.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
			}
			AppLogs.MessageLog(Lang.ДляОбновленияДанныхЗакройтеИСноваОткройтеСправочникТоваров, ELogStatus.Warning);
		}

		private void tsmiPrintLabelDefault_Click(object sender, EventArgs e)
		{
			PrintLabel(CurrentSettings_v2.LabelDefault);
		}

		private TreeNode GetHoveringNode(int screen_x, int screen_y)
		{
			// Screen coordinates are converted to tree client coordinates; the result is null when
			// no node is under the point.
			Point point = this.tvDictionary.PointToClient(new Point(screen_x, screen_y));
			return this.tvDictionary.HitTest(point).Node;
		}

		private void tvDictionary_ItemDrag(object sender, ItemDragEventArgs e)
		{
			this.tvDictionary.DoDragDrop(e.Item, DragDropEffects.All);
		}

		private void tbSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				// An arrow key moves focus to the grid, and it moves the current record by one
				// only if the grid did not already have focus.
				bool focused = this.dgwDictionary.Focused;
				this.dgwDictionary.Select();
				if (!focused)
				{
					this.bsDictionary.MoveNext();
				}
			}
			else if (e.KeyCode == Keys.Up)
			{
				bool flag = this.dgwDictionary.Focused;
				this.dgwDictionary.Select();
				if (!flag)
				{
					this.bsDictionary.MovePrevious();
				}
			}
			// Enter or Ctrl+F runs the search only when auto-search is off; otherwise the text
			// change has already started it.
			if (e.KeyCode != Keys.Return && (!e.Control || e.KeyCode != Keys.F))
			{
				return;
			}
			if (!CurrentSettings_v2.AutoSearchDictionary)
			{
				TextBoxSearch_v2(0);
			}
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			TextBoxSearch_v2(0);
		}

		private void btnSearchOptions_Click(object sender, EventArgs e)
		{
			using (LormeVan.UI.Dictionaries.FFilterOptions fFilterOption = new LormeVan.UI.Dictionaries.FFilterOptions((ECodeDataType)this.TypeData, this.dgwDictionary.Columns, this.TypeChange))
			{
				if (fFilterOption.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				// After the options dialog is confirmed, the stored layout is applied again.
				Deserializing();
			}
		}

        /// <summary>
        /// Handling DataError with an empty body stops the grid from showing its default error
        /// dialog.
        /// </summary>
        private void dgwDictionary_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void tsmiFastCreateTables_Click(object sender, EventArgs e)
        {
            // A group node without a Tag falls back to group 1, and the same tag is then used to
            // rebuild the filter.
            int tag = tvDictionary.SelectedNode.Tag == null ? 1 : (int)tvDictionary.SelectedNode.Tag;
            if (!Table.FastCreateTables(tag))
            {
                AppLogs.MessageLog(Lang.НеУдалосьСоздатьНесколькоСтолов, ELogStatus.Critical);
                return;
            }
            this.FilterBuilder_v2(tag, string.Empty, null);

        }
    }
}
