using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using CylaRen.Methods;
using CylaRen.Models.ModelsPlatforma;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI.Controllers;
using Newtonsoft.Json;
using Xunit;
using TeltaRexShop.Tests;
using StandIns.Tests;

namespace CylaRen.Tests
{
    [Collection("Edo")]
    public class EdoJobsTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly EdoFixture fixture;

        public EdoJobsTests(EdoFixture fixture)
        {
            this.fixture = fixture;
        }

        internal static string Upd(string number, params (string name, string barcode, decimal qty, decimal price)[] lines)
        {
            string rows = string.Concat(lines.Select((l, i) =>
                $"<СведТов НомСтр=\"{i + 1}\" НаимТов=\"{l.name}\" ОКЕИ_Тов=\"796\" НаимЕдИзм=\"шт\" КолТов=\"{l.qty}\" ЦенаТов=\"{l.price}\" СтТовБезНДС=\"{l.qty * l.price}\" НалСт=\"без НДС\" СтТовУчНал=\"{l.qty * l.price}\">" +
                "<Акциз><БезАкциз>без акциза</БезАкциз></Акциз><СумНал><БезНДС>без НДС</БезНДС></СумНал>" +
                $"<ИнфПолФХЖ2 Идентиф=\"Штрихкод\" Значен=\"{l.barcode}\" /></СведТов>"));
            decimal total = lines.Sum(l => l.qty * l.price);
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                $"<Файл ИдФайл=\"ON_NSCHFDOPPR_{number}\" ВерсФорм=\"5.03\" ВерсПрог=\"test\">" +
                $"<Документ КНД=\"1115131\" Функция=\"ДОП\" ДатаИнфПр=\"05.03.2024\" ВремИнфПр=\"10.00.00\" НаимЭконСубСост=\"ООО Поставщик\">" +
                $"<СвСчФакт НомерДок=\"{number}\" ДатаДок=\"05.03.2024\">" +
                $"<СвПрод><ИдСв><СвЮЛУч НаимОрг=\"ООО Поставщик\" ИННЮЛ=\"{EdoFixture.SupplierInn}\" КПП=\"773601001\" /></ИдСв>" +
                "<Адрес><АдрИнф КодСтр=\"643\" НаимСтран=\"РФ\" АдрТекст=\"Москва\" /></Адрес></СвПрод>" +
                $"<СвПокуп><ИдСв><СвЮЛУч НаимОрг=\"ООО Покупатель\" ИННЮЛ=\"{EdoFixture.OurInn}\" КПП=\"770701001\" /></ИдСв>" +
                "<Адрес><АдрИнф КодСтр=\"643\" НаимСтран=\"РФ\" АдрТекст=\"Москва\" /></Адрес></СвПокуп>" +
                "</СвСчФакт><ТаблСчФакт>" + rows +
                $"<ВсегоОпл СтТовБезНДСВсего=\"{total}\" СтТовУчНалВсего=\"{total}\"><СумНалВсего><БезНДС>без НДС</БезНДС></СумНалВсего></ВсегоОпл>" +
                "</ТаблСчФакт>" +
                "<Подписант Должн=\"Директор\" ТипПодпис=\"1\" СпосПодтПолном=\"1\"><ФИО Фамилия=\"Петров\" Имя=\"Пётр\" /></Подписант>" +
                "</Документ></Файл>";
        }

