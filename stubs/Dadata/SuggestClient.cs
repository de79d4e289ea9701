// Stand-in for Dadata.SuggestClientSync / Dadata.SuggestClient (Dadata client): synchronous calls to the suggestions API.
using System.IO;
using System.Net;
using System.Text;
using Dadata.Model;
using Newtonsoft.Json;

namespace Dadata
{
    /// <summary>Client of the suggestions API: each call POSTs a JSON query to baseUrl + method with the token.</summary>
    public class SuggestClientSync
    {
        private readonly string token;
        private readonly string baseUrl;

        public SuggestClientSync(string token, string baseUrl = "https://suggestions.dadata.ru/suggestions/api/4_1/rs")
        {
            this.token = token;
            this.baseUrl = baseUrl.TrimEnd('/');
        }

        /// <summary>Organization or individual entrepreneur by INN or OGRN (findById/party).</summary>
        public SuggestPartyResponse FindParty(string query)
        {
            return Execute<SuggestPartyResponse>("findById/party", new { query });
        }

        /// <summary>Banks by BIC, SWIFT, INN or name (suggest/bank).</summary>
        public SuggestResponse<Bank> SuggestBank(string query, int count = 5)
        {
            return Execute<SuggestBankResponse>("suggest/bank", new { query, count });
        }

        private T Execute<T>(string method, object request)
        {
            var httpRequest = (HttpWebRequest)WebRequest.Create(baseUrl + "/" + method);
            httpRequest.Method = "POST";
            httpRequest.ContentType = "application/json";
            httpRequest.Accept = "application/json";
            httpRequest.Headers.Add("Authorization", "Token " + token);
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(request));
            using (Stream stream = httpRequest.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (var response = (HttpWebResponse)httpRequest.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
            }
        }
    }

    public class SuggestClient : SuggestClientSync
    {
        public SuggestClient(string token, string baseUrl = "https://suggestions.dadata.ru/suggestions/api/4_1/rs")
            : base(token, baseUrl)
        {
        }
    }
}
