/*
 * Builds the goods table and the party blocks of an outgoing document form. Goods picked by
 * search, scan or a file of marks become rows of listGoods, which is bound to dgvGoods; the
 * sender, shipper and buyer come from dictionary dialogs. SelectGood_v2 merges repeat picks of one
 * good into a single row, keyed by the good ID stored in ИнфПолФХЖ2[0], and recomputes that row's
 * totals and VAT. The vat and vatValue fields are shared: SelectOrganization sets them from the
 * sender's VAT group, and SelectGood_v2 uses each good's own rate while vat is null. Choosing the
 * sender before adding goods therefore changes the rates that rows get.
 */
using ZalvaLio;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using BarcodeInput_v2 = LormeVan.DeviceManager.BarcodeInput_v2;
using LormeVan.UI;
using CylaRen.Models;
using CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml.Serialization;

namespace CylaRen
{
    public partial class fCreateOutDoc : Form
    {
        /// <summary>
        /// Adds one good to the table or increases its existing row, then clears the search box and
        /// refreshes the sum label. The quantity is 1 for a marked good and comes from a dialog for
        /// an unmarked one.
        /// </summary>
        private async void SelectGood_v2(Item item, string textSearch = "", bool isOpenAnalogs = true)
        {
            // The list is created on first use and bound to the grid once, so later inserts and
            // edits show up in dgvGoods.
            if (listGoods == null)
            {
                listGoods = new TeltaRexBindingList<ФайлДокументТаблСчФактСведТов>();
                dgvGoods.DataSource = listGoods;
            }
            decimal quantity = 1;
            // A good that needs a mark but has none opens the mark dialog. Cancelling it returns
            // before anything is added. A good that already carries a mark skips both dialogs and
            // keeps quantity 1.
            if (item.IsRequiredMark && item.Mark == null)
            {
                using (FMarks f = new FMarks(item.Good))
                {
                    // The dialog is shown inside the scope returned by EnterDeliveryScope for f.
                    // The scope is disposed as soon as the dialog closes.
                    using (BarcodeInput_v2.BarcodeInput_v2.EnterDeliveryScope(f))
                    {
                        if (f.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }

                    // If the dialog returns OK without a mark, the good is still added, but with
                    // no mark attached.
                    if (f.itemMark != null)
                    {
                        // Builds a new ItemMark tied to the good's ID from the dialog's mark type,
                        // value and short value.
                        item.Mark = new ItemMark(item.Good.ID, f.itemMark.MarkCodeType, f.itemMark.Value)
                        {
                            ShortValue = f.itemMark.ShortValue
                        };
                    }
                }

            }
            else if (!item.IsRequiredMark)
            {

                // The return value is not checked. CheckQuantity sets quantity to 0 when its
                // dialog is not confirmed, so in that case the row gets or gains 0.
                CheckQuantity(out quantity, item.Good.DisplayName, item.Good);
            }

            // Rows are matched by the good ID that the new-row branch writes into
            // ИнфПолФХЖ2[0].Значен. As a result, each good ID has at most one row.
            var findGood = listGoods.FirstOrDefault(x => x.ИнфПолФХЖ2?[0]?.Значен == item.Good.ID.ToString());
            if (findGood != null)
            {
                // Accumulates quantity on the existing row, and the total is recomputed from the
                // new count. For example, a row with 3 units plus 2 more becomes 5, and the total
                // becomes PriceOut × 5 rounded to 2 places.
                findGood.КолТов += quantity;
                findGood.СтТовУчНал = Math.Round(item.Good.PriceOut * findGood.КолТов, 2);
                findGood.ЦенаТовSpecified = true;
                findGood.КолТовSpecified = true;
                findGood.СтТовБезНДСSpecified = true;
                findGood.СтТовУчНалSpecified = true;

                if (item.Mark != null)
                {
                    // Only the part of the mark before the first GS separator is stored. A value
                    // "A<GS>B" keeps "A", and a value with no separator is kept whole.
                    char splitChar = MarkProduction.GS;
                    string[] value = item.Mark.Value.Split(splitChar);
                    var firstElement = value.Length > 0 ? value[0] : string.Empty;

                    if (!string.IsNullOrWhiteSpace(firstElement))
                    {

                        ФайлДокументТаблСчФактСведТовДопСведТовНомСредИдентТов newItemMark = new ФайлДокументТаблСчФактСведТовДопСведТовНомСредИдентТов();
                        newItemMark.Items = new string[] { firstElement };
                        // A one-element choice array goes with the single item string.
                        newItemMark.ItemsElementName = new ItemsChoiceType[1];

                        // A row first created from an unmarked good has no ДопСведТов.НомСредИдентТов
                        // array yet, so an empty one is used in its place.
                        var markList = (findGood.ДопСведТов.НомСредИдентТов ?? new ФайлДокументТаблСчФактСведТовДопСведТовНомСредИдентТов[0]).ToList();
                        markList.Add(newItemMark);
                        // The new mark is appended after the marks the row already holds, so a row
                        // gets one identifier per scanned unit.
                        findGood.ДопСведТов.НомСредИдентТов = markList.ToArray();
                    }
                }

                int vatCode = 0;

                // With no VAT group from the sender, the shared vatValue field is overwritten with
                // this good's rate. Otherwise the code comes from vat, and vatValue keeps the
                // value SelectOrganization set.
                if (vat == null)
                {
                    vatValue = item.Good.VAT.VatValue;
                    vatCode = item.Good.VAT.Code;
                }
                else
                {
                    vatCode = vat.Code;
                }

                // Excise is always set to the "no excise" choice, and the VAT sum object is
                // rebuilt on each merge.
                findGood.НалСт = GetVatValue(vatCode);
                findGood.Акциз = new СумАкцизТип();
                findGood.Акциз.Item = СумАкцизТипБезАкциз.безакциза;
                findGood.СумНал = new СумНДСТип();

                // A zero rate takes a separate path for the VAT sum item, while other rates
                // compute it below.
                if (vatValue == 0)
                {
                    findGood.СумНал.Item = (СумНДСТипБезНДС)(findGood.НалСт == ФайлДокументТаблСчФактСведТовНалСт.безНДС ? 0 : (decimal)0);
                }
                else
                {
                    // This is the VAT part of a VAT-inclusive price: price minus price/(1 +
                    // rate/100), multiplied by the row's full quantity and rounded to 2 places.
                    findGood.СумНал.Item = Math.Round((item.Good.PriceOut - (item.Good.PriceOut / (1 + (vatValue / 100)))) * findGood.КолТов, 2);
                }

                // The net amount is price/(1 + rate/100) times quantity. Together with the VAT sum
                // above, it splits the gross total for the row.
                findGood.СтТовБезНДС = Math.Round((item.Good.PriceOut / (1 + (vatValue / 100))) * findGood.КолТов, 2);
            }
            else
            {
                // The row number is one past the current count, so a table with 3 rows gives "4".
                // The price is rounded to 2 places.
                ФайлДокументТаблСчФактСведТов newGood = new ФайлДокументТаблСчФактСведТов()
                {
                    ЦенаТов = Math.Round(item.Good.PriceOut, 2),
                    КолТов = item.Quantity,
                    НаимТов = item.Good.DisplayName,
                    НомСтр = $"{listGoods.Count() + 1}",
                    СтТовУчНал = Math.Round(item.Good.PriceOut * item.Quantity, 2),
                    ЦенаТовSpecified = true,
                    КолТовSpecified = true,
                    СтТовБезНДСSpecified = true,
                    СтТовУчНалSpecified = true
                };

                // The unit is found by full or short name in the cached measures. When nothing
                // matches, a fixed code and "шт." are used.
                var measure = TeltaRexData.Measures.FirstOrDefault(x => x.Name == item.Good.MeasureMain || x.ShortName == item.Good.MeasureMain);
                if (measure == null)
                {
                    newGood.ОКЕИ_Тов = "796";
                    newGood.НаимЕдИзм = "шт.";
                }
                else
                {
                    newGood.ОКЕИ_Тов = measure.Code.ToString();
                    newGood.НаимЕдИзм = measure.Name.ToString();
                }


                if (newGood.ДопСведТов == null)
                {
                    newGood.ДопСведТов = new ФайлДокументТаблСчФактСведТовДопСведТов();
                }
                // The additional-info block always holds the good's raw main measure name, whether
                // or not the lookup matched.
                newGood.ДопСведТов.НаимЕдИзм = item.Good.MeasureMain;

                if (item.Mark != null)
                {
                    if (newGood.ДопСведТов == null)
                    {
                        newGood.ДопСведТов = new ФайлДокументТаблСчФактСведТовДопСведТов();
                    }

                    // The same GS split as in the merge branch applies: only the text before the
                    // first separator becomes the identifier.
                    char splitChar = MarkProduction.GS;
                    string[] value = item.Mark.Value.Split(splitChar);
                    var firstElement = value.Length > 0 ? value[0] : string.Empty;

                    if (!string.IsNullOrWhiteSpace(firstElement))
                    {

                        ФайлДокументТаблСчФактСведТовДопСведТовНомСредИдентТов newMark = new ФайлДокументТаблСчФактСведТовДопСведТовНомСредИдентТов();
                        newMark.Items = new string[] { firstElement };
                        newMark.ItemsElementName = new ItemsChoiceType[1];

                        if (newGood.ДопСведТов.НомСредИдентТов == null)
                        {
                            newGood.ДопСведТов.НомСредИдентТов = new ФайлДокументТаблСчФактСведТовДопСведТовНомСредИдентТов[] { newMark };
                        }
                        else
                        {
                            var markList = newGood.ДопСведТов.НомСредИдентТов.ToList();
                            markList.Add(newMark);
                            newGood.ДопСведТов.НомСредИдентТов = markList.ToArray();
                        }
                    }
                }
                // The good ID is stored under identifier "ИД". The merge lookup above depends on
                // this slot.
                newGood.ИнфПолФХЖ2 = new ТекстИнфТип[1];
                newGood.ИнфПолФХЖ2[0] = new ТекстИнфТип();
                newGood.ИнфПолФХЖ2[0].Идентиф = "ИД";
                newGood.ИнфПолФХЖ2[0].Значен = item.Good.ID.ToString();

                // These replace the quantity and total set from item.Quantity in the initializer
                // with the quantity decided at the top of the method.
                newGood.КолТов = quantity;
                newGood.СтТовУчНал = Math.Round(item.Good.PriceOut * quantity, 2);

                int vatCode = 0;

                // The VAT source follows the same rule as the merge branch and may overwrite the
                // shared vatValue.
                if (vat == null)
                {
                    vatValue = item.Good.VAT.VatValue;
                    vatCode = item.Good.VAT.Code;
                }
                else
                {
                    vatCode = vat.Code;
                }


                newGood.НалСт = GetVatValue(vatCode);

                newGood.Акциз = new СумАкцизТип();
                newGood.Акциз.Item = СумАкцизТипБезАкциз.безакциза;
                newGood.СумНал = new СумНДСТип();
                if (vatValue == 0)
                {
                    newGood.СумНал.Item = (СумНДСТипБезНДС)(newGood.НалСт == ФайлДокументТаблСчФактСведТовНалСт.безНДС ? 0 : (decimal)0);
                }
                else
                {

                    newGood.СумНал.Item = Math.Round((item.Good.PriceOut - (item.Good.PriceOut / (1 + (vatValue / 100)))) * newGood.КолТов, 2);
                }

                newGood.СтТовБезНДС = Math.Round((item.Good.PriceOut / (1 + (vatValue / 100))) * newGood.КолТов, 2);

                // Inserting at Count appends the row, and the binding list shows it in the grid.
                listGoods.Insert(listGoods.Count(), newGood);

            }
            // The search box is reset and focused so the next scan or search starts empty.
            // LabelSum then refreshes the totals.
            mdtbhSearchGood.Select(0, 0);
            mdtbhSearchGood.Focus();
            mdtbhSearchGood.Clear();
            LabelSum();
        }

        /// <summary>
        /// Maps a numeric VAT code to the document's tax-rate enum. Code 4 and any unlisted code
        /// both map to безНДС.
        /// </summary>
        private ФайлДокументТаблСчФактСведТовНалСт GetVatValue(int vatcode)
        {
            switch (vatcode)
            {
                case 1:
                    return ФайлДокументТаблСчФактСведТовНалСт.Item22;

                case 2:
                    return ФайлДокументТаблСчФактСведТовНалСт.Item10;

                case 3:
                    return ФайлДокументТаблСчФактСведТовНалСт.Item0;

                case 4:
                    return ФайлДокументТаблСчФактСведТовНалСт.безНДС;

                case 5:
                    return ФайлДокументТаблСчФактСведТовНалСт.Item22122;

                case 6:
                    return ФайлДокументТаблСчФактСведТовНалСт.Item10110;

                case 7:
                    return ФайлДокументТаблСчФактСведТовНалСт.Item5;

                case 8:
                    return ФайлДокументТаблСчФактСведТовНалСт.Item5105;

                case 9:
                    return ФайлДокументТаблСчФактСведТовНалСт.Item7;

                case 10:
                    return ФайлДокументТаблСчФактСведТовНалСт.Item7107;

                case 1020:
                    return ФайлДокументТаблСчФактСведТовНалСт.Item20;

                case 1120:
                    return ФайлДокументТаблСчФактСведТовНалСт.Item20120;

                default:
                    return ФайлДокументТаблСчФактСведТовНалСт.безНДС;
            }
        }
        /// <summary>
        /// Shows the price/quantity dialog in quantity mode for the given good. It returns true
        /// with the entered value on OK; otherwise it returns false and quantity stays 0.
        /// </summary>
        private bool CheckQuantity(out decimal quantity, string goodName = "", Good_v3 good = null)
        {
            quantity = default(decimal);

            using (FCheckPrice fqt = new FCheckPrice(ETypeEnterValue.Quantity, true, goodName, good))
            {
                if (fqt.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }

                quantity = fqt.NewValue;

                return true;
            }
        }
        /// <summary>
        /// Every text change rebuilds the fast-search results.
        /// </summary>
        private void mdtbhSearchGood_TextChanged(object sender, EventArgs e)
        {
            CreateFastSearchWithList();
        }


        /// <summary>
        /// On the goods page, Enter, Up and Down are handled here. On other pages, Enter only moves
        /// to the next tab.
        /// </summary>
        private void mdtbhSearchGood_KeyDown(object sender, KeyEventArgs e)
        {
            if (knMain.SelectedPage == kpInfoGoods)
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        // Enter does nothing while baseDoc.DocNumberBaseOp is non-zero.
                        if (baseDoc.DocNumberBaseOp != 0) return;

                        if (!string.IsNullOrWhiteSpace(mdtbhSearchGood.Text))
                        {
                            // When the fast-search grid is visible, Enter picks its current row
                            // through LbSearchData_Click and is marked handled. Otherwise the text
                            // goes to SearchGood_v2.
                            if (fastPanelSearch != null)
                            {
                                var dgSearchData = (DataGridView)fastPanelSearch.Controls["dgvSearchData"];
                                if (dgSearchData.Visible)
                                {
                                    e.Handled = true;
                                    LbSearchData_Click(dgSearchData, null);
                                    mdtbhSearchGood.Focus();
                                    return;
                                }
                                else
                                {
                                    SearchGood_v2(mdtbhSearchGood.Text);
                                }
                            }
                            else
                            {
                                SearchGood_v2(mdtbhSearchGood.Text);
                            }
                        }
                        else
                        {

                            // Empty text with Enter offers a choice. Yes loads marks from a file,
                            // Cancel calls SearchGood_v2 with the empty text, and any other result
                            // does nothing.
                            var showResult = MessageExtra.ShowQuestion(this, "Загрузить марки из файла?", "Выберите действие", "Загрузить.", "Загрузить файл с считанными марками.", "", "", "Открыть справочник товаров.", "Выбрать товар из справочника.", "", "");
                            if (showResult == DialogResult.Yes)
                            {
                                // The response handler is detached while the file is processed. It
                                // is reattached both when the file dialog is cancelled and after
                                // the loop.
                                opData.ChangeResponse -= OpData_ChangeResponse;

                                string[] seporator = new string[] { "\r", "\n", ";" };

                                OpenFileDialog fileDialog = new OpenFileDialog();
                                fileDialog.Filter = "txt файлы|*.txt|csv файлы|*.csv";
                                if (fileDialog.ShowDialog() != DialogResult.OK)
                                {
                                    opData.ChangeResponse += OpData_ChangeResponse;
                                    return;
                                }

                                using (StreamReader sr = new StreamReader(new FileStream(fileDialog.FileName, FileMode.Open)))
                                {
                                    // The separator array is reused to hold the file's codes. Text
                                    // "A;B\r\nC" yields A, B and C, with empty pieces dropped.
                                    seporator = sr.ReadToEnd().Split(seporator, StringSplitOptions.RemoveEmptyEntries);
                                }

                                int errorCount = 0;
                                var errorText = new System.Text.StringBuilder();

                                for (int i = 0; i < seporator.Length; i++)
                                {
                                    // Each code is passed to SearchGood_v3, and codes that return
                                    // false are gathered into one message. For example, 2 failures
                                    // out of 10 produce a single warning listing both, plus a log
                                    // entry.
                                    if (!SearchGood_v3(seporator[i]))
                                    {
                                        errorText.AppendLine($"Товар с маркой [{seporator[i]}] не найден или уже участвовал в операциях.");
                                        errorCount++;
                                    }
                                }

                                if (errorCount > 0)
                                {
                                    MessageExtra.ShowWarning_ExpandText(this, "Имеются ошибки при добавлении товаров.", "Не все товары из файла были добавлены в документ.", "", "", "Подробнее..", errorText.ToString() ?? "", true);
                                    AppLogs.MessageLog("Подгрузка марок из файла. Не все товары из файла были добавлены в документ.\n" + errorText.ToString());
                                }

                                opData.ChangeResponse += OpData_ChangeResponse;
                            }
                            else if (showResult == DialogResult.Cancel)
                            {
                                SearchGood_v2(mdtbhSearchGood.Text);
                            }
                        }
                        break;
                    case Keys.Up:

                        // Up and Down move the search grid's BindingSource only while both the
                        // panel and its grid are visible. The key is marked handled so the text
                        // box does not act on it.
                        if (fastPanelSearch != null)
                        {
                            if (fastPanelSearch.Visible)
                            {
                                var dgSearchData = (DataGridView)fastPanelSearch.Controls["dgvSearchData"];

                                if (dgSearchData.Visible)
                                {
                                    e.Handled = true;
                                    ((BindingSource)dgSearchData.DataSource).MovePrevious();
                                    return;
                                }
                            }
                        }

                        break;
                    case Keys.Down:
                        if (fastPanelSearch != null)
                        {
                            if (fastPanelSearch.Visible)
                            {
                                var dgSearchData = (DataGridView)fastPanelSearch.Controls["dgvSearchData"];

                                if (dgSearchData.Visible)
                                {
                                    e.Handled = true;
                                    ((BindingSource)dgSearchData.DataSource).MoveNext();
                                    return;
                                }
                            }
                        }

                        break;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        NextTab();
                        break;
                }

            }
        }
        /// <summary>
        /// Opens the organizations dictionary. Cancelling or selecting nothing leaves SenderOrg
        /// unchanged; otherwise the first selected item becomes the sender.
        /// </summary>
        private void OpenDictionaryOrganizations()
        {

            FDictionary f = new FDictionary()
            {
                TypeData = (int)ECodeDataType.Organizations,
                TypeChange = (int)ECodeDataType.Organizations
            };
            if (f.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            if (f.selectedItems == null || f.selectedItems.Count == 0)
            {
                return;
            }

            SenderOrg = (Organization_v3)f.selectedItems[0];

            SelectOrganization();

        }
        /// <summary>
        /// Fills the sender block from SenderOrg. Only the free-text address is copied, and the
        /// structured address fields are cleared.
        /// </summary>
        private void SelectOrganization()
        {
            ktbSenderFullName.Text = SenderOrg.DisplayName;
            // The display name is split into surname, name and patronymic, which are reused below
            // for the signer when the sender is an individual.
            var fio = FIO.Get(SenderOrg.DisplayName);
            mdtbhSenderFam.Text = fio.Surname;
            mdtbhSenderName.Text = fio.Name;
            mdtbhSenderSecondName.Text = fio.SecondName;

            tbSenderAddress.Text = SenderOrg.Address;
            mdtbhSenderCodeRegion.Text = string.Empty;
            mdtbhSenderIndex.Text = string.Empty;
            mdtbhSenderCity.Text = string.Empty;
            mdtbhSenderNasPunkt.Text = string.Empty;
            mdtbhSenderRaion.Text = string.Empty;
            mdtbhSenderStreet.Text = string.Empty;
            mdtbhSenderHouse.Text = string.Empty;
            mdtbhSenderKorpus.Text = string.Empty;
            mdtbhSenderAppartament.Text = string.Empty;
            tbSenderINN.Text = SenderOrg.IdentityNumber;
            tbSenderKPP.Text = SenderOrg.TaxNumber;

            // The EDO identifier comes from settings first. Only when that is blank are the
            // organization's properties loaded, and the one with TypeID 2 and code "ЭДО" is used.
            tbSenderEDO.Text = CurrentSettings_v2.EDOGuid;

            if (string.IsNullOrWhiteSpace(tbSenderEDO.Text))
            {
                OrganizationProperty.GetAll(SenderOrg);
                if (SenderOrg.Properties != null)
                {

                    var tempEDO = SenderOrg.Properties.FirstOrDefault(x => x.TypeID == 2 && x.Code == "ЭДО");

                    if (tempEDO != null)
                    {
                        tbSenderEDO.Text = tempEDO.Name;
                    }
                }
            }

            mdtbhSenderFam.ReadOnly = false;
            mdtbhSenderName.ReadOnly = false;
            mdtbhSenderSecondName.ReadOnly = false;
            // A non-empty KPP selects index 1 in the sender type box, and an empty one selects
            // index 0.
            if (!string.IsNullOrWhiteSpace(SenderOrg.TaxNumber))
            {
                cbSenderOrg.SelectedIndex = 1;
            }
            else
            {
                cbSenderOrg.SelectedIndex = 0;
            }
            // A non-zero VAT group fixes vat and vatValue for all goods added afterwards. Zero
            // leaves whatever vat was set before.
            if (SenderOrg.VatGroupID != 0)
            {
                vat = TeltaRexData.VATs.FirstOrDefault(x => x.ID == SenderOrg.VatGroupID);
                vatValue = vat.VatValue;
            }

            // The operation data gets the sender and the EDO object from settings.
            opData.Organization = SenderOrg;
            opData.Object = CurrentSettings_v2.EDOObject;

            // For index 0, the signer fields are filled from the sender's INN and name, with post
            // "ИП".
            if (cbSenderOrg.SelectedIndex == 0)
            {
                tbSignerINN.Text = SenderOrg.IdentityNumber;
                tbSignerPost.Text = "ИП";
                ktbSignerName.Text = fio.Name;
                ktbSignerFam.Text = fio.Surname;
                ktbSignerSecondName.Text = fio.SecondName;
            }

            // With exactly one organization in the cache, the shipper checkbox is set.
            if (TeltaRexData.Organizations.Count == 1)
            {
                chbShipper.Checked = true;
            }

        }
        private void bsSenderSelect_Click(object sender, EventArgs e)
        {
            OpenDictionaryOrganizations();
        }

        private void bsaShipperSelect_Click(object sender, EventArgs e)
        {
            // The partner is assigned even when null. SelectShipper then returns early, so the
            // shipper fields keep their previous values.
            OpenDictionaryPartners(out Partner_v3 partner);
            ShipperOrg = partner;

            SelectShipper();

        }

        /// <summary>
        /// Fills the shipper block. PrintName is preferred over DisplayName, the address parts are
        /// cleared, and the type box is chosen by whether a KPP is present.
        /// </summary>
        private void SelectShipper()
        {
            if (ShipperOrg == null) return;

            var fullName = string.IsNullOrWhiteSpace(ShipperOrg.PrintName) ? ShipperOrg.DisplayName : ShipperOrg.PrintName;
            ktbShipperFullName.Text = fullName;
            var fio = FIO.Get(fullName);
            mdtbhShipperFam.Text = fio.Surname;
            mdtbhShipperName.Text = fio.Name;
            mdtbhShipperSecondName.Text = fio.SecondName;

            tbShipperAddress.Text = ShipperOrg.Address;
            mdtbhShipperCodeRegion.Text = string.Empty;
            mdtbhShipperIndex.Text = string.Empty;
            mdtbhShipperCity.Text = string.Empty;
            mdtbhShipperNasPunkt.Text = string.Empty;
            mdtbhShipperRaion.Text = string.Empty;
            mdtbhShipperStreet.Text = string.Empty;
            mdtbhShipperHouse.Text = string.Empty;
            mdtbhShipperKorpus.Text = string.Empty;
            mdtbhShipperAppartament.Text = string.Empty;
            tbShipperINN.Text = ShipperOrg.IdentityNumber;
            tbShipperKPP.Text = ShipperOrg.TaxNumber;
            mdtbhShipperFam.ReadOnly = false;
            mdtbhShipperName.ReadOnly = false;
            mdtbhShipperSecondName.ReadOnly = false;
            if (!string.IsNullOrWhiteSpace(ShipperOrg.TaxNumber))
            {
                cbShipperOrg.SelectedIndex = 1;
            }
            else
            {
                cbShipperOrg.SelectedIndex = 0;
            }

        }

        private void bsaBuyerSelect_Click(object sender, EventArgs e)
        {
            // A null partner leaves the buyer and prices unchanged.
            OpenDictionaryPartners(out Partner_v3 partner);
            if (partner == null) return;

            // If the buyer's price group differs from the
            // object's, the user can reload goods priced for the buyer.
            if (partner.PriceGroupID != CurrentSettings_v2.EDOObject.PriceGroupID)
            {
                var constResultShow = MessageExtra.ShowQuestion(this,
                    "Подгрузка товаров",
                    "Подгрузить цены товаров по ценовой группе получателя?",
                    "Да",
                    "После нажатия будет выполнена загрузка товаров по ценовой группе получателя. Операция может занять некоторое время.",
                    "Нет",
                    "Цены товаров останутся по ценовой группе объекта.");

                if (constResultShow == DialogResult.Yes)
                {
                    // Goods are reloaded for the buyer's price group only when the user confirms.
                    TeltaRexData.LoadGoods(partner.PriceGroupID);
                }
            }

            // The partner's properties are loaded before it becomes BuyerOrg and SelectBuyer fills
            // the buyer fields.
            PartnerProperty.GetAll(partner);
            BuyerOrg = partner;

            SelectBuyer();
        }

    }
}
