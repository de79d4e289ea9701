using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CylaRen.Models.ModelsPlatforma;
using LormeVan.DeviceManager.Models.Devices_v3;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TeltaRexShop.Tests;
using Xunit;

namespace CylaRen.Tests
{
    [Collection("Edo")]
    public class OutgoingUpdTests
    {
        private readonly EdoFixture fixture;

        public OutgoingUpdTests(EdoFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>The EDO window from FMain_v2's menu on its outgoing page, with the documents loaded and one selected.</summary>
        private static fEDOConnectorMain OpenOutgoing(Form main, int id)
        {
            var edo = Assert.IsType<fEDOConnectorMain>(Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiEdo"));
            Dialogs.Field<TabControl>(edo, "tcMain").SelectedTab = Dialogs.Field<TabPage>(edo, "tpOutDoc");
            Dialogs.Invoke(edo, "btnEditDoc_Click", edo, EventArgs.Empty);
            Dialogs.Field<DataGridView>(edo, "dgvOutDocs").Rows.Cast<DataGridViewRow>().Single(r => ((BaseOutDoc)r.DataBoundItem).ID == id).Selected = true;
            return edo;
        }

        /// <summary>
        /// K5: an outgoing UPD is signed and sent to the operator; it is stored as sent with the operator's document
        /// number, so after the window is opened again «Обновить статус» asks the operator for that document.
        /// </summary>
        [Fact]
        public void SentUpd_IsStoredAsSentAndRefreshedFromTheOperatorLater()
        {
            string buyerGid = (string)JObject.Parse(fixture.Post("/platforma/subscribers", "{\"inn\":\"7701000017\",\"kpp\":\"770101001\",\"name\":\"ООО Получатель\"}"))["gid"];
            Assert.True(fixture.Http.PutAsync("/platforma/licenses/" + fixture.OurGid, new StringContent("{\"documentBalance\":100}", Encoding.UTF8, "application/json")).Result.IsSuccessStatusCode);
            var upd = new BaseOutDoc { UPDDocByte = Encoding.GetEncoding(1251).GetBytes(EdoJobsTests.Upd("501", ("Морс", "4600000000062", 2, 45))), DocNumberXML = "501", EdoID_Buyer = buyerGid };
            Assert.True(upd.InserBase());
            DevicesRegistry.Upsert(new EdoDevice { Name = "Платформа ОФД", Driver = 1, ObjectID = 1, Sert = fixture.Certificate.Thumbprint, InnOrg = EdoFixture.OurInn, IsTestContur = true });
            DevicesRegistry.Save();

            using (var dialogs = new Dialogs())
            using (var main = new LormeVan.FMain_v2())
            {
                main.Show();
                var edo = OpenOutgoing(main, upd.ID);
                Dialogs.Invoke(edo, "btnSign_Click", edo, EventArgs.Empty);
                Assert.True(dialogs.Error == null && dialogs.Messages.Count == 0, string.Join("\n", dialogs.Messages));
                edo.Close();

                edo = OpenOutgoing(main, upd.ID);
                var sent = (BaseOutDoc)Dialogs.Field<DataGridView>(edo, "dgvOutDocs").SelectedRows[0].DataBoundItem;
                Assert.Equal("Отправлен", sent.StatusText);
                Assert.Equal("501", sent.DocNumberXML);
                Dialogs.Invoke(edo, "tsmiRefreshDoc_Click", edo, EventArgs.Empty);
                var atOperator = JsonConvert.DeserializeObject<List<ItemDocumentsPlatforma>>(Dialogs.Field<Methods.MethodsEDO>(edo, "methods").documentsJson).Single();
                Assert.Equal(sent.Response, atOperator.id.ToString());
                Assert.Equal("DELIVERED", atOperator.status);
                main.Close();
            }
            File.Delete(DevicesRegistry.FilePath);
        }

        /// <summary>K5: «Просмотреть» on a stored outgoing UPD shows its number and its dd.MM.yyyy date, and the program goes on.</summary>
        [Fact]
        public void StoredUpd_IsViewedWithItsNumberAndDate()
        {
            // As the program stores it: the shipment document repeats the UPD's number and date.
            string xml = EdoJobsTests.Upd("502", ("Морс", "4600000000062", 1, 45)).Replace("05.03.2024", "28.02.2025")
                .Replace("</СвПокуп>", "</СвПокуп><ДокПодтвОтгрНом РеквНаимДок=\"УПД\" РеквНомерДок=\"502\" РеквДатаДок=\"28.02.2025\" />");
            var upd = new BaseOutDoc { UPDDocByte = Encoding.GetEncoding(1251).GetBytes(xml), DocNumberXML = "502", SenderOrgID = 1 };
            Assert.True(upd.InserBase());
            Assert.True(fixture.Http.PutAsync("/platforma/licenses/" + fixture.OurGid, new StringContent("{\"documentBalance\":100}", Encoding.UTF8, "application/json")).Result.IsSuccessStatusCode);
            DevicesRegistry.Upsert(new EdoDevice { Name = "Платформа ОФД", Driver = 1, ObjectID = 1, Sert = fixture.Certificate.Thumbprint, InnOrg = EdoFixture.OurInn, IsTestContur = true });
            DevicesRegistry.Save();
            Exception thrown = null;
            ThreadExceptionEventHandler caught = (s, e) => thrown = thrown ?? e.Exception;
            string number = null;
            DateTime date = DateTime.MinValue, shipped = DateTime.MinValue;
            using (var dialogs = new Dialogs().On("fCreateOutDoc", f =>
            {
                number = Dialogs.Field<Control>(f, "ktbDocNumber").Text;
                date = Dialogs.Field<DateTimePicker>(f, "dtpDateDoc").Value;
                shipped = Dialogs.Field<DateTimePicker>(f, "dtpDocShipmentDate").Value;
                f.Close();
            }))
            using (var main = new LormeVan.FMain_v2())
            {
                main.Show();
                var edo = OpenOutgoing(main, upd.ID);
                Application.ThreadException += caught;
                try { Dialogs.Invoke(edo, "btnViewDoc_Click", edo, EventArgs.Empty); }
                finally { Application.ThreadException -= caught; }
                Assert.True(dialogs.Error == null && thrown == null, (dialogs.Error ?? thrown)?.ToString());
                main.Close();
            }
            File.Delete(DevicesRegistry.FilePath);
            Assert.Equal("502", number);
            Assert.Equal(new DateTime(2025, 2, 28), date.Date);
            Assert.Equal(new DateTime(2025, 2, 28), shipped.Date);
        }
    }
}
