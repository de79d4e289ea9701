using System;
using System.Linq;
using System.Threading.Tasks;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using TaldaVio.Models;
using TaldaVio.VetisAPI;
using Xunit;

namespace TaldaVio.Tests
{
    public class VetisCommonTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture standIn;
        private readonly string enterpriseGuid = Guid.NewGuid().ToString();
        private readonly string unitUuid = Guid.NewGuid().ToString();
        private readonly string supplierUuid = Guid.NewGuid().ToString();
        private readonly VetisDevice device;
        private readonly DeviceResponseHost responseHost = new DeviceResponseHost();

        public VetisCommonTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            device = new VetisDevice
            {
                Login = "vetis-user",
                Password = "secret",
                Token = "api-key",
                IssuerId = Guid.NewGuid().ToString(),
                VetisLogin = "ivanov",
                CompanyGuid = enterpriseGuid
            };
            standIn.AddUnit(unitUuid, "кг");
            standIn.AddBusinessEntity(supplierUuid, "ООО Мясокомбинат");
        }

        private VetDocument Certificate(DateTime issueDate)
        {
            return new VetDocument
            {
                uuid = Guid.NewGuid().ToString(),
                issueDate = issueDate,
                issueDateSpecified = true,
                vetDType = VetDocumentType.INCOMING,
                vetDTypeSpecified = true,
                vetDStatus = VetDocumentStatus.CONFIRMED,
                vetDStatusSpecified = true,
                Item = new CertifiedConsignment
                {
                    consignor = new BusinessMember { businessEntity = new BusinessEntity { uuid = supplierUuid } },
                    consignee = new BusinessMember { businessEntity = new BusinessEntity { uuid = Guid.NewGuid().ToString() } },
                    batch = new Batch
                    {
                        productItem = new ProductItem { uuid = Guid.NewGuid().ToString() },
                        volume = 12.5m,
                        volumeSpecified = true,
                        unit = new Unit { uuid = unitUuid }
                    }
                }
            };
        }

        /// <summary>The polling loop of VetisCommon has no timeout of its own.</summary>
        private static T WithinAMinute<T>(Func<T> call)
        {
            var task = Task.Run(call);
            Assert.True(task.Wait(TimeSpan.FromSeconds(60)), "The Vetis call did not finish");
            return task.Result;
        }

        private VetDocumentList Load(VetisCommon vetis, DateTime start, DateTime end, VetDocumentStatus status)
        {
            VetDocumentList documents = null;
            bool loaded = WithinAMinute(() => vetis.GetDocuments(out documents, start, end, 10, status));
            Assert.True(loaded, vetis.LastResponse);
            return documents;
        }

        [Fact]
        public void IncomingCertificatesOfThePeriodAreLoadedWithUnitAndSupplierNames()
        {
            var inPeriod = Certificate(new DateTime(2026, 3, 10));
            standIn.AddCertificate(enterpriseGuid, inPeriod);
            standIn.AddCertificate(enterpriseGuid, Certificate(new DateTime(2026, 2, 1)));
            var vetis = new VetisCommon(device, responseHost);

            var documents = Load(vetis, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31), VetDocumentStatus.CONFIRMED);

            var document = Assert.Single(documents.vetDocument);
            Assert.Equal(inPeriod.uuid, document.uuid);
            var consignment = (CertifiedConsignment)document.Item;
            Assert.Equal("кг", consignment.batch.unit.name);
            Assert.Equal("ООО Мясокомбинат", consignment.consignor.businessEntity.name);
        }

        [Fact]
        public void AcceptedDeliveryQuenchesTheCertificate()
        {
            standIn.AddCertificate(enterpriseGuid, Certificate(new DateTime(2026, 4, 2)));
            var vetis = new VetisCommon(device, responseHost);
            var start = new DateTime(2026, 4, 1);
            var end = new DateTime(2026, 4, 30);
            var document = Load(vetis, start, end, VetDocumentStatus.CONFIRMED).vetDocument.Single();

            bool accepted = WithinAMinute(() => vetis.ApplyDocument(new DocumentCommon { VetDocument = document }));

            Assert.True(accepted, vetis.LastResponse);
            Assert.Equal(document.uuid, Load(vetis, start, end, VetDocumentStatus.UTILIZED).vetDocument.Single().uuid);
        }

        [Fact]
        public void AcceptingAQuenchedCertificateAgainReportsTheRefusal()
        {
            standIn.AddCertificate(enterpriseGuid, Certificate(new DateTime(2026, 5, 3)));
            var vetis = new VetisCommon(device, responseHost);
            var document = Load(vetis, new DateTime(2026, 5, 1), new DateTime(2026, 5, 31), VetDocumentStatus.CONFIRMED).vetDocument.Single();
            Assert.True(WithinAMinute(() => vetis.ApplyDocument(new DocumentCommon { VetDocument = document })), vetis.LastResponse);

            bool acceptedAgain = WithinAMinute(() => vetis.ApplyDocument(new DocumentCommon { VetDocument = document }));

            Assert.False(acceptedAgain);
            Assert.Contains("Получен отказ от ВЕТИС", vetis.LastResponse);
            Assert.Contains(document.uuid, vetis.LastResponse);
        }
    }
}
