/*
 * Represents one document line with a good, quantity, price and percentage discount, plus display
 * strings built from them. The Quantity, PriceOut and Discount setters also raise TotalSpecial,
 * because that string depends on all three. Price and good ID fall back to the attached Good when
 * no own value is used.
 */
using System;
using System.ComponentModel;
using LormeVan.BusinesLogic;
using LormeVan.Resources;

namespace LormeVan.Modules.ObleVia
{
    public class DocumentsDetails : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public int ID { get; set; }
        public int DocumentID { get; set; }
        private int _goodID;
        public string Note { get; set; } = "";
        public int GoodID
        {
            // Once a Good is attached its ID wins, so the stored value shows only while Good is
            // null.
            get => Good?.ID ?? _goodID;
            set => _goodID = value;
        }
        public int AttributeID { get; set; }
        private decimal _quantity = decimal.One;
        public decimal Quantity
        {
            get => _quantity;
            set
            {
                if (_quantity != value)
                {
                    _quantity = value;
                    RaisePropertyChanged(nameof(Quantity));
                    RaisePropertyChanged(nameof(TotalSpecial));
                }
            }
        }
        private decimal? _priceOut;
        public decimal PriceOut
        {
            // Until the first set, the price follows Good.PriceOut, or zero when there is no good.
            // After that the stored value sticks even if Good changes.
            get => _priceOut ?? (Good?.PriceOut ?? decimal.Zero);
            set
            {
                if (_priceOut != value)
                {
                    _priceOut = value;
                    RaisePropertyChanged(nameof(PriceOut));
                    RaisePropertyChanged(nameof(TotalSpecial));
                }
            }
        }
        public decimal VatOut { get; set; }
        private decimal _discount;
        public decimal Discount
        {
            get => _discount;
            set
            {
                if (_discount != value)
                {
                    _discount = value;
                    RaisePropertyChanged(nameof(Discount));
                    RaisePropertyChanged(nameof(TotalSpecial));
                }
            }
        }
        public decimal Total //расчетное поле
        {
            get
            {
                // The discounted unit price is rounded to cents before it is multiplied. For
                // example, price 9.99 with discount 15 gives 8.4915, which rounds to 8.49, and
                // times quantity 3 gives 25.47.
                var v = Math.Round(PriceOut - PriceOut * Discount / 100, 2, MidpointRounding.AwayFromZero);
                return Quantity * v;
            }
            // Writes are discarded, so Total is always recomputed.
            set { /*ничего не делаем*/}
        }

        public Good_v3 Good { get; set; }

        public string NameWithNote
        {
            get
            {
                // Without a Good, the name comes from the localized pattern filled with GoodID.
                var s = Good?.DisplayName ?? string.Format(Lang.ТоварУдалёнID0, GoodID);
                if (string.IsNullOrWhiteSpace(Note)) return s;
                return s + "\n🏷 " + Note;
            }
        }

        public string TotalSpecial
        {
            get
            {
                // Empty only when quantity and price are both zero. If just one is zero, a zero
                // total is still formatted.
                if (Quantity == decimal.Zero && PriceOut == decimal.Zero) return string.Empty;
                var disc1 = Math.Round(PriceOut - PriceOut * Discount / 100, 2, MidpointRounding.AwayFromZero);
                var total = Quantity * disc1;
                //HACK: чтоб не рассчитывать по сто раз формируем строку с расчётами:
                if (Discount != decimal.Zero)
                {
                    // The discount prints as a whole percent, the quantity with three decimals and
                    // the amounts in the current culture's currency.
                    return $"Скидка: {Discount:f0}%\n" +
                           $"{Quantity:f3} x {disc1:C2}\n" +
                           $"= {total:C2}";
                }

                return $"{Quantity:f3} x {disc1:C2}\n" +
                       $"= {total:C2}";
            }
        }
    }
}
