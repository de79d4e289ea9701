/*
 * Renders print templates by replacing bracketed macros such as [Partner] or [PL:10] with receipt
 * data. RenderTemplate walks the header rows, then the detail rows once per print item, then the
 * footer rows, sending each row through GetDataRow. GetDataRow scans tokens left to right, applies
 * design macros to a VisualEffect, lays out column macros and asks GetValue for data macros.
 * GetMacros supplies the catalogue shown to users, cached in a static field until
 * ResetMacrosCache. ReceiptDataCollection fills the DataTemplate that all of these read, so it
 * must run before rendering.
 */
using LormeVan.BusinesLogic;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace LormeVan.DeviceManager
{
    /// <summary>
    /// Макросы шаблонов печати: подстановка данных чека в строки шаблона
    /// </summary>
    public static class Scripts
    {
        /// <summary>
        /// Built once by GetMacros and shared by all callers. Null means the list, including the
        /// cliché layout presets, must be rebuilt.
        /// </summary>
        private static List<(int Group, string Macros, string Name)> macrosCache;

        /// <summary>
        /// Matches a name of Latin letters in square brackets with an optional colon argument.
        /// [Date:dd.MM] gives name Date and argument dd.MM, while [Bold] gives no argument.
        /// Brackets holding other characters, such as [A1], stay plain text.
        /// </summary>
        private static readonly Regex token = new Regex(@"\[([A-Za-z]+)(?::([^\]]*))?\]", RegexOptions.Compiled);

        /// <summary>
        /// Список макросов: группа, макрос, описание
        /// </summary>
        public static List<(int Group, string Macros, string Name)> GetMacros()
        {
            // The returned list is the cached instance itself, so a caller that modifies it
            // changes what every later caller sees.
            if (macrosCache != null) { return macrosCache; }
            var list = new List<(int Group, string Macros, string Name)>
            {
                ((int)GroupMacros.special, "[DocNumber]", "Номер документа"),
                ((int)GroupMacros.special, "[ReceiptNumber]", "Номер чека"),
                ((int)GroupMacros.special, "[DateTime]", "Дата и время"),
                ((int)GroupMacros.special, "[Date]", "Дата"),
                ((int)GroupMacros.special, "[Time]", "Время"),
                ((int)GroupMacros.special, "[TypeOperation]", "Тип операции"),
                ((int)GroupMacros.special, "[DeviceName]", "Имя устройства"),
                ((int)GroupMacros.special, "[Note]", "Примечание"),
                ((int)GroupMacros.partner, "[Partner]", "Покупатель"),
                ((int)GroupMacros.partner, "[PartnerPhone]", "Телефон покупателя"),
                ((int)GroupMacros.partner, "[PartnerIdentityNumber]", "ИНН покупателя"),
                ((int)GroupMacros.partner, "[PartnerAddress]", "Адрес покупателя"),
                ((int)GroupMacros.partner, "[ClientAddress]", "Email или телефон для чека"),
                ((int)GroupMacros.user, "[User]", "Кассир"),
                ((int)GroupMacros.user, "[UserUCode]", "ИНН кассира"),
                ((int)GroupMacros.organization, "[Organization]", "Организация"),
                ((int)GroupMacros.organization, "[OrgIdentityNumber]", "ИНН организации"),
                ((int)GroupMacros.organization, "[OrgAddress]", "Адрес организации"),
                ((int)GroupMacros.organization, "[Object]", "Объект"),
                ((int)GroupMacros.organization, "[ObjectAddress]", "Адрес объекта"),
                ((int)GroupMacros.goods, "[GoodName]", "Наименование"),
                ((int)GroupMacros.goods, "[Quantity:0.000]", "Количество"),
                ((int)GroupMacros.goods, "[PriceOut]", "Цена"),
                ((int)GroupMacros.goods, "[GoodSum]", "Сумма позиции"),
                ((int)GroupMacros.goods, "[Discount]", "Скидка, %"),
                ((int)GroupMacros.goods, "[DiscountSum]", "Сумма скидки позиции"),
                ((int)GroupMacros.goods, "[Modifier]", "Модификаторы"),
                ((int)GroupMacros.goods, "[PositionNote]", "Примечание позиции"),
                ((int)GroupMacros.totals, "[TotalSum]", "Итого"),
                ((int)GroupMacros.totals, "[PayTypeSum]", "Оплаты по видам"),
                ((int)GroupMacros.totals, "[Rest]", "Сдача"),
                ((int)GroupMacros.totals, "[TotalDiscountSum]", "Сумма скидки"),
                ((int)GroupMacros.totals, "[ReportCashSum]", "Наличные в кассе"),
                ((int)GroupMacros.totals, "[SumMoneyInOut]", "Сумма внесения/выплаты"),
                ((int)GroupMacros.design, "[C]", "По центру"),
                ((int)GroupMacros.design, "[L]", "По левому краю"),
                ((int)GroupMacros.design, "[R]", "По правому краю"),
                ((int)GroupMacros.design, "[Bold]", "Жирный"),
                ((int)GroupMacros.design, "[Italic]", "Курсив"),
                ((int)GroupMacros.design, "[Underline]", "Подчёркнутый"),
                ((int)GroupMacros.design, "[TH]", "Двойная высота"),
                ((int)GroupMacros.design, "[TW]", "Двойная ширина"),
                ((int)GroupMacros.design, "[Empty]", "Пустая строка"),
                ((int)GroupMacros.design, "[PL:10]", "Колонка: текст слева, ширина 10"),
                ((int)GroupMacros.design, "[PR:10]", "Колонка: текст справа, ширина 10"),
                ((int)GroupMacros.other, "[ReportFrontName]", "Название отчёта"),
                ((int)GroupMacros.table, "[TableName]", "Стол"),
                ((int)GroupMacros.table, "[OrderSecondNumber]", "Номер заказа"),
                ((int)GroupMacros.table, "[Guests]", "Гостей"),
            };
            // Preset titles from ReceiptTemplatePresets.All are appended after the fixed macros
            // under the cliché layout group. They are read only while the cache is empty.
            foreach (var preset in ReceiptTemplatePresets.All)
            {
                list.Add(((int)GroupMacros.clicheLayout, preset.Title, preset.Hint));
            }
            macrosCache = list;
            return macrosCache;
        }

        /// <summary>
        /// Сбросить кэш макросов
        /// </summary>
        public static void ResetMacrosCache()
        {
            // Makes the next GetMacros call rebuild the list and re-read the presets.
            macrosCache = null;
        }

        /// <summary>
        /// Money uses the current culture, so the decimal separator follows the machine settings.
        /// </summary>
        private static string Money(decimal value) => value.ToString("0.00", CultureInfo.CurrentCulture);

        /// <summary>
        /// Подставить данные в строку шаблона. item - строка чека для строк раздела товаров.
        /// Пустой результат означает, что строку печатать не нужно ([Empty] даёт пробел).
        /// </summary>
        public static string GetDataRow(string line, DataTemplate data, out VisualEffect visual, ReceiptPrintItem item = null)
        {
            // visual is assigned before the empty check, so callers can read it even for an empty
            // line.
            visual = new VisualEffect();
            if (string.IsNullOrEmpty(line)) { return string.Empty; }

            var effect = visual;
            var result = new StringBuilder();
            // segment gathers text since the last column macro, and result holds the finished
            // columns. Text after the last [PL]/[PR] stays in segment and is appended at the end.
            var segment = new StringBuilder();
            // Becomes true when a data macro produced non-empty text or [Empty] appeared. It
            // decides below whether a line made only of macros is dropped.
            bool hasValue = false;
            int last = 0;
            foreach (Match m in token.Matches(line))
            {
                // Copies the literal text between the previous token and this one before the token
                // itself is handled.
                segment.Append(line, last, m.Index - last);
                last = m.Index + m.Length;
                string name = m.Groups[1].Value;
                string arg = m.Groups[2].Success ? m.Groups[2].Value : null;
                switch (name)
                {
                    // Alignment macros are exclusive: each clears the other two, so the last one
                    // in the line wins. [C] and [R] clear IsDefault, but [L] leaves it unchanged.
                    case "C": effect.IsCenter = true; effect.IsLeft = false; effect.IsRight = false; effect.IsDefault = false; continue;
                    case "L": effect.IsLeft = true; effect.IsCenter = false; effect.IsRight = false; continue;
                    case "R": effect.IsRight = true; effect.IsLeft = false; effect.IsCenter = false; effect.IsDefault = false; continue;
                    case "Bold": effect.IsBold = true; effect.IsDefault = false; continue;
                    case "Italic": effect.IsItalic = true; effect.IsDefault = false; continue;
                    case "Underline": effect.IsUnderline = true; effect.IsDefault = false; continue;
                    case "TH":
                    // [TH] and [TW] set no flag of their own here; they only clear IsDefault.
                    case "TW": effect.IsDefault = false; continue;
                    // [Empty] inserts a space and counts as a value, so a line holding only
                    // [Empty] prints as a blank line instead of being dropped.
                    case "Empty": segment.Append(' '); hasValue = true; continue;
                    case "PL":
                    case "PR":
                        {
                            // The column takes everything gathered since the previous column
                            // macro. With [PL:10], "Milk 2.5%" (9 characters) is padded to 10 on
                            // the right, and a 12-character text is cut to its first 10. A missing
                            // or non-numeric width gives 0, which leaves the text unchanged.
                            int width = int.TryParse(arg, out int w) ? w : 0;
                            string text = segment.ToString();
                            if (text.Length > width && width > 0) { text = text.Substring(0, width); }
                            result.Append(name == "PL" ? text.PadRight(width) : text.PadLeft(width));
                            segment.Clear();
                            continue;
                        }
                }
                // Every name not handled above is looked up as a data macro.
                string value = GetValue(name, arg, data, item, out bool known);
                if (!known)
                {
                    // Unknown names are kept verbatim with their brackets and do not count as
                    // values.
                    segment.Append(m.Value);
                    continue;
                }
                if (!string.IsNullOrEmpty(value)) { hasValue = true; }
                segment.Append(value);
            }
            // Appends the literal text that follows the last token.
            segment.Append(line, last, line.Length - last);
            result.Append(segment);

            // Строка только из макросов без данных (например, [Modifier] у позиции без модификаторов) не печатается
            string rendered = result.ToString();
            // Stripping every token includes unknown ones, so a line holding only [Foo] is treated
            // as macros-only and dropped as well. A line with any literal text is always returned.
            bool onlyMacros = token.Replace(line, string.Empty).Trim().Length == 0;
            if (onlyMacros && !hasValue) { return string.Empty; }
            return rendered;
        }

        private static string GetValue(string name, string arg, DataTemplate data, ReceiptPrintItem item, out bool known)
        {
            // known stays true for every listed name even when its value is null or empty. Only
            // the fall-through at the end marks a name as unknown, which makes GetDataRow keep the
            // token as text.
            known = true;
            OperationData op = data?.opData;
            switch (name)
            {
                // A positive DocNumber on the template wins. Otherwise the operation's CurrentDoc
                // is used, and with no operation the result is null.
                case "DocNumber": return data?.DocNumber > 0 ? data.DocNumber.ToString() : op?.CurrentDoc.ToString();
                case "ReceiptNumber": return data?.ReceiptNumber.ToString();
                // The argument, when given, is a .NET date format string. The time is taken when
                // the template is rendered, not from the operation.
                case "DateTime": return DateTime.Now.ToString(arg ?? "dd.MM.yyyy HH:mm");
                case "Date": return DateTime.Now.ToString(arg ?? "dd.MM.yyyy");
                case "Time": return DateTime.Now.ToString(arg ?? "HH:mm");
                case "TypeOperation": return op == null ? string.Empty : OperationName(op);
                case "DeviceName": return data?.SelectedDevicePrint?.Name;
                case "Note": return op?.Note;
                // A partner set on the template takes precedence over the operation's partner.
                case "Partner": return (data?.Partner ?? op?.Partner)?.PrintName;
                case "PartnerPhone": return (data?.Partner ?? op?.Partner)?.Phone;
                case "PartnerIdentityNumber": return (data?.Partner ?? op?.Partner)?.IdentityNumber;
                case "PartnerAddress": return (data?.Partner ?? op?.Partner)?.Address;
                case "ClientAddress": return op?.ClientAddress;
                case "User": return data?.User;
                case "UserUCode": return data?.UserUCode;
                case "Organization": return op?.Organization?.PrintName;
                case "OrgIdentityNumber": return op?.Organization?.IdentityNumber;
                case "OrgAddress": return op?.Organization?.Address;
                case "Object": return op?.Object?.PrintName;
                case "ObjectAddress": return op?.Object?.Address;
                case "GoodName": return item?.PrintName;
                // Without an argument the quantity gets up to three decimals, so 1.500 prints as
                // 1.5 and 2 prints as 2. The catalogue entry passes 0.000 to force three places.
                case "Quantity": return item?.Quantity.ToString(arg ?? "0.###");
                case "PriceOut": return item == null ? string.Empty : Money(item.PriceOut);
                case "GoodSum": return item == null ? string.Empty : Money(item.Total);
                // A zero discount yields an empty string, so a discount line made only of macros
                // disappears for positions without a discount.
                case "Discount": return item == null || item.Discount == 0 ? string.Empty : item.Discount.ToString("0.##") + "%";
                case "DiscountSum": return item == null || item.DiscountSum == 0 ? string.Empty : Money(item.DiscountSum);
                // Each modifier becomes its own line prefixed with two spaces and a plus. AddRows
                // later splits these at the newline into separate output lines.
                case "Modifier": return item?.Modifiers == null ? string.Empty : string.Join("\n", item.Modifiers.Select(mod => "  + " + mod.Good?.PrintName));
                case "PositionNote": return item?.Operation?.Note;
                case "TotalSum": return Money(ReceiptTotal(data));
                // Only payment kinds with a non-zero sum are listed, one per line, for example
                // "Cash: 500.00".
                case "PayTypeSum": return op == null ? string.Empty : string.Join("\n", op.Payments.Where(p => p.PaySum != 0).Select(p => p.Name + ": " + Money(p.PaySum)));
                case "Rest":
                    {
                        decimal rest = Rest(data);
                        return rest == 0 ? string.Empty : Money(rest);
                    }
                case "TotalDiscountSum":
                    {
                        // Summed over the print items. With no operation the sum is 0, which
                        // prints nothing.
                        decimal discount = op?.PrintItems.Sum(i => i.DiscountSum) ?? 0;
                        return discount == 0 ? string.Empty : Money(discount);
                    }
                case "ReportCashSum": return Money(data?.ReportCashSum ?? 0);
                // The absolute value is printed, so the sign of the sum is never shown.
                case "SumMoneyInOut": return Money(Math.Abs(data?.SumMoneyInOut ?? 0));
                case "ReportFrontName": return data?.ReportFrontName;
                case "TableName": return op?.Order?.Table?.PrintName;
                case "OrderSecondNumber": return op?.Order == null || op.Order.SecondNumber == 0 ? string.Empty : op.Order.SecondNumber.ToString();
                case "Guests": return op?.Order == null ? string.Empty : op.Order.Guests.ToString();
            }
            known = false;
            return null;
        }

        private static string OperationName(OperationData op)
        {
            // Falls back to the raw OperType when reading OperTypeName throws.
            try { return op.OperTypeName; }
            catch { return op.OperType.ToString(); }
        }

        /// <summary>
        /// Сумма чека: сумма строк, а без строк - сумма данных чека
        /// </summary>
        public static decimal ReceiptTotal(DataTemplate data)
        {
            // With at least one print item, the item totals are summed and data.TotalSum is
            // ignored. With none, TotalSum is returned, or 0 when data is null.
            var items = data?.opData?.PrintItems;
            if (items != null && items.Count > 0) { return items.Sum(i => i.Total); }
            return data?.TotalSum ?? 0;
        }

        /// <summary>
        /// Сдача: оплачено сверх суммы чека
        /// </summary>
        public static decimal Rest(DataTemplate data)
        {
            // Payments minus ReceiptTotal, clipped at 0. Paying 1000.00 against a total of 870.50
            // gives 129.50, and underpayment gives 0.
            if (data?.opData == null) { return 0; }
            decimal paid = data.opData.Payments.Sum(p => p.PaySum);
            decimal rest = paid - ReceiptTotal(data);
            return rest > 0 ? rest : 0;
        }

        /// <summary>
        /// Строки шаблона целиком: заголовок, строки товаров (для каждой позиции) и подвал
        /// </summary>
        public static List<string> RenderTemplate(TemplateReceipt template, DataTemplate data)
        {
            var lines = new List<string>();
            // A null template renders nothing. A null data still renders the header and footer but
            // skips the detail rows.
            if (template == null) { return lines; }
            AddRows(lines, template.Header, data, null);
            if (template.Detail != null && data?.opData != null)
            {
                // Detail rows repeat once for each print item, in item order. Each pass receives
                // that item so the goods macros resolve.
                foreach (var item in data.opData.PrintItems)
                {
                    AddRows(lines, template.Detail, data, item);
                }
            }
            AddRows(lines, template.Footer, data, null);
            return lines;
        }

        private static void AddRows(List<string> lines, List<TemplateRow> rows, DataTemplate data, ReceiptPrintItem item)
        {
            if (rows == null) { return; }
            // Rows are rendered in ascending Number, not in list order.
            foreach (var row in rows.OrderBy(r => r.Number))
            {
                string text = GetDataRow(row.Line, data, out VisualEffect visual, item);
                if (string.IsNullOrEmpty(text)) { continue; }
                // Multi-line values such as modifiers and payments are split at the newline into
                // separate lines. Each line loses its trailing spaces, which also trims the
                // padding of a [PL] column at the end of a line.
                lines.AddRange(text.Split('\n').Select(t => t.TrimEnd()));
            }
        }

        /// <summary>
        /// Заполнение данных чека: операция, номер документа, сумма, покупатель и кассир
        /// </summary>
        public static void ReceiptDataCollection(DataTemplate data, OperationData opData, int docNumber, decimal sum)
        {
            // Operation, number, sum and partner are overwritten on every call, so an earlier
            // partner is replaced even by null.
            data.opData = opData;
            data.DocNumber = docNumber;
            data.TotalSum = sum;
            data.Partner = opData?.Partner;
            // User details are filled only when no user name is set yet. The operation's employee
            // is used when it has a non-zero ID, otherwise the active user from settings.
            if (string.IsNullOrWhiteSpace(data.User))
            {
                User_v3 user = opData?.Employee != null && opData.Employee.ID != 0 ? opData.Employee : CurrentSettings_v2.ActiveUser;
                data.User = user?.PrintName;
                data.UserUCode = user?.UniqueCode;
            }
        }
    }
}
