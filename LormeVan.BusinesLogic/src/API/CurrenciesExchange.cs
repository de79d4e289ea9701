/*
 * Gives the exchange rate for a currency pair, keyed by joining the two codes, for RUB against
 * EUR, USD or CNY and for same-currency pairs.
 */
using System;

namespace LormeVan.BusinesLogic.API
{
    public class CurrenciesExchange
    {
        public static Decimal GetRate(string InCurrency, string OutCurrency)
        {
            string Key = InCurrency + OutCurrency;

            Decimal retValue = 0M;
            switch (Key)
            {
                case "EURRUB":
                case "USDRUB":
                case "CNYRUB":
                    retValue = CbrXmlDaily_api.GetExchangeRate(InCurrency);
                    break;
                case "RUBEUR":
                case "RUBUSD":
                case "RUBCNY":
                    // For RUB into a foreign currency, the foreign code (OutCurrency) is what is
                    // passed to the rate lookup.
                    retValue = CbrXmlDaily_api.GetExchangeRate(OutCurrency);
                    break;
                case "RUBRUB":
                case "EUREUR":
                case "USDUSD":
                case "CNYCNY":
                    retValue = 1;
                    break;
                // Any other pair, such as EURUSD or lowercase codes, yields 0.
                default:
                    retValue = 0;
                    break;
            }
            // Only values above 1 are logged, so identity pairs and unknown pairs return without a
            // log record.
            if (retValue > 1) 
                ApplicationLog.AddRecord(string.Format("Обновлён курс валютной пары {0} на {1}", Key, retValue));

            return retValue;
        }

    }
}
