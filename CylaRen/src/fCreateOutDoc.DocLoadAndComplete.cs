/*
 * Moves data between the document model in doc and the form's controls, in both directions.
 * PreparingText fills the controls from the loaded document. It data-binds a few signer and number
 * fields, copies the rest by hand, and calls the GetData* helpers for each party. It then binds
 * the goods grid to listGoods. DocComplete goes the other way: once CheckAll passes, it writes
 * header fields and runs the *InfoComplete steps to rebuild each section from the controls, then
 * asks how to save. Dates travel as dd.MM.yyyy text both ways, and the document, baseDoc and
 * listGoods are shared by all the steps.
 */
using LormeVan.BusinesLogic;
using LormeVan.UI;
using CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace CylaRen
{
    public partial class fCreateOutDoc : Form
    {
        /// <summary>
        /// Expects doc to be loaded already. The four DataBindings.Add calls attach a new binding
        /// on each run, and WinForms throws if a property already has one, so a second call on the
        /// same form stops at the first binding and fills nothing.
        /// </summary>
        private void PreparingText()
        {
            // Any exception here, such as a missing signer or an empty goods table, ends the fill,
            // so every control after the failing step keeps its designer default; the error is
            // shown to the user.
            try
            {
                // Only the first signer is read and shown; any further entries in Подписант stay
                // in the model but never reach the controls.
                var signer = doc.Документ.Подписант[0];
                // Binding to the array binds to its current item, the first signer.
                // OnPropertyChanged pushes each change of the control back into the model at once.
                // SignerInfoComplete later casts SelectedIndex to the same enum, so the combo
                // items must follow the enum's value order from zero.
                cbSignerStatus.DataBindings.Add("SelectedIndex", doc.Документ.Подписант, "ТипПодпис", false, DataSourceUpdateMode.OnPropertyChanged);
                cbSignerArea.DataBindings.Add("SelectedIndex", doc.Документ.Подписант, "СпосПодтПолном", false, DataSourceUpdateMode.OnPropertyChanged);
                tbSignerFooting.DataBindings.Add("Text", doc.Документ.Подписант, "Должн", false, DataSourceUpdateMode.OnPropertyChanged);
                ktbDocNumber.DataBindings.Add("Text", doc.Документ.СвСчФакт, "НомерДок", false, DataSourceUpdateMode.OnPropertyChanged);
                // Takes the numeric value of Функция minus one, so a value of 1 selects the first
                // item and 2 the second; the combo items must follow that numbering.
                cbStatusUPD.SelectedIndex = System.Convert.ToInt32(doc.Документ.Функция) - 1;
                ktbSignerFam.Text = signer.ФИО.Фамилия;
                ktbSignerName.Text = signer.ФИО.Имя;
                ktbSignerSecondName.Text = signer.ФИО.Отчество;
                // ParseExact accepts only two-digit day and month separated by dots with a
                // four-digit year; any other text throws FormatException and ends the fill here.
                dtpDateDoc.Value = DateTime.ParseExact(doc.Документ.СвСчФакт.ДатаДок, "dd.MM.yyyy", CultureInfo.InvariantCulture);
                // Only the first payment document is shown, even when СвПРД holds more.
                if (doc.Документ.СвСчФакт.СвПРД != null && doc.Документ.СвСчФакт.СвПРД[0] != null)
                {
                    ktbPayDoc.Text = doc.Документ.СвСчФакт.СвПРД[0].НомерПРД;
                    dtpDatePayDoc.Value = DateTime.ParseExact(doc.Документ.СвСчФакт.СвПРД[0].ДатаПРД, "dd.MM.yyyy", CultureInfo.InvariantCulture);
                }
                // Only the first shipment document entry is shown; its number, name and date go to
                // the three shipment controls.
                if (doc.Документ.СвСчФакт.ДокПодтвОтгрНом != null && doc.Документ.СвСчФакт.ДокПодтвОтгрНом[0] != null)
                {
                    ktbDocShipmentNumber.Text = doc.Документ.СвСчФакт.ДокПодтвОтгрНом[0].РеквНомерДок;
                    ktbDocShipmentName.Text = doc.Документ.СвСчФакт.ДокПодтвОтгрНом[0].РеквНаимДок;
                    dtpDocShipmentDate.Value = DateTime.ParseExact(doc.Документ.СвСчФакт.ДокПодтвОтгрНом[0].РеквДатаДок, "dd.MM.yyyy", CultureInfo.InvariantCulture);
                    if (doc.Документ.СвСчФакт.СвПРД != null)
                    {
                        dtpDatePayDoc.Value = DateTime.ParseExact(doc.Документ.СвСчФакт.СвПРД[0].ДатаПРД, "dd.MM.yyyy", CultureInfo.InvariantCulture);
                    }
                }
                // ИдГосКон is copied only when ДопСвФХЖ1 exists, otherwise the text box keeps its
                // current value.
                if (doc.Документ.СвСчФакт.ДопСвФХЖ1 != null)
                {
                    ktbContractIdentity.Text = doc.Документ.СвСчФакт.ДопСвФХЖ1.ИдГосКон;
                }

                GetDataSender();
                GetDataShipper();
                // Index 3 is the fallback choice. The loop below replaces it with the item whose
                // text equals СодОпер exactly, so a value matching no item leaves index 3 selected
                // while the text box still shows the raw text.
                cbOperationContains.SelectedIndex = 3;
                tbOperationContains.Text = doc.Документ.СвПродПер?.СвПер?.СодОпер;
                foreach (object item in cbOperationContains.Items)
                {
                    if (item.ToString() == doc.Документ.СвПродПер?.СвПер?.СодОпер)
                    {
                        cbOperationContains.SelectedItem = item;
                        break;
                    }
                }
                tbTypeOperation.Text = doc.Документ.СвПродПер?.СвПер?.ВидОпер;
                // The picker's Checked flag records whether a transfer date exists;
                // ShipmentInfoComplete reads it to decide whether to write ДатаПер and whether to
                // rebuild the section at all.
                if (!string.IsNullOrWhiteSpace(doc.Документ.СвПродПер?.СвПер?.ДатаПер))
                {
                    dtpDateOperation.Value = DateTime.ParseExact(doc.Документ.СвПродПер.СвПер.ДатаПер, "dd.MM.yyyy", CultureInfo.InvariantCulture);
                    dtpDateOperation.Checked = true;
                }
                else
                {
                    dtpDateOperation.Checked = false;
                }
                // The base document reference is read only when Items holds at least one entry,
                // so a null or empty Items array leaves these fields as they are.
                if (doc.Документ.СвПродПер?.СвПер?.Items?.Length > 0 && doc.Документ.СвПродПер.СвПер.Items[0] != null)
                {
                    // Items[0] can hold something other than РеквДокТип, for example the
                    // БезДокОснПер value that ShipmentInfoComplete writes; in that case the base
                    // document fields are left untouched.
                    if (doc.Документ.СвПродПер?.СвПер?.Items[0] is Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.РеквДокТип rekv)
                    {
                        tbParentDocName.Text = rekv.РеквНаимДок;
                        tbParentDocNumber.Text = rekv.РеквНомерДок;
                        if (!string.IsNullOrWhiteSpace(rekv.РеквДатаДок))
                        {
                            dtpParentDocDate.Value = DateTime.ParseExact(rekv.РеквДатаДок, "dd.MM.yyyy", CultureInfo.InvariantCulture);
                            dtpParentDocDate.Checked = true;
                        }
                        else
                        {
                            dtpParentDocDate.Checked = false;
                        }
                    }
                }
                // The releasing person is either a worker of the seller (РабОргПрод) or an ИнЛицо,
                // which in turn holds either ПредОргПер or ФЛПер. A null ФИО in any branch throws
                // and ends the fill.
                if (doc.Документ.СвПродПер?.СвПер?.СвЛицПер != null)
                {
                    if (doc.Документ.СвПродПер.СвПер.СвЛицПер.Item is Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументСвПродПерСвПерСвЛицПерРабОргПрод ip
                        && ip != null)
                    {
                        tbReleasingPost.Text = ip.Должность;
                        tbReleasingFam.Text = ip.ФИО.Фамилия;
                        tbReleasingName.Text = ip.ФИО.Имя;
                        tbReleasingSecondName.Text = ip.ФИО.Отчество;
                    }
                    else if (doc.Документ.СвПродПер.СвПер.СвЛицПер.Item is Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументСвПродПерСвПерСвЛицПерИнЛицо iop)
                    {
                        if (iop.Item is Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументСвПродПерСвПерСвЛицПерИнЛицоПредОргПер predP
                            && predP != null)
                        {
                            tbReleasingPost.Text = predP.Должность;
                            tbReleasingFam.Text = predP.ФИО.Фамилия;
                            tbReleasingName.Text = predP.ФИО.Имя;
                            tbReleasingSecondName.Text = predP.ФИО.Отчество;
                        }
                        else if (iop.Item is Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументСвПродПерСвПерСвЛицПерИнЛицоФЛПер flp
                            && flp != null)
                        {
                            // ФЛПер carries no post, so the post box is cleared.
                            // ShipmentInfoComplete writes the person back only when a post is
                            // present, and always as РабОргПрод.
                            tbReleasingPost.Text = string.Empty;
                            tbReleasingFam.Text = flp.ФИО.Фамилия;
                            tbReleasingName.Text = flp.ФИО.Имя;
                            tbReleasingSecondName.Text = flp.ФИО.Отчество;
                        }
                    }
                }
                // Buyer and consignee are filled after the shipment block, so an exception above
                // leaves them at their defaults too.
                GetDataBuyer();
                GetDataConsigne();

                // The grid is bound to listGoods, and GoodsInfoComplete later reads listGoods back
                // into the document. The grid's rows therefore decide what is saved, not the
                // loaded СведТов array. A null СведТов makes ToList throw here.
                listGoods = new TeltaRexBindingList<ФайлДокументТаблСчФактСведТов>(doc.Документ.ТаблСчФакт.СведТов.ToList());
                dgvGoods.DataSource = listGoods;

                LabelSum();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs after every binding pass of dgvGoods and numbers each row header with the good's
        /// НомСтр. Rows whose bound item is null or of another type, such as the grid's new-row
        /// placeholder, keep an empty header.
        /// </summary>
        private void dgvGoods_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dgvGoods.Rows)
            {
                if (row.DataBoundItem != null)
                {
                    if (row.DataBoundItem is ФайлДокументТаблСчФактСведТов good)
                    {
                        row.HeaderCell.Value = good.НомСтр.ToString();
                    }
                }
            }
            dgvGoods.RowHeadersDefaultCellStyle.BackColor = Color.DarkGray;
            dgvGoods.RowHeadersDefaultCellStyle.ForeColor = Color.White;
        }
        /// <summary>
        /// Reads only the first ГрузОт entry. The ОнЖе marker just ticks chbShipper and returns, so
        /// the shipper fields keep whatever they held. A participant without ИдСв leaves every
        /// field, the address included, unset.
        /// </summary>
        private void GetDataShipper()
        {
            if (doc.Документ.СвСчФакт.ГрузОт != null)
            {
                if (doc.Документ.СвСчФакт.ГрузОт[0].Item is ФайлДокументСвСчФактГрузОтОнЖе)
                {
                    chbShipper.Checked = true;
                    return;
                }
                if (doc.Документ.СвСчФакт.ГрузОт[0].Item is УчастникТип oData && oData.ИдСв != null)
                {
                    if (oData.ИдСв.Item is Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП svip && svip != null)
                    {
                        // The full name joins surname, name and patronymic with single spaces, so
                        // a null patronymic leaves a trailing space.
                        ktbShipperFullName.Text = svip.ФИО.Фамилия + " " + svip.ФИО.Имя + " " + svip.ФИО.Отчество;

                        mdtbhShipperName.Text = svip.ФИО.Имя;
                        mdtbhShipperFam.Text = svip.ФИО.Фамилия;
                        mdtbhShipperSecondName.Text = svip.ФИО.Отчество;

                        tbShipperINN.Text = svip.ИННФЛ;
                        // An individual entrepreneur has no КПП, so the box is cleared, mirroring
                        // how the legal-entity branch clears the three name parts.
                        tbShipperKPP.Text = string.Empty;
                    }
                    else if (oData.ИдСв.Item is Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч luch && luch != null)
                    {
                        ktbShipperFullName.Text = luch.НаимОрг;

                        mdtbhShipperName.Text = string.Empty;
                        mdtbhShipperFam.Text = string.Empty;
                        mdtbhShipperSecondName.Text = string.Empty;

                        tbShipperINN.Text = luch.ИННЮЛ;
                        tbShipperKPP.Text = luch.КПП;
                    }
                    // A structured address goes through GetAddress with the key "Shipper". A text
                    // address is shown as stored when it starts with "643"; otherwise КодСтр and a
                    // space are put in front, so КодСтр "100" and text "A" give "100 A". A null
                    // Адрес throws here.
                    if (oData.Адрес.Item is Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип adrRf && adrRf != null)
                    {
                        tbShipperAddress.Text = GetAddress(adrRf, tlpInfoSender, "Shipper");
                    }
                    else if (oData.Адрес.Item is Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип adrInf && adrInf != null)
                    {
                        if (adrInf.АдрТекст.StartsWith("643"))
                        {
                            tbShipperAddress.Text = adrInf.АдрТекст ?? "";
                        }
                        else
                        {
                            tbShipperAddress.Text = adrInf.КодСтр + " " + adrInf.АдрТекст;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills the seller fields from the first СвПрод entry, the same way GetDataShipper fills
        /// the shipper; a null or empty СвПрод throws on the index and ends PreparingText.
        /// </summary>
        private void GetDataSender()
        {
            if (doc.Документ.СвСчФакт.СвПрод[0] != null && doc.Документ.СвСчФакт.СвПрод[0].ИдСв != null)
            {
                if (doc.Документ.СвСчФакт.СвПрод[0].ИдСв.Item is Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП ip && ip != null)
                {
                    ktbSenderFullName.Text = ip.ФИО.Фамилия + " " + ip.ФИО.Имя + " " + ip.ФИО.Отчество;

                    mdtbhSenderName.Text = ip.ФИО.Имя;
                    mdtbhSenderFam.Text = ip.ФИО.Фамилия;
                    mdtbhSenderSecondName.Text = ip.ФИО.Отчество;

                    tbSenderINN.Text = ip.ИННФЛ;
                    tbSenderKPP.Text = string.Empty;
                }
                else if (doc.Документ.СвСчФакт.СвПрод[0].ИдСв.Item is Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч luch && luch!= null)
                {
                    ktbSenderFullName.Text = luch.НаимОрг;

                    mdtbhSenderName.Text = string.Empty;
                    mdtbhSenderFam.Text = string.Empty;
                    mdtbhSenderSecondName.Text = string.Empty;

                    tbSenderINN.Text = luch.ИННЮЛ;
                    tbSenderKPP.Text = luch.КПП;
                }
                if (doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item is Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип adrRf
                    && adrRf != null)
                {
                    // Same address rules as the shipper, but with the key "Sender" for GetAddress.
                    tbSenderAddress.Text = GetAddress(adrRf, tlpInfoSender, "Sender");
                }
                else if (doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item is Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип adrInf
                    && adrInf != null)
                {
                    if (adrInf.АдрТекст.StartsWith("643"))
                    {
                        tbSenderAddress.Text = adrInf.АдрТекст ?? "";
                    }
                    else
                    {
                        tbSenderAddress.Text = adrInf.КодСтр + " " + adrInf.АдрТекст;
                    }
                }
            }
            // The EDO id comes from baseDoc rather than from doc, and a blank value leaves the
            // text box unchanged.
            if (!string.IsNullOrWhiteSpace(baseDoc.EdoID_Sender))
            {
                tbSenderEDO.Text = baseDoc.EdoID_Sender;
            }
        }
        /// <summary>
        /// Replaces the whole goods table with the current contents of listGoods, so any other
        /// field of the old ТаблСчФакт is dropped.
        /// </summary>
        private void GoodsInfoComplete()
        {
            doc.Документ.ТаблСчФакт = new ФайлДокументТаблСчФакт();
            doc.Документ.ТаблСчФакт.СведТов = listGoods.ToArray();

            doc.Документ.ТаблСчФакт.ВсегоОпл = new ФайлДокументТаблСчФактВсегоОпл();
            // XmlSerializer writes a value-type member only when its matching *Specified flag is
            // true, so without these lines the two totals would be missing from the output.
            doc.Документ.ТаблСчФакт.ВсегоОпл.СтТовБезНДСВсегоSpecified = true;
            doc.Документ.ТаблСчФакт.ВсегоОпл.СтТовУчНалВсегоSpecified = true;
            // Each total is the sum of its line values rounded to two places: lines of 60.004 and
            // 40.004 give 100.01.
            doc.Документ.ТаблСчФакт.ВсегоОпл.СтТовУчНалВсего = Math.Round(listGoods.Sum(x => x.СтТовУчНал), 2);
            doc.Документ.ТаблСчФакт.ВсегоОпл.СтТовБезНДСВсего = Math.Round(listGoods.Sum(x => x.СтТовБезНДС), 2);
            doc.Документ.ТаблСчФакт.ВсегоОпл.СумНалВсего = new СумНДСТип();
            // Equal totals mean no tax, so the безНДС marker is stored instead of a zero amount.
            // Otherwise the tax is the difference: 120.00 with tax and 100.00 without gives 20.00.
            if (doc.Документ.ТаблСчФакт.ВсегоОпл.СтТовУчНалВсего == doc.Документ.ТаблСчФакт.ВсегоОпл.СтТовБезНДСВсего)
            {
                doc.Документ.ТаблСчФакт.ВсегоОпл.СумНалВсего.Item = СумНДСТипБезНДС.безНДС;
            }
            else
            {
                doc.Документ.ТаблСчФакт.ВсегоОпл.СумНалВсего.Item = Math.Round(doc.Документ.ТаблСчФакт.ВсегоОпл.СтТовУчНалВсего - doc.Документ.ТаблСчФакт.ВсегоОпл.СтТовБезНДСВсего, 2);
            }
        }

        /// <summary>
        /// The section is rebuilt only when at least one of the two dates is checked. Otherwise the
        /// СвПродПер loaded from the file stays in the document unchanged, including any edits the
        /// user made to those controls.
        /// </summary>
        private void ShipmentInfoComplete()
        {
            if (dtpParentDocDate.Checked || dtpDateOperation.Checked)
            {
                doc.Документ.СвПродПер = new ФайлДокументСвПродПер();
                doc.Документ.СвПродПер.СвПер = new ФайлДокументСвПродПерСвПер();
                doc.Документ.СвПродПер.СвПер.СодОпер = tbOperationContains.Text;
                if (!string.IsNullOrWhiteSpace(tbTypeOperation.Text))
                {
                    doc.Документ.СвПродПер.СвПер.ВидОпер = tbTypeOperation.Text;
                }
                if (dtpDateOperation.Checked)
                {
                    doc.Документ.СвПродПер.СвПер.ДатаПер = dtpDateOperation.Value.ToString("dd.MM.yyyy");
                }
                if (!string.IsNullOrWhiteSpace(tbParentDocName.Text))
                {
                    // СвПер was created just above, so Items is always null here and a fresh
                    // РеквДокТип is always made.
                    if (doc.Документ.СвПродПер.СвПер.Items == null)
                    {
                        doc.Документ.СвПродПер.СвПер.Items = new object[] { new РеквДокТип() };
                    }
                    if (!string.IsNullOrWhiteSpace(tbParentDocName.Text))
                    {
                        ((РеквДокТип)doc.Документ.СвПродПер.СвПер.Items[0]).РеквНаимДок = tbParentDocName.Text;
                    }
                    else
                    {
                        ((РеквДокТип)doc.Документ.СвПродПер.СвПер.Items[0]).РеквНаимДок = "УПД";
                    }

                    // A blank base document number falls back to the document's own number from
                    // ktbDocNumber.
                    if (!string.IsNullOrWhiteSpace(tbParentDocNumber.Text))
                    {
                        ((РеквДокТип)doc.Документ.СвПродПер.СвПер.Items[0]).РеквНомерДок = tbParentDocNumber.Text;
                    }
                    else
                    {
                        ((РеквДокТип)doc.Документ.СвПродПер.СвПер.Items[0]).РеквНомерДок = ktbDocNumber.Text;
                    }

                    ((РеквДокТип)doc.Документ.СвПродПер.СвПер.Items[0]).РеквДатаДок = dtpParentDocDate.Value.ToString("dd.MM.yyyy");
                }
                else
                {
                    // With no base document name, Items holds the БезДокОснПер value instead of a
                    // reference, and PreparingText skips it on the next load.
                    doc.Документ.СвПродПер.СвПер.Items = new object[] { ФайлДокументСвПродПерСвПерБезДокОснПер.Item1 };
                    doc.Документ.СвПродПер.СвПер.Items[0] = ФайлДокументСвПродПерСвПерБезДокОснПер.Item1;
                }

                // The releasing person is written only when a post is given, and always as
                // РабОргПрод. A person with no post, as loaded from ФЛПер, is dropped from the
                // document.
                if (!string.IsNullOrWhiteSpace(tbReleasingPost.Text))
                {
                    doc.Документ.СвПродПер.СвПер.СвЛицПер = new ФайлДокументСвПродПерСвПерСвЛицПер();
                    doc.Документ.СвПродПер.СвПер.СвЛицПер.Item = new ФайлДокументСвПродПерСвПерСвЛицПерРабОргПрод();
                    var prod = (ФайлДокументСвПродПерСвПерСвЛицПерРабОргПрод)doc.Документ.СвПродПер.СвПер.СвЛицПер.Item;

                    prod.Должность = tbReleasingPost.Text;
                    prod.ФИО = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФИОТип();
                    prod.ФИО.Фамилия = tbReleasingFam.Text;
                    prod.ФИО.Имя = tbReleasingName.Text;

                    if (!string.IsNullOrWhiteSpace(tbReleasingSecondName.Text))
                    {
                        prod.ФИО.Отчество = tbReleasingSecondName.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Creates a one-element signer array when none exists, then overwrites the first signer
        /// from the controls. It replaces ФИО with a new object, so a patronymic left blank is
        /// omitted rather than saved as empty text.
        /// </summary>
        private void SignerInfoComplete()
        {
            if (doc.Документ.Подписант == null)
            {
                doc.Документ.Подписант = new ФайлДокументПодписант[] { new ФайлДокументПодписант() };
            }
            // The casts turn the combo index straight into the enum value, so index 0 becomes the
            // enum member whose value is 0.
            doc.Документ.Подписант[0].СпосПодтПолном = (ФайлДокументПодписантСпосПодтПолном)cbSignerArea.SelectedIndex;
            doc.Документ.Подписант[0].ТипПодпис = (ФайлДокументПодписантТипПодпис)cbSignerStatus.SelectedIndex;
            doc.Документ.Подписант[0].Должн = tbSignerFooting.Text;
            doc.Документ.Подписант[0].ФИО = new ФИОТип() { Имя = ktbSignerName.Text, Фамилия = ktbSignerFam.Text };

            if (!string.IsNullOrWhiteSpace(ktbSignerSecondName.Text))
            {
                doc.Документ.Подписант[0].ФИО.Отчество = ktbSignerSecondName.Text;
            }
        }

        /// <summary>
        /// Nothing changes unless CheckAll returns true. Header fields are written first, and the
        /// sections after them in a fixed order, with goods last. If the user later picks Cancel,
        /// doc has already been rebuilt but nothing is saved.
        /// </summary>
        private void DocComplete()
        {
            if (CheckAll())
            {
                doc.Документ.СвСчФакт.НомерДок = ktbDocNumber.Text;
                doc.Документ.СвСчФакт.ДатаДок = dtpDateDoc.Value.ToString("dd.MM.yyyy");
                doc.Документ.СвСчФакт.ДенИзм = new ФайлДокументСвСчФактДенИзм() { КодОКВ = "643", НаимОКВ = "Российский рубль" };
                // Date and time come from the local clock at the moment of saving, and the time
                // uses dots, so half past two in the afternoon is written as 14.30.00.
                doc.Документ.ДатаИнфПр = DateTime.Now.ToString("dd.MM.yyyy");
                doc.Документ.ВремИнфПр = DateTime.Now.ToString("HH.mm.ss");
                // The name here is whatever ktbSenderFullName holds, which GetDataSender built
                // from the seller's ФИО or НаимОрг.
                doc.Документ.НаимЭконСубСост = ktbSenderFullName.Text;

                DocInfoComplete();
                SenderInfoComplete();
                ShipperInfoComplete();
                ShipmentInfoComplete();
                SignerInfoComplete();
                BuyerInfoComplete();
                ConsigneInfoComplete();
                GoodsInfoComplete();

                // Only when DocNumberBaseOp is 0 is the user asked. Yes runs SaveBaseWithOp, No
                // runs SaveBaseWithoutOp, and Cancel returns without saving. Any other value goes
                // straight to SaveBaseWithoutOp.
                if (baseDoc.DocNumberBaseOp == 0)
                {
                    var result = MessageExtra.ShowQuestion(this, "Выберите действие",
                        "Хотите сохранить операцию [Продажа]", "Да", "После нажатия будет выполнено сохранение операции в базу данных и сохранение документа УПД",
                        "Нет", "После нажатия будет выполнено сохранение документа УПД в базу данных, но не будетвыполнено сохранение операции [Продажа]",
                        "Отмена", "Не будет выполнено никаких действий", "", "");
                    if (result == DialogResult.Cancel)
                        return;
                    else if (result == DialogResult.No)
                    {
                        SaveBaseWithoutOp();
                    }
                    else if (result == DialogResult.Yes)
                    {
                        SaveBaseWithOp();
                        return;
                    }
                }
                else
                {
                    SaveBaseWithoutOp();
                }
            }
        }
    }
}
