/*
 * Turns form input into parts of a shared invoice model `doc`, whose types come from
 * Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR, and turns catalogue items into priced operation rows.
 * GetRowOp reads an Item, the organization's VAT group in opData and the VAT list in TeltaRexData,
 * and returns a new Operation with prices, VAT figures and a line total. CheckAll runs the per-tab
 * validators in a fixed order and stops at the first failing one. The *InfoComplete methods each
 * write one branch under doc.Документ.СвСчФакт, so they need that object to exist first, and among
 * themselves they can run in any order.
 */
using LormeVan.BusinesLogic;
using CylaRen.Models;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;

namespace CylaRen
{
    public partial class fCreateOutDoc : Form { 
        /// <summary>
        /// Builds a fresh Operation for one Item without changing the item. Names, measure and
        /// quantity come from the item first and fall back to its Good. Prices are copied twice,
        /// once into the fields meant for editing and once into the NotEdit fields. VAT groups
        /// start from the good and may be replaced by the organization's group.
        /// </summary>
        private LormeVan.BusinesLogic.Operation GetRowOp(Item item)
        {
            var op = new LormeVan.BusinesLogic.Operation();
            op.Good = item.Good;
            // A special name that is not blank replaces both the display and the print name. A
            // name made only of spaces counts as blank and falls back to the Good's names.
            op.DisplayName = string.IsNullOrWhiteSpace(item.SpecialName) ? item.Good.DisplayName : item.SpecialName;
            op.PrintName = string.IsNullOrWhiteSpace(item.SpecialName) ? item.Good.PrintName : item.SpecialName;
            op.GroupID = item.Good.GroupID;
            // A blank item measure falls back to the good's main measure, so Measure is only null
            // or empty if the good's own value is.
            op.Measure = string.IsNullOrWhiteSpace(item.Measure) ? item.Good.MeasureMain : item.Measure;
            op.BeerTap = item.BeerTap;
            // Discount is fixed at zero here, which makes the discount step in the total below
            // leave the price unchanged.
            op.Discount = 0;
            op.PriceIn = item.Good.PriceIn;
            // The NotEdit copies keep the starting prices beside PriceIn and PriceOut, which may
            // change later.
            op.PriceInNotEdit = item.Good.PriceIn;
            op.PriceOutNotEdit = item.PriceOut;
            op.PriceOut = item.PriceOut;
            // RealQuantity and Quantity both start from the item's quantity.
            op.RealQuantity = item.Quantity;
            op.Quantity = item.Quantity;
            // Both VAT groups start as the good's VAT. Only the outgoing group can be replaced,
            // just below.
            op.VatInGroup = item.Good.VAT;
            op.VatOutGroup = item.Good.VAT;

            // A VatGroupID of zero means the organization sets no group of its own, and the good's
            // VAT stays on both sides.
            if (opData.Organization.VatGroupID != 0)
            {
                // FirstOrDefault gives null when no entry in TeltaRexData.VATs has this ID, and
                // VatOutGroup is then set to null.
                var vatGroup = TeltaRexData.VATs.FirstOrDefault(v => v.ID == opData.Organization.VatGroupID);
                op.VatOutGroup = vatGroup;
            }
            // The result is the price with the VAT share of a VAT-inclusive price taken out,
            // rounded to 10 places. For example, PriceIn 120 at VatValue 20: 120*20/120 = 20, and
            // 120-20 = 100, so VatIn holds 100, the same as PriceIn*100/(100+VatValue).
            op.VatIn = Math.Round(op.PriceIn - ((op.PriceIn * op.VatInGroup.VatValue) / (100 + op.VatInGroup.VatValue)), 10);
            // Uses the same formula on the outgoing price and outgoing group. For example,
            // PriceOut 60 at VatValue 10: 60*10/110 ≈ 5.4545454545, so VatOut ≈ 54.5454545455.
            op.VatOut = Math.Round(op.PriceOut - ((op.PriceOut * op.VatOutGroup.VatValue) / (100 + op.VatOutGroup.VatValue)), 10);
            // The unit price minus Discount percent is rounded to 10 places with midpoints away
            // from zero, and only then multiplied by Quantity, so the product itself is not
            // rounded. Discount is 0 here, so PriceOut 50 with Quantity 3 gives 50*3 = 150.
            var discountValue = Math.Round(op.PriceOut - (op.PriceOut / 100) * op.Discount, 10, MidpointRounding.AwayFromZero) * op.Quantity;

            op.GoodTotal = discountValue;

            return op;
        }

