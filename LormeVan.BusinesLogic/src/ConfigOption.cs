/*
 * Holds one string constant and one settable string property, with no behavior.
 */
namespace LormeVan.BusinesLogic
{
    public class ConfigOption
    {
        public const string LAST_REQUEST_CDN_CHZ = "LastReqCdn";

        public string DeletePositionNotes { get; set; }

        public ConfigOption()
        {
        }
    }
}
