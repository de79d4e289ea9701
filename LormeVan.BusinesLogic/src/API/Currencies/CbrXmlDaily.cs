namespace LormeVan.BusinesLogic.API.Currencies
{
    /// <summary>
    /// Ответ сервиса курсов ЦБ (daily_json.js)
    /// </summary>
    public class CbrXmlDaily
    {
        public Valutes Valute { get; set; }
    }

    /// <summary>
    /// Курсы валют по буквенному коду
    /// </summary>
    public class Valutes
    {
        public ValuteItem USD { get; set; }
        public ValuteItem EUR { get; set; }
        public ValuteItem CNY { get; set; }
    }

    /// <summary>
    /// Курс одной валюты в рублях
    /// </summary>
    public class ValuteItem
    {
        public string CharCode { get; set; }
        public int Nominal { get; set; }
        public double Value { get; set; }
    }
}
