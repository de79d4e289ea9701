namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Страна
    /// </summary>
    public enum COUNTRY
    {
        /// <summary>
        /// Россия is 0, so an uninitialized COUNTRY means Россия. Adding a country at the end keeps
        /// the existing numbers.
        /// </summary>
        Россия = 0,
        /// <summary>
        /// Беларусь is 1.
        /// </summary>
        Беларусь = 1,
        /// <summary>
        /// Казахстан is 2.
        /// </summary>
        Казахстан = 2,
        /// <summary>
        /// Грузия is 3.
        /// </summary>
        Грузия = 3,
        /// <summary>
        /// Болгария is 4.
        /// </summary>
        Болгария = 4,
        /// <summary>
        /// Узбекистан is 5.
        /// </summary>
        Узбекистан = 5,
        /// <summary>
        /// Кыргызстан is 6.
        /// </summary>
        Кыргызстан = 6,
        /// <summary>
        /// РесурсыМиДаз is -1: a plug-in for every country.
        /// </summary>
        РесурсыМиДаз = -1,
        Украина = 7,
        Молдова = 8,
        ОАЭ = 9,
        Armenia = 10,
        Abkhazia = 11,
        Другое = 12,
    }
}
