/*
 * One marking code as sent in JSON. Only cis, connectDate and expirationDate are serialised; the
 * full code, status, good ID and response text stay local. StatusChZ stores a raw status code and
 * reads back its Russian label.
 */
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.ChestnyZnak
{
    public class WriteBeer
    {
        [JsonIgnore]
        public string Cis { get; set; }
        [JsonProperty("cis")]
        public string Cis25
        {
            // Sends at most the first 25 characters: a 31-character code is cut to 25, and a
            // 20-character code goes out unchanged. Cis must be non-null when this is read.
            get
            {
                if (Cis.Length < 25)
                    return Cis;
                return Cis.Substring(0, 25);
            }
        }
        [JsonProperty("connectDate")]
        public string ConnectDate{ get; set; }
        [JsonProperty("expirationDate", NullValueHandling = NullValueHandling.Ignore)]
        public string ExpirationDate { get; set; }

        private string statusChZ { get; set; }
        [JsonIgnore]
        public string StatusChZ
        {
            get
            {
                // Reading returns the label, not the stored code, and unknown codes or null pass
                // through unchanged. RETIRED and WITHDRAWN share one label, as do DISAGGREGATION
                // and DISAGGREGATED.
                switch (statusChZ)
                {
                    case "EMITTED": return ("Эмитирован");
                    case "APPLIED": return ("Нанесён");
                    case "INTRODUCED": return ("В обороте");
                    case "WRITTEN_OFF": return ("Списан");
                    case "RETIRED": return ("Выбыл");
                    case "WITHDRAWN": return ("Выбыл");
                    case "DISAGGREGATION": return ("Расформирован");
                    case "DISAGGREGATED": return ("Расформирован");
                    case "APPLIED_NOT_PAID": return ("Не оплачен");
                    case "CONNECT_TAP": return ("Подключен к оборудованию для розлива");
                    default: return statusChZ;
                }
            }
            set
            {
                statusChZ = value;
            }
        }
        /// <summary>
        /// ID товара
        /// </summary>
        [JsonIgnore]
        public int GoodID { get; set; }
        [JsonIgnore]
        public string jsonResponse { get; set; }
    }
}
