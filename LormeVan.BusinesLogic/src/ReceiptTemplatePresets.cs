/*
 * Holds six fixed receipt layouts, each made of a title, a hint and three arrays of template lines
 * for the header, each item and the footer. The presets are built once when the class is first
 * used and exposed through All. Find looks one up by its exact title. The lines are plain strings
 * with bracketed tokens, and nothing here parses them.
 */
using System.Collections.Generic;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Готовые шаблоны печати чека.
    /// </summary>
    public static class ReceiptTemplatePresets
    {
        /// <summary>
        /// The getters have no setters, but the three arrays are ordinary string arrays, and every
        /// caller receives the same instances.
        /// </summary>
        public sealed class Preset
        {
            public Preset(string title, string hint, string[] header, string[] detail, string[] footer)
            {
                Title = title;
                Hint = hint;
                Header = header;
                Detail = detail;
                Footer = footer;
            }

            public string Title { get; }
            public string Hint { get; }
            public string[] Header { get; }
            public string[] Detail { get; }
            public string[] Footer { get; }
        }

        /// <summary>
        /// 42 dashes, the separator used by every preset. It must stay declared above All: static
        /// initializers run in text order, so a Rule declared below All would still be null when
        /// the factories run.
        /// </summary>
        private static readonly string Rule = new string('-', 42);

        /// <summary>
        /// Evaluated once at type initialization, so each factory runs only once. Every read of All
        /// and every Find result return the same Preset instances, in the order listed.
        /// </summary>
        public static IReadOnlyList<Preset> All { get; } = new[]
        {
            Strict(),
            Cafe(),
            Short(),
            Kitchen(),
            PreReceipt(),
            GoodsReceipt(),
        };

        /// <summary>Шаблон по имени; <c>null</c>, если имя пустое или шаблон не найден.</summary>
        public static Preset Find(string title)
        {
            // The comparison is exact and case-sensitive: "Кафе" finds the Cafe preset, while
            // "кафе" or " Кафе" returns null. If two titles were equal, the first in All would
            // win.
            if (string.IsNullOrWhiteSpace(title)) return null;
            foreach (Preset preset in All)
            {
                if (preset.Title == title) return preset;
            }
            return null;
        }

        /// <summary>
        /// Full layout with organization details, a three-column item table, and payment, change
        /// and discount lines. The column-header line uses the same [PL:10], [PL:14] and [PR:18]
        /// tokens as the second item line.
        /// </summary>
        private static Preset Strict()
        {
            return new Preset(
                "Строгий",
                "Организация, таблица товаров, оплаты и итог",
                new[]
                {
                    "[C][Bold][Organization]",
                    "[C]ИНН [OrgIdentityNumber]",
                    "[C][OrgAddress]",
                    "[Empty]",
                    "[C][Bold][TypeOperation]",
                    "[C]№ [DocNumber]",
                    "[C][DateTime]",
                    "Касса: [DeviceName]",
                    "Кассир: [User]",
                    Rule,
                    "Кол-во[PL:10]Цена[PL:14]Сумма[PR:18]",
                },
                new[]
                {
                    "[GoodName]",
                    "[Quantity:0.000][PL:10][PriceOut][PL:14][GoodSum][PR:18]",
                },
                new[]
                {
                    Rule,
                    "[PayTypeSum]",
                    "[Bold]ИТОГО: [TotalSum]",
                    "Сдача: [Rest]",
                    "Скидка: [TotalDiscountSum]",
                    "[Note]",
                    "[Empty]",
                    "[C]Спасибо за покупку",
                });
        }

        /// <summary>
        /// The header includes [OrderSecondNumber] and [TableName]. Item lines give the name,
        /// quantity times price and [Modifier], with no table tokens.
        /// </summary>
        private static Preset Cafe()
        {
            return new Preset(
                "Кафе",
                "Крупный номер заказа, стол, позиции без таблицы",
                new[]
                {
                    "[C][Bold][Organization]",
                    "[C][DateTime]",
                    "[Empty]",
                    "[C][TH][TW][OrderSecondNumber]",
                    "[C]Стол: [TableName]",
                    "[C]№ [DocNumber]",
                    Rule,
                },
                new[]
                {
                    "[Bold][GoodName]",
                    "[Quantity:0.000] x [PriceOut]",
                    "[Modifier]",
                },
                new[]
                {
                    Rule,
                    "[PayTypeSum]",
                    "[C][TH][Bold][TotalSum]",
                    "[Empty]",
                    "[C]Спасибо за покупку",
                });
        }

        /// <summary>
        /// Smallest layout: three header lines, two item lines and four footer lines, with no
        /// organization details, change or discount.
        /// </summary>
        private static Preset Short()
        {
            return new Preset(
                "Короткий",
                "Минимум строк для быстрой кассы",
                new[]
                {
                    "[C][Bold][Organization]",
                    "[C][DateTime]",
                    "[C]№ [DocNumber]",
                },
                new[]
                {
                    "[GoodName]",
                    "[Quantity:0.000] x [PriceOut]",
                },
                new[]
                {
                    Rule,
                    "[PayTypeSum]",
                    "[Bold]ИТОГО: [TotalSum]",
                    "[C]Спасибо за покупку",
                });
        }

        /// <summary>
        /// Item lines carry no [PriceOut] or [GoodSum] and the footer has no sums, so nothing
        /// monetary is printed. [PositionNote] appears only in this preset.
        /// </summary>
        private static Preset Kitchen()
        {
            return new Preset(
                "Кухня",
                "Фиксация: номер заказа, стол, количество и модификаторы, без цен",
                new[]
                {
                    "[C][Bold]КУХНЯ",
                    "[C][TH][TW][OrderSecondNumber]",
                    "[C]Стол: [TableName]",
                    "[C][DateTime]",
                    "Официант: [User]",
                    Rule,
                },
                new[]
                {
                    "[Bold][Quantity:0.000]  [GoodName]",
                    "[Modifier]",
                    "[PositionNote]",
                },
                new[]
                {
                    Rule,
                    "[Note]",
                    "[C][DeviceName]",
                });
        }

        /// <summary>
        /// Uses the same table lines as Strict, but the footer has [TotalSum] and discount without
        /// [PayTypeSum] or [Rest].
        /// </summary>
        private static Preset PreReceipt()
        {
            return new Preset(
                "Пречек",
                "Счет до оплаты: стол, позиции и сумма к оплате",
                new[]
                {
                    "[C][Bold]ПРЕЧЕК",
                    "[C]не является фискальным чеком",
                    "[Empty]",
                    "[C][Organization]",
                    "[C]Стол: [TableName]",
                    "[C]Заказ [OrderSecondNumber]",
                    "[C][DateTime]",
                    Rule,
                    "Кол-во[PL:10]Цена[PL:14]Сумма[PR:18]",
                },
                new[]
                {
                    "[GoodName]",
                    "[Quantity:0.000][PL:10][PriceOut][PL:14][GoodSum][PR:18]",
                },
                new[]
                {
                    Rule,
                    "[Bold]К ОПЛАТЕ: [TotalSum]",
                    "Скидка: [TotalDiscountSum]",
                    "[Note]",
                });
        }

        /// <summary>
        /// The signature line is "Подпись: " (9 characters) plus 33 underscores, 42 characters in
        /// total, the same width as Rule.
        /// </summary>
        private static Preset GoodsReceipt()
        {
            return new Preset(
                "Товарный",
                "Товарный чек: организация, таблица, оплаты и подпись",
                new[]
                {
                    "[C][Bold][Organization]",
                    "[C]ИНН [OrgIdentityNumber]",
                    "[C][OrgAddress]",
                    "[Empty]",
                    "[C][Bold]ТОВАРНЫЙ ЧЕК",
                    "[C]№ [DocNumber]",
                    "[C][DateTime]",
                    "Кассир: [User]",
                    Rule,
                    "Кол-во[PL:10]Цена[PL:14]Сумма[PR:18]",
                },
                new[]
                {
                    "[GoodName]",
                    "[Quantity:0.000][PL:10][PriceOut][PL:14][GoodSum][PR:18]",
                },
                new[]
                {
                    Rule,
                    "[PayTypeSum]",
                    "[Bold]ИТОГО: [TotalSum]",
                    "Сдача: [Rest]",
                    "[Empty]",
                    "Подпись: " + new string('_', 33),
                });
        }
    }
}