        /// <summary>
        /// An incoming UPD from the operator is opened and taken into stock as a purchase; the
        /// known good is matched by its barcode, the unknown one is created.
        /// </summary>
        [Fact]
        public void IncomingUpd_BecomesPurchaseWithMatchedAndNewGoods()
        {
            var known = new Good_v3 { DisplayName = "Пиво светлое", PrintName = "Пиво светлое", Barcode = "4600000000017", MeasureMain = "шт", GroupID = 1, Status = 1 };
            Assert.True(known.Add());
            TeltaRexData.LoadGoods();
            string xml = Upd("77", ("Пиво светлое", "4600000000017", 2, 50), ("Сидр яблочный", "4600000000024", 3, 80));
            fixture.Post("/platforma/documents", JsonConvert.SerializeObject(new
            {
                senderInn = EdoFixture.SupplierInn, recipientInn = EdoFixture.OurInn, type = "UTD", invoice_num = "77", content = xml
            }));

            var methods = new MethodsEDO();
            Assert.True(methods.GetMethods());
            Assert.True(methods.GetDocuments("UTD, NEW_UTD, COR_UTD, NEW_COR_UTD, TRADE"), methods.documentsJson);
            ItemDocumentsPlatforma row = JsonConvert.DeserializeObject<List<ItemDocumentsPlatforma>>(methods.documentsJson).Single(d => d.invoice_num == "77");
            Assert.True(methods.GetContentDoc(row.id));
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(methods.documentContent);

            Form purchase = null;
            CommonUI.pageHandler = f => purchase = f;
            using (var dialogs = new Dialogs())
            using (var main = new Form())
            using (var open = new fOpenDoc(xmlDoc, 0, row.type, 0, row.id.ToString(), row.invoice_num, main, string.Empty, new EdoSetings { Group = 1, GroupNoMark = 1 }))
            {
                Assert.True(open.SerializeDoc());
                // The unknown good gets the supplier's barcode (menu "ШК поставщика в штрихкод").
                Dialogs.Invoke(open, "kcmiEANtoEAN_Click", open, EventArgs.Empty);
                Dialogs.Invoke(open, "btnApprove_Click", open, EventArgs.Empty);
                Assert.True(open.DialogResult == DialogResult.OK, string.Join("\n", dialogs.Messages));
                Assert.NotEqual(0, open.docNumberNew);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
            CommonUI.pageHandler = null;
            purchase?.Dispose();

            string newGood = fixture.Scalar("SELECT id FROM goods WHERE barcode = @b", ("b", "4600000000024"));
            Assert.False(string.IsNullOrEmpty(newGood));
            Assert.NotEqual(known.ID.ToString(), newGood);
            Assert.Equal("2", fixture.Scalar("SELECT COUNT(*) FROM operations WHERE opertype = 1 AND goodid IN (@k, @n)", ("k", known.ID), ("n", int.Parse(newGood))));
        }

        /// <summary>The sale price typed for a new good of an incoming UPD becomes the good's retail price.</summary>
        [Fact]
        public void IncomingUpd_NewGoodKeepsTheTypedSalePrice()
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(Upd("80", ("Сидр вишнёвый", "4600000000154", 2, 70)));
            Form purchase = null;
            CommonUI.pageHandler = f => purchase = f;
            using (var dialogs = new Dialogs())
            using (var main = new Form())
            using (var open = new fOpenDoc(xmlDoc, 0, "UTD", 0, "80", "80", main, string.Empty, new EdoSetings { Group = 1, GroupNoMark = 1 }))
            {
                Assert.True(open.SerializeDoc());
                open.Show();
                Dialogs.Invoke(open, "kcmiEANtoEAN_Click", open, EventArgs.Empty);
                Dialogs.Type(Dialogs.Field<DataGridView>(open, "dgvGoods").Rows[0].Cells["colPriceOut"], "120");
                Dialogs.Invoke(open, "btnApprove_Click", open, EventArgs.Empty);
                Assert.True(open.DialogResult == DialogResult.OK, string.Join("\n", dialogs.Messages));
            }
            CommonUI.pageHandler = null;
            purchase?.Dispose();

            string good = fixture.Scalar("SELECT id FROM goods WHERE barcode = @b", ("b", "4600000000154"));
            Assert.Equal("120", fixture.Scalar("SELECT price FROM goodsprices WHERE goodid = @g AND pricegroupid = 2", ("g", int.Parse(good))));
        }

