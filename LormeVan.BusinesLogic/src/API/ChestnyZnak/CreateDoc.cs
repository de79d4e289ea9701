/*
 * Document envelope that sends its doc text only as product_document, the Base64 of its UTF-8
 * bytes. doc must be non-null when the object is serialised, since Encoding.GetBytes throws on
 * null.
 */
using System;
using System.Text;
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.ChestnyZnak
{
    public class CreateDoc
    {
        [JsonIgnore]
        public string doc { get; set; }
        public string product_document { get { return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc)); } }
        public string signature { get; set; }
        public string document_format { get; set; } = "MANUAL";
        public string type { get; set; } = "CONNECT_TAP";
    }
}
