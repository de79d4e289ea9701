using System.Collections.Generic;
using System.Linq;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API.ChestnyZnak;
using Newtonsoft.Json.Linq;
using Xunit;

namespace StandIns.Tests
{
    /// <summary>
    /// The mark check of the cash desk: the codes of a receipt are checked at the Chestny Znak CDN with the
    /// authorization key of the settings; the CDN host is chosen first from the list the service gives.
    /// </summary>
    [Collection("StandIns")]
    public class ChestnyZnakTests
    {
        private readonly StandInServer server;

        public ChestnyZnakTests(StandInServer server)
        {
            this.server = server;
            CurrentSettings_v2.All = Setting.DefaultSettings;
            CurrentSettings_v2.HostCdnChz = server.BaseUrl + "/chz";
            CurrentSettings_v2.ActiveCdnChz = string.Empty;
            server.Post("/chz/keys", "{\"key\":\"chz-key\",\"inn\":\"7700000001\"}");
        }

        private static Dictionary<string, Code> Check(params string[] marks)
        {
            var chz = new ChZMethods(true);
            Assert.True(chz.GetExciseInfoKKT(marks.ToList(), out string response, out bool _));
            return JObject.Parse(response)["codes"].ToObject<List<Code>>().ToDictionary(c => c.Cis);
        }

        /// <summary>The answer for each code is the state the service holds: in circulation and owned, sold, unknown.</summary>
        [Fact]
        public void CodesAreCheckedAtTheChosenCdn()
        {
            CurrentSettings_v2.ChZ_AuthKey = "chz-key";
            server.Post("/chz/codes", "[{\"cis\":\"0104600000000017215KEG0001\",\"productGroup\":\"beer\",\"status\":\"INTRODUCED\",\"ownerInn\":\"7700000001\"}," +
                "{\"cis\":\"0104600000000017215KEG0002\",\"productGroup\":\"beer\",\"status\":\"RETIRED\",\"ownerInn\":\"7700000001\"}]");

            var codes = Check("0104600000000017215KEG0001", "0104600000000017215KEG0002", "0104600000000017215KEG0003");

            Assert.Equal(server.BaseUrl + "/chz", CurrentSettings_v2.ActiveCdnChz);
            Assert.True(codes["0104600000000017215KEG0001"].IsFound && codes["0104600000000017215KEG0001"].IsRealizable && codes["0104600000000017215KEG0001"].IsOwner);
            Assert.False(codes["0104600000000017215KEG0001"].IsSold);
            Assert.True(codes["0104600000000017215KEG0002"].IsSold);
            Assert.False(codes["0104600000000017215KEG0003"].IsFound);
        }

        /// <summary>A key the service does not know gets no CDN host, so the check fails and no answer is given.</summary>
        [Fact]
        public void UnknownKeyGetsNoAnswer()
        {
            CurrentSettings_v2.ChZ_AuthKey = "other-key";

            var chz = new ChZMethods(true);

            Assert.False(chz.GetExciseInfoKKT(new List<string> { "0104600000000017215KEG0001" }, out string response, out bool _));
            Assert.Equal(string.Empty, response);
        }
    }
}