        /// <summary>An opened incoming UPD shows its date and VAT in the header after their captions.</summary>
        [Fact]
        public void IncomingUpd_HeaderShowsItsValues()
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(Upd("78", ("Сидр грушевый", "4600000000031", 2, 60)));
            using (var main = new Form())
            using (var open = new fOpenDoc(xmlDoc, 0, "UTD", 0, "78", "78", main, string.Empty, new EdoSetings { Group = 1, GroupNoMark = 1 }))
            {
                Assert.True(open.SerializeDoc());
                var shown = Dialogs.All(open).OfType<Button>().Select(b => b.Text).ToList();
                Assert.Contains("Дата документа: 05.03.2024", shown);
                Assert.Contains("Сумма НДС: Без НДС", shown);
            }
        }

        /// <summary>
        /// An outgoing UPD is made from a sale chosen in the document manager; the document is
        /// stored among the outgoing documents and written as an XML file.
        /// </summary>
        [Fact]
        public void OutgoingUpd_FromSale_IsSavedAsXml()
        {
            Organization_v3 org = EdoFixture.OurOrganization();
            CurrentSettings_v2.EDOGuid = "2BM-" + EdoFixture.OurInn;
            var buyer = new Partner_v3 { DisplayName = "ООО Клиент", IdentityNumber = EdoFixture.SupplierInn, TaxNumber = "773601001", Address = "Москва, ул. Арбат, 2", Status = 1, GroupID = 1 };
            Assert.True(buyer.Add());
            var good = new Good_v3 { DisplayName = "Квас хлебный", PrintName = "Квас хлебный", Barcode = "4600000000048", MeasureMain = "шт", GroupID = 1, Status = 1 };
            Assert.True(good.Add());
            Partner_v3.GetAll();
            TeltaRexData.LoadGoods();

            decimal roundSum = 0;
            var sale = new OperationHelper().Init(ECodeOperationType.Sale, new OperationData
            {
                Object = TeltaRexData.Objects.First(o => o.ID == 1),
                Organization = org,
                Partner = TeltaRexData.Partners.First(p => p.ID == buyer.ID),
                CurrentDocDate = DateTime.Now
            }, 0, EDocStatusType.NotDefined);
            sale.AddRowSale(new Operation { Good = good, Quantity = 3, PriceOut = 100 }, ref roundSum);
            Assert.True(sale.Save());

            using (var dialogs = new Dialogs())
            using (var form = new fCreateOutDoc())
            {
                // "Выбрать операцию-основание?" - "Да", then the sale in the document manager.
                var shown = new List<string>();
                dialogs.On(string.Empty, f =>
                {
                    shown.Add(string.Join(" ", Dialogs.All(f).OfType<Label>().Select(l => l.Text)));
                    Button yes = Dialogs.All(f).OfType<Button>().FirstOrDefault(b => b.Text.StartsWith("Да"))
                        ?? Dialogs.All(f).OfType<Button>().First();
                    Dialogs.Click(yes);
                });
                dialogs.On("FDocuments", f =>
                {
                    var documents = Dialogs.Field<BindingSource>(f, "bsDocuments");
                    documents.Position = documents.Cast<Document>().ToList().FindIndex(d => d.PartnerID == buyer.ID);
                    Dialogs.Invoke(f, "btnOK_Click", f, EventArgs.Empty);
                });
                form.Show();
                Dialogs.Invoke(form, "bsaSelectOperation_Click", form, EventArgs.Empty);
                // The consignee is the buyer, as the partner picker returns it (bsaConsigneSelect_Click).
                Dialogs.SetField(form, "ConsigneOrg", TeltaRexData.Partners.First(p => p.ID == buyer.ID));
                form.GetType().GetMethod("SelectConsigne", Any).Invoke(form, null);

                // What the user types: the buyer's EDO id, the signer and the shipment date.
                Dialogs.Field<Control>(form, "tbBuyerEDO").Text = "2BM-" + EdoFixture.SupplierInn;
                Dialogs.Field<Control>(form, "tbSignerFooting").Text = "Устав";
                Dialogs.Field<Control>(form, "tbSignerPost").Text = "Директор";
                Dialogs.Field<Control>(form, "ktbSignerFam").Text = "Иванов";
                Dialogs.Field<Control>(form, "ktbSignerName").Text = "Иван";
                Dialogs.Field<DateTimePicker>(form, "dtpDateOperation").Checked = true;
                for (int page = 0; page < 5 && form.DialogResult != DialogResult.OK; page++)
                    Dialogs.Invoke(form, "btnNext_Click", form, EventArgs.Empty);

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.True(form.DialogResult == DialogResult.OK, string.Join("\n", dialogs.Messages.Concat(shown)) + " / " + Dialogs.Field<Krypton.Navigator.KryptonNavigator>(form, "knMain").SelectedPage.Name);
            }

            byte[] stored = Convert.FromBase64String(fixture.Scalar("SELECT encode(filedata, 'base64') FROM edofiles WHERE opertype = 1003"));
            var upd = new XmlDocument();
            upd.LoadXml(Encoding.GetEncoding(1251).GetString(stored));
            Assert.Equal("Квас хлебный", upd.SelectSingleNode("//СведТов/@НаимТов").Value);
            Assert.Equal(EdoFixture.SupplierInn, upd.SelectSingleNode("//СвПокуп//@ИННЮЛ").Value);
            string file = Directory.GetFiles(Paths.GetPathEdo + "OutDocs").OrderBy(File.GetLastWriteTime).Last();
            Assert.Contains("Квас хлебный", File.ReadAllText(file, Encoding.GetEncoding(1251)));
        }

        /// <summary>
        /// From the main window: the EDO entry of FMain_v2 takes its settings from the active EDO
        /// device and lists the operator's incoming documents: a UPD with what its XML holds, an informal
        /// document with its sender's name.
        /// </summary>
        [Fact]
        public void MainWindow_OpensEdoWithTheDeviceAndListsIncomingDocuments()
        {
            fixture.Post("/platforma/documents", JsonConvert.SerializeObject(new
            {
                senderInn = EdoFixture.SupplierInn, recipientInn = EdoFixture.OurInn, type = "UTD", invoice_num = "91", content = Upd("91", ("Лимонад", "4600000000055", 1, 40))
            }));
            fixture.Post("/platforma/documents", JsonConvert.SerializeObject(new
            {
                senderInn = EdoFixture.SupplierInn, recipientInn = EdoFixture.OurInn, type = "UNFORMALIZED", invoice_num = "П-1", content = "Письмо"
            }));
            // Our tariff at the operator has documents left.
            Assert.True(fixture.Http.PutAsync("/platforma/licenses/" + fixture.OurGid, new StringContent("{\"documentBalance\":100}", Encoding.UTF8, "application/json")).Result.IsSuccessStatusCode);
            DevicesRegistry.Upsert(new EdoDevice { Name = "Платформа ОФД", Driver = 1, ObjectID = 1, Sert = fixture.Certificate.Thumbprint, InnOrg = EdoFixture.OurInn, IsTestContur = true });
            DevicesRegistry.Save();

            using (var dialogs = new Dialogs())
            using (var main = new LormeVan.FMain_v2())
            {
                main.Show();
                var edo = Assert.IsType<fEDOConnectorMain>(Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiEdo"));
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                DataGridViewRow upd = Dialogs.Field<DataGridView>(edo, "dgvFormalDocs").Rows.Cast<DataGridViewRow>().Single(r => "91".Equals(r.Cells["colInvoice_num"].FormattedValue));
                Assert.Equal(new object[] { "ДОП", "05.03.2024", "ООО Поставщик", EdoFixture.SupplierInn, "773601001", 40m, 0m },
                    new[] { "invoice_function", "colinvoice_date", "colInvoice_seller_name", "invoice_seller_inn", "invoice_seller_kpp", "colSum", "colVat" }.Select(c => upd.Cells[c].Value));
                DataGridViewRow letter = Dialogs.Field<DataGridView>(edo, "dgvUnFormalDocs").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("ООО Поставщик", letter.Cells["dataGridViewTextBoxColumn5"].Value);
                main.Close();
            }
            File.Delete(DevicesRegistry.FilePath);
        }

        /// <summary>
        /// An incoming UPD that the user rejects in the opened document and then signs reaches the operator as
        /// rejected, not accepted.
        /// </summary>
        [Fact]
        public void RejectedIncomingUpd_IsSignedAsRejection()
        {
            fixture.Post("/platforma/documents", JsonConvert.SerializeObject(new
            {
                senderInn = EdoFixture.SupplierInn, recipientInn = EdoFixture.OurInn, type = "UTD", invoice_num = "93", content = Upd("93", ("Тоник", "4600000000093", 1, 30))
            }));
            Assert.True(fixture.Http.PutAsync("/platforma/licenses/" + fixture.OurGid, new StringContent("{\"documentBalance\":100}", Encoding.UTF8, "application/json")).Result.IsSuccessStatusCode);
            DevicesRegistry.Upsert(new EdoDevice { Name = "Платформа ОФД", Driver = 1, ObjectID = 1, Sert = fixture.Certificate.Thumbprint, InnOrg = EdoFixture.OurInn, IsTestContur = true });
            DevicesRegistry.Save();

            // «Отклонить» in the opened document, then «Подписать» in the list.
            using (var dialogs = new Dialogs().On("fOpenDoc", f => Dialogs.Invoke(f, "btnReject_Click", f, EventArgs.Empty)))
            using (var main = new LormeVan.FMain_v2())
            {
                main.Show();
                var edo = Assert.IsType<fEDOConnectorMain>(Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiEdo"));
                DataGridViewRow upd = Dialogs.Field<DataGridView>(edo, "dgvFormalDocs").Rows.Cast<DataGridViewRow>().Single(r => "93".Equals(r.Cells["colInvoice_num"].FormattedValue));
                Dialogs.Field<BindingSource>(edo, "bsFormalDocs").Position = upd.Index;
                Dialogs.Invoke(edo, "btnViewDoc_Click", edo, EventArgs.Empty);
                Dialogs.Invoke(edo, "btnSign_Click", edo, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                main.Close();
            }
            File.Delete(DevicesRegistry.FilePath);

            var methods = new MethodsEDO();
            Assert.True(methods.GetMethods());
            Assert.True(methods.GetDocuments("UTD, NEW_UTD, COR_UTD, NEW_COR_UTD, TRADE"), methods.documentsJson);
            Assert.Equal("REJECTED", JsonConvert.DeserializeObject<List<ItemDocumentsPlatforma>>(methods.documentsJson).Single(d => d.invoice_num == "93").status);
        }

        /// <summary>
        /// A barcode typed into a line of an opened incoming UPD that two goods share opens the goods picker; the good
        /// picked there takes the line's name from the document.
        /// </summary>
        [Fact]
        public void BarcodeOfTwoGoods_PickedGoodTakesTheDocumentName()
        {
            var goods = new[] { "Морс ягодный", "Морс клюквенный" }
                .Select(n => new Good_v3 { DisplayName = n, PrintName = n, Barcode = "4600000000116", MeasureMain = "шт", GroupID = 1, Status = 1 }).ToList();
            Assert.All(goods, g => Assert.True(g.Add()));
            TeltaRexData.LoadGoods();
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(Upd("79", ("Морс из документа", "4600000000123", 1, 60)));
            using (var dialogs = new Dialogs().On("FDictionary", f =>
            {
                var grid = Dialogs.Field<DataGridView>(f, "dgwDictionary");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((Good_v3)r.DataBoundItem).ID == goods[1].ID);
                grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                grid.ClearSelection();
                row.Selected = true;
                Dialogs.Invoke(f, "dgwDictionary_CellMouseDoubleClick", grid,
                    new DataGridViewCellMouseEventArgs(grid.CurrentCell.ColumnIndex, row.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            }))
            using (var main = new Form())
            using (var open = new fOpenDoc(xmlDoc, 0, "UTD", 0, "79", "79", main, string.Empty, new EdoSetings { Group = 1, GroupNoMark = 1 }))
            {
                Assert.True(open.SerializeDoc());
                open.Show();
                var lines = Dialogs.Field<DataGridView>(open, "dgvGoods");
                Dialogs.Type(lines.Rows[0].Cells["colBarCode"], "4600000000116");
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                var line = (ViewDocModel)lines.Rows[0].DataBoundItem;
                Assert.Equal(goods[1].ID, line.Id);
                Assert.Equal("Морс из документа", line.DisplayName);
            }
        }

        /// <summary>Signs a user in at the Bidmart stand-in and gives it an incoming waybill; returns the waybill's id.</summary>
        private int BidmartWaybill(string login)
        {
            string unp = (190000000 + new Random().Next(1, 999999)).ToString();
            fixture.Post("/bidmart/users", JsonConvert.SerializeObject(new { unp, orgName = "ООО Покупатель", username = login, password = "secret", firstName = "Иван", lastName = "Иванов" }));
            fixture.Post("/bidmart/users", JsonConvert.SerializeObject(new { unp = "190000000", orgName = "ООО Поставщик", username = "supplier", password = "secret" }));
            string id = fixture.Post("/bidmart/documents", JsonConvert.SerializeObject(new
            {
                senderUnp = "190000000", receiverUnp = unp, type = "EWAYBILL", document = new { documentNumber = "ТН-" + unp, shipTo = new { contact = "Петров" } }
            }));
            return (int)Newtonsoft.Json.Linq.JObject.Parse(id)["id"];
        }

        /// <summary>Points the program at the Bidmart stand-in with a new login that starts with the given word.</summary>
        private void UseBidmartLogin(string kind)
        {
            CurrentSettings_v2.HostEdoBidmart = fixture.BaseUrl + "/bidmart";
            CurrentSettings_v2.EDOLogin = kind + "-" + Guid.NewGuid().ToString("N");
            CurrentSettings_v2.EDOPassword = "secret";
        }

        /// <summary>
        /// Points the Bidmart document requests (not the sign-in) at another address; returns the one before. Kept out of
        /// the tests, so that the operator's addresses are first read after the tests set them.
        /// </summary>
        private static string BidmartDocumentsAt(string url)
        {
            string before = CylaRen.Models.ModelsBidmartBy.urlEdo.url;
            CylaRen.Models.ModelsBidmartBy.urlEdo.url = url;
            return before;
        }

        /// <summary>
        /// The response draft of a Bidmart waybill, asked for while the operator does not know the program's session,
        /// is loaded once the program has signed in again, with no error shown.
        /// </summary>
        [Fact]
        public void BidmartDraft_AfterTheSessionIsRefused_IsLoadedOnceSignedInAgain()
        {
            UseBidmartLogin("buyer");
            // The operator does not know the user yet, so the program holds no valid session.
            var methods = new BidmartByMethods();
            int id = BidmartWaybill(CurrentSettings_v2.EDOLogin);
            using (var dialogs = new Dialogs())
            {
                Assert.True(methods.GetJsonDocDraftINWaybill("EWAYBILL", id), string.Join("\n", dialogs.Messages));
                Assert.Empty(dialogs.Messages);
            }
        }

        /// <summary>A Bidmart draft the operator still refuses after a new sign-in ends with the operator's error.</summary>
        [Fact]
        public void BidmartDraft_RefusedAfterSigningInAgain_EndsWithAnError()
        {
            UseBidmartLogin("buyer");
            int id = BidmartWaybill(CurrentSettings_v2.EDOLogin);
            var methods = new BidmartByMethods();
            // Signing in stays at the operator; the drafts are asked for where every session is refused
            // (past ten requests the refusals stop, so that endless retries end).
            int asked = 0;
            using (StandInServer.Listen(r => ++asked > 10 ? (404, "{}") : (401, "{\"message\":\"Unauthorized\"}"), out string refusing))
            using (var dialogs = new Dialogs())
            {
                string operatorUrl = BidmartDocumentsAt(refusing);
                try
                {
                    Assert.False(methods.GetJsonDocDraftINWaybill("EWAYBILL", id));
                }
                finally
                {
                    BidmartDocumentsAt(operatorUrl);
                }
                Assert.Equal(2, asked);
                Assert.Single(dialogs.Messages);
            }
        }

        /// <summary>With a login the operator refuses, loading a Bidmart draft ends with the operator's error.</summary>
        [Fact]
        public void BidmartDraft_WithARefusedLogin_EndsWithAnError()
        {
            UseBidmartLogin("unknown");
            var methods = new BidmartByMethods();
            using (var dialogs = new Dialogs())
            {
                Assert.False(methods.GetJsonDocDraftINWaybill("EWAYBILL", 1));
                Assert.Single(dialogs.Messages);
            }
        }

        /// <summary>Points the Bidmart connection's signing service at the stand-in; kept out of the tests for the reason above.</summary>
        private void BidmartSigningAtStandIn()
        {
            CylaRen.Models.ModelsBidmartBy.urlEdo.urlSignDoc = fixture.BaseUrl + "/SCCrypto/ra/signd";
            CylaRen.Models.ModelsBidmartBy.urlEdo.urlGetSertificate = fixture.BaseUrl + "/SCCrypto/ra/certs";
        }

        /// <summary>
        /// Two outgoing Bidmart invoices that one connection signs one after the other are each signed over their own XML
        /// and sent.
        /// </summary>
        [Fact]
        public void BidmartOutgoingInvoices_SignedOneAfterTheOther_AreBothSent()
        {
            UseBidmartLogin("seller");
            string unp = (190000000 + new Random().Next(1, 999999)).ToString();
            fixture.Post("/bidmart/users", JsonConvert.SerializeObject(new { unp, orgName = "ООО Продавец", username = CurrentSettings_v2.EDOLogin, password = "secret" }));
            fixture.Post("/bidmart/users", JsonConvert.SerializeObject(new { unp = "190000000", orgName = "ООО Поставщик", username = "supplier", password = "secret" }));
            // The seller's signing key, and the two invoices it drafted at the operator.
            string key = (string)Newtonsoft.Json.Linq.JObject.Parse(fixture.Post("/SCCrypto/keys", JsonConvert.SerializeObject(new { name = "Иванов Иван", unp, password = "1234" })))["PubKeyID"];
            string session = (string)Newtonsoft.Json.Linq.JObject.Parse(fixture.Post("/bidmart/api/authentication/authenticate",
                JsonConvert.SerializeObject(new { username = CurrentSettings_v2.EDOLogin, password = "secret" })))["uuid"];
            int Draft(string number)
            {
                var request = new HttpRequestMessage(HttpMethod.Post, "/bidmart/api/EINVOICE/draft/createWithValidation")
                {
                    Content = new StringContent(JsonConvert.SerializeObject(new { documentNumber = number, receiverUnp = "190000000" }), Encoding.UTF8, "application/json")
                };
                request.Headers.TryAddWithoutValidation("Authorization", session);
                return (int)Newtonsoft.Json.Linq.JObject.Parse(fixture.Http.SendAsync(request).Result.Content.ReadAsStringAsync().Result)["id"];
            }
            int first = Draft("СФ-" + unp + "-1"), second = Draft("СФ-" + unp + "-2");
            BidmartSigningAtStandIn();

            var methods = new BidmartByMethods();
            // The user picks the key and types its password when the first invoice is signed.
            using (var dialogs = new Dialogs().On(string.Empty, f =>
            {
                var keys = Dialogs.All(f).OfType<DataGridView>().Single();
                keys.CurrentCell = keys.Rows.Cast<DataGridViewRow>().First(r => key.Equals(r.Cells[0].Value)).Cells[0];
                Dialogs.All(f).OfType<TextBox>().Single().Text = "1234";
                Dialogs.Click(Dialogs.All(f).OfType<Button>().First(b => b.Text == "OK"));
            }))
            {
                Assert.True(methods.SignOutDoc("EINVOICE", first), string.Join("\n", dialogs.Messages));
                Assert.True(methods.SignOutDoc("EINVOICE", second), string.Join("\n", dialogs.Messages));
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
            Assert.Equal("CREATED", (string)Newtonsoft.Json.Linq.JObject.Parse(fixture.Http.GetStringAsync("/bidmart/documents/" + second).Result)["processingStatus"]["id"]);
        }

        /// <summary>Signs with the Bidmart documents at a stand-in that answers as given; returns the requests it was sent.</summary>
        private static List<string> BidmartSigning(Func<HttpListenerRequest, (int, string)> answer, Func<BidmartByMethods, bool> sign)
        {
            var asked = new List<string>();
            using (StandInServer.Listen(r => { asked.Add(r.HttpMethod + " " + r.Url.AbsolutePath); return answer(r); }, out string url))
            using (new Dialogs())
            {
                var methods = new BidmartByMethods();
                string operatorUrl = BidmartDocumentsAt(url);
                try
                {
                    Assert.False(sign(methods));
                }
                finally
                {
                    BidmartDocumentsAt(operatorUrl);
                }
            }
            return asked;
        }

        /// <summary>An outgoing Bidmart draft the operator fails to give out is neither turned into XML nor signed.</summary>
        [Fact]
        public void BidmartOutgoingDraft_ThatCannotBeLoaded_IsNotSigned()
        {
            UseBidmartLogin("seller");
            var asked = BidmartSigning(r => (500, "{}"), m => m.SignOutDoc("EINVOICE", 7));
            Assert.Equal(new[] { "GET /api/EINVOICE/draft/7" }, asked);
        }

        /// <summary>Signing an incoming Bidmart invoice asks for the XML of its response; without that XML nothing is signed.</summary>
        [Fact]
        public void BidmartIncomingInvoice_AsksForTheResponseXml()
        {
            UseBidmartLogin("buyer");
            var asked = BidmartSigning(r => r.HttpMethod == "GET" ? (200, "{\"id\":8}") : (500, "{}"), m => m.SignInDoc("EINVOICE", 7));
            Assert.Equal(new[] { "GET /api/EINVOICE/7/response", "POST /api/EINVOICE/draft/createWithValidation" }, asked);
        }

        /// <summary>Points the Potok document content requests at another address; returns the one before (kept out of the tests, as above).</summary>
        private static string PotokContentAt(string url)
        {
            string before = CylaRen.Models.ModelsPotok.urlEdo.urlGetDoc;
            CylaRen.Models.ModelsPotok.urlEdo.urlGetDoc = url;
            return before;
        }

        /// <summary>
        /// When the operator can't be reached for a Potok document's content, the connection holds no content, not that
        /// of the document opened before.
        /// </summary>
        [Fact]
        public void PotokContent_ThatCannotBeFetched_IsNotTheDocumentBefore()
        {
            CurrentSettings_v2.HostEdoPotok = fixture.BaseUrl + "/potok";
            fixture.Post("/potok/organizations", JsonConvert.SerializeObject(new { inn = EdoFixture.OurInn }));
            int[] ids = new[] { "96", "97" }.Select(n => (int)Newtonsoft.Json.Linq.JObject.Parse(fixture.Post("/potok/documents", JsonConvert.SerializeObject(new
            {
                recipientInn = EdoFixture.OurInn, senderInn = EdoFixture.SupplierInn, invoice_num = n, xml = Upd(n, ("Квас", "4600000000178", 1, 40))
            })))["id"]).ToArray();
            var methods = new PotokMethods();
            methods.GetContentDoc(ids[0], false, false);
            Assert.Contains("ON_NSCHFDOPPR_96", methods.documentContent);

            StandInServer.Listen(r => (200, "{}"), out string closed).Close();
            string operatorUrl = PotokContentAt(closed + "/api/doc/content");
            try
            {
                methods.GetContentDoc(ids[1], false, false);
            }
            finally
            {
                PotokContentAt(operatorUrl);
            }
            Assert.Equal(string.Empty, methods.documentContent);
            Assert.Null(methods.documentContentByte);
        }
    }
}
