/*
 * Wraps one line of an incoming electronic document (a UPD row, an e-invoice item or an e-waybill
 * product) as a bindable row tied to a catalogue good held in Good. GeRow fills the row from each
 * source object that is set. On the UPD path it extracts marking codes, GTIN, article and supplier
 * barcode, then finds the good in the shared TeltaRexData collections. Quantity, unit price and
 * VAT come from the document sums, and changing Ratio rescales Quantity and PriceIn from
 * originQuantity. Most display properties read through Good, so Good must be assigned before they
 * are read. GoodAdd or GoodUpdate then writes the good, its properties and its price back, using
 * the marking type and SNO held in edoset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR;
using static CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.Methods;
using ФайлДокументТаблСчФактСведТов = CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументТаблСчФактСведТов;
using ФайлДокументТаблСчФактСведТовДопСведТов = CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументТаблСчФактСведТовДопСведТов;
using ФайлДокументТаблСчФактСведТовНалСт = CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументТаблСчФактСведТовНалСт;

namespace CylaRen
{
    public class ViewDocModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Per-document settings that this row both reads and writes: the marking type (TypeMark,
        /// TypeMark_S, isGoodTypeMarking), VAT, target groups and SNO.
        /// </summary>
        public EdoSetings edoset { get; set; } = new EdoSetings();

        /// <summary>
        /// When true, assigning Barcode runs a catalogue lookup that may replace Good. When false,
        /// the value is only stored on the current good.
        /// </summary>
        public bool isSelectGoodEAN { get; set; } = true;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Ratio's setter is the only caller here, so no other property raises change
        /// notifications.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public bool isEgaisSign0 { get; set; }
        public bool isEgaisNoPurchase { get; set; }

        public bool IsEdit { get; set; }
        public string NumStr { get; set; }
        public ФайлДокументТаблСчФактСведТов ON_NSCHFDOPPR_SvedTov { get; set; }
        public CylaRen.Models.by_SchemsDoc.EinvoiceItemList einvoiceItem { get; set; }
        public CylaRen.Models.by_SchemsDoc.MsgEwaybillProductList msgEwaybillProduct { get; set; }


        /// <summary>
        /// The catalogue good this row is bound to. SelectGoodBarcode and the GetRow methods
        /// replace the whole object rather than editing it.
        /// </summary>
        public Good_v3 Good { get; set; }

        public bool boolFPType { get; set; }

        /// <summary>
        /// Returns edoset.TypeMark_S. When edoset.isGoodTypeMarking is false, it first re-runs
        /// ResolveAutoTypeMark, so merely reading this property can change edoset.TypeMark.
        /// Assigned values are ignored.
        /// </summary>
        public string GoodType
        {
            get
            {
                if (edoset.isGoodTypeMarking)
                    return edoset.TypeMark_S;
                else
                {
                    ResolveAutoTypeMark();
                    return edoset.TypeMark_S;
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// Clearing isGoodTypeMarking makes every later GoodType read recompute the type instead of
        /// returning a fixed one.
        /// </summary>
        public void ApplyAutoGoodType()
        {
            ResolveAutoTypeMark();
            edoset.isGoodTypeMarking = false;
        }

        /// <summary>
        /// Sets edoset.TypeMark by priority. A stored good (ID not 0) uses its saved GoodType. No
        /// GTIN under Russia country settings gives 0. Otherwise a good found through barcodes
        /// contributes its property. A row with a GTIN that still has 0 falls back to 3. Example:
        /// Good has ID 0, Property is null and GTIN is set, so TypeMark becomes 0, then 3.
        /// </summary>
        private void ResolveAutoTypeMark()
        {
            // Существующий товар — берём сохранённый GoodType из карточки
            if (Good != null && Good.ID != 0)
            {
                edoset.TypeMark = Good.Property != null
                    ? ConvertString.ToInt(Good.Property.GoodType, false)
                    : 0;
                return;
            }

            // Нет GTIN и страна по умолчанию — прослеживаемость не нужна
            if (string.IsNullOrEmpty(GTIN) && CurrentSettings_v2.Country == (int)COUNTRY.Россия)
            {
                edoset.TypeMark = 0;
                return;
            }

            // Товар найден по GTIN через штрихкоды (Good.ID=0, но Good.Property заполнен)
            if (Good != null)
                edoset.TypeMark = Good.Property != null
                    ? ConvertString.ToInt(Good.Property.GoodType, false)
                    : 0;

            // Новый товар с GTIN — тип маркировки по умолчанию
            if (edoset.TypeMark == 0 && !string.IsNullOrEmpty(GTIN))
                edoset.TypeMark = 3;
        }
        /// <summary>
        /// Id, Code, DisplayName and the measure properties read straight through Good, which must
        /// already be assigned.
        /// </summary>
        public int Id
        {
            get { return Good.ID; }
        }

        public string Code
        {
            get
            {
                return Good.Code;

            }
        }

        public bool isIgnoreGtin { get; set; }

        /// <summary>
        /// A private view of Good.Barcode. Writes land on whichever object Good points at when they
        /// happen.
        /// </summary>
        private string barcode { get { return Good.Barcode; } set { Good.Barcode = value; } }

        /// <summary>
        /// With isSelectGoodEAN on, an unchanged value does nothing and a changed value runs
        /// SelectGoodBarcode, which may swap Good. With it off, the value is just written to the
        /// current good.
        /// </summary>
        public string Barcode
        {
            get
            {
                return barcode;
            }
            set
            {
                if (isSelectGoodEAN)
                {
                    if (barcode != value)
                    {
                        SelectGoodBarcode(value);
                    }
                }
                else
                {
                    barcode = value;
                }

            }
        }

        private string weightBarcode { get { return Good.BarcodeWeight; } set { Good.BarcodeWeight = value; } }

        public string WeightBarcode
        {
            get
            {
                return weightBarcode;
            }
            set
            {
                Good.BarcodeWeight = value;
                weightBarcode = value;
            }
        }

        public List<ExcisesInfo> ListExcisesInfo { get; set; }

        /// <summary>
        /// Counts goods whose main Barcode equals the input exactly. With none, it searches the
        /// extra barcode table. With exactly one, it takes that good. With several, it lets the
        /// user pick one in a dictionary dialog.
        /// </summary>
        private void SelectGoodBarcode(string barcode)
        {
            // The barcode is stored on the current good first, so the row keeps it if nothing in
            // the catalogue matches.
            this.barcode = barcode;
            var cnt = TeltaRexData.Goods.Count(x => x.Barcode == barcode);
            switch (cnt)
            {
                case 0:
                    // Leading zeros are stripped from the input only. For example, input 00123
                    // matches a stored 123, but input 123 does not match a stored 00123.
                    GoodBarcode goodBarcode = TeltaRexData.Barcodes.FirstOrDefault(x => x.Barcode == barcode.TrimStart('0'));
                    if (goodBarcode != null)
                    {
                        // A barcode record with GoodID 0 belongs to no good, so the row keeps its
                        // current good.
                        if (goodBarcode.GoodID != 0)
                        {
                            // The barcode is written to the old object, and then Good is replaced
                            // by the catalogue good, whose Barcodes are reloaded by its ID through
                            // GetDeepClone.
                            Good.Barcode = barcode;
                            Good = TeltaRexData.Goods.FirstOrDefault(x => x.ID == goodBarcode.GoodID);
                            Good.Barcodes = TeltaRexData.Barcodes.Where(x => x.GoodID == Good.ID).ToList().GetDeepClone();
                        }
                    }
                    else
                    {
                        // With no extra-barcode match, the current good stays and its barcode list
                        // is refreshed from the catalogue by its own ID.
                        Good.Barcodes = TeltaRexData.Barcodes.Where(x => x.GoodID == Good.ID).ToList().GetDeepClone();
                        Good.Barcode = barcode;
                    }
                    break;
                case 1:
                    Good = TeltaRexData.Goods.FirstOrDefault(x => x.Barcode == barcode);
                    break;
                default:
                    if (cnt > 1)
                    {
                        // The dialog opens on the barcode with TypeChange multiply for the current
                        // EDO object. Only the first selected item is used.
                        using (FDictionary f = new FDictionary(barcode, "", false))
                        {
                            f.TypeData = (int)ECodeDataType.Goods;
                            f.TypeChange = (int)TypesChanges.multiply;
                            f.ObjectID = CurrentSettings_v2.EDOObject.ID;
                            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                var list = f.selectedItems;
                                Good_v3 tmpGood = (Good_v3)f.selectedItems[0];
                                if (tmpGood == null)
                                    return;
                                // Captured before Good is replaced, because DisplayName reads
                                // through Good and would otherwise return the chosen item's name.
                                string lineName = this.DisplayName;
                                Good = tmpGood;
                                ApplicationLog.AddRecord($"Пользователь Выбрал товар. Строка № {NumStr} ID товара {Id}", ELogStatus.Information, "TeltaRex. ЭДО");
                                ApplicationLog.AddRecord($"После сохранения документа имя для товара с кодом [{tmpGood.Code}], [{tmpGood.DisplayName}] будет заменено на [{lineName}]", ELogStatus.Information, "TeltaRex Commerce");
                                // The chosen item takes the display name the current line had
                                // before Good was switched, so the document name wins after saving.
                                tmpGood.DisplayName = lineName;
                                Good = tmpGood;
                                // The barcode list is reloaded for the chosen item's ID, matching
                                // the single-match and extra-barcode paths.
                                Good.Barcodes = TeltaRexData.Barcodes.Where(x => x.GoodID == tmpGood.ID).ToList().GetDeepClone();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Joins with a comma and a space. ListOtherBarcodes must be set before this is read.
        /// </summary>
        public string OtherBarcodes
        {
            get
            {
                return string.Join(", ", ListOtherBarcodes);
            }
        }

        public List<string> ListOtherBarcodes { get; set; }
        
        public string producerName { get; set; }

        public string ownerName { get; set; }

        public decimal MRC { get; set; }

        public string DisplayName
        {
            get
            {
                return Good.DisplayName;
            }
        }

        public string NameFromDoc { get; set; }

        public string MeasureMain
        {
            get
            {
                return Good.MeasureMain;
            }
        }
        public string MeasureAdv
        {
            get
            {
                return Good.MeasureAdv;
            }
        }

        public decimal Quantity { get; set; }

        /// <summary>
        /// Document quantity before Ratio is applied. GetPriceRatio multiplies it by Ratio, so
        /// every source loader sets it together with Quantity.
        /// </summary>
        public decimal originQuantity { get; set; } = 0;

        private decimal ratio { get; set; } = 1;

        /// <summary>
        /// A different value updates Good.Ratio, notifies the view and recomputes Quantity and
        /// PriceIn. Example: originQuantity 2, SumPriceInNDS 100 and Ratio 10 give Quantity 20 and
        /// PriceIn 5. Assigning the current value does nothing.
        /// </summary>
        public decimal Ratio
        {
            get { return ratio; }
            set
            {
                if (value != ratio)
                {
                    ratio = value;
                    Good.Ratio = value;
                    NotifyPropertyChanged("Ratio");
                    GetPriceRatio();
                }
            }
        }

        public decimal PriceIn { get; set; } = 0;

        public decimal SumPriceInNDS { get; set; }
        public string VATInValue { get; set; } = string.Empty;
        public int VATInGroupID { get; set; }

        public string VATOutValue { get; set; } = string.Empty;

        public int VATOutGroupID { get; set; }

        public decimal priceOut { get; set; }
        /// <summary>
        /// A nonzero priceOut overrides the good's price, and zero falls back to Good.PriceOut. The
        /// setter also writes the value into this good's TeltaRexData.Prices entry for PriceGroupID
        /// 2 when one exists.
        /// </summary>
        public decimal PriceOut
        {
            get
            {
                if (priceOut != 0)
                    return priceOut;
                else
                    return Good.PriceOut;
            }
            set
            {
                var tPrice = TeltaRexData.Prices.FirstOrDefault(p => p.GoodID == Good.ID && p.PriceGroupID == 2);
                if (tPrice != null)
                {
                    tPrice.Price = value;
                }
                priceOut = value;
            }
        }

        public decimal PriceOutNotEdit { get; set; }

        /// <summary>
        /// Zero for a good with ID 0, otherwise Good.PriceIn. The setter discards values.
        /// </summary>
        public decimal PriceInNotEdit
        {
            get
            {
                return Good.ID != 0 ? Good.PriceIn : decimal.Zero;
            }
            set {  }
        }

        public string GTIN { get; set; } = string.Empty;
        public string BarcodeSupplier { get; set; } = string.Empty;

        public string Article { get; set; } = string.Empty;

        public List<string> ListExcise { get; set; }

        /// <summary>
        /// A row counts as marked when ListExcise holds at least one code. A null list counts as
        /// unmarked.
        /// </summary>
        public bool isMarkingGoods { get { return ListExcise?.Count > 0; } }

        /// <summary>
        /// Processes each source that is set, in the order UPD, e-invoice, e-waybill. Each one
        /// replaces Good, so if several are set the last one wins. isArticleSearch only affects the
        /// UPD path.
        /// </summary>
        public void GeRow(bool isArticleSearch = false)
        {
            if (ON_NSCHFDOPPR_SvedTov != null)
            {
                GetRowUPD(isArticleSearch);
            }
            if (einvoiceItem != null)
            {
                GetRowCTTByEInvoice();
            }
            if (msgEwaybillProduct != null)
            {
                GetRowCTTByEWaybill();
            }
        }

        /// <summary>
        /// Good is replaced with a blank object first so the Ratio setter, which writes Good.Ratio,
        /// has a target. ParseDopSved and ExtractSupplierBarcode must run before FindGood, because
        /// they fill the GTIN, Article and BarcodeSupplier that the search uses.
        /// </summary>
        private void GetRowUPD(bool isArticleSearch)
        {
            Good = new Good_v3();
            NumStr = ON_NSCHFDOPPR_SvedTov.НомСтр;
            var dopSved = ON_NSCHFDOPPR_SvedTov.ДопСведТов;
            Ratio = 1;
            Quantity = ON_NSCHFDOPPR_SvedTov.КолТов;

            if (dopSved != null)
                ParseDopSved(dopSved);

            ExtractSupplierBarcode();
            
            // When no match is found a fresh Good_v3 is used, and FillGoodCommon's ID checks then
            // decide where the name, measure and VAT come from.
            Good = FindGood(isArticleSearch) ?? new Good_v3();
            FillGoodCommon();
        }

        /// <summary>
        /// Reads only the first identification block. If it holds item codes, they become
        /// ListExcise, and GTIN is taken from ГТИН or, when ГТИН is blank, from the first code via
        /// GetGtin. If it holds only a transport package code, that single code becomes the list
        /// and GTIN is left unchanged.
        /// </summary>
        private void ParseDopSved(ФайлДокументТаблСчФактСведТовДопСведТов dopSved)
        {
            if (dopSved == null) return;

            Article = dopSved.КодТов ?? string.Empty;

            var ident = dopSved.НомСредИдентТов?.FirstOrDefault();

            if (ident?.Items != null || !string.IsNullOrWhiteSpace(ident?.ИдентТрансУпак))
            {
                if (ident.Items != null)
                {
                    ListExcise = ident.Items.ToList();
                    GTIN = string.IsNullOrWhiteSpace(dopSved.ГТИН) ? GetGtin(ident.Items[0]) : dopSved.ГТИН;
                }
                else
                {
                    ListExcise = new List<string> { ident.ИдентТрансУпак };

                }
                // Runs only when codes were found, and acts only if edoset.TypeMark is already 5
                // at this point.
                HandleTabacco();
            }
            else if (ident?.Items == null && !string.IsNullOrWhiteSpace(dopSved.ГТИН))
            {
                GTIN = dopSved.ГТИН;
            }
        }

        /// <summary>
        /// Splits codes into those that start with 01 and contain 21, and those with neither. Codes
        /// containing 21 that do not start with 01 count in neither group. Examples with zero
        /// unpaired codes: КолТов 30 with 2 paired codes gives Ratio 15 and Quantity 30. КолТов 2
        /// with 2 paired gives Ratio 10 and Quantity 20. КолТов 1 with 3 paired gives Ratio 1 and
        /// Quantity 3.
        /// </summary>
        private void HandleTabacco()
        {
            if (edoset.TypeMark != 5) return;
            
            var kizPairs = ListExcise.Count(m => m.Length >= 2 && m.Substring(0, 2) == "01" && m.Contains("21"));
            var kizNoPairs = ListExcise.Count(m => (m.Length < 2 || m.Substring(0, 2) != "01") && !m.Contains("21"));

            Ratio = ON_NSCHFDOPPR_SvedTov.КолТов > kizPairs && kizPairs != 0 ? (ON_NSCHFDOPPR_SvedTov.КолТов - kizNoPairs) / kizPairs : ON_NSCHFDOPPR_SvedTov.КолТов == kizPairs ? 10 : 1;
            // This overwrites the Quantity that the Ratio setter has just computed from
            // originQuantity.
            Quantity = ON_NSCHFDOPPR_SvedTov.КолТов > kizPairs ? ON_NSCHFDOPPR_SvedTov.КолТов : kizPairs * Ratio;
        }

        /// <summary>
        /// Keeps the value of each ИнфПолФХЖ2 entry whose lowercased identifier contains «штрихкод»
        /// or «шк», provided the value is all digits. Entries with a null identifier match no case.
        /// Later matches overwrite earlier ones.
        /// </summary>
        private void ExtractSupplierBarcode()
        {
            var items = ON_NSCHFDOPPR_SvedTov.ИнфПолФХЖ2;
            if (items == null) return;

            foreach (ТекстИнфТип item in items)
            {
                switch (item.Идентиф?.ToLower())
                {
                    case string x when x.Contains("штрихкод") || x.Contains("шк"):
                        if (IsDigitsOnly(item.Значен))
                            BarcodeSupplier = item.Значен;
                        break;
                }
            }
        }
        /// <summary>
        /// Runs after Good is chosen. It fills the name, incoming VAT, quantity and prices from the
        /// row. A good with ID 0 takes its name, measure and outgoing VAT from the document and
        /// edoset, while a stored good keeps its own and reloads its barcodes from the catalogue.
        /// </summary>
        private void FillGoodCommon()
        {
            NameFromDoc = (ON_NSCHFDOPPR_SvedTov.НаимТов);
            Good.Ratio = Ratio;

            VATInValue = GetXmlEnumAttributeValueFromEnum<ФайлДокументТаблСчФактСведТовНалСт>(ON_NSCHFDOPPR_SvedTov.НалСт);

            // For TypeMark 5, Quantity keeps the value set earlier, possibly by HandleTabacco.
            if (edoset.TypeMark != 5) Quantity = ON_NSCHFDOPPR_SvedTov.КолТов;

            VATInGroupID = GetVatGroup(VATInValue);
            SumPriceInNDS = ON_NSCHFDOPPR_SvedTov.СтТовУчНал;
            // Line sum divided by quantity, e.g. 120 / 4 = 30. A zero quantity leaves the whole
            // sum as the price instead of dividing by zero.
            PriceIn = Quantity != decimal.Zero ? SumPriceInNDS / (Quantity) : SumPriceInNDS;
            PriceOutNotEdit = Good.PriceOut;
            // Going through the PriceOut setter also writes this value into the good's
            // PriceGroupID 2 entry, if one exists.
            PriceOut = Good.PriceOut;
            originQuantity = Quantity;
            Good.DisplayName = (Good.ID == 0 ? NameFromDoc : Good.DisplayName);
            // The unit name falls back in order from ДопСведТов.НаимЕдИзм to the row's НаимЕдИзм,
            // then to «шт».
            string measure = ON_NSCHFDOPPR_SvedTov.ДопСведТов?.НаимЕдИзм ?? ON_NSCHFDOPPR_SvedTov.НаимЕдИзм ?? "шт";
            Good.MeasureMain = (Good.ID == 0 ? measure : Good.MeasureMain);
            Good.Barcodes = Good.ID == 0 ? new List<GoodBarcode>() : TeltaRexData.Barcodes.Where(x => x.GoodID == Good.ID).ToList().GetDeepClone();

            // НДС исходящий
            if (Good.ID == 0)
            {
                Good.VatGroupID = edoset.VAT;
                // edoset.VAT is looked up by ID, and the first catalogue VAT is used when no entry
                // has that ID.
                Good.VAT = TeltaRexData.VATs.FirstOrDefault(x => x.ID == edoset.VAT) ?? TeltaRexData.VATs.FirstOrDefault();
                VATOutGroupID = Good.VAT.ID;
                VATOutValue = Good.VAT.VatValue + "%";
            }
            else
            {
                VATOutGroupID = Good.VAT.ID;
                VATOutValue = Good.VAT.VatValue + "%";
            }
        }

        /// <summary>
        /// Tries the GTIN, then the supplier barcode, then the article when isArticleSearch is set,
        /// and returns the first hit. For each barcode the extra table is checked first. A record
        /// with GoodID 0 yields nothing and skips the main-barcode fallback. GTIN is compared
        /// zero-trimmed, and the supplier barcode is compared exactly.
        /// </summary>
        private Good_v3 FindGood(bool isArticleSearch)
        {
            Good_v3 good = null;

            if (!string.IsNullOrWhiteSpace(GTIN))
            {
                var barcode = TeltaRexData.Barcodes.FirstOrDefault(x => x.Barcode == GTIN.TrimStart('0'));
                if (barcode != null)
                {
                    if (barcode.GoodID != 0)

                        good = TeltaRexData.Goods.FirstOrDefault(x => x.ID == barcode.GoodID);
                }
                else
                    good = TeltaRexData.Goods.FirstOrDefault(x => x.Barcode == GTIN.TrimStart('0'));
            }
            if (good != null) return good;

            if (!string.IsNullOrWhiteSpace(BarcodeSupplier))
            {
                var barcode = TeltaRexData.Barcodes.FirstOrDefault(x => x.Barcode == BarcodeSupplier);
                if (barcode != null)
                {
                    if (barcode.GoodID != 0)
                        good = TeltaRexData.Goods.FirstOrDefault(x => x.ID == barcode.GoodID);
                }
                else
                    good = TeltaRexData.Goods.FirstOrDefault(x => x.Barcode == BarcodeSupplier);
            }
            if (good != null) return good;

            if (isArticleSearch && !string.IsNullOrWhiteSpace(Article))
                good = TeltaRexData.Goods.FirstOrDefault(x => x.Article == Article);

            return good;
        }

        /// <summary>
        /// Fills quantity, sum, unit price and incoming VAT from the item, and names a blank Good
        /// after fullName. It does not search the catalogue.
        /// </summary>
        private void GetRowCTTByEInvoice()
        {
            Good = new Good_v3();
            NumStr = einvoiceItem.position.ToString();
            Good.DisplayName = einvoiceItem.fullName;
            decimal.TryParse(einvoiceItem.quantity, out decimal quantity);

            Quantity = ConvertString.GetDecimal(einvoiceItem.quantity);
            originQuantity = Quantity;

            SumPriceInNDS = einvoiceItem.amountWithVat.GetDecimal();
            PriceIn = Quantity != decimal.Zero ? SumPriceInNDS / Quantity : SumPriceInNDS;

            VATInValue = einvoiceItem.vatRate;
            VATInGroupID = GetVatGroup(VATInValue);
        }

        /// <summary>
        /// Maps a document VAT label to a code, then returns the ID of the TeltaRexData.VATs entry
        /// with that code. For example, «10%» gives code 2 and then that entry's ID. Unknown
        /// labels, or codes with no entry, return 0.
        /// </summary>
        private int GetVatGroup(string vatValue)
        {
            int ret = 0;
            int code;

            switch (vatValue)
            {
                case "22%":
                    code = 1;
                    break;
                case "10%":
                    code = 2;
                    break;
                case "0%":
                    code = 3;
                    break;
                case "без НДС":
                    code = 4;
                    break;
                case "22/122":
                    code = 5;
                    break;
                case "10/110":
                    code = 6;
                    break;
                case "5%":
                    code = 7;
                    break;
                case "5/105":
                    code = 8;
                    break;
                case "7%":
                    code = 9;
                    break;
                case "7/107":
                    code = 10;
                    break;
                case "20%":
                    code = 1020;
                    break;
                case "20/120":
                    code = 1120;
                    break;
                default:
                    code = 0;
                    break;
            }

            if (code != 0)
            {
                VAT vatInfo = TeltaRexData.VATs.FirstOrDefault(x => x.Code == code);
                if (vatInfo != null)
                {
                    ret = vatInfo.ID;
                }
            }

            return ret;
        }

        /// <summary>
        /// Codes shorter than 14 characters are returned unchanged. Bracketed identifiers (01),
        /// (21) and (8005) are unbracketed first. Normally the 14 characters after the first two
        /// are taken. For TypeMark 5, this applies only to codes starting with 01 and containing
        /// 21, others take their first 14 characters, and both results are zero-trimmed.
        /// </summary>
        private string GetGtin(string excise)
        {
            if (string.IsNullOrWhiteSpace(excise)) return string.Empty;

            if (excise.Length < 14) return excise;

            if (excise.Contains("(01)")) excise = excise.Replace("(01)", "01");
            if (excise.Contains("(21)")) excise = excise.Replace("(21)", "21");
            if (excise.Contains("(8005)")) excise = excise.Replace("(8005)", "8005");

            if (edoset.TypeMark != 5)
                return excise.Substring(2, 14);
            else
                return excise.Substring(0, 2) == "01" && excise.Contains("21")
                    ? excise.Substring(2, 14).TrimStart('0')
                    : excise.Substring(0, 14).TrimStart('0');
        }
        /// <summary>
        /// Chooses a group by whether a GTIN exists, then runs Good.Add. The properties are created
        /// afterwards and take Good.ID as it stands then. Properties 10 and 13 are written only
        /// with a GTIN or outside Russia country settings, and 15 is always written. The price for
        /// group 2 is set last.
        /// </summary>
        public void GoodAdd()
        {
            Good.GroupID = string.IsNullOrWhiteSpace(GTIN) ? edoset.GroupNoMark : edoset.Group;



            Good.Add("Teltarex. ЭДО");

            Good.Properties = new List<GoodProperty_v3>();

            GoodProperty_v3 p = new GoodProperty_v3();

            if (!string.IsNullOrWhiteSpace(GTIN) || CurrentSettings_v2.Country != (int)COUNTRY.Россия)
            {
                p.TypeID = 10;
                // TypeMark 0 is stored as an empty value rather than «0».
                p.Value = edoset.TypeMark == 0 ? string.Empty : edoset.TypeMark.ToString();
                p.GoodID = Good.ID;
                Good.Properties.Add(p);
                TeltaRexData.GoodProperties.Add(p);
                p.Add();

                p = new GoodProperty_v3();
                p.TypeID = 13;
                // The value is «2» when boolFPType is set and «1» otherwise.
                p.Value = boolFPType ? "2" : "1";
                p.GoodID = Good.ID;
                TeltaRexData.GoodProperties.Add(p);
                p.Add();
            }



            p = new GoodProperty_v3();
            p.TypeID = 15;
            p.Value = edoset.SNO.ToString();
            p.GoodID = Good.ID;
            TeltaRexData.GoodProperties.Add(p);
            p.Add();


            Price_v3 priceObj = new Price_v3();
            priceObj.Price = this.PriceOut;
            priceObj.PriceGroupID = 2;
            priceObj.GoodID = this.Good.ID;
            Price_v3.ChangePrice(priceObj.GoodID, priceObj.Price, priceObj.PriceGroupID);
        }

        /// <summary>
        /// Works from originQuantity rather than the current Quantity, so repeated Ratio changes
        /// never compound.
        /// </summary>
        public void GetPriceRatio()
        {
            Quantity = originQuantity * Ratio;
            PriceIn = Quantity != decimal.Zero ? SumPriceInNDS / Quantity : SumPriceInNDS;
            PriceInNotEdit = Quantity != decimal.Zero ? SumPriceInNDS / Quantity : SumPriceInNDS;
        }

        /// <summary>
        /// Same as the e-invoice path, except that it reads quantityDespatch and also keeps the
        /// product's gtin as BarcodeSupplier.
        /// </summary>
        private void GetRowCTTByEWaybill()
        {
            Good = new Good_v3();
            NumStr = msgEwaybillProduct.position.ToString();
            Good.DisplayName = msgEwaybillProduct.fullName;
            decimal.TryParse(msgEwaybillProduct.quantityDespatch, out decimal quantity);

            Quantity = ConvertString.GetDecimal(msgEwaybillProduct.quantityDespatch);
            originQuantity = Quantity;

            SumPriceInNDS = msgEwaybillProduct.amountWithVat.GetDecimal();
            PriceIn = Quantity != decimal.Zero ? SumPriceInNDS / Quantity : SumPriceInNDS;

            VATInValue = msgEwaybillProduct.vatRate;
            VATInGroupID = GetVatGroup(VATInValue);

            BarcodeSupplier = msgEwaybillProduct.gtin;
        }

        /// <summary>
        /// Adds the GTIN and the supplier barcode, zero-trimmed, only when neither the main barcode
        /// nor an existing entry matches after trimming. A supplier barcode equal to the GTIN is
        /// skipped. Then it sets the type and SNO on Good.Property, rebuilds properties 10 and 15,
        /// and saves between BeginEdit and EndEdit.
        /// </summary>
        public void GoodUpdate()
        {
            if (Good.Barcodes == null) Good.Barcodes = new List<GoodBarcode>();

            if (!string.IsNullOrWhiteSpace(GTIN) && Good.Barcode?.TrimStart('0') != GTIN.TrimStart('0') &&
                !Good.Barcodes.Any(x => x.Barcode?.TrimStart('0') == GTIN.TrimStart('0')))
            {
                Good.Barcodes.Add(new GoodBarcode
                {
                    GoodID = Good.ID,
                    Barcode = GTIN.TrimStart('0')
                });
            }

            if (!string.IsNullOrWhiteSpace(BarcodeSupplier) &&
                 BarcodeSupplier.TrimStart('0') != GTIN.TrimStart('0') &&
                 Good.Barcode?.TrimStart('0') != BarcodeSupplier.TrimStart('0') &&
                !Good.Barcodes.Any(x => x.Barcode?.TrimStart('0') == BarcodeSupplier.TrimStart('0')))
            {
                Good.Barcodes.Add(new GoodBarcode
                {
                    GoodID = Good.ID,
                    Barcode = BarcodeSupplier.TrimStart('0')
                });
            }

            Good.Property.TaxSystem = edoset.SNO;
            // TypeMark 999 is stored as «0».
            Good.Property.GoodType = edoset.TypeMark == 999 ? "0" : edoset.TypeMark.ToString();
            if (!string.IsNullOrWhiteSpace(GTIN))
                Good.Property.GoodType = edoset.TypeMark == 999 ? "0" : edoset.TypeMark.ToString();


            Good.Properties = new List<GoodProperty_v3>();

            GoodProperty_v3 p = new GoodProperty_v3();
            p.TypeID = 10;
            p.Value = edoset.TypeMark == 0 ? string.Empty : edoset.TypeMark.ToString();
            p.GoodID = Good.ID;
            Good.Properties.Add(p);
            TeltaRexData.GoodProperties.Add(p);

            p = new GoodProperty_v3();
            p.TypeID = 15;
            p.Value = edoset.SNO.ToString();
            p.GoodID = Good.ID;
            Good.Properties.Add(p);
            TeltaRexData.GoodProperties.Add(p);

            Good.BeginEdit();
            Good.Update("Teltarex. ЭДО");
            Good.EndEdit();
        }

        public void OperationAdd(Partner_v3 supplier)
        {

        }
        /// <summary>
        /// Null or empty is not counted as digits. char.IsDigit accepts any Unicode decimal digit,
        /// not only ASCII ones.
        /// </summary>
        private bool IsDigitsOnly(string value)
        {
            return !string.IsNullOrEmpty(value) && value.All(char.IsDigit);
        }
    }
}