        /// <summary>
        /// Validates the tabs in a fixed order: document, sender, recipient, shipment, signer,
        /// goods. The first failing check selects its tab and ends the chain, so later tabs are not
        /// checked. Returns true only when every check passes.
        /// </summary>
        private bool CheckAll()
        {
            // Each check assigns this out value, so after the chain it holds the control named by
            // the check that failed.
            Control firstInvalidControl = null;
            var isValidData = false;

            if (!CheckDataInfoDoc(out firstInvalidControl))
            {
                // A failure on the document data keeps the current page selected instead of
                // switching to another tab.
                knMain.SelectedPage = knMain.SelectedPage;
            }
            else if (!CheckDataInfoSender(out firstInvalidControl))
            {
                knMain.SelectedPage = kpInfoSender;
            }
            else if (!CheckDataInfoRecipient(out firstInvalidControl))
            {
                knMain.SelectedPage = kpInfoRecipient;
            }
            else if (!CheckDataInfoShipment(out firstInvalidControl))
            {
                knMain.SelectedPage = kpInfoShipment;
            }
            else if (!CheckDataInfoSigner(out firstInvalidControl))
            {
                knMain.SelectedPage = kpInfoSigner;
            }
            else if (!CheckDataInfoGoods(out firstInvalidControl))
            {
                knMain.SelectedPage = kpInfoGoods;
            }
            else
            {
                isValidData = true;
            }

            // The blink only happens when the failing check named a control. A null control leaves
            // only the tab switch.
            if (!isValidData && firstInvalidControl != null)
            {
                BlinkControl(firstInvalidControl);
            }

            return isValidData;
        }

        /// <summary>
        /// Writes the document's own details into doc.Документ.СвСчФакт. The payment document, the
        /// shipment document and the contract identity are added only when their key text box is
        /// not blank. A blank box leaves whatever that branch already held. Number and date are
        /// always overwritten.
        /// </summary>
        private void DocInfoComplete()
        {
            if (!string.IsNullOrWhiteSpace(ktbPayDoc.Text))
            {
                // Replaces any earlier payment-document array with a single entry. Its date comes
                // from the same dtpDateDoc picker that sets the document date below. In the
                // "dd.MM.yyyy" format the dots are literal characters, so the output always uses
                // dots whatever the current culture.
                doc.Документ.СвСчФакт.СвПРД = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументСвСчФактСвПРД[1];
                doc.Документ.СвСчФакт.СвПРД[0] = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументСвСчФактСвПРД
                {
                    НомерПРД = ktbPayDoc.Text,
                    ДатаПРД = dtpDateDoc.Value.ToString("dd.MM.yyyy")
                };
            }
            // The shipment document name decides whether this entry is written at all. Number and
            // date are then copied even if the number box is empty.
            if (!string.IsNullOrWhiteSpace(ktbDocShipmentName.Text))
            {
                doc.Документ.СвСчФакт.ДокПодтвОтгрНом = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.РеквДокТип[1];
                doc.Документ.СвСчФакт.ДокПодтвОтгрНом[0] = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.РеквДокТип
                {
                    РеквНаимДок = ktbDocShipmentName.Text,
                    РеквНомерДок = ktbDocShipmentNumber.Text,
                    РеквДатаДок = dtpDocShipmentDate.Value.ToString("dd.MM.yyyy")
                };
            }
            // Only ИдГосКон is set. An existing ДопСвФХЖ1 is kept so other values already in it
            // are not lost.
            if (!string.IsNullOrWhiteSpace(ktbContractIdentity.Text))
            {
                if (doc.Документ.СвСчФакт.ДопСвФХЖ1 == null)
                {
                    doc.Документ.СвСчФакт.ДопСвФХЖ1 = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументСвСчФактДопСвФХЖ1();
                }
                doc.Документ.СвСчФакт.ДопСвФХЖ1.ИдГосКон = ktbContractIdentity.Text;
            }
            // Number and date are written on every call. ktbDocNumber is copied as typed, even
            // when empty.
            doc.Документ.СвСчФакт.НомерДок = ktbDocNumber.Text;
            doc.Документ.СвСчФакт.ДатаДок = dtpDateDoc.Value.ToString("dd.MM.yyyy");
        }

