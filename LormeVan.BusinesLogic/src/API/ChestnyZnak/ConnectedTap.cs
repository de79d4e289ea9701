/*
 * Request body that binds a list of marking codes to one participant. Newtonsoft leaves out
 * participantKpp and fiasId when they are null, and each code is serialised through WriteBeer's
 * JSON attributes.
 */
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.ChestnyZnak
{
    public class ConnectedTap
    {
        public string participantInn { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string participantKpp { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string fiasId { get; set; }
        public TeltaRexBindingList<WriteBeer> codes { get; set; }
    }
}
