/*
 * Copies the consignee and buyer parties of the loaded document in `doc` into the recipient
 * section of the form. Both methods follow the same path: they take the first party entry and
 * match its identification item against two participant types. One type supplies a full name and
 * `ИННФЛ`; the other supplies `ИННЮЛ` and `КПП`. They then format the address, either through
 * `GetAddress` for the structured type or from the free-text type. `doc`, and for the buyer also
 * `baseDoc`, must be populated before either method is called.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CylaRen.Models;

namespace CylaRen
{
    public partial class fCreateOutDoc : Form
    {
        private void GetDataConsigne()
        {
            if (doc.Документ.СвСчФакт.ГрузПолуч != null)
            {
                // Only the first consignee entry is shown; any further entries are ignored.
                var consigne = doc.Документ.СвСчФакт.ГрузПолуч[0];
                if (consigne != null && consigne.ИдСв != null)
                {
                    // If the item matches neither participant type, the name, INN and KPP boxes
                    // keep whatever text they held before.
                    var entrepreneur = consigne.ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП;
                    if (entrepreneur != null)
                    {
                        mdtbhConsigneName.Text = entrepreneur.ФИО.Имя;
                        mdtbhConsigneFam.Text = entrepreneur.ФИО.Фамилия;
                        mdtbhConsigneSecondName.Text = entrepreneur.ФИО.Отчество;
                        tbConsigneINN.Text = entrepreneur.ИННФЛ;
                        // This participant type has no KPP, so the box is cleared to avoid leaving
                        // a value from a previously shown party.
                        tbConsigneKPP.Text = string.Empty;
                    }
                    else
                    {
                        var LE = consigne.ИдСв.Item as CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч;
                        if (LE != null)
                        {
                            // The name boxes are cleared because this type carries only INN and
                            // KPP, not a personal name.
                            mdtbhConsigneName.Text = string.Empty;
                            mdtbhConsigneFam.Text = string.Empty;
                            mdtbhConsigneSecondName.Text = string.Empty; ;
                            tbConsigneINN.Text = LE.ИННЮЛ;
                            tbConsigneKPP.Text = LE.КПП;
                        }
                    }
                    var address = consigne.Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип;
                    if (address != null)
                    {
                        // The last argument tells `GetAddress` which party the address belongs to,
                        // since both parties share `tlpInfoRecipient`.
                        tbConsigneAddress.Text = GetAddress(address, tlpInfoRecipient, "Consigne");
                    }
                    else
                    {
                        var inoAddress = consigne.Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип;
                        if (inoAddress != null)
                        {
                            // Text that already starts with "643" is shown unchanged; any other
                            // text gets the country code prepended.
                            if (inoAddress.АдрТекст.StartsWith("643"))
                            {
                                tbConsigneAddress.Text = inoAddress.АдрТекст ?? "";
                            }
                            else
                            {
                                // For example, with `КодСтр` "398" and `АдрТекст` "Street 5" the
                                // box shows "398 Street 5".
                                tbConsigneAddress.Text = inoAddress.КодСтр + " " + inoAddress.АдрТекст;
                            }
                        }
                    }

                }
            }
        }

        private void GetDataBuyer()
        {
            // The buyer logic mirrors `GetDataConsigne`, but it reads `СвПокуп[0]` directly on
            // each access instead of through a local variable.
            if (doc.Документ.СвСчФакт.СвПокуп[0] != null && doc.Документ.СвСчФакт.СвПокуп[0].ИдСв != null)
            {
                var entrepreneur = doc.Документ.СвСчФакт.СвПокуп[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвИП;
                if (entrepreneur != null)
                {
                    mdtbhBuyerName.Text = entrepreneur.ФИО.Имя;
                    mdtbhBuyerFam.Text = entrepreneur.ФИО.Фамилия;
                    mdtbhBuyerSecondName.Text = entrepreneur.ФИО.Отчество;
                    tbBuyerINN.Text = entrepreneur.ИННФЛ;
                    tbBuyerKPP.Text = string.Empty;
                }
                else
                {
                    var LE = doc.Документ.СвСчФакт.СвПокуп[0].ИдСв.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.УчастникТипИдСвСвЮЛУч;
                    if (LE != null)
                    {
                        mdtbhBuyerName.Text = string.Empty;
                        mdtbhBuyerFam.Text = string.Empty;
                        mdtbhBuyerSecondName.Text = string.Empty; ;
                        tbBuyerINN.Text = LE.ИННЮЛ;
                        tbBuyerKPP.Text = LE.КПП;
                    }
                }

                var address = doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрРФТип;
                if (address != null)
                {
                    tbBuyerAddress.Text = GetAddress(address, tlpInfoRecipient, "Buyer");

                }
                else
                {
                    var inoAddress = doc.Документ.СвСчФакт.СвПокуп[0].Адрес.Item as Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.АдрИнфТип;
                    if (inoAddress != null)
                    {
                        if (inoAddress.АдрТекст.StartsWith("643"))
                        {
                            tbBuyerAddress.Text = inoAddress.АдрТекст ?? "";
                        }
                        else
                        {
                            tbBuyerAddress.Text = inoAddress.КодСтр + " " + inoAddress.АдрТекст;
                        }
                    }
                }


            }
            // The EDO identifier comes from `baseDoc`, not from the parsed document, and is set
            // whether or not buyer data was found. A blank value leaves the box's existing text in
            // place.
            if (!string.IsNullOrWhiteSpace(baseDoc.EdoID_Buyer))
            {
                tbBuyerEDO.Text = baseDoc.EdoID_Buyer;
            }
        }
    }
}
