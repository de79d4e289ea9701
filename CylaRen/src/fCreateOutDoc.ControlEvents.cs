/*
 * Event handlers of the outgoing-document form, working on shared state: the goods list
 * `listGoods` bound to `dgvGoods`, `baseDoc.DocNumberBaseOp`, the VAT fields `vat` and `vatValue`,
 * and the totals label updated through `LabelSum`. Choosing a base sale operation copies its
 * number, date, buyer and goods into the form and locks the buyer and goods controls. Switching
 * navigator pages first checks the general document data, then calls a page-specific
 * `CheckDataInfo*` method found by reflection, and cancels the switch on failure. A right-click
 * menu on a goods row lets the user change the price or delete the row, but only while no base
 * operation is set.
 */
using Krypton.Navigator;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CylaRen
{
    public partial class fCreateOutDoc : Form
    {
        /// <summary>
        /// Выбор операции для УПД
        /// </summary>
        private void bsaSelectOperation_Click(object sender, EventArgs e)
        {
            // Only a No answer returns here, before anything on the form has changed.
            var dialogSelectOp = MessageExtra.ShowQuestion(this, "Выбрать операцию-основание?", "Вы действительно хотите выбрать ранее созданную операцию [Продажа]?", "Да", "После нажатия будет открыт менеджер документов для выбора операции [Продажа]. После выбора операции будет очищен набранный список товаров и заменён на товары из операции. В этом случае будет невозможно отредактировать партнера-покупателя и список товаров.");
            if (dialogSelectOp == DialogResult.No)
                return;

            // The manager opens in selection mode and gets the current object ID and the sale
            // operation type. Any result other than OK returns without changes.
            using (FDocuments Documents = new FDocuments(EDocOpen.Selected))
            {
                Documents.objectId = CurrentSettings_v2.EDOObject.ID;
                Documents.typeOperation = (int)ECodeOperationType.Sale;
                if (Documents.ShowDialog(this) != DialogResult.OK)
                    return;
                
                // A nonzero base operation number is what later makes `dgvGoods_CellMouseDown`
                // ignore right-clicks on goods rows.
                baseDoc.DocNumberBaseOp = Documents.selectedDocument.DocNumber;

                ktbDocNumber.Text = Documents.selectedDocument.DocNumber.ToString();
                dtpDateDoc.Value = Documents.selectedDocument.CreatedDateTime;

                // The buyer is looked up by ID in the loaded partner list, and the result is
                // passed on to `PartnerProperty.GetAll` and `SelectBuyer`.
                BuyerOrg = TeltaRexData.Partners.FirstOrDefault(x => x.ID == Documents.selectedDocument.Partner.ID);
                LormeVan.BusinesLogic.PartnerProperty.GetAll(BuyerOrg);
                SelectBuyer();
                // These controls are turned off so that the buyer and the goods stay those of the
                // chosen operation.
                bsaBuyerSelect.Enabled = ButtonEnabled.Container;
                mdtbhSearchGood.Enabled = false;
                cbBuyerOrg.Enabled = false;

                GetGoodsFromOp(Documents.selectedDocument);

            }
        }
        /// <summary>
        /// Перенос товаров из операции, выбранной для текущего УПД
        /// </summary>
        void GetGoodsFromOp(Document doc)
        {
            // The list is created and bound to the grid only on first use. Later calls clear and
            // refill the same bound list.
            if (listGoods == null)
            {
                listGoods = new TeltaRexBindingList<ФайлДокументТаблСчФактСведТов>();
                dgvGoods.DataSource = listGoods;
            }
            listGoods.Clear();
            foreach (Operation op in doc.Items)
            {
                // Line number = list size + 1. The list is cleared first, so the goods from the
                // operation replace any rows already present.
                Item tmpItem = new Item(op.Good);
                // The price and the cost including tax are rounded to two decimals. For example, a
                // price of 12.50 with a quantity of 4 gives a cost of 50.00.
                var TmpSpGood = new ФайлДокументТаблСчФактСведТов
                {
                    ЦенаТов = Math.Round(tmpItem.Good.PriceOut, 2),
                    КолТов = op.Quantity,
                    НаимТов = tmpItem.Good.DisplayName,
                    НомСтр = String.Format("{0}", listGoods.Count() + 1),
                    СтТовУчНал = Math.Round(tmpItem.Good.PriceOut * op.Quantity, 2),
                    ЦенаТовSpecified = true,
                    КолТовSpecified = true,
                    СтТовБезНДСSpecified = true,
                    СтТовУчНалSpecified = true
                };

                // Each row carries one info entry with the identifier "ИД" and the good's ID as
                // its value, which ties the row back to its good.
                TmpSpGood.ИнфПолФХЖ2 = new ТекстИнфТип[1];
                TmpSpGood.ИнфПолФХЖ2[0] = new ТекстИнфТип();
                TmpSpGood.ИнфПолФХЖ2[0].Идентиф = "ИД";
                TmpSpGood.ИнфПолФХЖ2[0].Значен = tmpItem.Good.ID.ToString();

                // The unit is matched by either its full or its short name against `MeasureMain`.
                // If nothing matches, a fixed code and the name "шт." are used.
                Measure tmpMeasure = TeltaRexData.Measures.FirstOrDefault(x => x.Name == tmpItem.Good.MeasureMain || x.ShortName == tmpItem.Good.MeasureMain);
                if (tmpMeasure == null)
                {
                    TmpSpGood.ОКЕИ_Тов = "796";
                    TmpSpGood.НаимЕдИзм = "шт.";
                }
                else
                {
                    TmpSpGood.ОКЕИ_Тов = tmpMeasure.Code.ToString();
                    TmpSpGood.НаимЕдИзм = tmpMeasure.Name.ToString();
                }
                if (TmpSpGood.ДопСведТов == null)
                    TmpSpGood.ДопСведТов = new ФайлДокументТаблСчФактСведТовДопСведТов();

                // The additional unit name always keeps the raw `MeasureMain` text, whichever
                // measure was matched above.
                TmpSpGood.ДопСведТов.НаимЕдИзм = tmpItem.Good.MeasureMain;

                // When the form-level `vat` is null, each good's own rate sets `vatValue` and the
                // tax code. Otherwise only the code comes from `vat`, and `vatValue` keeps
                // whatever value it already had.
                int taxID = 0;
                if (vat == null)
                {
                    vatValue = tmpItem.Good.VAT.VatValue;
                    taxID = tmpItem.Good.VAT.Code;
                }
                else
                {
                    taxID = vat.Code;
                }

                // Every row is marked as having no excise.
                TmpSpGood.НалСт = this.GetVatValue(taxID);
                TmpSpGood.Акциз = new СумАкцизТип();
                TmpSpGood.Акциз.Item = СумАкцизТипБезАкциз.безакциза;
                TmpSpGood.СумНал = new СумНДСТип();
                // With a zero rate, the tax amount becomes the without-VAT marker.
                if (vatValue == 0)
                {
                    TmpSpGood.СумНал.Item = (СумНДСТипБезНДС)((TmpSpGood.НалСт == ФайлДокументТаблСчФактСведТовНалСт.безНДС) ? 0 : 0);
                }
                else
                {
                    // The tax is the gross price minus the price divided by (1 + rate/100),
                    // multiplied by the quantity.
                    TmpSpGood.СумНал.Item = (tmpItem.Good.PriceOut - (tmpItem.Good.PriceOut / (1 + (vatValue / 100)))) * TmpSpGood.КолТов;
                }
                TmpSpGood.СтТовБезНДС = Math.Round((tmpItem.Good.PriceOut / (1 + (vatValue / 100))) * TmpSpGood.КолТов, 2);

                // Inserting at `Count` appends the row. Because rows are added one at a time, the
                // next row's line number sees the updated count.
                listGoods.Insert(listGoods.Count(), TmpSpGood);
            }
            // The totals label is refreshed once, after all rows have been added.
            LabelSum();
        }
        /// <summary>
        /// Раскрытие информации о покупателе
        /// </summary>
        private void bshgHideInfoDoc_Click(object sender, EventArgs e)
        {
            // The header group is expanded to a first layout row height of 185 and collapsed to
            // 35. The arrow points the way the next click will move it.
            if (khgInfoDoc.Collapsed)
            {
                khgInfoDoc.Collapsed = false;
                tlpMain.RowStyles[0].Height = 185;
                bshgHideInfoDoc.Type = PaletteButtonSpecStyle.ArrowUp;
            }
            else
            {
                khgInfoDoc.Collapsed = true;
                tlpMain.RowStyles[0].Height = 35;
                bshgHideInfoDoc.Type = PaletteButtonSpecStyle.ArrowDown;
            }
        }

        private void knMain_Selected(object sender, KryptonPageEventArgs e)
        {

        }

        /// <summary>
        /// Проверка и сохранение данных при смене страниц, методы называются с учетом имен страниц
        /// </summary>
        private void knMain_Selecting(object sender, KryptonPageCancelEventArgs e)
        {
            // Validation is skipped while the `isOpen` flag is set.
            if (isOpen) return;//чтобы не срабатывало при открытии

            // The general document data is checked on every page switch. A failure cancels the
            // switch and makes the reported control blink, if one was reported.
            if (!CheckDataInfoDoc(out Control ctrlError))
            {
                if (ctrlError != null)
                    BlinkControl(ctrlError);

                e.Cancel = true;
                return;
            }

            KryptonPage knpCurrentPage = ((KryptonNavigator)sender).SelectedPage;
            // The validator name comes from the currently selected page, with "kpInfo" removed.
            // For example, a page named kpInfoBuyer maps to CheckDataInfoBuyer.
            string methodName = "CheckDataInfo"+ knMain.SelectedPage.Name.Replace("kpInfo","");

            // The validator must be a private instance method returning bool with one out Control
            // parameter. Reflection writes that out value back into `parameters[0]`, where it is
            // read after `Invoke`.
            MethodInfo mi = GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance);
            if (mi != null)
            {
                ctrlError = null;
                object[] parameters = new object[] { ctrlError };
                if (!(bool)mi.Invoke(this, parameters))//вызов метода с именем страницы
                {
                    ctrlError = (Control)parameters[0];
                    BlinkControl(ctrlError);
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // If no validator is found, only a warning is logged, and the page switch goes
                // ahead.
                AppLogs.MessageLog($"Метод с именем {methodName} не найден, продолжение невозможно", ELogStatus.Warning);
                return;
            }


        }
        /// <summary>
        /// Кнопка отмены
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // When the form is shown with `ShowDialog`, setting `DialogResult` closes it.
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Нажатие правой кнопакой на строку с товарами
        /// список view содержит строку для отображения, списко listGoods содержит данные для refresh
        /// </summary>
        private void dgvGoods_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Rows that came from a base operation cannot be repriced or deleted.
            if (baseDoc.DocNumberBaseOp != 0)
                return;

            if (e.Button != MouseButtons.Right)
                return;
            // Clicks on header cells report negative indexes, so they are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // Uses the row under the cursor.
            DataGridViewRow row = dgvGoods.Rows[e.RowIndex];

            if (row == null)
                return;

            // Only rows bound to a document goods item get the menu.
            ФайлДокументТаблСчФактСведТов goodTmp = row.DataBoundItem == null ? null : (row.DataBoundItem as ФайлДокументТаблСчФактСведТов);
            if (goodTmp == null)
                return;

            ToolStripMenuItem changePrice = new ToolStripMenuItem("Изменить цену");
            // The handler captures `goodTmp`, so the edit applies to the row that was
            // right-clicked even if the selection changes later.
            changePrice.Click += new EventHandler((s, args) =>
            {
                using (FCheckPrice ChPrice = new FCheckPrice(goodTmp.ЦенаТов))
                {
                    ChPrice.ShowDialog(this);
                    // A `NewValue` of zero keeps the existing price.
                    decimal newPrice = ChPrice.NewValue == 0 ? goodTmp.ЦенаТов : ChPrice.NewValue;
                    goodTmp.ЦенаТов = Math.Round(newPrice, 2);
                    goodTmp.СтТовУчНал = Math.Round(newPrice * goodTmp.КолТов, 2);
                    goodTmp.ЦенаТовSpecified = true;
                    goodTmp.КолТовSpecified = true;
                    goodTmp.СтТовБезНДСSpecified = true;
                    goodTmp.СтТовУчНалSpecified = true;

                    // For the without-VAT rate, or an enum value of 0, the cost without VAT equals
                    // the gross cost and the tax amount is set to the without-VAT marker.
                    if (goodTmp.НалСт == ФайлДокументТаблСчФактСведТовНалСт.безНДС || (int)goodTmp.НалСт == 0)
                    {
                        goodTmp.СтТовБезНДС = Math.Round(newPrice * goodTmp.КолТов, 2);
                        goodTmp.СумНал.Item = (СумНДСТипБезНДС)((goodTmp.НалСт == ФайлДокументТаблСчФактСведТовНалСт.безНДС) ? 0 : 0);
                    }
                    else
                    {
                        int tmpNds = 0;
                        // Each rate, including the combined ones, reduces to a whole percentage. A
                        // rate not listed here leaves 0, which makes the tax amount 0.
                        switch (goodTmp.НалСт)
                        {
                            case ФайлДокументТаблСчФактСведТовНалСт.Item10:
                                tmpNds = 10;
                                break;
                            case ФайлДокументТаблСчФактСведТовНалСт.Item7:
                                tmpNds = 7;
                                break;
                            case ФайлДокументТаблСчФактСведТовНалСт.Item5:
                                tmpNds = 5;
                                break;
                            case ФайлДокументТаблСчФактСведТовНалСт.Item20:
                                tmpNds = 20;
                                break;
                            // The combined rate values give divisors 1.10, 1.05, 1.07 and 1.20.
                            // For example, 10/110 gives price/1.10.
                            case ФайлДокументТаблСчФактСведТовНалСт.Item10110:
                                tmpNds = 10;
                                break;
                            case ФайлДокументТаблСчФактСведТовНалСт.Item5105:
                                tmpNds = 5;
                                break;
                            case ФайлДокументТаблСчФактСведТовНалСт.Item7107:
                                tmpNds = 7;
                                break;
                            case ФайлДокументТаблСчФактСведТовНалСт.Item20120:
                                tmpNds = 20;
                                break;
                        }
                        // Example: a new price of 110, a quantity of 3 and a rate of 10 give
                        // 110/1.10 = 100, so the tax is (110 − 100) × 3 = 30.00 and the cost
                        // without VAT is 300.00.
                        goodTmp.СумНал.Item = Math.Round((newPrice - (newPrice / (tmpNds / 100m + 1))) * goodTmp.КолТов, 2);
                        goodTmp.СтТовБезНДС = Math.Round((newPrice / (tmpNds / 100m + 1)) * goodTmp.КолТов, 2);
                    }

                    LabelSum();
                }
            });

            ToolStripMenuItem deleteRow = new ToolStripMenuItem("Удалить строку");
            deleteRow.Click += new EventHandler((s, args) =>
            {
                // The grid is unbound and rebound so that it redisplays the list without the
                // removed row.
                listGoods.Remove(goodTmp);
                dgvGoods.DataSource = null;
                dgvGoods.DataSource = listGoods;
                dgvGoods.Refresh();
                LabelSum();
            });

            // A new menu is built on each right-click and shown at the cursor, converted to grid
            // coordinates.
            ContextMenuStrip cms = new ContextMenuStrip();
            cms.Items.Add(changePrice);
            cms.Items.Add(deleteRow);

            Point point = dgvGoods.PointToClient(Control.MousePosition);
            cms.Show(dgvGoods, point);
        }
        /// <summary>
        /// Игнорируем ошибки грида
        /// </summary>
        private void dgvGoods_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        /// <summary>
        /// Смена кода функции
        /// </summary>
        private void cbStatusUPD_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The function value is one-based against the combo index, so index 0 gives function
            // 1. The date pickers are only ever switched on here: an unchecked one becomes checked
            // for indexes 0 and 1, and a checked one stays checked.
            doc.Документ.Функция = (ФайлДокументФункция)(cbStatusUPD.SelectedIndex + 1);
            if (!dtpDateOperation.Checked)
                dtpDateOperation.Checked = cbStatusUPD.SelectedIndex == 0 || cbStatusUPD.SelectedIndex == 1;
            if (!dtpParentDocDate.Checked)
                dtpParentDocDate.Checked = cbStatusUPD.SelectedIndex == 0 || cbStatusUPD.SelectedIndex == 1;
        }

        #region Components
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only when `disposing` is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Components
    }
}
