/*
 * Builds numeric barcode strings and validates them. Most generators assemble a 12-digit body from
 * a configured prefix, fixed digits and a number taken from the caller or from Good_v3, then
 * append the digit returned by CalculateCheckSumDigit. BarcodeWeight instead returns a pattern
 * that ends in the literal "ww.wwwc" and has no check digit. Generators catch any exception, log
 * it at Information level and return an empty string, so callers must treat an empty result as a
 * failure.
 */
using System;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Класс для формирования штрихкодов стандарта EAN-13, ITF-14(DataMatrix)
    /// </summary>
    public static class GeneratedBarcode
    {
        /// <summary>
        /// ITF-14 штрих-код для подписки
        /// </summary>
        /// <param name="docNumber">Номер подписки в системе</param>
        /// <param name="objectCode">Код объекта(не обязательный)</param>
        /// <returns>Штрих-код ITF-14</returns>
        public static string GetSubscription(int docNumber, string objectCode)
        {
            try
            {
                string result = string.Empty;
                int result_objCode;
                // TryParse leaves result_objCode at 0 for a null, empty or non-numeric objectCode,
                // so that segment becomes "00".
                int.TryParse(objectCode, out result_objCode);
                // For example, objectCode "5" and docNumber 123 give the body 968050000123, and
                // the checksum appended below makes it 9680500001236.
                string barcode = string.Format("968{0:d2}{1:d7}", result_objCode, docNumber);
                int checksum = CalculateCheckSumDigit(barcode);
                return string.Format("{0}{1}", barcode, checksum);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GeneratedBarcode.GetSubscription]", ELogStatus.Information);
                return string.Empty;
            }
        }

        /// <summary>
        /// EAN-13 штрихкод для атрибута
        /// </summary>
        /// <param name="rowAttribute">Идентификатор атрибута</param>
        /// <returns>EAN-13</returns>
        public static string BarcodeAttributeEAN13(int rowAttribute)
        {
            try
            {
                string result = string.Empty;
                int uniqueNumber = Good_v3.GetUniqueNumber_v2();
                // The layout is a two-digit PrefixBarcode, the digit 9, a three-digit rowAttribute
                // and a six-digit unique number, which is 12 digits when each value fits its
                // width.
                string barcode = string.Format("{0:d2}9{1:d3}{2:d6}", CurrentSettings_v2.PrefixBarcode, rowAttribute, uniqueNumber);
                int checksum = CalculateCheckSumDigit(barcode);
                return string.Format("{0}{1}", barcode, checksum);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GeneratedBarcode.BarcodeAttributeEAN13]", ELogStatus.Information);
                return string.Empty;
            }
        }

        public static string GetBarcodeAttributePrefix(int prefixCity = 0)
        {
            string result = string.Empty;
            try
            {
                int uniqueNumber = Good_v3.GetUniqueNumberAttribute();
                // A value of -1 means no number is available, so the method returns an empty
                // string before any checksum is computed.
                if (uniqueNumber == -1) return result;
                int checksum = CalculateCheckSumDigit(string.Format("{0:d2}{1:d2}{2:d8}", CurrentSettings_v2.PrefixBarcode, prefixCity, uniqueNumber));
                result = string.Format("{0:d2}{1:d2}{2:d8}{3}", CurrentSettings_v2.PrefixBarcode, prefixCity, uniqueNumber, checksum);
                return result;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "GenerateBarcode.GetBarcodeAttributePrefix", ELogStatus.Information);
                return result;
            }
        }

        public static string BarcodeWeight(string Code = "")
        {
            string result = string.Empty;
            Int32 intCode = 0;
            try
            {
                // An empty or non-numeric Code, including the default, goes to the max-code
                // branch. For example, Code "42" gives PrefixWeightMain followed by 00042ww.wwwc.
                if (Int32.TryParse(Code, out intCode))
                {
                    result = string.Format("{0}{1:d5}ww.wwwc", CurrentSettings_v2.PrefixWeightMain, intCode);
                }
                else
                {
                    Good_v3 good = new Good_v3();
                    good.Code = good.GetMaxCode();
                    // If GetMaxCode returns non-numeric text, Convert.ToInt32 throws, and the
                    // catch returns the still-empty result.
                    result = string.Format("{0}{1:d5}ww.wwwc", CurrentSettings_v2.PrefixWeightMain, Convert.ToInt32(good.Code));
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Information);
                return result;
            }
        }

        public static string BarcodeMainEAN13()
        {
            try
            {
                string result = string.Empty;
                int uniqueNumber = Good_v3.GetUniqueNumber();
                // The layout is a two-digit prefix, the digit 1 and a nine-digit unique number,
                // which gives 12 digits before the check digit.
                int checksum = CalculateCheckSumDigit(string.Format("{0:d2}1{1:d9}", CurrentSettings_v2.PrefixBarcode, uniqueNumber));
                return string.Format("{0:d2}1{1:d9}{2}", CurrentSettings_v2.PrefixBarcode, uniqueNumber, checksum);


            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Information);
                return string.Empty;
            }
        }

        /// <summary>
        /// Проверка штрих-кода(чек-сумма)
        /// </summary>
        /// <param name="code">Штрих-код</param>
        /// <returns>true - если штрих-код соответствует стандарту</returns>
        public static bool IsValidBarcode(string code)
        {
            if (string.IsNullOrWhiteSpace(code))
            {
                return false;
            }

            if (code.Length != 8 && code.Length != 12 && code.Length != 13 && code.Length != 14)
            {
                return false;
            }

            int controlSum = 0, currentDigit;

            for (int i = 0; i < code.Length - 1; i++)
            {
                if (!Char.IsNumber(code[i]))
                {
                    return false;
                }

                currentDigit = (int)(Char.GetNumericValue(code[i]));

                // An even (Length + i) selects weight 3, counted from the right, so the digit just
                // before the check digit is always tripled. For 13-digit codes this matches
                // CalculateCheckSumDigit on the 12-digit body, so 9680500001236 validates.
                if ((code.Length + i) % 2 == 0)
                {
                    controlSum += currentDigit * 3;
                }
                else
                {
                    controlSum += currentDigit;
                }
            }

            char lastDigit = code[code.Length - 1];

            if (!Char.IsNumber(lastDigit))
            {
                return false;
            }

            return (int)(Char.GetNumericValue(lastDigit)) == (10 - (controlSum % 10)) % 10;
        }

        /// <summary>
        /// Контрольная сумма
        /// </summary>
        /// <param name="barcode">Штрих-код</param>
        /// <returns>Вычисленная цифра</returns>
        public static int CalculateCheckSumDigit(string barcode)
        {
            string strBarcode = barcode;
            int lenBarcode = strBarcode.Length;
            int DigitsSum = 0;
            int cur = 0;
            // Here i is the 1-based position from the left, and digits at even positions are
            // tripled. A non-digit character makes Convert.ToInt32 throw, and an empty string
            // returns 0.
            for (int i = lenBarcode; i >= 1; i--)
            {
                cur = Convert.ToInt32(strBarcode.Substring(i - 1, 1));
                if (i % 2 == 0) { DigitsSum += cur * 3; }
                else { DigitsSum += cur; }
            }
            // For the body 968050000123, the tripled digits 6,0,0,0,1,3 give 30 and the others
            // give 24, for a total of 54, so the result is (10-4)%10 = 6. The outer %10 turns a
            // total divisible by 10 into 0.
            return (10 - (DigitsSum % 10)) % 10;//Для последнего разрада проверки
        }
    }
}
