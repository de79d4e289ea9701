using System.Windows.Forms;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Класс для связей партнера и автомобиля.
    /// </summary>
    public class PartnerAuto
    {
        #region Свойства класса

        /// <summary>
        /// Государственный регистрационный знак.
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// Марка.
        /// </summary>
        public string Brand { get; set; }

        /// <summary>
        /// Год.
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// Номер кузова.
        /// </summary>
        public string BodyId { get; set; }

        /// <summary>
        /// Мотор
        /// </summary>
        public string EngineId { get; set; }

        /// <summary>
        /// Номер шасси.
        /// </summary>
        public string ChassisId { get; set; }

        /// <summary>
        /// ВИН.
        /// </summary>
        public string Vin { get; set; }

        /// <summary>
        /// Пробег.
        /// </summary>
        public long Mileage { get; set; }

        #endregion //Свойства класса
    }
}
