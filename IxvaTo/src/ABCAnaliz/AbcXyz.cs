/*
 * Provides the week grid and the XYZ letter for ABC-analysis rows, along with help text shown to
 * users. CompleteWeeks returns the Monday of each Monday-to-Sunday week lying wholly inside a date
 * range. Apply works on one row at a time. It reads Scatter, rounds it to a tenth of a percent and
 * writes the rounded fraction back. When the row has a revenue ABC letter, it sets XyzPair to that
 * letter followed by X, Y or Z.
 */
using System;
using System.Collections.Generic;

namespace IxvaTo.ABCAnaliz
{
    // XYZ по полю ABCAnaliz.Scatter для ABC-анализа.
    public static class AbcXyz
    {
        public const int MinWeeks = 4;

        public const string HelpHeadline = "ABC - это вклад в продажи. " +
                                           "XYZ - повторяется ли он от недели к неделе.";

        public const string HelpSummary =
            "A даёт основную долю, B среднюю, C малую. Доля считается отдельно по " +
            "количеству и по выручке.\n" +
            "\n" +
            "X - недели отличаются не больше чем на 10%. Y - не больше чем на 25%. " +
            "Z - сильнее.\n" +
            "\n" +
            "В колонке XYZ первая буква по выручке, вторая по количеству. Зелёная " +
            "ячейка - ровно, жёлтая - плавает, красноватая - то есть, то нет.";

        public const string HelpDetails =
            "Для примера. Молоко каждую неделю примерно одно и то же, и в выручке " +
            "оно заметно. Это AX.\n" +
            "Шоколад в обычную неделю тихий, перед праздником его разбирают, денег " +
            "при этом много. Это AZ.\n" +
            "Редкая специя то попадает в чек, то нет, и денег почти не приносит. " +
            "Это CZ.\n" +
            "\n" +
            "Неделя считается с понедельника по воскресенье. В XYZ попадает только " +
            "неделя, которая целиком легла в выбранные даты. Обрезанные дни в начале " +
            "и в конце на эту букву не влияют. На количество и выручку они влияют " +
            "по-прежнему.\n" +
            "\n" +
            "Если таких недель меньше четырёх, колонки XYZ пустые. Буквы A, B и C " +
            "при этом есть.\n" +
            "\n" +
            "Неделя без продаж тоже считается: для товара это ноль. Иначе одна " +
            "редкая продажа выглядела бы ровной.\n" +
            "\n" +
            "Галочка \"Отобразить XYZ\" только показывает колонки. Другой период " +
            "считается кнопкой \"Сформировать\".";

        /// <summary>
        /// Time parts are dropped, so a range ending on Sunday at noon still includes that Sunday;
        /// a reversed range yields an empty list.
        /// </summary>
        public static List<DateTime> CompleteWeeks(DateTime start, DateTime end)
        {
            DateTime from = start.Date;
            DateTime to = end.Date;
            var weeks = new List<DateTime>();
            if (to < from)
            {
                return weeks;
            }

            // DayOfWeek с понедельника считается как 0..6.
            int offset = ((int)from.DayOfWeek + 6) % 7;
            // Example: a Wednesday gives offset 2, so the first Monday is five days later and the
            // partial leading week is skipped.
            DateTime monday = offset == 0 ? from : from.AddDays(7 - offset);

            // A week is kept only if its Sunday, d plus six days, is on or before the end date.
            for (DateTime d = monday; d.AddDays(6) <= to; d = d.AddDays(7))
            {
                weeks.Add(d);
            }
            return weeks;
        }

        public const decimal XUpToPercent = 10m;
        public const decimal YUpToPercent = 25m;

        public static void Apply(ABCAnaliz row)
        {
            // Cleared first so a row whose scatter is missing or unusable keeps no stale pair from
            // an earlier call.
            row.XyzPair = null;

            double? scatter = row.Scatter;
            if (!scatter.HasValue || double.IsNaN(scatter.Value) || double.IsInfinity(scatter.Value))
            {
                row.Scatter = null;
                return;
            }

            // Процент с округлением до десятых, иначе граница выходит неровной: 0.1049 дала бы 10.49.
            decimal percent = Math.Round((decimal)scatter.Value * 100m, 1, MidpointRounding.AwayFromZero);
            // Stored back as a fraction, so 0.1004 becomes 10.0 percent and then 0.1, which counts
            // as X.
            row.Scatter = (double)(percent / 100m);

            // Без группы ABC по выручке XYZ не даётся.
            if (string.IsNullOrEmpty(row.AbcSalesPriceOut))
            {
                return;
            }

            string category;
            // Bounds are inclusive: 10.0 is X, 25.0 is Y, 25.1 is Z.
            if (percent <= XUpToPercent)
            {
                category = "X";
            }
            else if (percent <= YUpToPercent)
            {
                category = "Y";
            }
            else
            {
                category = "Z";
            }

            // ABC по выручке первой буквой.
            row.XyzPair = row.AbcSalesPriceOut + category;
        }
    }
}
