/*
 * Pairs an integer status code with the raw text content of a response.
 */
namespace LormeVan.BusinesLogic.API.ChestnyZnak
{
    public class CisSearchResult
    {
        public int StatusCode { get; set; }
        public string Content { get; set; }
    }
}
