/*
 * Supplies a fixed list of two-digit Russian region codes with their names and finds a region's
 * position in it from a loosely typed code. NormalizeCode cuts longer codes to their first two
 * digits and pads a single digit. IndexOfCode compares the result with each item's code and
 * returns an index into the same array that Items exposes.
 */
using System;
using System.Collections.Generic;

namespace ZalleDor.Models
{
    /// <summary>
    /// Коды субъектов РФ (двузначный ОКАТО).
    /// </summary>
    public static class OkatoRegions
    {
        /// <summary>
        /// An immutable code and name pair. Display is built on each read, so code 48 shows as "48
        /// — Липецкая область", which ToString also returns.
        /// </summary>
        public sealed class Item
        {
            public string Code { get; }
            public string Name { get; }
            public string Display => Code + " — " + Name;
            public Item(string code, string name)
            {
                Code = code;
                Name = name;
            }
            public override string ToString() => Display;
        }

        /// <summary>Нормализовать код вида 48 или 48-1-34.</summary>
        public static string NormalizeCode(string code)
        {
            // Blank input gives an empty string, which matches no item.
            if (string.IsNullOrWhiteSpace(code)) return "";
            var s = code.Trim();
            // Two leading digits are kept and the rest is dropped, so "48-1-34" becomes "48" and "
            // 77 " becomes "77".
            if (s.Length >= 2 && char.IsDigit(s[0]) && char.IsDigit(s[1]))
                return s.Substring(0, 2);
            // A lone digit is zero-padded, so "7" becomes "07".
            if (s.Length == 1 && char.IsDigit(s[0]))
                return "0" + s;
            // Anything else, such as "A1" or "4-8", is returned trimmed but otherwise unchanged,
            // and so finds no item.
            return s;
        }

        /// <summary>
        /// Searches All from the start and returns -1 when nothing matches. For example, "77" gives
        /// 76 because codes 01 to 79 are contiguous, while "80" gives -1 because that code is not
        /// in the list.
        /// </summary>
        public static int IndexOfCode(string code)
        {
            var ok = NormalizeCode(code);
            for (int i = 0; i < All.Length; i++)
            {
                if (All[i].Code == ok) return i;
            }
            return -1;
        }

        /// <summary>
        /// Exposes the same array as an IReadOnlyList, so indexes returned by IndexOfCode point
        /// into it.
        /// </summary>
        public static IReadOnlyList<Item> Items => All;

        /// <summary>
        /// Order matters for IndexOfCode. Codes run from 01 to 79 without gaps, then 83, 86, 87,
        /// 89, 90 to 95, and finally 99, giving 90 items in all. An item's index equals its code
        /// minus one only up to 79.
        /// </summary>
        private static readonly Item[] All = new[]
        {
            new Item("01", "Республика Адыгея"),
            new Item("02", "Республика Башкортостан"),
            new Item("03", "Республика Бурятия"),
            new Item("04", "Республика Алтай"),
            new Item("05", "Республика Дагестан"),
            new Item("06", "Республика Ингушетия"),
            new Item("07", "Кабардино-Балкарская Республика"),
            new Item("08", "Республика Калмыкия"),
            new Item("09", "Карачаево-Черкесская Республика"),
            new Item("10", "Республика Карелия"),
            new Item("11", "Республика Коми"),
            new Item("12", "Республика Марий Эл"),
            new Item("13", "Республика Мордовия"),
            new Item("14", "Республика Саха (Якутия)"),
            new Item("15", "Республика Северная Осетия — Алания"),
            new Item("16", "Республика Татарстан"),
            new Item("17", "Республика Тыва"),
            new Item("18", "Удмуртская Республика"),
            new Item("19", "Республика Хакасия"),
            new Item("20", "Чеченская Республика"),
            new Item("21", "Чувашская Республика"),
            new Item("22", "Алтайский край"),
            new Item("23", "Краснодарский край"),
            new Item("24", "Красноярский край"),
            new Item("25", "Приморский край"),
            new Item("26", "Ставропольский край"),
            new Item("27", "Хабаровский край"),
            new Item("28", "Амурская область"),
            new Item("29", "Архангельская область"),
            new Item("30", "Астраханская область"),
            new Item("31", "Белгородская область"),
            new Item("32", "Брянская область"),
            new Item("33", "Владимирская область"),
            new Item("34", "Волгоградская область"),
            new Item("35", "Вологодская область"),
            new Item("36", "Воронежская область"),
            new Item("37", "Ивановская область"),
            new Item("38", "Иркутская область"),
            new Item("39", "Калининградская область"),
            new Item("40", "Калужская область"),
            new Item("41", "Камчатский край"),
            new Item("42", "Кемеровская область"),
            new Item("43", "Кировская область"),
            new Item("44", "Костромская область"),
            new Item("45", "Курганская область"),
            new Item("46", "Курская область"),
            new Item("47", "Ленинградская область"),
            new Item("48", "Липецкая область"),
            new Item("49", "Магаданская область"),
            new Item("50", "Московская область"),
            new Item("51", "Мурманская область"),
            new Item("52", "Нижегородская область"),
            new Item("53", "Новгородская область"),
            new Item("54", "Новосибирская область"),
            new Item("55", "Омская область"),
            new Item("56", "Оренбургская область"),
            new Item("57", "Орловская область"),
            new Item("58", "Пензенская область"),
            new Item("59", "Пермский край"),
            new Item("60", "Псковская область"),
            new Item("61", "Ростовская область"),
            new Item("62", "Рязанская область"),
            new Item("63", "Самарская область"),
            new Item("64", "Саратовская область"),
            new Item("65", "Сахалинская область"),
            new Item("66", "Свердловская область"),
            new Item("67", "Смоленская область"),
            new Item("68", "Тамбовская область"),
            new Item("69", "Тверская область"),
            new Item("70", "Томская область"),
            new Item("71", "Тульская область"),
            new Item("72", "Тюменская область"),
            new Item("73", "Ульяновская область"),
            new Item("74", "Челябинская область"),
            new Item("75", "Забайкальский край"),
            new Item("76", "Ярославская область"),
            new Item("77", "г. Москва"),
            new Item("78", "г. Санкт-Петербург"),
            new Item("79", "Еврейская автономная область"),
            new Item("83", "Ненецкий автономный округ"),
            new Item("86", "Ханты-Мансийский АО — Югра"),
            new Item("87", "Чукотский автономный округ"),
            new Item("89", "Ямало-Ненецкий автономный округ"),
            new Item("90", "Запорожская область"),
            new Item("91", "Республика Крым"),
            new Item("92", "г. Севастополь"),
            new Item("93", "Донецкая Народная Республика"),
            new Item("94", "Луганская Народная Республика"),
            new Item("95", "Херсонская область"),
            new Item("99", "Иные территории"),
        };
    }
}
