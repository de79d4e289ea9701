using Newtonsoft.Json.Linq;
using ZalleDor.Models;

namespace ZalleDor.Api
{
    /// <summary>Идентификатор абонента: числовой id и строковый gid.</summary>
    public class EdoSubscriberIdentity
    {
        /// <summary>
        /// Numeric subscriber id; Gid is its string form.
        /// </summary>
        public long Id { get; set; }
        public string Gid { get; set; }
    }
}
