/*
 * Static checks for input the app receives: a server address, rewritten in place to host or
 * host:port, SSCC, EAN-13 and EAN-8 barcodes, cut symbols and weight-barcode prefixes read from
 * CurrentSettings_v2, and a Russian taxpayer number. Both EAN checks share CalculateChecksum, and
 * IsWeightSymbolsInBarcode runs IsWeightPrefix before its own checks. The class keeps no state of
 * its own, and the settings-based methods read CurrentSettings_v2 on each call, so their result
 * follows whatever those settings hold at that moment.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.Util;
using System.Windows.Forms;

namespace LormeVan.BusinesLogic
{
    public class Validations
    {
        /// <summary>
        /// Blank input returns true and is left unchanged. Input whose host parses as an IP address
        /// returns true, and a host name returns false. In both parsed cases ipPort is rewritten to
        /// the bare host, with :port only when the port differs from the scheme default.
        /// Unparseable input returns false and keeps its value, and an exception is logged as a
        /// warning and also returns false.
        /// </summary>
        public static bool IsCheckAddress(ref string ipPort)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(ipPort))
                {
                    return true;
                }

                string url;
                if (ipPort.StartsWith("http://") || ipPort.StartsWith("https://"))
                {
                    url = ipPort;
                }
                else if (ipPort.StartsWith("http:\\\\") || ipPort.StartsWith("https:\\\\"))
                {
                    // In a C# literal this prefix is two backslashes after the colon, and
                    // replacing the pair with two slashes turns it into a normal URL before
                    // parsing.
                    url = ipPort.Replace("\\\\", "//");
                }
                else
                {
                    url = "http://" + ipPort;
                }

                if (Uri.TryCreate(url, UriKind.Absolute, out Uri parsedUri))
                {
                    // IsDefaultPort is false only when the port differs from the scheme default,
                    // so an https URL on 443 ends up with no port in ipPort.
                    bool hasPort = !parsedUri.IsDefaultPort;

                    if (IPAddress.TryParse(parsedUri.Host, out _))
                    {
                        ipPort = hasPort ? $"{parsedUri.Host}:{parsedUri.Port}" : parsedUri.Host;
                        return true;
                    }
 
                    // A host name is still rewritten to the same host[:port] shape, even though
                    // the result is false.
                    ipPort = hasPort ? $"{parsedUri.Host}:{parsedUri.Port}" : parsedUri.Host;

                    return false;
                }

                return false;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Validations.IsCheckAddress]", ELogStatus.Warning, false);
                return false;
            }
        }

        public static bool IsSSCC(string input)
        {
            // The pattern allows an optional two-digit identifier in parentheses, then exactly 18
            // digits bounded by \b, found anywhere in input. A plain run of 20 digits fails
            // because no word boundary falls inside it, so the identifier is accepted only in its
            // bracketed form.
            var regex = new Regex(@"\b(?:\([0-9]{2}\))?[0-9]{18}\b");
            return regex.Match(input).Success;
        }

        public static bool IsEAN13(string input)
        {
            if (input.Length != 13)
                return false;

            // The numeric check comes before the digits are split, so letters are rejected here
            // rather than reaching GetNumericValue, which gives -1 for them.
            if (!long.TryParse(input, out _))
                return false;

            var digits = input.ToCharArray().Select(c => (int)char.GetNumericValue(c)).ToArray();

            // The first 12 digits feed the checksum, and the 13th must equal it.
            return CalculateChecksum(digits, 12) == digits[12];
        }

        public static bool IsEAN8(string input)
        {
            if (input.Length != 8)
                return false;

            if (!long.TryParse(input, out _))
                return false;

            var digits = input.ToCharArray().Select(c => (int)char.GetNumericValue(c)).ToArray();

            // With seven data digits the weights start at 3 from index 0, so for 9638507 the sum
            // is (9+3+5+7)×3 + (6+8+0) = 72 + 14 = 86, and the check digit is 10 − 6 = 4.
            return CalculateChecksum(digits, 7) == digits[7];
        }

        public static bool IsCutSymbol(string text)
        {
            try
            {
                // A null or non-string setting throws here, and the catch logs it at Information
                // level and returns false.
                var cutSymbol = ((string)CurrentSettings_v2.ToSetting("CutSymbol")).Split(';');

                if (cutSymbol.Length == 0)
                    return false;

                // A single entry is read as a decimal character code when it parses as an int,
                // otherwise as literal text to find in text, so 65 matches any 'A'.
                if (cutSymbol.Length == 1)
                {
                    if (int.TryParse(cutSymbol[0], out var decChar))
                        return text.Any(c => c == decChar);

                    return text.Contains(cutSymbol[0]);
                }

                // With several entries each one must be a numeric code present in text, and a
                // non-numeric entry never counts, so "65;66" needs both 'A' and 'B' while "65;x"
                // is always false.
                var count = 0;
                foreach (var x in cutSymbol)
                {
                    if (int.TryParse(x, out var decChar))
                    {
                        if (text.Any(c => c == decChar))
                            count++;
                    }
                }

                if (count == cutSymbol.Length)
                    return true;

                return false;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Validations.IsCutSymbol]", ELogStatus.Information, false, true);
                return false;
            }
        }

        public static bool IsWeightPrefix(string barcode)
        {
            // Only 13- or 14-character barcodes qualify, which also keeps Substring(0, 2) here and
            // Substring(7, 6) in the caller in range.
            if (barcode.Length != 13 && barcode.Length != 14)
                return false;

            // The main prefix is matched at whatever length it has before the two-character list
            // is tried.
            if (barcode.StartsWith(CurrentSettings_v2.PrefixWeightMain))
                return true;

            var prefix = barcode.Substring(0, 2);

            // Each PrefixWeight entry is compared whole against the first two characters, so only
            // two-character entries can match.
            foreach (var i in CurrentSettings_v2.PrefixWeight.Split(';'))
            {
                if (prefix == i)
                    return true;
            }

            return false;
        }

        public static bool IsWeightSymbolsInBarcode(string barcode)
        {
            if (!IsWeightPrefix(barcode))
                return false;

            // The format is examined only when the barcode contains the literal "wc".
            if (!barcode.Contains("wc"))
                return false;

            // Six characters starting at index 7 hold the weight pattern, which for a 13-character
            // barcode is its tail.
            var formatArray = barcode.Substring(7, 6);

            return formatArray switch
            {
                "w.wwww" => true,
                "ww.www" => true,
                "www.ww" => true,
                "wwww.w" => true,
                "wwwww" => true,
                _ => false,
            };
        }

        public static bool IsValidINN(string INN, out string ReturnMessage, bool IsIndividual = false, bool tryFormatINN = false)
        {
            ReturnMessage = string.Empty;
            // tryFormatINN: пробелы вокруг и внутри номера не считаются ошибкой
            if (tryFormatINN && INN != null)
                INN = INN.Replace(" ", string.Empty);
            try
            {
                // Outside Russia any value passes without a check, even null or empty.
                if (CurrentSettings_v2.Country != (int)COUNTRY.Россия)
                    return true;


                // long.TryParse also rejects null and empty values, so this message covers them.
                if (!long.TryParse(INN, out _))
                {
                    ReturnMessage = "Не корректный ИНН. Не является числовым значением";
                    return false;
                }

                if (INN.Length != 10 && INN.Length != 12)
                {
                    ReturnMessage = "Не корректный ИНН. Длина не соответствует 10 или 12 символам.";
                    return false;
                }

                if (IsIndividual && INN.Length != 12)
                {
                    ReturnMessage = "Не корректный ИНН. Для физического лица ИНН должен содержать 12 символов.";
                    return false;
                }

                // For 10 digits, the first nine are weighted 2,4,10,3,5,9,4,6,8, and the sum mod
                // 11 then mod 10 must equal the tenth digit. A sum of 43 leaves remainder 10,
                // which gives check digit 0.
                if (INN.Length == 10 && !IsIndividual)
                {
                    var checkDigit = 0;
                    checkDigit = ((2 * int.Parse(INN.Substring(0, 1)) + 4 * int.Parse(INN.Substring(1, 1)) + 10 * int.Parse(INN.Substring(2, 1)) + 3 * int.Parse(INN.Substring(3, 1)) + 5 * int.Parse(INN.Substring(4, 1)) + 9 * int.Parse(INN.Substring(5, 1)) + 4 * int.Parse(INN.Substring(6, 1)) + 6 * int.Parse(INN.Substring(7, 1)) + 8 * int.Parse(INN.Substring(8, 1))) % 11) % 10;
                    if (int.Parse(INN.Substring(9, 1)) != checkDigit)
                    {
                        ReturnMessage = "Не корректный ИНН. Проверка контрольного числа не пройдена.";
                        return false;
                    }

                    return true;
                }
                else
                {
                    // Length 12 reaches this branch whether or not IsIndividual is set. The 11th
                    // digit is checked with weights 7,2,4,10,3,5,9,4,6,8 over the first ten
                    // digits, and the 12th with 3,7,2,4,10,3,5,9,4,6,8 over the first eleven, each
                    // by the same mod 11 then mod 10 rule.
                    var firstCheckDigit = 0;
                    var secondCheckDigit = 0;
                    firstCheckDigit = ((7 * int.Parse(INN.Substring(0, 1)) + 2 * int.Parse(INN.Substring(1, 1)) + 4 * int.Parse(INN.Substring(2, 1)) + 10 * int.Parse(INN.Substring(3, 1)) + 3 * int.Parse(INN.Substring(4, 1)) + 5 * int.Parse(INN.Substring(5, 1)) + 9 * int.Parse(INN.Substring(6, 1)) + 4 * int.Parse(INN.Substring(7, 1)) + 6 * int.Parse(INN.Substring(8, 1)) + 8 * int.Parse(INN.Substring(9, 1))) % 11) % 10;
                    secondCheckDigit = ((3 * int.Parse(INN.Substring(0, 1)) + 7 * int.Parse(INN.Substring(1, 1)) + 2 * int.Parse(INN.Substring(2, 1)) + 4 * int.Parse(INN.Substring(3, 1)) + 10 * int.Parse(INN.Substring(4, 1)) + 3 * int.Parse(INN.Substring(5, 1)) + 5 * int.Parse(INN.Substring(6, 1)) + 9 * int.Parse(INN.Substring(7, 1)) + 4 * int.Parse(INN.Substring(8, 1)) + 6 * int.Parse(INN.Substring(9, 1)) + 8 * int.Parse(INN.Substring(10, 1))) % 11) % 10;
                    if (int.Parse(INN.Substring(10, 1)) != firstCheckDigit || int.Parse(INN.Substring(11, 1)) != secondCheckDigit)
                    {
                        ReturnMessage = "Не корректный ИНН. Проверка контрольного числа не пройдена.";
                        return false;
                    }

                    return true;
                }
            }
            catch
            {
                // Any exception from the digit parsing ends here with a generic message instead of
                // a specific one.
                ReturnMessage = "Не удалось проверить корректность ИНН";
                return false;
            }
        }

        /// <summary>
        /// Weights alternate 3 and 1 from the last digit before the check digit, so an EAN-13 starts at
        /// index 0 with 1 and an EAN-8 with 3. For 400638133393 the sum is 20 + 23×3 =
        /// 89, and 89 % 10 = 9, so the check digit is 10 − 9 = 1. A sum ending in 0 gives a check
        /// digit of 0, not 10.
        /// </summary>
        private static int CalculateChecksum(int[] digits, int length)
        {
            var sum = 0;

            for (var i = 0; i < length; i++)
            {
                if ((length - i) % 2 == 0)
                    sum += digits[i];
                else
                    sum += digits[i] * 3;
            }

            var checksum = sum % 10;

            return checksum == 0 ? 0 : 10 - checksum;
        }
    }
}
