/*
 * Handles the dictionary form's menu commands, its collapsible side panels and its grid row
 * styling. Menu items either open a modal child dialog inside a using block, or build a PrintData
 * bundle of goods, the chosen object and that object's organization and pass it to Reporting as a
 * price list. Panel arrow buttons switch Krypton header groups between an expanded size and a
 * 36-pixel strip by resizing table layout rows, columns or the splitter. Several of these buttons
 * then reload panel data or call FilterBuilder_v2 so the grid matches the new state. Refresh
 * reloads the shared TeltaRexData list that matches TypeData and rebinds bsDictionary, and closing
 * the form unhooks handlers and detaches the bindings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.Resources;
using LormeVan.UI.Components;
using LormeVan.UI.DialogForms;
using LormeVan.UI.Dictionaries;

namespace LormeVan.UI
{
    public partial class FDictionary : TeltaRexForm
    {


        #region [ "Функции обрабаботки интерфейса" ]

        /// <summary>
        /// The using block disposes the dialog once ShowDialog returns.
        /// </summary>
        private void tsmiPreviewOptionsGroups_Click(object sender, EventArgs e)
        {
            using (FPreviewOptionsGroups fPreviewOptionsGroups = new FPreviewOptionsGroups())
            {
                fPreviewOptionsGroups.ShowDialog(this);
            }
        }

        /// <summary>
        /// Each breadcrumb item's Tag holds the TreeNode it stands for, so choosing a breadcrumb
        /// selects that same group node in tvDictionary. A null selection is ignored.
        /// </summary>
        private void kbcGroups_SelectedItemChanged(object sender, EventArgs e)
        {
            if (kbcGroups.SelectedItem == null)
                return;

            tvDictionary.SelectedNode = (TreeNode)kbcGroups.SelectedItem.Tag;
        }

        private void tsmiMeasures_Click(object sender, EventArgs e)
        {
            // When the database connection test fails, the handler returns without opening the
            // dialog.
            if (!DatabaseManager.TestConnection())
                return;

            // Reuses the generic special-dictionary form. Text and TypeData are set before
            // ShowDialog so that it opens as the measures list.
            using (FDictionarySpecial fMeasures = new FDictionarySpecial())
            {
                fMeasures.Text = Lang.ЕдиницыИзмерения;
                fMeasures.TypeData = ECodeDataType.GoodsMeasures;
                fMeasures.ShowDialog(this);
            }
        }

        private void tsmi_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Prints every cached good except those with Hidden status, so Draft goods are included.
        /// </summary>
        private void tsmiPrintPriceListAll_Click(object sender, EventArgs e)
        {
            PrintData printData = new PrintData();

            printData.Goods.AddRange(TeltaRexData.Goods.Where(g => g.Status != (int)EDictionaryStatus.Hidden).ToList());

            PrintPriceList(printData, false);
        }

        private void tsmiPrintPriceListGroup_Click(object sender, EventArgs e)
        {
            PrintData printData = new PrintData();

            // Uses the group of the current grid row, so a current row is required. Only goods of
            // that group that are not Hidden are printed.
            int gr = ((IDictionary_v2)this.bsDictionary.Current).GroupID;
            printData.Goods.AddRange(TeltaRexData.Goods.Where(g => g.GroupID == gr && g.Status != (int)EDictionaryStatus.Hidden).ToList());

            PrintPriceList(printData, false);
        }

        /// <summary>
        /// Completes printData with the selected object and its organization, finds the price-list
        /// template and hands everything to Reporting. isDesigne is passed through unchanged, and
        /// both callers here pass false.
        /// </summary>
        private void PrintPriceList(PrintData printData, bool isDesigne)
        {
            Object_v3 objectDict;

            // An object combo value of 0 means no specific object, so the first cached object is
            // used. For example, value 0 gives the first object and value 5 gives the object with
            // ID 5.
            int objectId = (int)kcbObject.SelectedValue;
            if (objectId == 0)
                objectDict = TeltaRexData.Objects.FirstOrDefault();
            else
                objectDict = TeltaRexData.Objects.FirstOrDefault(o => o.ID == objectId);

            // The template is the configured print document with OtherType "Goods" and
            // OtherTypeInt PriceList. If there is none, a critical message is logged and nothing
            // is printed.
            PrintManager_v2 pm = PrintManager.GetListPrintDocuments
                .ListDocuments.FirstOrDefault(x => x.OtherType == "Goods" && x.OtherTypeInt == (int)EOtherTypeInt.PriceList);

            if (pm == null)
            {
                AppLogs.MessageLog(Lang.ВозможноДокументПоУмолчаниюНеУстановленПроверьтеНастройкиПечати, ELogStatus.Critical);
                return;
            }

            printData.Objects.Add(objectDict);

            // Организация
            Organization_v3.GetOrganizations();
            // GetOrganizations is called before the cache is searched, just as the refresh handler
            // does before binding TeltaRexData.Organizations. The organization is then matched on
            // the object's OrganizationID.
            Organization_v3 organization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == objectDict.OrganizationID);
            printData.Organizations.Add(organization);

            string reportPath = pm.DocFilePath;

            // The preview check is inverted for the third argument, so when kcmiPreview is checked
            // that argument is false.
            Reporting.PrintPriceList(printData, reportPath, !kcmiPreview.Checked, isDesigne);
        }

        /// <summary>
        /// Builds a report table that mirrors the grid's visible columns and shows it in the report
        /// preview. It works on a copy, so renaming or removing columns leaves the caller's table
        /// unchanged.
        /// </summary>
        private void PrintGoods(DataTable dt)
        {
            DataTable dtReport = dt.Copy();

            // Hidden columns are only collected here and removed after the loops, because removing
            // them from dtReport.Columns inside the foreach would break the enumeration.
            List<DataColumn> tmpDC = new List<DataColumn>();
            for (int i = 0; i < dgwDictionary.Columns.Count; i++)
            {
                foreach (DataColumn clmn in dtReport.Columns)
                {
                    // Table and grid columns are matched by grid column Name. For example, a
                    // visible grid column "Price" with header "Цена" renames the table column to
                    // "Цена", while a hidden "ID" column is removed. Table columns with no
                    // matching grid column keep their names.
                    if (clmn.ColumnName == dgwDictionary.Columns[i].Name)
                    {
                        if (dgwDictionary.Columns[i].Visible == false)
                        {
                            tmpDC.Add(clmn);
                        }
                        else
                        {
                            clmn.ColumnName = dgwDictionary.Columns[i].HeaderText;
                        }
                    }
                }
            }

            foreach (DataColumn dc in tmpDC)
            {
                dtReport.Columns.Remove(dc);
            }

            DataSet ds = new DataSet();

            ds.Tables.Add(dtReport);
            // The copy is added to a new DataSet, named "Report", and previewed with the form
            // caption as the title argument.
            dtReport.TableName = "Report";

            // DesignReport is passed by ref, but its value after the call is not read here.
            bool DesignReport = false;

            Reporting.PreviewReports(ds, this.Text, ref DesignReport, "", false);
        }
        #endregion
        #region [ "Функции универсального контекстного меню" ]
        private void tsmiPrepayment_Click(object sender, EventArgs e)
        {
            // When the ChangePrepayment setting reads false, a warning is logged and the dialog is
            // not opened.
            if (!Configuration_v2.GetBool("ChangePrepayment", true))
            {
                AppLogs.MessageLog(Lang.НеДостаточноПравДляВыполненияДаннойОперации, ELogStatus.Warning);
                return;
            }

            // The direct cast requires the current row to be a Partner_v3.
            using (FChangePrepayment fChangePrepayment = new FChangePrepayment((Partner_v3)bsDictionary.Current))
            {
                fChangePrepayment.ShowDialog(this);
            }
        }

        private void tsmiMinQuantityChanged_Click(object sender, EventArgs e)
        {
            if (!DatabaseManager.TestConnection())
                return;

            using (FMinQuantityChanged fMinQuantityChanged = new FMinQuantityChanged())
            {
                fMinQuantityChanged.ShowDialog(this);
            }
        }

        #endregion

        /// <summary>
        /// Restyles rows after they paint, but only when RecolorGrid is on and only for Good_v3
        /// items. Status sets the base style: Hidden is silver, Draft is dark orange and bold. In
        /// goods mode a service is also underlined, keeping bold when it is a draft, and a GoodBase
        /// item is forest green and bold whatever its status. For example, a draft service ends up
        /// dark orange with bold and underline, and a hidden GoodBase ends up forest green and
        /// bold.
        /// </summary>
        private void dgwDictionary_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!CurrentSettings_v2.RecolorGrid)
                return;

            if (bsDictionary.Current == null)
                return;

            if (dgwDictionary.Rows == null)
                return;
            // The grid's DataSource is read as an IBindingList so that e.RowIndex addresses the
            // bound item directly.
            IBindingList bs = (IBindingList)dgwDictionary.DataSource;

            if (!(bs[e.RowIndex] is Good_v3))
                return;

            Good_v3 good = (Good_v3)bs[e.RowIndex];
            Color foreColor = Color.Black;
            FontStyle fontStyle = FontStyle.Regular;

            switch (good.Status)
            {
                case (int)EDictionaryStatus.Hidden:
                    foreColor = Color.Silver;
                    break;

                case (int)EDictionaryStatus.Draft:
                    foreColor = Color.DarkOrange;
                    fontStyle = FontStyle.Bold;
                    break;
            }

            if (TypeData == (int)ECodeDataType.Goods)
            {
                if (good.TypeID == (int)EGoodType.Service)
                {
                    fontStyle = fontStyle == FontStyle.Bold ? (FontStyle.Underline | FontStyle.Bold) : FontStyle.Underline;
                }
                else if (good.TypeID == (int)EGoodType.GoodBase)
                {
                    foreColor = Color.ForestGreen;
                    fontStyle = FontStyle.Bold;
                }
            }

            if (dgwDictionary.Rows[e.RowIndex].DefaultCellStyle == null)
                dgwDictionary.Rows[e.RowIndex].DefaultCellStyle = new DataGridViewCellStyle();

            dgwDictionary.Rows[e.RowIndex].DefaultCellStyle.ForeColor = foreColor;
            // A new Verdana 8.25 Font is created for each restyled row.
            dgwDictionary.Rows[e.RowIndex].DefaultCellStyle.Font = new Font("Verdana", 8.25f, fontStyle);
        }

        /// <summary>
        /// Collapses the groups panel by fixing the splitter at 36 and moving the header to a
        /// vertical strip on the right with a right arrow. Expanding restores
        /// dictionaryGroupsWidth, or 200 when that value is 50 or less, so a saved 40 gives 200 and
        /// a saved 260 gives 260.
        /// </summary>
        private void bshgDictionaryGroupsArrow_Click(object sender, EventArgs e)
        {
            // Layout is suspended so that the many property changes cause only one relayout when
            // ResumeLayout runs.
            tlpMain.SuspendLayout();

            if (!khgDictionaryGroups.Collapsed)
            {
                kscMain.FixedPanel = FixedPanel.Panel1;
                kscMain.IsSplitterFixed = true;
                kscMain.SplitterDistance = 36;
                khgDictionaryGroups.HeaderPositionPrimary = VisualOrientation.Right;
                bshgDictionaryGroupsArrow.Edge = PaletteRelativeEdgeAlign.Near;
                bshgDictionaryGroupsArrow.Type = PaletteButtonSpecStyle.ArrowRight;
                khgDictionaryGroups.Collapsed = true;
            }
            else
            {
                kscMain.FixedPanel = FixedPanel.None;
                kscMain.IsSplitterFixed = false;
                kscMain.SplitterDistance = dictionaryGroupsWidth <= 50 ? 200 : dictionaryGroupsWidth;
                khgDictionaryGroups.HeaderPositionPrimary = VisualOrientation.Top;
                bshgDictionaryGroupsArrow.Edge = PaletteRelativeEdgeAlign.Far;
                bshgDictionaryGroupsArrow.Type = PaletteButtonSpecStyle.ArrowLeft;
                khgDictionaryGroups.Collapsed = false;

                // Opening the panel implies the groups should be visible. The menu check is
                // switched on and the filter rebuilt only when the check was off, which avoids a
                // redundant refilter.
                if (!kcmiVisibleGroups.Checked)
                {
                    kcmiVisibleGroups.Checked = true;
                    FilterBuilder_v2();
                }
            }

            tlpMain.ResumeLayout();
        }

        /// <summary>
        /// Toggles the image panel through row 4 of tlpDataRight, 160 when expanded and 36 when
        /// collapsed. The good's image is loaded only on expand.
        /// </summary>
        private void bshgImageArrow_Click(object sender, EventArgs e)
        {
            tlpDataRight.SuspendLayout();

            if (khgImage.Collapsed)
            {
                tlpDataRight.RowStyles[4].Height = 160;
                khgImage.Collapsed = false;
                bshgImageArrow.Type = PaletteButtonSpecStyle.ArrowDown;
                GetGoodImage();
            }
            else
            {
                tlpDataRight.RowStyles[4].Height = 36;
                khgImage.Collapsed = true;
                bshgImageArrow.Type = PaletteButtonSpecStyle.ArrowUp;
            }

            tlpDataRight.ResumeLayout();
        }

        /// <summary>
        /// The info panel is the last column of tlpMain, 200 wide when expanded and 36 when
        /// collapsed. LoadData runs only on expand.
        /// </summary>
        private void bshgDataInfoArrow_Click(object sender, EventArgs e)
        {
            tlpMain.SuspendLayout();

            if (khgDataInfo.Collapsed)
            {
                tlpMain.ColumnStyles[tlpMain.ColumnStyles.Count - 1].Width = 200;
                khgDataInfo.Collapsed = false;
                khgDataInfo.HeaderPositionPrimary = VisualOrientation.Top;
                bshgDataInfoArrow.Type = PaletteButtonSpecStyle.ArrowRight;
                bshgDataInfoArrow.Edge = PaletteRelativeEdgeAlign.Far;

                LoadData();
            }
            else
            {
                tlpMain.ColumnStyles[tlpMain.ColumnStyles.Count - 1].Width = 36;
                khgDataInfo.Collapsed = true;
                khgDataInfo.HeaderPositionPrimary = VisualOrientation.Right;
                bshgDataInfoArrow.Type = PaletteButtonSpecStyle.ArrowLeft;
                bshgDataInfoArrow.Edge = PaletteRelativeEdgeAlign.Near;
            }

            tlpMain.ResumeLayout();
        }

        /// <summary>
        /// Dragging the splitter so the groups panel is 50 pixels wide or less toggles the panel
        /// through the arrow handler, using the same 50-pixel threshold as the expand fallback.
        /// </summary>
        private void kscMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (kscMain.Panel1.Width <= 50)
                bshgDictionaryGroupsArrow_Click(null, null);
        }

        /// <summary>
        /// Works only for goods in multiply change mode and takes two clicks. The first click opens
        /// the selection panel, giving the last tlpMain row 40 percent, binding dgwSelect to
        /// bsSelect and relabelling the button. The second click finishes the selection and closes
        /// the form with OK.
        /// </summary>
        private void bshgSelectedOpen_Click(object sender, EventArgs e)
        {
            if (TypeData != (int)ECodeDataType.Goods)
                return;

            if (TypeChange != (int)TypesChanges.multiply)
                return;

            if (khgSelect.Collapsed)
            {
                dgwSelect.AutoGenerateColumns = false;
                dgwSelect.DataSource = bsSelect;
                tlpMain.RowStyles[tlpMain.RowStyles.Count - 1].SizeType = SizeType.Percent;
                tlpMain.RowStyles[tlpMain.RowStyles.Count - 1].Height = 40;
                khgSelect.Collapsed = false;
                bshgSelectedOpen.Text = Lang.ПеренестиВОперацию;
                bshgSelectedOpen.ToolTipTitle = bshgSelectedOpen.Text;
            }
            else
            {
                // EndEdit commits any pending cell edit in the selection grid before the result is
                // returned.
                dgwSelect.EndEdit();
                isSelectDataFinish = true;
                // Assigning DialogResult on a form shown modally closes that form.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void dgwSelect_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the colRemove column on data rows act, since the header row has index
            // -1. RemoveCurrent removes bsSelect's current item.
            if (dgwSelect.Columns["colRemove"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                bsSelect.RemoveCurrent();
            }
        }

        /// <summary>
        /// Видимость панели со списком Групп в настройках
        /// </summary>
        private void tsmiVisibleGroups_Click(object sender, EventArgs e)
        {
            // Unchecking the option while the panel is open collapses the panel first. The filter
            // is rebuilt in either case.
            if (kcmiVisibleGroups.Checked == false && khgDictionaryGroups.Collapsed == false)
                bshgDictionaryGroupsArrow_Click(null, null);

            FilterBuilder_v2();
        }

        /// <summary>
        /// Switches the left panel between the group tree and a tag list. Tags are gathered from
        /// all goods with a non-empty Tags string, split on CR and LF, and kept without duplicates.
        /// For example, "a\nb" and "b\nc" give a, b, c.
        /// </summary>
        private void bshgTags_Click(object sender, EventArgs e)
        {
            if (tvDictionary.Visible)
            {
                List<string> tags = TeltaRexData.Goods.Where(t => t.Tags.Length > 0).Select(t => t.Tags).ToList();
                List<string> listTags = new List<string>();

                if (tags.Count > 0)
                {
                    foreach (string tg in tags)
                    {
                        string[] tmpTags = tg.Split('\n', '\r');
                        for (int i = 0; i < tmpTags.Length; i++)
                        {
                            var tag = tmpTags[i];
                            if (!listTags.Any(t => t == tag))
                                listTags.Add(tag);
                        }
                    }
                }

                // If no tag is found, a critical message is logged and the panel stays in groups
                // mode.
                if (listTags.Count == 0)
                {
                    AppLogs.MessageLog(Lang.ДляТоваровНеУказанНиОдинТег, ELogStatus.Critical);
                    return;
                }

                // The header takes the button's current caption, and the button then switches to
                // offering the way back to groups.
                khgDictionaryGroups.Text = bshgTags.Text;
                khgDictionaryGroups.ValuesPrimary.Image = Properties.Resources.Tags32;
                bshgTags.Text = Lang.Группы;
                bshgTags.Image = Properties.Resources.ReportManager32;
                tvDictionary.Visible = false;
                klbTags.Visible = true;
                klbTags.DataSource = listTags;
            }
            else
            {
                // Returns to the group tree. klbTags keeps its DataSource and is only hidden.
                khgDictionaryGroups.Text = Lang.Группы;
                khgDictionaryGroups.ValuesPrimary.Image = Properties.Resources.ReportManager32;
                bshgTags.Text = "Теги";
                bshgTags.Image = Properties.Resources.Tags32;
                tvDictionary.Visible = true;
                klbTags.Visible = false;
            }
        }

        /// <summary>
        /// Each tag selection rebuilds the grid filter.
        /// </summary>
        private void klbTags_SelectedValueChanged(object sender, EventArgs e)
        {
            FilterBuilder_v2();
        }

        private void bshgExpandCollapse_Click(object sender, EventArgs e)
        {
            // Only root nodes are inspected, so the button collapses everything whenever any root
            // is expanded.
            bool anyNodeIsExpanded = tvDictionary.Nodes.Cast<TreeNode>().Any(x => x.IsExpanded);
            TreeNode tn = tvDictionary.SelectedNode;

            if (anyNodeIsExpanded)
            {
                tvDictionary.CollapseAll();
                bshgExpandCollapse.Text = Lang.РазвернутьВсе;
                bshgExpandCollapse.Type = PaletteButtonSpecStyle.WorkspaceRestore;
            }
            else
            {
                tvDictionary.ExpandAll();
                bshgExpandCollapse.Text = Lang.СвернутьВсе;
                bshgExpandCollapse.Type = PaletteButtonSpecStyle.WorkspaceMaximize;
            }

            // Reselects the node saved before the toggle so that the current group stays selected.
            tvDictionary.SelectedNode = tn;
        }

        /// <summary>
        /// Keeps the expand/collapse button's caption and icon in step with the tree, using the
        /// same root-only test.
        /// </summary>
        private void tvDictionary_Expand(object sender, TreeViewEventArgs e)
        {
            bool anyNodeIsExpanded = tvDictionary.Nodes.Cast<TreeNode>().Any(x => x.IsExpanded);
            bshgExpandCollapse.Text = anyNodeIsExpanded ? Lang.СвернутьВсе : Lang.РазвернутьВсе;
            bshgExpandCollapse.Type = anyNodeIsExpanded ? PaletteButtonSpecStyle.WorkspaceMaximize : PaletteButtonSpecStyle.WorkspaceRestore;
        }

        /// <summary>
        /// Expanding the properties panel sets rows 0 and 1 to 25 and row 3 to 50 percent, draws
        /// the header's bottom border and loads the properties. Collapsing sets rows 0 and 1 to 50
        /// and fixes row 3 at 36 pixels.
        /// </summary>
        private void bshgProperties_Click(object sender, EventArgs e)
        {
            tlpDataRight.SuspendLayout();

            if (khgProperties.Collapsed)
            {
                tlpDataRight.RowStyles[0].Height = 25;
                tlpDataRight.RowStyles[1].Height = 25;
                tlpDataRight.RowStyles[3].Height = 50;
                tlpDataRight.RowStyles[3].SizeType = SizeType.Percent;
                khgProperties.Collapsed = false;
                bshgProperties.Type = PaletteButtonSpecStyle.ArrowDown;
                khgProperties.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top;
                khgProperties.StateCommon.HeaderPrimary.Border.Draw = InheritBool.True;
                khgProperties.StateCommon.HeaderPrimary.Border.DrawBorders = PaletteDrawBorders.Bottom;
                LoadProperties();
            }
            else
            {
                tlpDataRight.RowStyles[0].Height = 50;
                tlpDataRight.RowStyles[1].Height = 50;
                tlpDataRight.RowStyles[3].Height = 36;
                tlpDataRight.RowStyles[3].SizeType = SizeType.Absolute;
                khgProperties.Collapsed = true;
                bshgProperties.Type = PaletteButtonSpecStyle.ArrowUp;


                khgProperties.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top;
                khgProperties.StateCommon.HeaderPrimary.Border.Draw = InheritBool.False;
            }

            tlpDataRight.ResumeLayout();
        }

        private void tsmiRates_Click(object sender, EventArgs e)
        {
            using (Dictionaries.FRates fRates = new Dictionaries.FRates())
            {
                fRates.ShowDialog(this);
            }
        }

        /// <summary>
        /// Shows the current splitter distance in a message box, then sets the splitter back to
        /// dictionaryGroupsWidth.
        /// </summary>
        private void lblSearch_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.kscMain.SplitterDistance.ToString());
            this.kscMain.SplitterDistance = dictionaryGroupsWidth;
        }

        /// <summary>
        /// Reloads the list that matches TypeData and rebinds bsDictionary while a wait indicator
        /// shows. Field, Invoice and Report reload nothing, but TextBoxSearch_v2 still runs for
        /// them.
        /// </summary>
        private void bsaRefresh_Click(object sender, EventArgs e)
        {
            WaitPlease.ShowAsync("");

            switch ((ECodeDataType)TypeData)
            {
                case ECodeDataType.Users:
                    User_v3.GetUsers();
                    bsDictionary.DataSource = TeltaRexData.Users;
                    break;
                case ECodeDataType.Objects:
                    Object_v3.GetObjects();
                    bsDictionary.DataSource = TeltaRexData.Objects;
                    break;
                case ECodeDataType.Organizations:
                    Organization_v3.GetOrganizations();
                    bsDictionary.DataSource = TeltaRexData.Organizations;
                    break;
                case ECodeDataType.Partners:
                    Partner_v3.GetAll();
                    bsDictionary.DataSource = TeltaRexData.Partners;
                    break;
                case ECodeDataType.Goods:
                    // For goods, quantities for ObjectID are fetched before goods are loaded with
                    // PriceGroupID.
                    GoodStore.GetQuantities_v2(ObjectID);
                    TeltaRexData.LoadGoods(PriceGroupID);
                    bsDictionary.DataSource = TeltaRexData.Goods;
                    break;
                case ECodeDataType.Tables:
                    Table.GetTables_v2();
                    bsDictionary.DataSource = TeltaRexData.Tables;
                    break;
                case ECodeDataType.Equipment:
                    Equipment.GetAll();
                    bsDictionary.DataSource = TeltaRexData.Equipment;
                    break;
                case ECodeDataType.Field:
                    break;
                case ECodeDataType.Invoice:
                    break;
                case ECodeDataType.Report:
                    break;

            }

            TextBoxSearch_v2();

            WaitPlease.Close();
        }

        /// <summary>
        /// Handlers are unhooked before items are cleared and DataSource is set to null, so these
        /// changes on a closing form do not raise the form's own handlers. Any exception is logged
        /// and not rethrown.
        /// </summary>
        private void FDictionary_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.cmsVisibleColumnDataGridView.Opening -= this.cmsVisibleColumnDataGridView_Opening;
                this.bsDictionary.CurrentItemChanged -= this.BsDictionary_PositionChanged;
                this.ktbSearch.TextChanged -= this.tbSearch_TextChanged;
                this.cmsVisibleColumnDataGridView.ItemClicked -= this.CmsVisibleColumnDataGridView_ItemClicked;
                this.cmsVisibleColumnDataGridView.Items.Clear();
                this.kbcGroups.RootItem.Items.Clear();
                this.tvDictionary.Nodes.Clear();
                this.cmsVisibleColumnDataGridView.Dispose();
                this.kbcGroups.RootItem.Dispose();
                // The sort is removed before the binding source is detached from its data.
                this.bsDictionary.RemoveSort();
                this.bsDictionary.DataSource = null;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FDictionary.FormClosed]");
            }

        }

        private void tsmiMassPriceChange_Click(object sender, EventArgs e)
        {
            using (FMassChangePrices fMassChangePrice = new FMassChangePrices())
            {
                fMassChangePrice.ShowDialog(this);
            }
        }

        private void bsaShowHide_Click(object sender, EventArgs e)
        {
            FilterBuilder_v2();
        }


        /// <summary>
        /// Copies the current cell's text to the clipboard. A null, empty or whitespace value
        /// copies nothing.
        /// </summary>
        private void tsmiCopyText_Click(object sender, EventArgs e)
        {
            string selectedText = dgwDictionary.CurrentCell.Value?.ToString() ?? string.Empty;
            if (string.IsNullOrWhiteSpace(selectedText)) return;
            Clipboard.SetText(selectedText);
        }
        /// <summary>
        /// Runs a web search for the current cell's value, passing OpenSearch a base address that
        /// ends in the query parameter.
        /// </summary>
        private void tsmiSearchYandex_Click(object sender, EventArgs e)
        {
            OpenSearch("https://ya.ru/search/?text=");
        }

        /// <summary>
        /// URL-encodes the current cell text, appends it to baseUrl and adds a from parameter, so
        /// "red box" becomes "red+box" after the base. UseShellExecute lets the shell open the
        /// address in the default browser, and a failure is logged.
        /// </summary>
        private void OpenSearch(string baseUrl)
        {
            string selectedText = dgwDictionary.CurrentCell.Value?.ToString() ?? string.Empty;
            if (string.IsNullOrWhiteSpace(selectedText))
            {
                MessageBox.Show("Выделите текст для поиска.", "Поиск", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                string encoded = System.Web.HttpUtility.UrlEncode(selectedText);
                string url = baseUrl + encoded;

                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = url + "&from=TeltaRex+UNO",
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Не удалось открыть браузер для поиска.");

            }
        }
        /// <summary>
        /// Each detail grid's double-click opens the record editor with a section name, here
        /// "PriceIn", while the sibling handlers pass "Properties", "Attributes" and "Quantity".
        /// </summary>
        private void dgwPrices_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            EditRecordDictionary("PriceIn");
        }

        private void dgvProperties_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            EditRecordDictionary("Properties");
        }

        private void dgwAttributes_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            EditRecordDictionary("Attributes");
        }
        private void dgwQuantities_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            EditRecordDictionary("Quantity");
        }

        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
