using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Преобразование строк и значений из базы данных и интерфейса
    /// </summary>
    public static class ConvertString
    {
        /// <summary>
        /// Буквы русской раскладки и латинские буквы на тех же клавишах
        /// </summary>
        private const string RussianLetters = "йцукенгшщзфывапролдячсмить";
        private const string EnglishLetters = "qwertyuiopasdfghjklzxcvbnm";
        /// <summary>
        /// Символы русской раскладки, которые на английской раскладке дают знаки препинания
        /// </summary>
        private const string RussianSpecial = "хъжэбюёХЪЖЭБЮЁ.,\"№;:?";
        private const string EnglishSpecial = "[];',.`{}:\"<>~/?@#$^&";

        /// <summary>
        /// Преобразование в целое число. Пустое или нечисловое значение даёт 0.
        /// </summary>
        /// <param name="value">Строка, число или результат ExecuteScalar</param>
        /// <param name="isZeroed">Код с ведущими нулями ("000125"): нули слева отбрасываются</param>
        public static int ToInt(this object value, bool isZeroed = false)
        {
            if (value == null || value == DBNull.Value)
                return 0;

            if (!(value is string))
            {
                try
                {
                    return Convert.ToInt32(value);
                }
                catch
                {
                    return 0;
                }
            }

            string text = ((string)value).Trim();
            if (isZeroed)
                text = text.TrimStart('0');

            if (int.TryParse(text, out int result))
                return result;

            // Дробная запись ("12,5" или "12.5") отбрасывает дробную часть.
            decimal number = ToDecimal(text);
            return number >= int.MinValue && number <= int.MaxValue ? (int)number : 0;
        }

        /// <summary>
        /// Преобразование в число с любым разделителем дробной части. Пустое или нечисловое значение даёт 0.
        /// </summary>
        public static decimal ToDecimal(this object value)
        {
            if (value == null || value == DBNull.Value)
                return 0;

            if (!(value is string))
            {
                try
                {
                    return Convert.ToDecimal(value);
                }
                catch
                {
                    return 0;
                }
            }

            string text = ChangeSeparator(((string)value).Replace(" ", string.Empty).Replace("\u00A0", string.Empty));

            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal result) ? result : 0;
        }

        /// <summary>
        /// Преобразование текста из документов в число
        /// </summary>
        public static decimal GetDecimal(this string value)
        {
            return ToDecimal(value);
        }

        /// <summary>
        /// Преобразование в длинное целое. Пустое или нечисловое значение даёт 0.
        /// </summary>
        public static long ToLong(this string value)
        {
            return long.TryParse(value?.Trim(), out long result) ? result : 0;
        }

        /// <summary>
        /// Логическое значение: "1" и "true" (в любом регистре) дают true, остальное false
        /// </summary>
        public static bool ToBool(object value)
        {
            if (value is bool flag)
                return flag;

            string text = value?.ToString().Trim();
            return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Байт значения перечисления
        /// </summary>
        public static byte ToByte(this Enum value)
        {
            return Convert.ToByte(value);
        }

        /// <summary>
        /// Строка вместо null
        /// </summary>
        public static string ToStringNull(this string value)
        {
            return value ?? string.Empty;
        }

        /// <summary>
        /// Подстрока без исключения при выходе за границы строки
        /// </summary>
        /// <param name="value">Строка</param>
        /// <param name="startIndex">Начало</param>
        /// <param name="length">Длина (-1 - до конца строки)</param>
        public static string SafeSubstring(this string value, int startIndex, int length = -1)
        {
            if (string.IsNullOrEmpty(value) || startIndex >= value.Length)
                return string.Empty;

            if (startIndex < 0)
                startIndex = 0;

            int maxLength = value.Length - startIndex;
            return value.Substring(startIndex, length < 0 || length > maxLength ? maxLength : length);
        }

        /// <summary>
        /// Замена разделителя дробной части ("." или ",") на разделитель текущей культуры
        /// </summary>
        public static string ChangeSeparator(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            string separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            return value.Replace(".", separator).Replace(",", separator);
        }

        /// <summary>
        /// Кодирование строки в Base64 (UTF-8)
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText ?? string.Empty));
        }

        /// <summary>
        /// Декодирование строки из Base64 (UTF-8)
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64EncodedData ?? string.Empty));
        }

        /// <summary>
        /// Адрес с протоколом: "192.168.0.1:8080" даёт "http://192.168.0.1:8080"
        /// </summary>
        /// <param name="text">Адрес</param>
        /// <param name="isHttps">Подставлять https</param>
        public static string ToWithHttp(this string text, bool isHttps = false)
        {
            text = (text ?? string.Empty).Trim();
            if (text.Contains("://"))
                return text;

            return (isHttps ? "https://" : "http://") + text;
        }

        /// <summary>
        /// Шрифт из строки вида "Verdana; 8,25pt; style=Bold, Italic". Ошибка даёт null.
        /// </summary>
        public static Font ToFont(string font)
        {
            if (string.IsNullOrWhiteSpace(font))
                return null;

            try
            {
                string[] parts = font.Split(';');
                float size = 8.25F;
                FontStyle style = FontStyle.Regular;

                if (parts.Length > 1)
                {
                    size = (float)ToDecimal(parts[1].Trim().Replace("pt", string.Empty));
                }

                if (parts.Length > 2 && parts[2].Contains("="))
                {
                    style = (FontStyle)Enum.Parse(typeof(FontStyle), parts[2].Substring(parts[2].IndexOf('=') + 1).Trim(), true);
                }

                return new Font(parts[0].Trim(), size > 0 ? size : 8.25F, style, GraphicsUnit.Point, 204);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Шрифт из настройки; при ошибке - шрифт по умолчанию
        /// </summary>
        public static Font GetFont(string font)
        {
            return ToFont(font) ?? Control.DefaultFont;
        }

        /// <summary>
        /// Перевод символа, набранного в русской раскладке, в символ английской раскладки на той же клавише
        /// </summary>
        public static char TranslateKey(char key)
        {
            return TranslateKey(key.ToString(), true, false)[0];
        }

        /// <summary>
        /// Перевод текста, считанного сканером в русской раскладке, в английскую раскладку
        /// </summary>
        /// <param name="text">Считанный текст</param>
        /// <param name="cript_type">Сохранять регистр букв (коды с криптохвостом); false - буквы в верхнем регистре</param>
        /// <param name="translate_speciall_characters">Переводить знаки (х ъ ж э б ю ё . , " № ; : ?), если текст набран в русской раскладке</param>
        public static string TranslateKey(string text, bool cript_type, bool translate_speciall_characters)
        {
            if (string.IsNullOrEmpty(text))
                return text ?? string.Empty;

            StringBuilder result = new StringBuilder(text.Length);
            // Знаки переводятся, только если в тексте есть кириллица: текст, считанный в английской
            // раскладке, содержит эти знаки как есть.
            bool isRussianLayout = false;
            foreach (char symbol in text)
            {
                if ((symbol >= 'А' && symbol <= 'я') || symbol == 'ё' || symbol == 'Ё' || symbol == '№')
                {
                    isRussianLayout = true;
                    break;
                }
            }

            foreach (char symbol in text)
            {
                char lower = char.ToLowerInvariant(symbol);
                int index = RussianLetters.IndexOf(lower);

                if (index >= 0)
                {
                    char latin = EnglishLetters[index];
                    result.Append(char.IsUpper(symbol) ? char.ToUpperInvariant(latin) : latin);
                    continue;
                }

                index = translate_speciall_characters && isRussianLayout ? RussianSpecial.IndexOf(symbol) : -1;
                result.Append(index >= 0 ? EnglishSpecial[index] : symbol);
            }

            return cript_type ? result.ToString() : result.ToString().ToUpperInvariant();
        }
    }
}
