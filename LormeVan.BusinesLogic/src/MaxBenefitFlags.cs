namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Льготные категории покупателя, подтверждённые через MAX
    /// </summary>
    public class MaxBenefitFlags
    {
        /// <summary>
        /// Пенсионер
        /// </summary>
        public bool Pensioner { get; set; }
        /// <summary>
        /// Студент
        /// </summary>
        public bool Student { get; set; }
        /// <summary>
        /// Многодетная семья
        /// </summary>
        public bool LargeFamily { get; set; }
        /// <summary>
        /// Инвалид
        /// </summary>
        public bool Disabled { get; set; }
    }
}
