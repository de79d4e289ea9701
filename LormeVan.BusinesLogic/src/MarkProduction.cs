/*
 * Recognises scanned marking codes and pulls fields out of them. ToMarkType does the central work:
 * it normalises the scanned text, classifies it by raw length and by the identifiers it finds
 * ("01" GTIN, "21" serial, then 91, 92, 93, 8005 or 3103), and when separators are missing it
 * rebuilds the value with GS characters inserted. GetGTIN and GetSerial call ToMarkType when no
 * type is given, then cut fixed positions that match the layouts ToMarkType produces, and
 * GetMRC_v2 reads a price from those same layouts. The IsCheckMarkChz overloads and IsRequiredMark
 * decide from settings, goods subtype and mark type whether marking applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Numerics;

namespace LormeVan.BusinesLogic
{
    public static class MarkProduction
    {
        
        /// <summary>
        /// ASCII group separator (code 29); ToMarkType inserts it between fields and substitutes it
        /// for the arrow forms below.
        /// </summary>
        public const char GS = (char)29;
        /// <summary>
        /// Arrow text that ToMarkType replaces with GS before translation; the emoji form is
        /// replaced first so its variation selector goes together with the arrow.
        /// </summary>
        public const string ArrowEmoji = "↔\uFE0F";
        public const string ArrowSymbol = "↔";

        /// <summary>
        /// "01" opens every code on the general parsing path and "21" follows the 14 GTIN digits.
        /// </summary>
        private const string SignMark = "01";
        private const string SerialSeparator = "21";
        private const string SignBoxTobacco = "8005";
        private const string SignWeight = "3103";
        /// <summary>
        /// SignTabacco and Sign93 hold the same text "93".
        /// </summary>
        private const string SignTabacco = "93";
        private const string Sign92 = "92";
        private const string Sign91 = "91";
        private const string Sign93 = "93";
        /// <summary>
        /// Marker whose presence alone makes ToMarkType classify the code as Fur.
        /// </summary>
        private const string SIGN_FUR = "/?kiz=";
        

        #region Метки проверяем
        /// <summary>
        /// Returns the 14-digit GTIN as a number, or 0 when it cannot be read. With
        /// EMarkCodeType.None the type is first inferred by ToMarkType, and that call's own GTIN is
        /// returned when non-zero; otherwise fixed positions for the type are parsed. Any
        /// exception, such as a code shorter than the slice, is logged and yields 0.
        /// </summary>
        public static long GetGTIN(string code, EMarkCodeType eMarkCodeType)
        {
            long GTIN = 0;
            try
            {
                if(eMarkCodeType == EMarkCodeType.None)
                {
                    eMarkCodeType = ToMarkType(code, out GTIN).MarkCodeType;
                    // ToMarkType sets GTIN only in its 29-character and general paths; for other
                    // results the switch below does the slicing.
                    if (GTIN != 0)
                        return GTIN;
                }

                switch (eMarkCodeType)
                {
                    case EMarkCodeType.Mark:
                        // A 29-character code starts directly with the GTIN and has no "01"
                        // prefix.
                        if (long.TryParse(code.Substring(0, 14), out GTIN)) return GTIN;
                        break;
                    case EMarkCodeType.MilkNotSymbol30:
                    case EMarkCodeType.MilkNotSymbol32:
                    case EMarkCodeType.WaterWithoutSymbolGS:
                    case EMarkCodeType.MarkBoxNotSymbol:
                    case EMarkCodeType.Common:
                        // Skips the two-character "01" prefix; for "0100000000000017..." this
                        // parses "00000000000017" as 17.
                        if (long.TryParse(code.Substring(2, 14), out GTIN)) return GTIN;
                        break;
                    case EMarkCodeType.MarkBox:
                    case EMarkCodeType.MarkShoesNotSymbol:
                    case EMarkCodeType.MarkShoes:
                        // Reads only the last 13 of the 14 GTIN digits after "01", which gives the
                        // same number whenever the first GTIN digit is 0.
                        if (long.TryParse(code.Substring(3, 13), out GTIN)) return GTIN;
                        break;
                    case EMarkCodeType.MarkShoesFull:
                        // The same 13-digit read, one position further right.
                        if (long.TryParse(code.Substring(4, 13), out GTIN)) return GTIN;
                        break;
                }
                // Unlisted types and failed parses end here with 0.
                return 0;
            }
            catch(Exception ex)
            {
                AppLogs.MessageLog(ex);
                return 0;
            }
        }


        /// <summary>
        /// Cuts the serial from fixed offsets for each type and infers the type with ToMarkType
        /// when None is passed. Offset 18 is 2 ("01") + 14 (GTIN) + 2 ("21"). The Mark layout has
        /// no prefixes, so its serial starts right after the 14 GTIN digits. Unknown types give an
        /// empty string, and a code too short for its slice throws, is logged and also gives an
        /// empty string.
        /// </summary>
        public static string GetSerial(string code, EMarkCodeType eMarkCodeType)
        {
            try
            {
                if (eMarkCodeType == EMarkCodeType.None)
                {
                    long GTIN;
                    eMarkCodeType = ToMarkType(code, out GTIN).MarkCodeType;
                }

                switch (eMarkCodeType)
                {
                    case EMarkCodeType.Mark:
                        return code.Substring(14, 7);
                    case EMarkCodeType.MarkBoxNotSymbol:
                    case EMarkCodeType.MarkBox:
                        return code.Substring(18, 7);
                    case EMarkCodeType.Common:
                    case EMarkCodeType.MarkShoesNotSymbol:
                    case EMarkCodeType.MarkShoes:
                        return code.Substring(18, 13);
                    case EMarkCodeType.MarkShoesFull:
                        // One position further right than the Common layout.
                        return code.Substring(19, 13);
                    default:
                        return string.Empty;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [MarkProduction.GetSerial]", ELogStatus.Information);
                return string.Empty;
            } 
        }

        /// <summary>
        /// Returns the price encoded in the mark only when the configured country is Russia; any
        /// other country, any unlisted type or an unparsable slice gives 0.
        /// </summary>
        public static decimal GetMRC_v2(string barcode, EMarkCodeType markType)
        {
            if (CurrentSettings_v2.Country != (int)COUNTRY.Россия) return 0;
            Int32 intMRC = 0;
            switch (markType)
            {
                case EMarkCodeType.MarkBoxNotSymbol:
                    // Without GS the rebuilt box layout is "01" + 14 GTIN + "21" + 7-character
                    // serial (25 characters), then "8005" at 25-28, so the six price digits start
                    // at 29.
                    Int32.TryParse(barcode.Substring(29, 6), out intMRC);
                    // The division is decimal division, so the fraction is kept: 123456 / 1000
                    // gives 123.456.
                    return intMRC / 1000m;
                case EMarkCodeType.Mark:
                    // The four characters after a 7-character serial at 14 are read as a base-80
                    // number whose digit values are positions in strParam, and the result is
                    // divided by 100. Example: in "AAbA", 'b' (index 27) is second from the right,
                    // so 27 * 80 = 2160, giving 21.6.
                    barcode = barcode.Substring(21, 4);
                    string str = barcode;
                    double dbl = 0;
                    string strParam = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789!\"%&'*+-./_,:;=<>?";
                    for (int i = 0; i <= barcode.Length - 1; i++)
                    {
                        char symbol = barcode[i];
                        int posSymbol = strParam.IndexOf(symbol);
                        int tmpStart = FuncMRCStart(strParam, symbol);
                        // GetPosition finds the last remaining occurrence of the symbol and
                        // overwrites it with '~', so a repeated character gets a different place
                        // each time. Equal characters carry equal digit values, so the sum matches
                        // an ordinary base-80 reading.
                        int position = GetPosition(ref str, symbol);
                        int tmpEnd = FuncMRCEnd(barcode, symbol);
                        dbl += Math.Pow(80, position) * posSymbol;
                    }
                    dbl = dbl / 100;
                    return Convert.ToDecimal(dbl);
                case EMarkCodeType.MarkBox: // в блоке
                    // With GS the box layout shifts by one: GS at 25, "8005" at 26-29, price
                    // digits from 30.
                    Int32.TryParse(barcode.Substring(30, 6), out intMRC);
                    return intMRC / 1000m;
            }
            return intMRC;
        }

        /// <summary>
        /// Returns the place exponent of the last occurrence of Symbol in a four-character string
        /// (index 3 gives 0, index 0 gives 3). It marks that occurrence with '~' through the ref
        /// parameter, so the next call for the same character finds an earlier one.
        /// </summary>
        private static Int32 GetPosition(ref string Barcode, char Symbol)
        {
            Int32 position = Barcode.LastIndexOf(Symbol);
            Barcode = Barcode.Remove(position, 1).Insert(position, "~");
            return Math.Abs(position - 3);
        }

        /// <summary>
        /// Index of the first occurrence of ch in str, or -1 when absent.
        /// </summary>
        private static Int32 FuncMRCStart(string str, char ch)
        {
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == ch) return i;
            }
            return -1;
        }

        /// <summary>
        /// Distance from the end of str to the last occurrence of ch (0 when it is the final
        /// character), or -1 when absent.
        /// </summary>
        private static Int32 FuncMRCEnd(string str, char ch)
        {
            for (int i = str.Length - 1; i >= 0; i--)
            {
                if (str[i] == ch) return str.Length - 1 - i;
            }
            return -1;
        }
        
        /// <summary>
        /// Выдает код Алкоголя
        /// </summary>
        /// <param name="Excise">Марка читается Базовый</param>
        /// <returns></returns>
        public static string GetAlcoholCode(string Excise)
        {
            string result = string.Empty;
            Excise = ConvertString.TranslateKey(Excise, true, false);
            // Takes 16 characters from index 3. The loop starts at i = 1, so only the last 15 are
            // used, read as base-36 digits from the alphabet below, with the leftmost weighted
            // 36^14 and the last 36^0.
            string code = Excise.Substring(3, 16);
            BigInteger number = 0;
            string values = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            for (int i = 1; i < code.Length; i++)
            {
                number += values.IndexOf(code.Substring(i, 1)) * BigInteger.Pow(36, code.Length - (i + 1));
            }
            // Zero-padded to at least 19 digits; a value of 1 becomes "0000000000000000001".
            return String.Format("{0:0000000000000000000}", number);
        }

        /// <summary>
        /// Проверяет формат сканируемых символов и определяем типа маркировки
        /// </summary>
        /// <param name="baseCode">Базовый код</param>
        /// <param name="GTIN">Выходной базый код</param>
        /// <returns></returns>
        public static ItemMark ToMarkType(this string baseCode,out long GTIN)
        {
            // GTIN stays 0 on every return that happens before a GTIN has been parsed.
            GTIN = 0;
            // Because the result starts as None, any path that returns without setting a type
            // reports an unrecognised code.
            ItemMark itemMark = new ItemMark() { MarkCodeType = EMarkCodeType.None };
            try
            {

                StringBuilder codeOut = new StringBuilder();

                // Only codes of exactly 16 characters or of at least 29 continue; the check uses
                // the raw length, taken before spaces and arrows are replaced.
                if (string.IsNullOrWhiteSpace(baseCode) || baseCode.Length < 29 && baseCode.Length != 16)
                    return itemMark;


                #region Транслируем _+\
                // транслируем со скрипта
                string strOut = ConvertString.TranslateKey(baseCode.Replace(" ", "").Replace(ArrowEmoji, ((char)29).ToString()).Replace(ArrowSymbol, ((char)29).ToString()), cript_type: true, translate_speciall_characters: true);

                // From here on Value holds the normalised text, so later checks on Value see GS
                // rather than arrows.
                itemMark.Value = strOut;

                #endregion

                // Если содержит разделитель отдельно для шуб
                if (strOut.Contains(SIGN_FUR))
                {
                    itemMark.MarkCodeType = EMarkCodeType.Fur;
                    itemMark.Value = strOut;
                    // ShortValue is the text after the first occurrence of the marker, up to a
                    // second occurrence if there is one.
                    itemMark.ShortValue = strOut.Split(new[] { SIGN_FUR }, StringSplitOptions.None)[1];
                    return itemMark;
                }
                // Branches on the raw input length. Only lengths 29, 68, 150 and 16 get special
                // handling, and a 16-character code that is not a positive number falls through to
                // the general path.
                switch(baseCode.Length)
                {
                    case 29:
                        #region Коды блоков с ИШ
                        // транслируем со скрипта
                        GTIN = strOut.Substring(0, 14).ToLong();
                        // For the 29-character form the GTIN is its first 14 characters, and a
                        // zero result leaves the code unrecognised.
                        if (GTIN == 0)
                        {
                            itemMark.MarkCodeType = EMarkCodeType.None;
                            return itemMark;
                        }
                        else
                        {
                            itemMark.Value = strOut;
                            itemMark.MarkCodeType = EMarkCodeType.Mark;
                            return itemMark;
                        }
                    #endregion
                    case 68:
                        #region Акцизная марка старого формата 68 символов
                        // Акцизная марка 68 символов
                        itemMark.Value = strOut;
                        // For the 68-character format, the third character must be N in either
                        // case.
                        if (strOut[2] != 'N' && strOut[2] != 'n')
                        {
                            itemMark.MarkCodeType = EMarkCodeType.None;
                            return itemMark;
                        }
                        else
                        {
                            itemMark.MarkCodeType = EMarkCodeType.ExciseOld;

                            return itemMark;
                        }
                        #endregion
                    case 150:
                        #region Алкогольная
                        // Алкогольная
                        itemMark.Value = strOut;
                        // Every 150-character code is accepted as excise with no further check.
                        itemMark.MarkCodeType = EMarkCodeType.Excise;
                        return itemMark;
                        #endregion
                    case 16:
                        #region Ювелирка
                        if (strOut.ToLong()>0) // В качестве проверки можности превращения строки в число 
                        {
                            itemMark.Value = strOut;

                            itemMark.MarkCodeType = EMarkCodeType.Jewelry;
                            return itemMark;
                        }
                        break;
                        #endregion
                        
                }


               

                // General path: the code must read "01", then a non-zero 14-digit GTIN, then "21",
                // and each step cuts its part off strOut.
                if (!strOut.StartsWith(SignMark))
                {
                    // Работаем не с товаром. Выходим
                    itemMark.MarkCodeType = EMarkCodeType.None;
                    return itemMark;
                }
                strOut = strOut.Substring(2);
                GTIN = strOut.Substring(0, 14).ToLong();
                if (GTIN == 0)
                {
                    itemMark.MarkCodeType = EMarkCodeType.None;
                    return itemMark;
                }
                strOut = strOut.Substring(14);
                if (strOut.StartsWith(SerialSeparator) == false)
                {
                    itemMark.MarkCodeType = EMarkCodeType.None;
                    return itemMark;
                }
                strOut = strOut.Substring(2); // Пропускаем знак 21

                // Serial остался последний сигнал разделения \u001D93

                int Index31d = strOut.IndexOf((char)29);
                // A GS after the serial means the fields are already delimited, so the type is
                // decided without rebuilding Value.
                if (Index31d >= 0)
                {
                    // This is checked on the whole Value, so it takes precedence over the 8005
                    // check below.
                    if (itemMark.Value.Contains("\u001d91") && itemMark.Value.Contains("\u001d92"))
                    {
                        itemMark.MarkCodeType = EMarkCodeType.Common;
                        return itemMark;
                    }

                    // Пропускаем Serial
                    strOut = strOut.Substring(Index31d + 1);

                    // After skipping past the first GS, the next identifier decides: "8005" makes
                    // a box, "91" or "93" gives Common with a short form, and anything else gives
                    // Common without one.
                    if (strOut.StartsWith(SignBoxTobacco))
                    {
                        itemMark.MarkCodeType = EMarkCodeType.MarkBox;
                        int position01 = itemMark.Value.IndexOf((char)29); //Позиция первого разделителя
                        int position02 = itemMark.Value.IndexOf((char)29, position01 + 1); // Позиция второго разделителя
                        // ShortValue ends four characters past the "93" after the second GS; its
                        // length is second GS index + 1 (GS) + 2 ("93") + 4. In
                        // "01"+GTIN+"21"+7-character serial, GS, "8005", 6 digits, GS, "93", 4
                        // characters, the second GS is at 36, so ShortValue is the first 43
                        // characters.
                        itemMark.ShortValue = itemMark.Value.Substring(0, position02 + SignTabacco.Length + 4 + 1);
                        return itemMark;
                    }
                    else
                    {
                        if (strOut.StartsWith(Sign91))
                        {
                            itemMark.MarkCodeType = EMarkCodeType.Common;
                            int position01 = itemMark.Value.IndexOf((char)29); //Позиция первого разделителя
                            // Keeps the GS, "91" and the next four characters when at least seven
                            // characters remain from the first GS; otherwise ShortValue is the
                            // whole Value.
                            itemMark.ShortValue = itemMark.Value.Substring(position01).Length >= 7 ? itemMark.Value.Substring(0, position01 + Sign91.Length + 4 + 1) : itemMark.Value;
                            return itemMark;
                        }
                        else if (strOut.StartsWith(SignTabacco))
                        {
                            itemMark.MarkCodeType = EMarkCodeType.Common;
                            int position01 = itemMark.Value.IndexOf((char)29); //Позиция первого разделителя
                            itemMark.ShortValue = itemMark.Value.Substring(position01).Length >= 7 ? itemMark.Value.Substring(0, position01 + SignTabacco.Length + 4 + 1) : itemMark.Value;
                            return itemMark;
                        }
                        else
                        {
                            itemMark.MarkCodeType = EMarkCodeType.Common;
                            return itemMark;
                        }
                    }
                }
                #region Исправляем код
                // No GS was found, so the code is rebuilt from "01", the GTIN padded back to 14
                // digits and "21". The serial length is then found by probing where a known
                // identifier starts. The probes run from shorter to longer serials (6, 7, 8, 13,
                // 20), and the first match wins.
                codeOut.Append(SignMark);
                codeOut.Append(GTIN.ToString("D14"));
                codeOut.Append(SerialSeparator);

                // У молочки отделитель с кодом выглядит по другому
                if (strOut.Substring(6).StartsWith(Sign93))
                {
                    // Example, if translation leaves the text unchanged:
                    // "01"+"00000000000017"+"21"+"ABC123"+"93"+"XYZW" leaves the remainder
                    // "ABC12393XYZW". "93" sits at 6, so Value becomes "010000000000001721ABC123",
                    // GS, "93XYZW".
                    codeOut.Append(strOut.Substring(0, 6));
                    codeOut.Append((char)29);
                    codeOut.Append(Sign93);
                    strOut = strOut.Substring(6 + Sign93.Length);
                    // An optional "3103" four characters later gets its own GS; the remainder is
                    // appended unchanged either way.
                    if (strOut.Substring(4).StartsWith(SignWeight))
                    {
                        codeOut.Append(strOut.Substring(0, 4));
                        codeOut.Append((char)29);
                        codeOut.Append(SignWeight);
                        strOut = strOut.Substring(4 + SignWeight.Length);
                        codeOut.Append(strOut);
                    }
                    else
                    {
                        codeOut.Append(strOut);
                    }
                    itemMark.Value = codeOut.ToString();
                    itemMark.MarkCodeType = EMarkCodeType.Common;
                    return itemMark;
                }

                // У Обуви отделитель с кодом выглядит по другому
                if (strOut.Substring(6).StartsWith(Sign91))
                {
                    codeOut.Append(strOut.Substring(0, 6));
                    codeOut.Append((char)29);
                    codeOut.Append(Sign91);
                    strOut = strOut.Substring(6 + Sign91.Length);
                    // A "92" four characters after "91" gets its own GS.
                    if (strOut.Substring(4).StartsWith(Sign92))
                    {
                        codeOut.Append(strOut.Substring(0, 4));
                        codeOut.Append((char)29);
                        codeOut.Append(Sign92);
                        strOut = strOut.Substring(4 + Sign92.Length);
                        codeOut.Append(strOut);
                    }
                    else
                    {
                        codeOut.Append(strOut);
                    }
                    itemMark.Value = codeOut.ToString();
                    itemMark.MarkCodeType = EMarkCodeType.Common;
                    return itemMark;
                }

                if (strOut.Substring(7).StartsWith(Sign93))
                {
                    codeOut.Append(strOut.Substring(0, 7));
                    codeOut.Append((char)29);
                    codeOut.Append(Sign93);
                    strOut = strOut.Substring(7 + Sign93.Length);
                    // ShortValue stops four characters after "93", or at the end when fewer
                    // remain.
                    itemMark.ShortValue = codeOut.ToString() + (strOut.Length >= 4 ? strOut.Substring(0, 4) : strOut);
                    codeOut.Append(strOut);
                    itemMark.Value = codeOut.ToString();
                    itemMark.MarkCodeType = EMarkCodeType.Common;
                    return itemMark;
                }


                // Блок табака
                if (strOut.Substring(7).StartsWith(SignBoxTobacco))
                {
                    codeOut.Append(strOut.Substring(0, 7));
                    codeOut.Append((char)29);
                    codeOut.Append(SignBoxTobacco);
                    strOut = strOut.Substring(7 + SignBoxTobacco.Length);
                    // The six digits after "8005" are followed by an inserted GS, producing the
                    // layout GetMRC_v2 reads from offset 30.
                    codeOut.Append(strOut.Substring(0, 6));
                    strOut = strOut.Substring(6);
                    codeOut.Append((char)29);
                    codeOut.Append(strOut);
                    itemMark.Value = codeOut.ToString();
                    itemMark.MarkCodeType = EMarkCodeType.MarkBox;
                    Index31d = itemMark.Value.IndexOf((char)29);

                    int position02 = itemMark.Value.IndexOf((char)29, Index31d+1);
                    // Same short-form rule as the delimited box case: everything through the four
                    // characters after the "93" that follows the second GS.
                    itemMark.ShortValue = itemMark.Value.Substring(0, position02 + SignTabacco.Length + 4 + 1);

                    return itemMark;
                }

                if (strOut.Substring(8).StartsWith(SignTabacco))
                {
                    // An 8-character serial followed by "93", with the same optional "3103" group
                    // as the 6-character case.
                    codeOut.Append(strOut.Substring(0, 8));
                    codeOut.Append((char)29);
                    codeOut.Append(SignTabacco);
                    strOut = strOut.Substring(8 + SignTabacco.Length);
                    if (strOut.Substring(4).StartsWith(SignWeight))
                    {
                        codeOut.Append(strOut.Substring(0, 4));
                        codeOut.Append((char)29);
                        codeOut.Append(SignWeight);
                        strOut = strOut.Substring(4 + SignWeight.Length);
                        codeOut.Append(strOut);
                    }
                    else
                    {
                        codeOut.Append(strOut);
                    }
                    itemMark.Value = codeOut.ToString();
                    itemMark.MarkCodeType = EMarkCodeType.Common;
                    return itemMark;

                }

                // Обувь 
                if (strOut.SafeSubstring(13).StartsWith(SignTabacco))
                {
                    if (strOut.Length >= 13)
                    {
                        codeOut.Append(strOut.Substring(0, 13));
                        codeOut.Append((char)29);
                        codeOut.Append(SignTabacco);
                        strOut = strOut.Substring(13 + SignTabacco.Length);
                        codeOut.Append(strOut);
                        itemMark.Value = codeOut.ToString();
                        itemMark.MarkCodeType = EMarkCodeType.Common;
                        return itemMark;
                    }
                }

                if (strOut.SafeSubstring(13).StartsWith(Sign91))
                {
                    // A 13-character serial followed by "91"; this probe and the 20-character one
                    // require "92" four characters later.
                    codeOut.Append(strOut.Substring(0, 13));
                    codeOut.Append((char)29);
                    codeOut.Append(Sign91);
                    strOut = strOut.Substring(13 + Sign91.Length);
                    if (strOut.Substring(4).StartsWith(Sign92))
                    {
                        codeOut.Append(strOut.Substring(0, 4));
                        codeOut.Append((char)29);
                        codeOut.Append(Sign92);
                        strOut = strOut.Substring(4 + Sign92.Length);
                        codeOut.Append(strOut);
                        itemMark.Value = codeOut.ToString();
                        itemMark.MarkCodeType = EMarkCodeType.Common;
                        return itemMark;
                    }
                    else
                    {
                        // Without "92" four characters after "91", the code is rejected as None
                        // instead of being kept as Common.
                        itemMark.MarkCodeType = EMarkCodeType.None;
                        return itemMark;
                    }
                }

                if (strOut.SafeSubstring(20).StartsWith(Sign91))
                {
                    codeOut.Append(strOut.Substring(0, 20));
                    codeOut.Append((char)29);
                    codeOut.Append(Sign91);
                    strOut = strOut.Substring(20 + Sign91.Length);
                    if (strOut.Substring(4).StartsWith(Sign92))
                    {
                        codeOut.Append(strOut.Substring(0, 4));
                        codeOut.Append((char)29);
                        codeOut.Append(Sign92);
                        strOut = strOut.Substring(4 + Sign92.Length);
                        codeOut.Append(strOut);
                        itemMark.Value = codeOut.ToString();
                        itemMark.MarkCodeType = EMarkCodeType.Common;
                        return itemMark;
                    }
                    else
                    {
                        itemMark.MarkCodeType = EMarkCodeType.None;
                        return itemMark;
                    }
                }


                #endregion
                // A code that matched no probe is UKZ for Belarus and unrecognised elsewhere.
                if(CurrentSettings_v2.Country == (int)COUNTRY.Беларусь)
                {
                    itemMark.MarkCodeType = EMarkCodeType.UKZ;
                    return itemMark;
                }

                itemMark.MarkCodeType = EMarkCodeType.None;
                return itemMark;


            }
            catch (Exception ex)
            {
                // Slicing past the end of a short remainder ends here. The type becomes None,
                // though Value and GTIN may already be set.
                AppLogs.MessageLog(ex, "Method [MarkProduction.ToMarkType]", ELogStatus.Information);
                itemMark.MarkCodeType = EMarkCodeType.None;
                return itemMark;
            }
        }

        /// <summary>
        /// True when an operation's marks need checking: the goods subtype is neither Common nor
        /// Alсohol, at least one mark exists, and no mark is Fur or Jewelry. Unlike the Item
        /// overload, it does not check the country or reject None-typed marks.
        /// </summary>
        public static bool IsCheckMarkChz(Operation op)
        {
            // Если товар не обязательная маркировка ХЗ выходим фиксом
            if (op.Good.Property.GoodSubType == EGoodSubType.Common
                || op.Good.Property.GoodSubType == EGoodSubType.Alсohol)
                return false;
            if (op.Marks == null || op.Marks.Count == 0)
            {
                return false;
            }
            if (op.Marks.Any(m => m.MarkCodeType == EMarkCodeType.Fur || m.MarkCodeType == EMarkCodeType.Jewelry))
                return false;
            return true;
        }

        /// <summary>
        /// Item version: applies only for Russia, and only when the item has a non-blank mark whose
        /// type is not None, Jewelry or Fur.
        /// </summary>
        public static bool IsCheckMarkChz(Item item)
        {
            if (CurrentSettings_v2.Country != (int)COUNTRY.Россия)
                return false;

            // Если товар не обязательная маркировка ХЗ выходим фиксом
            if (item.Good.Property.GoodSubType == EGoodSubType.Common
                || item.Good.Property.GoodSubType == EGoodSubType.Alсohol)
                return false;
            if (item.Mark == null || string.IsNullOrWhiteSpace(item.Mark.Value))
            {
                return false;
            }
            switch (item.Mark.MarkCodeType)
            {
                case EMarkCodeType.None:
                case EMarkCodeType.Jewelry:
                case EMarkCodeType.Fur:
                    return false;
                default:
                    return true; 
            }
        }

        /// <summary>
        /// Decides whether a good must carry a mark; only the four listed countries can return
        /// true.
        /// </summary>
        public static bool IsRequiredMark(Good_v3 good)
        {
        
            if ((CurrentSettings_v2.Country == (((int)COUNTRY.Россия)))
                || (CurrentSettings_v2.Country == (((int)COUNTRY.Грузия))
                || (CurrentSettings_v2.Country == (((int)COUNTRY.Кыргызстан))
                || (CurrentSettings_v2.Country == (((int)COUNTRY.Узбекистан))))))
            {
                if (good.Property == null)
                    return false;
                // Weighed goods need a mark only when SendMarkGoodWeightInFP is on.
                if (good.IsMeasureWeight && CurrentSettings_v2.SendMarkGoodWeightInFP == false)
                    return false;

                switch (good.Property.GoodSubType)
                {
                    case EGoodSubType.Beer:
                        return true;
                    case EGoodSubType.Alсohol:
                        int nCodeAP;
                        // A CodeAP that is not an integer counts as requiring a mark. The listed
                        // codes are exempt, and every other number requires one.
                        if (!int.TryParse(good.Property.CodeAP, out nCodeAP))
                            return true;
                        switch (nCodeAP)
                        {
                            case 261:
                            case 262:
                            case 263:
                            case 500:
                            case 510:
                            case 520:
                            case 530:
                            case 531:
                            case 532:
                            case 533:
                            case 534:
                            case 535:
                            case 536:
                            case 537:
                            case 2611:
                            case 2612:
                            case 2613:
                            case 2614:
                                return false;
                            default:
                                return true;

                        }
                    case EGoodSubType.Common:
                    case EGoodSubType.Tabacco:
                    case EGoodSubType.Jewelry:
                    case EGoodSubType.Veterinary:
                    case EGoodSubType.VeterinaryRecipe:
                    case EGoodSubType.DraftNonAlcohol:
                    case EGoodSubType.DraftBeer:
                    case EGoodSubType.Shoes:
                        return true;
                    // Subtypes not listed here return false, as do all countries outside the four.
                    default:
                        return false;
                }
            }
            return false;
        }
        #endregion
        
      
    }
}
