using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Text;
using System.Xml.Serialization;
using LormeVan.BusinesLogic;
using StandIns.Tests;
using TaldaVio.VetisAPI;

namespace TaldaVio.Tests
{
    /// <summary>
    /// The stand-in server (stubs/ServiceStandIns) with the Vetis host setting pointed at its https address.
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        private readonly StandInServer server = new StandInServer();

        public StandInFixture()
        {
            // The Vetis clients use transport security; the stand-in's certificate is its own, made at its start.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                errors == SslPolicyErrors.None || (sender as HttpWebRequest)?.RequestUri.Host == "127.0.0.1";
            CurrentSettings_v2.HostVetis = server.SecureUrl;
        }

        /// <summary>A certificate addressed to the enterprise, as the service would hold it.</summary>
        public void AddCertificate(string enterpriseGuid, VetDocument document)
        {
            var serializer = new XmlSerializer(typeof(VetDocument), new XmlRootAttribute("vetDocument") { Namespace = "http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2" });
            var xml = new StringBuilder();
            using (var writer = new StringWriter(xml))
                serializer.Serialize(writer, document);
            server.Send(HttpMethod.Post, $"/vetis/enterprises/{enterpriseGuid}/vetDocuments", xml.ToString(), "text/plain");
        }

        public void AddUnit(string uuid, string name) => server.Send(HttpMethod.Put, "/vetis/units/" + uuid, name, "text/plain");

        public void AddBusinessEntity(string uuid, string name) => server.Send(HttpMethod.Put, "/vetis/businessEntities/" + uuid, name, "text/plain");

        public void Dispose() => server.Dispose();
    }
}
