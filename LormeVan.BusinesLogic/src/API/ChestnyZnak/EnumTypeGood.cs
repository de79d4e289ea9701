/*
 * Lists the product groups of the marking system. Each member's Description attribute holds the
 * Russian display name, which can be read through System.ComponentModel. The numeric values are
 * implicit and run from 0 for tobacco to 21 for medicines. Inserting or reordering members
 * therefore shifts the numbers of every later member for anything that stores the number.
 */
using System.ComponentModel;

namespace LormeVan.BusinesLogic.API.ChestnyZnak
{
    /// <summary>
    /// Товарные группы ГИС МТ (код группы - имя значения)
    /// </summary>
    public enum EnumTypeGood
    {
        /// <summary>
        /// Tobacco is 0, so an unset or default EnumTypeGood value reads as tobacco.
        /// </summary>
        [Description("Табачная продукция")]
        tobacco,
        [Description("Обувные товары")]
        shoes,
        [Description("Товары легкой промышленности")]
        lp,
        [Description("Духи и туалетная вода")]
        perfumery,
        [Description("Шины и покрышки")]
        tires,
        [Description("Фотокамеры и лампы-вспышки")]
        electronics,
        [Description("Молочная продукция")]
        milk,
        [Description("Велосипеды и велосипедные рамы")]
        bicycle,
        [Description("Кресла-коляски")]
        wheelchairs,
        [Description("Альтернативная табачная продукция")]
        otp,
        [Description("Упакованная вода")]
        water,
        [Description("Товары из натурального меха")]
        furs,
        [Description("Пиво и слабоалкогольные напитки")]
        beer,
        [Description("Никотиносодержащая продукция")]
        ncp,
        [Description("Биологически активные добавки к пище")]
        bio,
        [Description("Антисептики и дезинфицирующие средства")]
        antiseptic,
        [Description("Корма для животных")]
        petfood,
        [Description("Морепродукты")]
        seafood,
        [Description("Безалкогольное пиво")]
        nabeer,
        [Description("Безалкогольные напитки")]
        softdrinks,
        [Description("Ветеринарные препараты")]
        vetpharma,
        /// <summary>
        /// The last member is 21. A new group added here keeps all existing numbers unchanged.
        /// </summary>
        [Description("Лекарственные препараты")]
        medicines,
    }
}
