/*
 * Runs the outgoing-document form as a step-by-step wizard. Each page's input is checked before
 * the next page opens, and the final goods page finishes the document. The recurring fields can be
 * saved as a template tied to the buyer and later loaded back into the controls. Goods reach the
 * list in three ways: a floating quick-search grid built on first use, a code lookup through
 * Good_v3.Find, or the modal FDictionary dialog. Every chosen item goes through SelectGood_v2, and
 * LabelSum recalculates the totals from listGoods.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Dadata.Model;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CylaRen
{
    public partial class fCreateOutDoc : Form
    {
        /// <summary>
        /// Moves forward one page in the fixed order: sender, shipment, signer, recipient, goods.
        /// The shared document check runs first on every page, so a failure there blocks navigation
        /// from any page.
        /// </summary>
        private void NextTab()
        {
            // The switch matches on page names as strings. A page whose name matches no case falls
            // through and nothing happens.
            string tab = knMain.SelectedPage.Name;
            // A failed check may return a null control. Nothing blinks in that case, but the move
            // is still cancelled.
            if (!CheckDataInfoDoc(out Control control))
            {
                if (control != null)
                    BlinkControl(control);
                return;
            }

            switch (tab)
            {
                case "kpInfoSender":
                    {
                        if (!CheckDataInfoSender(out control))
                        {
                            if (control != null)
                                BlinkControl(control);
                            return;
                        }
                        knMain.SelectedPage = kpInfoShipment;
                        break;
                    }
                case "kpInfoShipment":
                    {

                        if (!CheckDataInfoShipment(out control))
                        {
                            if (control != null)
                                BlinkControl(control);
                            return;
                        }
                        knMain.SelectedPage = kpInfoSigner;
                        break;
                    }
                case "kpInfoSigner":
                    {
                        if (!CheckDataInfoSigner(out control))
                        {
                            if (control != null)
                                BlinkControl(control);
                            return;
                        }
                        knMain.SelectedPage = kpInfoRecipient;
                        break;
                    }
                case "kpInfoRecipient":
                    {
                        if (!CheckDataInfoRecipient(out control))
                        {
                            if (control != null)
                                BlinkControl(control);
                            return;
                        }
                        knMain.SelectedPage = kpInfoGoods;
                        break;
                    }
                case "kpInfoGoods":
                    {
                        // Unlike the other pages, a failed goods check returns without blinking
                        // any control.
                        if (!CheckDataInfoGoods(out control))
                            return;
                        // The last page does not switch to another page; it completes the document
                        // instead.
                        DocComplete();
                        break;
                    }
            }

        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            NextTab();
        }

        /// <summary>
        /// Templates are keyed by the buyer, so saving needs a selected buyer with a nonzero ID. A
        /// false result from Save is shown as a warning.
        /// </summary>
        private void btnSaveTemplate_Click(object sender, EventArgs e)
        {
            if (BuyerOrg == null || BuyerOrg.ID == 0)
            {
                LormeVan.UI.MessageExtra.ShowWarning(this, "Внимание!", "Сначала выберите покупателя", "Шаблон привязан к покупателю");
                return;
            }
            if (!CaptureUpdTemplate().Save())
            {
                LormeVan.UI.MessageExtra.ShowWarning(this, "Внимание!", "Не удалось сохранить шаблон", "Подробности в лог-файле");
                return;
            }
            LormeVan.UI.MessageExtra.Show(this, "Шаблон УПД", "Шаблон сохранён для покупателя", BuyerOrg.DisplayName);
        }

        /// <summary>
        /// Looks up the template by the current buyer's ID. Number, date and goods stay as they are
        /// because ApplyUpdTemplate never assigns them.
        /// </summary>
        private void btnLoadTemplate_Click(object sender, EventArgs e)
        {
            if (BuyerOrg == null || BuyerOrg.ID == 0)
            {
                LormeVan.UI.MessageExtra.ShowWarning(this, "Внимание!", "Сначала выберите покупателя", "Шаблон привязан к покупателю");
                return;
            }
            if (!UpdTemplate.TryLoad(BuyerOrg.ID, out var template))
            {
                LormeVan.UI.MessageExtra.ShowWarning(this, "Внимание!", "Шаблон для этого покупателя не найден", "Сохраните шаблон после заполнения постоянных полей");
                return;
            }
            ApplyUpdTemplate(template);
            LormeVan.UI.MessageExtra.Show(this, "Шаблон УПД", "Шаблон загружен", "Номер и дата УПД не изменены, товары не затронуты");
        }

        /// <summary>
        /// Takes a snapshot of the current control values. A missing organization is stored as ID
        /// 0, which ApplyUpdTemplate skips because it only restores IDs above zero. Combo boxes are
        /// stored by SelectedIndex, so an empty selection is saved as -1, and a restored value
        /// means the item at the same position in the list.
        /// </summary>
        private UpdTemplate CaptureUpdTemplate()
        {
            return new UpdTemplate
            {
                BuyerOrgID = BuyerOrg?.ID ?? 0,
                SenderOrgID = SenderOrg?.ID ?? 0,
                ShipperOrgID = ShipperOrg?.ID ?? 0,
                ConsigneOrgID = ConsigneOrg?.ID ?? 0,
                ShipperSameAsSender = chbShipper.Checked,
                StatusUPD = cbStatusUPD.SelectedIndex,
                DocShipmentName = ktbDocShipmentName.Text,
                ContractIdentity = ktbContractIdentity.Text,
                BuyerEDO = tbBuyerEDO.Text,
                SenderEDO = tbSenderEDO.Text,
                SenderOrgType = cbSenderOrg.SelectedIndex,
                BuyerOrgType = cbBuyerOrg.SelectedIndex,
                ShipperOrgType = cbShipperOrg.SelectedIndex,
                ConsigneOrgType = cbConsigneOrg.SelectedIndex,
                SenderAddress = tbSenderAddress.Text,
                BuyerAddress = tbBuyerAddress.Text,
                ShipperAddress = tbShipperAddress.Text,
                ConsigneAddress = tbConsigneAddress.Text,
                OperationContainsIndex = cbOperationContains.SelectedIndex,
                OperationContains = tbOperationContains.Text,
                TypeOperation = tbTypeOperation.Text,
                ParentDocName = tbParentDocName.Text,
                ParentDocNumber = tbParentDocNumber.Text,
                ReleasingPost = tbReleasingPost.Text,
                ReleasingFam = tbReleasingFam.Text,
                ReleasingName = tbReleasingName.Text,
                ReleasingSecondName = tbReleasingSecondName.Text,
                SignerArea = cbSignerArea.SelectedIndex,
                SignerStatus = cbSignerStatus.SelectedIndex,
                SignerFooting = tbSignerFooting.Text,
                SignerOrg = cbSignerOrg.SelectedIndex,
                SignerPost = tbSignerPost.Text,
                SignerINN = tbSignerINN.Text,
                SignerFam = ktbSignerFam.Text,
                SignerName = ktbSignerName.Text,
                SignerSecondName = ktbSignerSecondName.Text,
                RegistrationCert = tbRegistrationCert.Text,
                CompanyName = tbCompanyName.Text
            };
        }

        /// <summary>
        /// Restores the organizations first, then the text and combo fields. Because the Select
        /// calls run before the field assignments, the template's values overwrite whatever those
        /// calls left in the controls. BuyerOrgID is not read here, so the current buyer stays
        /// selected.
        /// </summary>
        private void ApplyUpdTemplate(UpdTemplate template)
        {
            if (template == null)
                return;

            // The sender is looked up in Organizations, while the shipper and consignee are looked
            // up in Partners. An ID no longer found in those lists leaves the current selection
            // unchanged.
            if (template.SenderOrgID > 0)
            {
                var org = TeltaRexData.Organizations.FirstOrDefault(x => x.ID == template.SenderOrgID);
                if (org != null)
                {
                    SenderOrg = org;
                    SelectOrganization();
                }
            }

            // Setting the checkbox raises CheckedChanged when the value changes, which shows or
            // hides the shipper controls. The shipper organization is restored only when it
            // differs from the sender.
            chbShipper.Checked = template.ShipperSameAsSender;
            if (!template.ShipperSameAsSender && template.ShipperOrgID > 0)
            {
                var org = TeltaRexData.Partners.FirstOrDefault(x => x.ID == template.ShipperOrgID);
                if (org != null)
                {
                    ShipperOrg = org;
                    SelectShipper();
                }
            }

            if (template.ConsigneOrgID > 0)
            {
                var org = TeltaRexData.Partners.FirstOrDefault(x => x.ID == template.ConsigneOrgID);
                if (org != null)
                {
                    ConsigneOrg = org;
                    SelectConsigne();
                }
            }

            SetComboIndex(cbStatusUPD, template.StatusUPD);
            // The document function is the combo index plus one: index 0 gives enum value 1, and
            // index 2 gives 3. If SetComboIndex skipped the template value, the combo's previous
            // index is what gets applied here.
            if (cbStatusUPD.SelectedIndex >= 0)
                doc.Документ.Функция = (CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументФункция)(cbStatusUPD.SelectedIndex + 1);

            // Fields set with a null fallback are cleared when the template has no value. The EDO
            // IDs and addresses below are overwritten only by non-blank template text, so existing
            // entries survive.
            ktbDocShipmentName.Text = template.DocShipmentName ?? string.Empty;
            ktbContractIdentity.Text = template.ContractIdentity ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(template.SenderEDO))
                tbSenderEDO.Text = template.SenderEDO;
            if (!string.IsNullOrWhiteSpace(template.BuyerEDO))
                tbBuyerEDO.Text = template.BuyerEDO;

            SetComboIndex(cbSenderOrg, template.SenderOrgType);
            SetComboIndex(cbBuyerOrg, template.BuyerOrgType);
            SetComboIndex(cbShipperOrg, template.ShipperOrgType);
            SetComboIndex(cbConsigneOrg, template.ConsigneOrgType);

            if (!string.IsNullOrWhiteSpace(template.SenderAddress))
                tbSenderAddress.Text = template.SenderAddress;
            if (!string.IsNullOrWhiteSpace(template.BuyerAddress))
                tbBuyerAddress.Text = template.BuyerAddress;
            if (!string.IsNullOrWhiteSpace(template.ShipperAddress))
                tbShipperAddress.Text = template.ShipperAddress;
            if (!string.IsNullOrWhiteSpace(template.ConsigneAddress))
                tbConsigneAddress.Text = template.ConsigneAddress;

            SetComboIndex(cbOperationContains, template.OperationContainsIndex);
            tbOperationContains.Text = template.OperationContains ?? string.Empty;
            tbTypeOperation.Text = template.TypeOperation ?? string.Empty;
            tbParentDocName.Text = template.ParentDocName ?? string.Empty;
            tbParentDocNumber.Text = template.ParentDocNumber ?? string.Empty;

            tbReleasingPost.Text = template.ReleasingPost ?? string.Empty;
            tbReleasingFam.Text = template.ReleasingFam ?? string.Empty;
            tbReleasingName.Text = template.ReleasingName ?? string.Empty;
            tbReleasingSecondName.Text = template.ReleasingSecondName ?? string.Empty;

            SetComboIndex(cbSignerArea, template.SignerArea);
            SetComboIndex(cbSignerStatus, template.SignerStatus);
            tbSignerFooting.Text = template.SignerFooting ?? string.Empty;
            SetComboIndex(cbSignerOrg, template.SignerOrg);
            tbSignerPost.Text = template.SignerPost ?? string.Empty;
            tbSignerINN.Text = template.SignerINN ?? string.Empty;
            ktbSignerFam.Text = template.SignerFam ?? string.Empty;
            ktbSignerName.Text = template.SignerName ?? string.Empty;
            ktbSignerSecondName.Text = template.SignerSecondName ?? string.Empty;
            tbRegistrationCert.Text = template.RegistrationCert ?? string.Empty;
            tbCompanyName.Text = template.CompanyName ?? string.Empty;
        }

        /// <summary>
        /// Ignores a null combo and any out-of-range index, including the -1 saved from an empty
        /// selection, so the combo keeps its current choice. For example, with three items, index 3
        /// is skipped and index 2 is selected.
        /// </summary>
        private static void SetComboIndex(ComboBox combo, int index)
        {
            if (combo == null)
                return;
            if (index < 0 || index >= combo.Items.Count)
                return;
            combo.SelectedIndex = index;
        }

        private void krb_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When checked, the shipper is the sender, so all shipper-specific inputs are hidden.
        /// Unchecking shows them again.
        /// </summary>
        private void chbShipper_CheckedChanged(object sender, System.EventArgs e)
        {
            bool showShipperFields = !chbShipper.Checked;
            cbShipperOrg.Visible = showShipperFields;
            kgbShipperAddress.Visible = showShipperFields;
            kgbShipperFIO.Visible = showShipperFields;
            ktbShipperFullName.Visible = showShipperFields;
            tbShipperINN.Visible = showShipperFields;
            tbShipperKPP.Visible = showShipperFields;
        }

        /// <summary>
        /// Shows a drop-down grid of goods matching the search box text, placed over the box. The
        /// panel and grid are built on the first call and reused afterwards. The search box narrows
        /// by 54 px while the panel is shown and widens by the same amount when it is hidden.
        /// Exceptions are logged as critical and not rethrown.
        /// </summary>
        private void CreateFastSearchWithList()
        {
            try
            {
                DataGridView dgvSearchData;

                // Sets the maximum panel height, 5 px less than the goods grid.
                int heightPanel = dgvGoods.Height - 5;

                //простая реализация
                #region простая реализация
                if (fastPanelSearch != null)
                {
                    // Shrinks the box only when the panel was hidden, because a visible panel has
                    // already taken the 54 px. Without this, each keystroke would narrow it again;
                    // for example, 300 becomes 246 once, not 192.
                    if (!fastPanelSearch.Visible)
                    {
                        mdtbhSearchGood.Width = mdtbhSearchGood.Width - 54;
                    }

                    fastPanelSearch.Width = mdtbhSearchGood.Width;
                    fastPanelSearch.Visible = true;

                    // Converts the search box position to screen coordinates and subtracts the
                    // form's location plus small offsets. This places the panel in the form's own
                    // coordinates over the box.
                    fastPanelSearch.Location = new Point(
                        tlpInfoGoods.PointToScreen(mdtbhSearchGood.Location).X - Location.X - 8,
                        tlpInfoGoods.PointToScreen(mdtbhSearchGood.Location).Y - Location.Y - 10
                    );

                    // Finds the reused grid by the name it was given when it was created.
                    dgvSearchData = (DataGridView)fastPanelSearch.Controls["dgvSearchData"];
                }
                else
                {
                    mdtbhSearchGood.Width = mdtbhSearchGood.Width - 54;

                    fastPanelSearch = new Panel
                    {
                        BackColor = Color.Transparent,
                        Width = mdtbhSearchGood.Width,
                        BorderStyle = BorderStyle.FixedSingle,
                        Location = new Point(
                        tlpInfoGoods.PointToScreen(mdtbhSearchGood.Location).X - Location.X - 8,
                        tlpInfoGoods.PointToScreen(mdtbhSearchGood.Location).Y - Location.Y - 10
                    ),
                        Visible = true
                    };

                    dgvSearchData = new DataGridView
                    {
                        Name = "dgvSearchData",
                        AutoGenerateColumns = false,
                        AllowUserToOrderColumns = false,
                        AllowUserToResizeColumns = false,
                        AllowUserToResizeRows = false,
                        AllowUserToAddRows = false,
                        AllowUserToDeleteRows = false,
                        Dock = DockStyle.Fill,
                        BorderStyle = BorderStyle.None,
                        RowHeadersVisible = false,
                        ColumnHeadersVisible = false,
                        SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                        BackgroundColor = Color.FromArgb(64, 64, 64),
                        ReadOnly = true
                    };

                    // Removing the handler before adding it prevents a duplicate subscription. On
                    // a freshly created grid, the removal does nothing.
                    dgvSearchData.CellMouseDoubleClick -= DgvSearchData_CellMouseDoubleClick;
                    dgvSearchData.CellMouseDoubleClick += DgvSearchData_CellMouseDoubleClick;

                    int heightHeader = 12;

                    // Row height is the pixel height of the goods grid's header font plus 12. The
                    // same font is then used for the rows.
                    int heightRow = GlobalCommon.GetSizeFontPixel(dgvSearchData, dgvGoods.ColumnHeadersDefaultCellStyle.Font);

                    dgvSearchData.RowTemplate.Height = heightRow + heightHeader;

                    dgvSearchData.RowTemplate.DefaultCellStyle.Font = dgvGoods.ColumnHeadersDefaultCellStyle.Font;
                    dgvSearchData.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(64, 64, 64);

                    // The columns bind through DataPropertyName to Item's Article, SpecialName,
                    // PriceOut and Quantity. With AutoGenerateColumns off, only these four appear.
                    var colID = new DataGridViewTextBoxColumn
                    {
                        Name = "colSearchItemArticle",
                        DataPropertyName = "Article",
                        DisplayIndex = 0,
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells
                    };
                    dgvSearchData.Columns.Add(colID);

                    var colName = new DataGridViewTextBoxColumn
                    {
                        Name = "colSearchItemName",
                        DataPropertyName = "SpecialName",
                        DisplayIndex = 1,
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                    };
                    dgvSearchData.Columns.Add(colName);

                    var colPrice = new DataGridViewTextBoxColumn
                    {
                        Name = "colSearchItemPrice",
                        DataPropertyName = "PriceOut",
                        DisplayIndex = 2,
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells,
                        DefaultCellStyle =
                        {
                            Alignment = DataGridViewContentAlignment.MiddleRight,
                            Format = "C2"
                        },
                        MinimumWidth = 90
                    };
                    dgvSearchData.Columns.Add(colPrice);

                    var colQuantity = new DataGridViewTextBoxColumn
                    {
                        Name = "colSearchItemQuantity",
                        DataPropertyName = "Quantity",
                        DisplayIndex = 3,
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells,
                        DefaultCellStyle =
                        {
                            Alignment = DataGridViewContentAlignment.MiddleRight,
                            Format = "F3"
                        },
                        MinimumWidth = 90
                    };
                    dgvSearchData.Columns.Add(colQuantity);

                    fastPanelSearch.Controls.Add(dgvSearchData);

                    // The panel is added to the form itself and brought to the front, so it
                    // overlays the table layout holding the search box.
                    Controls.Add(fastPanelSearch);
                    fastPanelSearch.BringToFront();
                }
                #endregion

                // Matching ignores case because both the query and each good's DisplayName and
                // Code are lowercased before Contains.
                var textSearch = mdtbhSearchGood.Text.ToLower();

                // Blank text hides the panel and gives the search box back its 54 px. This also
                // happens right after the code above made the panel visible.
                if (String.IsNullOrWhiteSpace(textSearch))
                {
                    mdtbhSearchGood.Width = mdtbhSearchGood.Width + 54;
                    fastPanelSearch.Visible = false;
                    return;
                }

                // Goods with Hidden status are excluded. The first 100 matches in source order are
                // kept and then sorted by DisplayName.
                List<Good_v3> goods = CurrentSettings_v2.FastSearchGoodFront == 2
                    //в диалоге создания документа лимит 100, нет смысла возвращать ВСЕ товары, таких запросов должно быть мало, в любом случае будут вызываться события кнопок вверх, вниз и Esc
                    ? TeltaRexData.Goods.Where(g => g.Status != (int)EDictionaryStatus.Hidden && (g.DisplayName.ToLower().Contains(textSearch) || g.Code.ToLower().Contains(textSearch))).Take(100).OrderBy(g => g.DisplayName).ToList()
                    : TeltaRexData.Goods.Where(g => g.Status != (int)EDictionaryStatus.Hidden &&
                        (g.DisplayName.ToLower().Contains(textSearch) || g.Code.ToLower().Contains(textSearch)))
                    .Take(100)
                    .OrderBy(g => g.DisplayName).ToList();

                // With no matches, the panel is hidden and the box width restored, the same as for
                // blank text.
                if (goods.Count == 0)
                {
                    mdtbhSearchGood.Width = mdtbhSearchGood.Width + 54;
                    fastPanelSearch.Visible = false;
                    return;
                }

                // Panel height is rows times row height plus 5, capped at heightPanel. For
                // example, with rows of 28 px, 4 goods give 117, while 20 goods (560) are capped
                // at a heightPanel of 300.
                if ((goods.Count * dgvSearchData.RowTemplate.Height) >= heightPanel)
                {
                    fastPanelSearch.Height = heightPanel;
                }
                else
                {
                    fastPanelSearch.Height = (goods.Count * dgvSearchData.RowTemplate.Height) + 5;
                }

                // A new BindingSource on each search replaces the previous result rows instead of
                // adding to them.
                var bsGoods = new BindingSource();

                bsGoods.DataSource = new BindingList<Item>();

                dgvSearchData.DataSource = bsGoods;

                bool hideQuantity = Configuration_v2.GetBool("HideRealQuantity", false);

                foreach (var good in goods)
                {
                    GoodStore goodStore = null;

                    // Stock comes from the first store record for the good, or 0 when the good has
                    // none.
                    goodStore = TeltaRexData.Store.FirstOrDefault(s => s.GoodID == good.ID);

                    decimal Quantity = goodStore == null ? 0 : goodStore.Quantity;

                    var i = new Item(good);

                    i.PriceOut = good.PriceOut;

                    i.Quantity = Quantity;

                    i.SpecialName = good.DisplayName;

                    bsGoods.Add(i);
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Name.CreateFastSearchWithList]", ELogStatus.Critical);
            }
        }

        /// <summary>
        /// A double click is routed to the click handler. The event args are passed as null because
        /// that handler does not read them.
        /// </summary>
        private void DgvSearchData_CellMouseDoubleClick(object sender,
            DataGridViewCellMouseEventArgs e)
        {
            LbSearchData_Click(sender, null);
        }

        /// <summary>
        /// Adds the grid's current row through SelectGood_v2 and then refreshes the totals.
        /// SpecialName, price and quantity are cleared first, so the values shown in the drop-down
        /// are not passed on.
        /// </summary>
        private void LbSearchData_Click(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            // Without a bound source there is nothing to add, so focus goes back to the search
            // box.
            if (dgv == null || dgv.DataSource == null)
            {
                mdtbhSearchGood.Focus();
                return;
            }

            Item item = (Item)((BindingSource)dgv.DataSource).Current;
            item.SpecialName = string.Empty;
            item.PriceOut = 0;
            item.Quantity = 0;
            SelectGood_v2(item, string.Empty);

            LabelSum();
        }

        /// <summary>
        /// Recomputes the three total labels from listGoods with two decimals. The tax total sums
        /// only rows whose СумНал.Item is a decimal; for example, rows with 20.00 and 5.50 plus one
        /// non-decimal row give 25.50. If no row holds a decimal, the label shows the no-VAT text
        /// instead.
        /// </summary>
        private void LabelSum()
        {
            lblTotalNotVat.Text = String.Format("{0:F2}", listGoods.Sum(X => X.СтТовБезНДС));

            if (listGoods.Any(x => x.СумНал.Item is decimal))
                lblTotalVat.Text = String.Format("{0:F2}", listGoods.Where(x => x.СумНал.Item is decimal).Sum(X => (decimal)X.СумНал.Item));
            else
                lblTotalVat.Text = "БЕЗ НДС";

            lblTotal.Text = String.Format("{0:F2}", listGoods.Sum(X => X.СтТовУчНал));
        }

        /// <summary>
        /// Blank text opens the unfiltered dictionary. A successful Find either adds the item
        /// directly or, when the item has IsOpenDictionary set, opens the dictionary filtered by
        /// the text. A failed Find opens the unfiltered dictionary.
        /// </summary>
        private bool SearchGood_v2(string textSearch)
        {
            if (String.IsNullOrWhiteSpace(textSearch))
                return OpenDictionaryGoods_v2();

            Item item;

            //По штучно-весовому коду
            if (Good_v3.Find(opData, out item, textSearch))
            {
                if (item.IsOpenDictionary)
                    return OpenDictionaryGoods_v2(textSearch);
                else
                    SelectGood_v2(item, textSearch);

                return true;
            }

            return OpenDictionaryGoods_v2();
        }

        /// <summary>
        /// Unlike SearchGood_v2, this never opens a dialog. It returns false when nothing is found
        /// or the item needs the dictionary, leaving the caller to decide what to do next.
        /// </summary>
        private bool SearchGood_v3(string textSearch)
        {
            Item item;

            //По штучно-весовому коду
            if (Good_v3.Find(opData, out item, textSearch))
            {
                if (item.IsOpenDictionary)
                    return false;

                SelectGood_v2(item, textSearch);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens the goods dictionary as a modal dialog configured from opData's price group,
        /// object and operation type. On OK, it adds the rows in bsSelect, or falls back to
        /// selectedItems when bsSelect is empty. It returns true only when OK was pressed and at
        /// least one item was passed to SelectGood_v2.
        /// </summary>
        private bool OpenDictionaryGoods_v2(
            string filter = "",
            bool isFilterQuantity = false,
            string specialFilter = "",
            bool isOpenAnalogs = true)
        {
            int selectedRecordId = 0;
            FDictionary fd = new FDictionary(filter, specialFilter, true)
            {
                TypeData = (int)ECodeDataType.Goods,
                PriceGroupID = opData.PriceGroupID,
                TypeChange = (int)TypesChanges.multiply,
                ObjectID = opData.Object.ID,
                TypeOperation = opData.TypeOperation,
                IsFilterQuantity = isFilterQuantity,
                selectedRecordId = selectedRecordId,
                isOpenFront = true
            };

            try
            {
                // Keeps the dialog above other windows while it is open.
                fd.TopMost = true;

                if (fd.ShowDialog(this) == DialogResult.OK)
                {
                    if (fd.bsSelect.Count > 0)
                    {
                        foreach (Item item in fd.bsSelect)
                        {
                            SelectGood_v2(item, filter, isOpenAnalogs);
                        }
                    }
                    else
                    {
                        if (fd.selectedItems == null || fd.selectedItems.Count == 0)
                        {
                            return false;
                        }

                        // Each selected entry is cast to Good_v3. An entry of another
                        // IDictionary_v2 type would throw InvalidCastException here.
                        foreach (IDictionary_v2 goodID in fd.selectedItems)
                        {
                            Item item = new Item((Good_v3)goodID);
                            SelectGood_v2(item, filter, isOpenAnalogs);
                        }
                    }

                    return true;
                }

                return false;
            }
            finally
            {
                // The dialog is disposed on every path, including an early false return or an
                // exception thrown from SelectGood_v2.
                if (fd != null)
                    fd.Dispose();
            }
        }
    }
}
