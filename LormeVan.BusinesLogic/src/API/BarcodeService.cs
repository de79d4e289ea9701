/*
 * Looks up a barcode through several sources in turn and returns the first answer whose IsResult
 * is true. For Kazakhstan the national catalogue (GetKZ) is asked first; elsewhere it is asked
 * last, after TeltaRexBarcode and Olegon. An Ntin found by an earlier, unsuccessful lookup is
 * carried into later results that lack one. GetAsync does the work and Get blocks on it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LormeVan.BusinesLogic.API
{
    public class BarcodeService
    {
        public bool IsResult { get; set; }
        public bool IsMarked { get; set; } = false;

        public string Name { get; set; } = string.Empty;
        public string MeasureUnitCode { get; set; } = string.Empty;
        public string Ntin { get; set; } = string.Empty;
        public string Gtin { get; set; } = string.Empty;
        public string Message { get; set; } = string.Empty;

        public List<TeltaRexBarcode> Items = new List<TeltaRexBarcode>();
        /// <summary>
        /// Runs GetAsync on the thread pool and waits for it. This keeps its continuations off the
        /// caller's synchronization context, so the caller can block without deadlocking.
        /// </summary>
        public static BarcodeService Get(string barcode, bool isAll = false)
        {
            return Task.Run(() => GetAsync(barcode, isAll)).GetAwaiter().GetResult();
        }
        public static async Task<BarcodeService> GetAsync(string barcode, bool isAll = false)
        {
            BarcodeService result = null;
            // KZ
            if (CurrentSettings_v2.Country == (int)COUNTRY.Казахстан)
                result = await GetKZ(barcode);
            
            if (result != null && result.IsResult)
                return result;

            // Keeps the Ntin from a failed Kazakh lookup. For example, if the catalogue knew the
            // Ntin but not the product, a later source's answer can still carry that Ntin.
            string xtin = result?.Ntin;



            result = (isAll) ? await TeltaRexBarcode.GetAll(barcode) : await TeltaRexBarcode.Get(barcode);
            // This dereferences result before the null check below, so a null from TeltaRexBarcode
            // throws here.
            result.Ntin = (string.IsNullOrWhiteSpace(result.Ntin)) ? xtin : result.Ntin;
            if (result != null && result.IsResult)
                return result;

            // Олегон-контракт
            result = await Olegon.Get(barcode);
            if (result != null && result.IsResult)
                return result;


            // KZ
            if (CurrentSettings_v2.Country != (int)COUNTRY.Казахстан)
                result = await GetKZ(barcode);

            result.Ntin = (string.IsNullOrWhiteSpace(result.Ntin)) ? xtin : result.Ntin;
            return result;
        }

        /// <summary>
        /// Asks for the full product first, then falls back to the Ntin/Gtin-only lookup when that
        /// returns nothing or IsResult is false.
        /// </summary>
        private static async Task<BarcodeService> GetKZ(string barcode)
        {
            var result = await NCT_v3.GetAsync(barcode);

            if (result == null || !result.IsResult)
                result = await NCT_v3.GetXtinAsync(barcode);

            return result;
        }
    }
}