        /// <summary>
        /// Rebuilds the seller branch СвПрод as a one-element array on every call, which drops any
        /// earlier content. cbSenderOrg chooses the identity type: index 0 gives the type with
        /// ИННФЛ and ФИО, index 1 gives the type with НаимОрг, ИННЮЛ and КПП. Any other index
        /// leaves ИдСв.Item null. The address is then built in one of two forms.
        /// </summary>
        private void SenderInfoComplete()
        {
            doc.Документ.СвСчФакт.СвПрод = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип[1];
            doc.Документ.СвСчФакт.СвПрод[0] = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип();
            doc.Документ.СвСчФакт.СвПрод[0].ИдСв = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСв();
            if (cbSenderOrg.SelectedIndex == 0)
            {
                doc.Документ.СвСчФакт.СвПрод[0].ИдСв.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП();
                // For index 0 the INN is optional and is set only when not blank. The first and
                // last names are always copied, even when empty.
                if (!string.IsNullOrWhiteSpace(tbSenderINN.Text)) { (doc.Документ.СвСчФакт.СвПрод[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП).ИННФЛ = tbSenderINN.Text; }
                (doc.Документ.СвСчФакт.СвПрод[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП).ФИО = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФИОТип()
                {
                    Имя = mdtbhSenderName.Text,
                    Фамилия = mdtbhSenderFam.Text
                };
                // The middle name is added only when given, so ФИО.Отчество otherwise stays at its
                // default.
                if (!string.IsNullOrWhiteSpace(mdtbhSenderSecondName.Text)) { (doc.Документ.СвСчФакт.СвПрод[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП).ФИО.Отчество = mdtbhSenderSecondName.Text; }
            }
            else if (cbSenderOrg.SelectedIndex == 1)
            {
                // For index 1 the name, INN and KPP are copied as typed with no blank check.
                doc.Документ.СвСчФакт.СвПрод[0].ИдСв.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч();
                (doc.Документ.СвСчФакт.СвПрод[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч).НаимОрг = ktbSenderFullName.Text;
                (doc.Документ.СвСчФакт.СвПрод[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч).ИННЮЛ = tbSenderINN.Text;
                (doc.Документ.СвСчФакт.СвПрод[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч).КПП = tbSenderKPP.Text;
            }
            // Address is always created, whatever the identity choice.
            doc.Документ.СвСчФакт.СвПрод[0].Адрес = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдресТип();
            // The region code picks the address form. When it is filled, a structured АдрРФТип is
            // built. When it is blank, the free-text field tbSenderAddress is used instead, and
            // any structured fields typed in are ignored.
            if (!string.IsNullOrWhiteSpace(mdtbhSenderCodeRegion.Text))
            {
                doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип();
                (doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).КодРегион = mdtbhSenderCodeRegion.Text;
                // Each structured part after the region code is set only when its box is not
                // blank, so an empty box leaves that property unset rather than an empty string.
                if (!string.IsNullOrWhiteSpace(mdtbhSenderIndex.Text)) { (doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Индекс = mdtbhSenderIndex.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhSenderCity.Text)) { (doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Город = mdtbhSenderCity.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhSenderNasPunkt.Text)) { (doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).НаселПункт = mdtbhSenderNasPunkt.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhSenderRaion.Text)) { (doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Район = mdtbhSenderRaion.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhSenderStreet.Text)) { (doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Улица = mdtbhSenderStreet.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhSenderHouse.Text)) { (doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Дом = mdtbhSenderHouse.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhSenderKorpus.Text)) { (doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Корпус = mdtbhSenderKorpus.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhSenderAppartament.Text)) { (doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Кварт = mdtbhSenderAppartament.Text; }
            }
            else
            {
                // The free-text form always carries the fixed country code "643" and the name "РФ"
                // together with the typed address, even when that text is empty.
                doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип();
                (doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип).АдрТекст = tbSenderAddress.Text;
                (doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип).КодСтр = "643";
                (doc.Документ.СвСчФакт.СвПрод[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип).НаимСтран = "РФ";
            }
        }
        /// <summary>
        /// Mirrors SenderInfoComplete for the buyer branch СвПокуп, reading the Buyer controls. It
        /// uses the same index rule from cbBuyerOrg and the same choice between address forms. Each
        /// call replaces the whole array.
        /// </summary>
        private void BuyerInfoComplete()
        {
            doc.Документ.СвСчФакт.СвПокуп = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип[1];
            doc.Документ.СвСчФакт.СвПокуп[0] = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип();
            doc.Документ.СвСчФакт.СвПокуп[0].ИдСв = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСв();
            // Index 0 builds the ИННФЛ/ФИО identity and index 1 the НаимОрг/ИННЮЛ/КПП identity.
            // Any other index leaves ИдСв.Item null.
            if (cbBuyerOrg.SelectedIndex == 0)
            {
                doc.Документ.СвСчФакт.СвПокуп[0].ИдСв.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП();
                if (!string.IsNullOrWhiteSpace(tbBuyerINN.Text)) { (doc.Документ.СвСчФакт.СвПокуп[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП).ИННФЛ = tbBuyerINN.Text; }
                (doc.Документ.СвСчФакт.СвПокуп[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП).ФИО = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФИОТип()
                {
                    Имя = mdtbhBuyerName.Text,
                    Фамилия = mdtbhBuyerFam.Text
                };
                // As for the seller, the middle name is written only when not blank.
                if (!string.IsNullOrWhiteSpace(mdtbhBuyerSecondName.Text)) { (doc.Документ.СвСчФакт.СвПокуп[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП).ФИО.Отчество = mdtbhBuyerSecondName.Text; }
            }
            else if (cbBuyerOrg.SelectedIndex == 1)
            {
                // Organization fields are copied without blank checks, so an empty box writes an
                // empty string.
                doc.Документ.СвСчФакт.СвПокуп[0].ИдСв.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч();
                (doc.Документ.СвСчФакт.СвПокуп[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч).НаимОрг = ktbBuyerFullName.Text;
                (doc.Документ.СвСчФакт.СвПокуп[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч).ИННЮЛ = tbBuyerINN.Text;
                (doc.Документ.СвСчФакт.СвПокуп[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч).КПП = tbBuyerKPP.Text;
            }
            // The address object is created before the branch, so both address forms fill the same
            // Адрес.
            doc.Документ.СвСчФакт.СвПокуп[0].Адрес = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдресТип();
            // A blank region code sends the buyer to the free-text address, whatever the other
            // structured boxes contain.
            if (!string.IsNullOrWhiteSpace(mdtbhBuyerCodeRegion.Text))
            {
                doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип();
                (doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).КодРегион = mdtbhBuyerCodeRegion.Text;
                if (!string.IsNullOrWhiteSpace(mdtbhBuyerIndex.Text)) { (doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Индекс = mdtbhBuyerIndex.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhBuyerCity.Text)) { (doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Город = mdtbhBuyerCity.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhBuyerNasPunkt.Text)) { (doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).НаселПункт = mdtbhBuyerNasPunkt.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhBuyerRaion.Text)) { (doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Район = mdtbhBuyerRaion.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhBuyerStreet.Text)) { (doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Улица = mdtbhBuyerStreet.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhBuyerHouse.Text)) { (doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Дом = mdtbhBuyerHouse.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhBuyerKorpus.Text)) { (doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Корпус = mdtbhBuyerKorpus.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhBuyerAppartament.Text)) { (doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Кварт = mdtbhBuyerAppartament.Text; }
            }
            else
            {
                // The free-text buyer address gets the same fixed country code and name pair as
                // the seller's.
                doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип();
                (doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип).АдрТекст = tbBuyerAddress.Text;
                (doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип).КодСтр = "643";
                (doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип).НаимСтран = "РФ";
            }
        }
        /// <summary>
        /// Fills ГрузОт with one entry whose Item can hold either a value of the enum
        /// ФайлДокументСвСчФактГрузОтОнЖе or a full УчастникТип. Code reading Item has to check
        /// which of the two it holds.
        /// </summary>
        private void ShipperInfoComplete()
        {
            doc.Документ.СвСчФакт.ГрузОт = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументСвСчФактГрузОт[1];
            doc.Документ.СвСчФакт.ГрузОт[0] = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументСвСчФактГрузОт();
            // A checked chbShipper stores only the enum value онже and leaves at once. All shipper
            // identity and address boxes are then ignored.
            if (chbShipper.Checked)
            {
                doc.Документ.СвСчФакт.ГрузОт[0].Item = Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументСвСчФактГрузОтОнЖе.онже;
                // This return skips the whole participant branch. The else below only runs when
                // the box is unchecked.
                return;
            }
            else
            {
                // When unchecked, the shipper is built like the seller, with one more cast level
                // because Item is typed loosely.
                doc.Документ.СвСчФакт.ГрузОт[0].Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип();
                (doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).ИдСв = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСв();
                // cbShipperOrg follows the same rule as the other parties: 0 and 1 pick the
                // identity type, and other values leave ИдСв.Item null.
                if (cbShipperOrg.SelectedIndex == 0)
                {
                    (doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).ИдСв.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП();
                    // The INN is set only when not blank, as in the other identity blocks of type
                    // 0.
                    if (!string.IsNullOrWhiteSpace(tbShipperINN.Text)) { ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП).ИННФЛ = tbShipperINN.Text; }
                    ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП).ФИО = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФИОТип()
                    {
                        Имя = mdtbhShipperName.Text,
                        Фамилия = mdtbhShipperFam.Text
                    };
                    // The optional middle name follows the same blank rule as the seller's and the
                    // buyer's.
                    if (!string.IsNullOrWhiteSpace(mdtbhShipperSecondName.Text)) { ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП).ФИО.Отчество = mdtbhShipperSecondName.Text; }
                }
                else if (cbShipperOrg.SelectedIndex == 1)
                {
                    (doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).ИдСв.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч();
                    ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч).НаимОрг = ktbShipperFullName.Text;
                    ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч).ИННЮЛ = tbShipperINN.Text;
                    ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч).КПП = tbShipperKPP.Text;
                }
                (doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдресТип();
                // The region code chooses between the structured and free-text address, as for the
                // other parties.
                if (!string.IsNullOrWhiteSpace(mdtbhShipperCodeRegion.Text))
                {
                    (doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип();
                    ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).КодРегион = mdtbhShipperCodeRegion.Text;
                    if (!string.IsNullOrWhiteSpace(mdtbhShipperIndex.Text)) { ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Индекс = mdtbhShipperIndex.Text; }
                    if (!string.IsNullOrWhiteSpace(mdtbhShipperCity.Text)) { ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Город = mdtbhShipperCity.Text; }
                    if (!string.IsNullOrWhiteSpace(mdtbhShipperNasPunkt.Text)) { ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).НаселПункт = mdtbhShipperNasPunkt.Text; }
                    if (!string.IsNullOrWhiteSpace(mdtbhShipperRaion.Text)) { ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Район = mdtbhShipperRaion.Text; }
                    if (!string.IsNullOrWhiteSpace(mdtbhShipperStreet.Text)) { ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Улица = mdtbhShipperStreet.Text; }
                    if (!string.IsNullOrWhiteSpace(mdtbhShipperHouse.Text)) { ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Дом = mdtbhShipperHouse.Text; }
                    if (!string.IsNullOrWhiteSpace(mdtbhShipperKorpus.Text)) { ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Корпус = mdtbhShipperKorpus.Text; }
                    // The last optional structured field. Parts left blank stay unset.
                    if (!string.IsNullOrWhiteSpace(mdtbhShipperAppartament.Text)) { ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Кварт = mdtbhShipperAppartament.Text; }
                }
                else
                {
                    (doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип();
                    ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип).АдрТекст = tbShipperAddress.Text;
                    ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип).КодСтр = "643";
                    ((doc.Документ.СвСчФакт.ГрузОт[0].Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип).Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип).НаимСтран = "РФ";
                }
            }
        }
        /// <summary>
        /// Fills the consignee branch ГрузПолуч from the Consigne controls with the same identity
        /// and address rules as the seller. Unlike the shipper, it has no "same" shortcut, so a
        /// full participant is always built.
        /// </summary>
        private void ConsigneInfoComplete()
        {
            // Each call replaces the consignee array with a single new participant.
            doc.Документ.СвСчФакт.ГрузПолуч = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип[1];
            doc.Документ.СвСчФакт.ГрузПолуч[0] = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТип();
            doc.Документ.СвСчФакт.ГрузПолуч[0].ИдСв = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСв();
            // Index 0 and index 1 of cbConsigneOrg choose the identity type. Any other index
            // leaves ИдСв.Item null.
            if (cbConsigneOrg.SelectedIndex == 0)
            {
                doc.Документ.СвСчФакт.ГрузПолуч[0].ИдСв.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП();
                if (!string.IsNullOrWhiteSpace(tbConsigneINN.Text)) { (doc.Документ.СвСчФакт.ГрузПолуч[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП).ИННФЛ = tbConsigneINN.Text; }
                (doc.Документ.СвСчФакт.ГрузПолуч[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП).ФИО = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФИОТип()
                {
                    Имя = mdtbhConsigneName.Text,
                    Фамилия = mdtbhConsigneFam.Text
                };
                // The middle name is written only when given, so ФИО.Отчество otherwise stays at
                // its default.
                if (!string.IsNullOrWhiteSpace(mdtbhConsigneSecondName.Text)) { (doc.Документ.СвСчФакт.ГрузПолуч[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП).ФИО.Отчество = mdtbhConsigneSecondName.Text; }
            }
            else if (cbConsigneOrg.SelectedIndex == 1)
            {
                doc.Документ.СвСчФакт.ГрузПолуч[0].ИдСв.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч();
                (doc.Документ.СвСчФакт.ГрузПолуч[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч).НаимОрг = ktbConsigneFullName.Text;
                (doc.Документ.СвСчФакт.ГрузПолуч[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч).ИННЮЛ = tbConsigneINN.Text;
                (doc.Документ.СвСчФакт.ГрузПолуч[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч).КПП = tbConsigneKPP.Text;
            }
            // The address object is created first so that both branches below can fill its Item.
            doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдресТип();
            // A filled region code gives a structured address. A blank one falls back to the
            // free-text tbConsigneAddress.
            if (!string.IsNullOrWhiteSpace(mdtbhConsigneCodeRegion.Text))
            {
                doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип();
                (doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).КодРегион = mdtbhConsigneCodeRegion.Text;
                if (!string.IsNullOrWhiteSpace(mdtbhConsigneIndex.Text)) { (doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Индекс = mdtbhConsigneIndex.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhConsigneCity.Text)) { (doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Город = mdtbhConsigneCity.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhConsigneNasPunkt.Text)) { (doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).НаселПункт = mdtbhConsigneNasPunkt.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhConsigneRaion.Text)) { (doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Район = mdtbhConsigneRaion.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhConsigneStreet.Text)) { (doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Улица = mdtbhConsigneStreet.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhConsigneHouse.Text)) { (doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Дом = mdtbhConsigneHouse.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhConsigneKorpus.Text)) { (doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Корпус = mdtbhConsigneKorpus.Text; }
                if (!string.IsNullOrWhiteSpace(mdtbhConsigneAppartament.Text)) { (doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип).Кварт = mdtbhConsigneAppartament.Text; }
            }
            else
            {
                // The free-text consignee address is paired with the fixed country code "643" and
                // the name "РФ", as in the other parties.
                doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес.Item = new Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип();
                (doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип).АдрТекст = tbConsigneAddress.Text;
                (doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип).КодСтр = "643";
                (doc.Документ.СвСчФакт.ГрузПолуч[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип).НаимСтран = "РФ";
            }
        }
    }
}
