/*
 * Drives the outgoing UPD windows by calling their private event handlers by name through Dialogs,
 * then checks the forms' controls, the stored XML, the operator's reply or SQL results. Each test
 * seeds its data first: subscribers and licence balance through the fixture's HTTP client,
 * documents through BaseOutDoc.InserBase, goods and partners through their Add methods. Modal
 * windows that the handlers open are answered by callbacks registered on a Dialogs instance, keyed
 * by form name, with an empty name catching the rest. All tests share one EdoFixture, and two of
 * them write the device registry file and delete it at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CylaRen.Models.ModelsPlatforma;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TeltaRexShop.Tests;
using Xunit;

namespace CylaRen.Tests
{
    /// <summary>
    /// xUnit hands the same EdoFixture instance to every class in the "Edo" collection and does not
    /// run those classes in parallel with each other.
    /// </summary>
    [Collection("Edo")]
    public class OutgoingUpdTests
    {
        /// <summary>
        /// Used for HTTP calls to the operator side, SQL scalars against the database, our GID and
        /// the signing certificate.
        /// </summary>
        private readonly EdoFixture fixture;

        public OutgoingUpdTests(EdoFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>On the goods page the form has reached, types a barcode into the search box and presses Enter.</summary>
        private static void ScanOnGoodsPage(fCreateOutDoc form, string barcode)
        {
            // Fails here if the wizard stopped on an earlier page, for example after a validation
            // message, instead of sending the barcode into the wrong page.
            Assert.Equal("kpInfoGoods", Dialogs.Field<Krypton.Navigator.KryptonNavigator>(form, "knMain").SelectedPage.Name);
            var search = Dialogs.Field<Control>(form, "mdtbhSearchGood");
            search.Text = barcode;
            // Setting Text alone does not search, so the KeyDown handler is called with Return, as
            // a real Enter press would call it.
            Dialogs.Invoke(form, "mdtbhSearchGood_KeyDown", search, new KeyEventArgs(Keys.Return));
        }

        /// <summary>The EDO window from FMain_v2's menu on its outgoing page, with the documents loaded and one selected.</summary>
        private static fEDOConnectorMain OpenOutgoing(Form main, int id)
        {
            // IsType fails the test if the Documents → Edo menu item opens anything other than the
            // EDO window.
            var edo = Assert.IsType<fEDOConnectorMain>(Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiEdo"));
            Dialogs.Field<TabControl>(edo, "tcMain").SelectedTab = Dialogs.Field<TabPage>(edo, "tpOutDoc");
            // Runs after the tab switch and before the row lookup below, which needs the grid that
            // this handler fills.
            Dialogs.Invoke(edo, "btnEditDoc_Click", edo, EventArgs.Empty);
            // DataBoundItem is the BaseOutDoc itself, and Single fails if the stored document is
            // missing from the grid or appears in it twice.
            Dialogs.Field<DataGridView>(edo, "dgvOutDocs").Rows.Cast<DataGridViewRow>().Single(r => ((BaseOutDoc)r.DataBoundItem).ID == id).Selected = true;
            return edo;
        }

        /// <summary>
        /// An outgoing UPD is signed and sent to the operator; it is stored as sent with the operator's document
        /// number, so after the window is opened again «Обновить статус» asks the operator for that document.
        /// </summary>
        [Fact]
        public void SentUpd_IsStoredAsSentAndRefreshedFromTheOperatorLater()
        {
            // The buyer is registered as a subscriber on the operator side, and its returned gid
            // becomes EdoID_Buyer, the document's recipient.
            string buyerGid = (string)JObject.Parse(fixture.Post("/platforma/subscribers", "{\"inn\":\"7701000017\",\"kpp\":\"770101001\",\"name\":\"ООО Получатель\"}"))["gid"];
            // .Result blocks until the PUT has finished, so the balance of 100 is in place before
            // anything is sent.
            Assert.True(fixture.Http.PutAsync("/platforma/licenses/" + fixture.OurGid, new StringContent("{\"documentBalance\":100}", Encoding.UTF8, "application/json")).Result.IsSuccessStatusCode);
            // The body has number 501 and one line: name, barcode, quantity 2, price 45. It is
            // stored as Windows-1251 bytes, the Cyrillic code page that the stored files are read
            // back with.
            var upd = new BaseOutDoc { UPDDocByte = Encoding.GetEncoding(1251).GetBytes(EdoJobsTests.Upd("501", ("Морс", "4600000000062", 2, 45))), DocNumberXML = "501", EdoID_Buyer = buyerGid };
            Assert.True(upd.InserBase());
            // The device carries the fixture certificate's thumbprint and our INN on the test
            // contour. Save writes it to DevicesRegistry.FilePath, which is deleted after the
            // window is closed.
            DevicesRegistry.Upsert(new EdoDevice { Name = "Платформа ОФД", Driver = 1, ObjectID = 1, Sert = fixture.Certificate.Thumbprint, InnOrg = EdoFixture.OurInn, IsTestContur = true });
            DevicesRegistry.Save();

            using (var dialogs = new Dialogs())
            using (var main = new LormeVan.FMain_v2())
            {
                main.Show();
                var edo = OpenOutgoing(main, upd.ID);
                // Signing and sending run inside the handler; any message or error fails the test
                // and prints the collected messages.
                Dialogs.Invoke(edo, "btnSign_Click", edo, EventArgs.Empty);
                Assert.True(dialogs.Error == null && dialogs.Messages.Count == 0, string.Join("\n", dialogs.Messages));
                // The window is reopened so its grid is filled again from storage, not from the
                // object the send changed.
                edo.Close();

                edo = OpenOutgoing(main, upd.ID);
                var sent = (BaseOutDoc)Dialogs.Field<DataGridView>(edo, "dgvOutDocs").SelectedRows[0].DataBoundItem;
                Assert.Equal("Отправлен", sent.StatusText);
                Assert.Equal("501", sent.DocNumberXML);
                Dialogs.Invoke(edo, "tsmiRefreshDoc_Click", edo, EventArgs.Empty);
                // documentsJson keeps the operator's raw reply to the refresh, and Single requires
                // it to hold exactly one document.
                var atOperator = JsonConvert.DeserializeObject<List<ItemDocumentsPlatforma>>(Dialogs.Field<Methods.MethodsEDO>(edo, "methods").documentsJson).Single();
                // Response holds the operator's document id, compared as text.
                Assert.Equal(sent.Response, atOperator.id.ToString());
                Assert.Equal("DELIVERED", atOperator.status);
                main.Close();
            }
            // Removes the registry file that Save wrote.
            File.Delete(DevicesRegistry.FilePath);
        }

        /// <summary>
        /// A UPD made by hand goes page by page to the goods page, where a good is typed in by its barcode, and is
        /// stored with it.
        /// </summary>
        [Fact]
        public void HandMadeUpd_IsStoredWithTheGoodTypedInOnItsGoodsPage()
        {
            EdoFixture.OurOrganization();
            // The sender's EDO id follows the same «2BM-» + INN pattern that is typed for the
            // buyer below.
            CurrentSettings_v2.EDOGuid = "2BM-" + EdoFixture.OurInn;
            var buyer = new Partner_v3 { DisplayName = "ООО Клиент Два", IdentityNumber = "7701000024", TaxNumber = "770101001", Address = "Москва, ул. Арбат, 3", Status = 1, GroupID = 1, PriceGroupID = 2 };
            Assert.True(buyer.Add());
            var good = new Good_v3 { DisplayName = "Сок яблочный", PrintName = "Сок яблочный", Barcode = "4600000000079", MeasureMain = "шт", GroupID = 1, Status = 1 };
            Assert.True(good.Add());
            // Both loads run after the Add calls, so whatever they load is read with the new buyer
            // and good present.
            Partner_v3.GetAll();
            TeltaRexData.LoadGoods();

            // The buyer (and consignee) is picked in the partners' dictionary, the quantity typed in; «Сохранить
            // операцию [Продажа]?» is answered «Нет», so the UPD alone is stored.
            using (var dialogs = new Dialogs()
                .On("FDictionary", f =>
                {
                    var grid = Dialogs.Field<DataGridView>(f, "dgwDictionary");
                    // Cells["ID"] may hold any numeric type, so Convert.ToInt32 is used to compare
                    // it with buyer.ID.
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["ID"].Value) == buyer.ID);
                    // DataGridView refuses to make a hidden cell current, so the first visible
                    // cell of the row is taken.
                    grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    row.Selected = true;
                    // SelectedRecords is non-public, so it is found and called through reflection,
                    // just as the dictionary confirms a choice.
                    f.GetType().GetMethod("SelectedRecords", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
                })
                .On("FCheckPrice", f =>
                {
                    // The quantity 3 typed here is what КолТов must read in the stored XML.
                    Dialogs.Field<Control>(f, "tbValue").Text = "3";
                    Dialogs.Invoke(f, "btnOK_Click", null, EventArgs.Empty);
                })
                .On(string.Empty, f => Dialogs.Click(Dialogs.All(f).OfType<Button>().FirstOrDefault(b => b.Text.StartsWith("Нет")) ?? Dialogs.All(f).OfType<Button>().First())))
            using (var form = new fCreateOutDoc())
            {
                form.Show();
                // Ticks the checkbox of the operation date so that a date is set.
                Dialogs.Field<DateTimePicker>(form, "dtpDateOperation").Checked = true;
                Dialogs.Field<Control>(form, "tbSignerFooting").Text = "Устав";
                Dialogs.Field<Control>(form, "tbSignerPost").Text = "Директор";
                Dialogs.Field<Control>(form, "ktbSignerFam").Text = "Иванов";
                Dialogs.Field<Control>(form, "ktbSignerName").Text = "Иван";
                // Both select handlers open FDictionary, and the callback above picks the same
                // buyer each time.
                Dialogs.Invoke(form, "bsaBuyerSelect_Click", form, EventArgs.Empty);
                Dialogs.Invoke(form, "bsaConsigneSelect_Click", form, EventArgs.Empty);
                Dialogs.Field<Control>(form, "tbBuyerEDO").Text = "2BM-7701000024";
                // Sender, shipment, signer, recipient: then the goods page.
                for (int page = 0; page < 4; page++)
                    Dialogs.Invoke(form, "btnNext_Click", form, EventArgs.Empty);
                ScanOnGoodsPage(form, good.Barcode);
                // One Next from the goods page finishes the wizard; DialogResult OK is checked
                // below.
                Dialogs.Invoke(form, "btnNext_Click", form, EventArgs.Empty);

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.True(form.DialogResult == DialogResult.OK, string.Join("\n", dialogs.Messages));
                var upd = new XmlDocument();
                // The file is read as base64 through SQL encode, decoded to bytes, then turned
                // into Windows-1251 text and parsed as XML.
                upd.LoadXml(Encoding.GetEncoding(1251).GetString(Convert.FromBase64String(fixture.Scalar("SELECT encode(filedata, 'base64') FROM edofiles WHERE id = @id", ("id", form.baseDoc.ID)))));
                Assert.Equal("Сок яблочный", upd.SelectSingleNode("//СведТов/@НаимТов").Value);
                // InvariantCulture is used because the attribute is written with a dot decimal
                // separator, whatever the machine's culture.
                Assert.Equal(3m, decimal.Parse(upd.SelectSingleNode("//СведТов/@КолТов").Value, System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// A code that is not a mark, typed into «Добавление марки к операции» for a marked good of a UPD, is
        /// refused there: the dialog stays open with the input cleared and says the code is not a mark.
        /// </summary>
        [Fact]
        public void CodeThatIsNotAMark_IsRefusedByTheMarksDialog()
        {
            var boots = new Good_v3 { DisplayName = "Ботинки летние", PrintName = "Ботинки летние", Barcode = "4600000000086", MeasureMain = "шт", GroupID = 1, Status = 1 };
            Assert.True(boots.Add());
            // Gives the good the Shoes subtype as its GoodType property, and the goods are
            // reloaded so the Item sees it.
            GoodProperty_v3.AddUpdate(boots.ID, ((int)EGoodSubType.Shoes).ToString(), (int)EPropertyType.GoodType);
            TeltaRexData.LoadGoods();
            var item = new Item { Good = TeltaRexData.Goods.Single(g => g.ID == boots.ID) };
            // Without this precondition the refusal below would not be exercised on a marked good.
            Assert.True(item.IsRequiredMark);

            bool open = false;
            DialogResult result = DialogResult.None;
            string message = null, input = null;
            using (var dialogs = new Dialogs().On("FMarks", f =>
            {
                // «12345» is a plain number, not a mark code.
                Dialogs.Field<Control>(f, "ktbSearch").Text = "12345";
                Dialogs.Click(Dialogs.Field<Button>(f, "btnOK"));
                // The state is read inside the callback while the dialog is still shown, because
                // ShowDialog returns only after it closes.
                open = f.Visible;
                result = f.DialogResult;
                message = Dialogs.Field<Label>(f, "lblMessage").Text;
                input = Dialogs.Field<Control>(f, "ktbSearch").Text;
                // Cancel closes the dialog, so ShowDialog returns and the test goes on.
                Dialogs.Invoke(f, "btnCancel_Click", f, EventArgs.Empty);
            }))
            using (FMarks f = new FMarks(item.Good))
            {
                f.ShowDialog();
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
            // Visible and not OK together mean the OK click left the dialog open.
            Assert.True(open && result != DialogResult.OK, $"{result}: {message}");
            Assert.Contains("не является акцизным штрихкодом или маркой", message);
            Assert.Equal(string.Empty, input);
        }

        /// <summary>«Просмотреть» on a stored outgoing UPD shows its number and its dd.MM.yyyy date, and the program goes on.</summary>
        [Fact]
        public void StoredUpd_IsViewedWithItsNumberAndDate()
        {
            // As the program stores it: the shipment document repeats the UPD's number and date.
            string xml = EdoJobsTests.Upd("502", ("Морс", "4600000000062", 1, 45)).Replace("05.03.2024", "28.02.2025")
                .Replace("</СвПокуп>", "</СвПокуп><ДокПодтвОтгрНом РеквНаимДок=\"УПД\" РеквНомерДок=\"502\" РеквДатаДок=\"28.02.2025\" />");
            // The template's date is replaced, and a shipment document with the same number and
            // date is added after the buyer block, as the summary above says the program stores
            // it.
            var upd = new BaseOutDoc { UPDDocByte = Encoding.GetEncoding(1251).GetBytes(xml), DocNumberXML = "502", SenderOrgID = 1 };
            Assert.True(upd.InserBase());
            Assert.True(fixture.Http.PutAsync("/platforma/licenses/" + fixture.OurGid, new StringContent("{\"documentBalance\":100}", Encoding.UTF8, "application/json")).Result.IsSuccessStatusCode);
            DevicesRegistry.Upsert(new EdoDevice { Name = "Платформа ОФД", Driver = 1, ObjectID = 1, Sert = fixture.Certificate.Thumbprint, InnOrg = EdoFixture.OurInn, IsTestContur = true });
            DevicesRegistry.Save();
            Exception thrown = null;
            // Keeps only the first exception raised to Application.ThreadException; later ones do
            // not overwrite it.
            ThreadExceptionEventHandler caught = (s, e) => thrown = thrown ?? e.Exception;
            string number = null;
            // MinValue marks a date the callback never read.
            DateTime date = DateTime.MinValue, shipped = DateTime.MinValue;
            // The viewer opens as fCreateOutDoc; its number and both dates are captured before the
            // window is closed.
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
                // The handler is unsubscribed in finally, so it stays attached only for this call,
                // even if the call throws.
                try { Dialogs.Invoke(edo, "btnViewDoc_Click", edo, EventArgs.Empty); }
                finally { Application.ThreadException -= caught; }
                Assert.True(dialogs.Error == null && thrown == null, (dialogs.Error ?? thrown)?.ToString());
                main.Close();
            }
            File.Delete(DevicesRegistry.FilePath);
            Assert.Equal("502", number);
            // Only the date parts are compared, so time of day in the pickers does not matter.
            Assert.Equal(new DateTime(2025, 2, 28), date.Date);
            Assert.Equal(new DateTime(2025, 2, 28), shipped.Date);
        }

        /// <summary>
        /// «Изменить цену» on a line of a stored UPD taxed at the calculated rate 10/110 takes the tax out of the
        /// new price: 110 gives 100 without VAT and 10 of VAT.
        /// </summary>
        [Fact]
        public void NewPriceOnA10To110Line_GivesItsVatAndNetFromThatPrice()
        {
            // The line's rate becomes 10/110 and its tax sum 0, so the VAT comes only from the
            // recalculation after the new price.
            string xml = EdoJobsTests.Upd("503", ("Сироп", "4600000000109", 1, 50)).Replace("НалСт=\"без НДС\"", "НалСт=\"10/110\"")
                .Replace("<СумНал><БезНДС>без НДС</БезНДС></СумНал>", "<СумНал><СумНал>0</СумНал></СумНал>");
            var upd = new BaseOutDoc { UPDDocByte = Encoding.GetEncoding(1251).GetBytes(xml), DocNumberXML = "503", SenderOrgID = 1 };
            Assert.True(upd.InserBase());

            using (var dialogs = new Dialogs().On("FCheckPrice", f =>
            {
                // 110 at 10/110 gives VAT 110 × 10 / 110 = 10 and a net of 110 − 10 = 100.
                Dialogs.Field<Control>(f, "tbValue").Text = "110";
                Dialogs.Invoke(f, "btnOK_Click", null, EventArgs.Empty);
            }))
            using (var form = new fCreateOutDoc(upd))
            {
                form.Show();
                // A right click on the line opens its menu; «Изменить цену» is chosen there.
                var grid = Dialogs.Field<DataGridView>(form, "dgvGoods");
                // Column 0, row 0, at point (1, 1), right button: a right click on the first cell
                // of the first line.
                Dialogs.Invoke(form, "dgvGoods_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(0, 0, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)));
                // The menu is made on the click and kept in no field: it is the shown one among the tool strips.
                var strips = (System.Collections.IList)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                ContextMenuStrip menu = strips.Cast<WeakReference>().Select(w => w.Target).OfType<ContextMenuStrip>().Last(m => m.Visible);
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Изменить цену").PerformClick();

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                var line = (CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументТаблСчФактСведТов)grid.Rows[0].DataBoundItem;
                // СумНал.Item is an object here and is cast to decimal for the comparison.
                Assert.Equal(new[] { 110m, 100m, 10m }, new[] { line.СтТовУчНал, line.СтТовБезНДС, (decimal)line.СумНал.Item });
            }
        }

        /// <summary>
        /// A stored UPD with a line that carries no extra info about its good takes one more of the good that its
        /// other line refers to on its goods page, and is saved with its «Продажа» of that good.
        /// </summary>
        [Fact]
        public void StoredUpdWithALineWithoutGoodInfo_IsSavedWithItsSale()
        {
            EdoFixture.OurOrganization();
            var good = new Good_v3 { DisplayName = "Кисель", PrintName = "Кисель", Barcode = "4600000000130", MeasureMain = "шт", GroupID = 1, Status = 1 };
            Assert.True(good.Add());
            TeltaRexData.LoadGoods();
            var buyer = new Partner_v3 { DisplayName = "ООО Клиент Три", IdentityNumber = "7701000031", TaxNumber = "770101001", Address = "Москва, ул. Арбат, 4", Status = 1, GroupID = 1 };
            Assert.True(buyer.Add());
            Partner_v3.GetAll();
            // The «Кисель» line is pointed at the good by «ИД» with its ID instead of a barcode,
            // and the «Доставка» line loses its ИнфПолФХЖ2 entry, so it has no good info at all.
            string xml = EdoJobsTests.Upd("504", ("Доставка", "4600000000147", 1, 100), ("Кисель", "4600000000130", 2, 40))
                .Replace("Идентиф=\"Штрихкод\" Значен=\"4600000000130\"", $"Идентиф=\"ИД\" Значен=\"{good.ID}\"")
                .Replace("<ИнфПолФХЖ2 Идентиф=\"Штрихкод\" Значен=\"4600000000147\" />", string.Empty);
            var upd = new BaseOutDoc
            {
                UPDDocByte = Encoding.GetEncoding(1251).GetBytes(xml), DocNumberXML = "504", SenderOrgID = 1, BuyerOrgID = buyer.ID, ConsigneOrgID = buyer.ID,
                EdoID_Buyer = "2BM-7701000031", EdoID_Sender = "2BM-" + EdoFixture.OurInn
            };
            Assert.True(upd.InserBase());

            // The quantity is typed in; «Сохранить операцию [Продажа]?» is answered «Да».
            using (var dialogs = new Dialogs()
                .On("FCheckPrice", f =>
                {
                    // One more unit on top of the line's 2.
                    Dialogs.Field<Control>(f, "tbValue").Text = "1";
                    Dialogs.Invoke(f, "btnOK_Click", null, EventArgs.Empty);
                })
                .On(string.Empty, f => Dialogs.Click(Dialogs.All(f).OfType<Button>().FirstOrDefault(b => b.Text.StartsWith("Да")) ?? Dialogs.All(f).OfType<Button>().First())))
            using (var form = new fCreateOutDoc(upd))
            {
                form.Show();
                Dialogs.Field<DateTimePicker>(form, "dtpDateOperation").Checked = true;
                // Picks the first entry of the operation contents list.
                Dialogs.Field<ComboBox>(form, "cbOperationContains").SelectedIndex = 0;
                Dialogs.Field<Control>(form, "tbSignerFooting").Text = "Устав";
                Dialogs.Field<Control>(form, "tbSignerPost").Text = "Директор";
                for (int page = 0; page < 4; page++)
                    Dialogs.Invoke(form, "btnNext_Click", form, EventArgs.Empty);
                ScanOnGoodsPage(form, good.Barcode);
                // At most two more Next clicks, stopping as soon as the form has closed with OK.
                for (int page = 0; page < 2 && form.DialogResult != DialogResult.OK; page++)
                    Dialogs.Invoke(form, "btnNext_Click", form, EventArgs.Empty);

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.True(form.DialogResult == DialogResult.OK, string.Join("\n", dialogs.Messages) + " / " + Dialogs.Field<Krypton.Navigator.KryptonNavigator>(form, "knMain").SelectedPage.Name);
            }
            // 2 from the stored line plus 1 typed in gives 3. The SQL ::int cast makes the sum an
            // integer, which is compared here as the text "3".
            Assert.Equal("3", fixture.Scalar("SELECT SUM(quantity)::int FROM operations WHERE goodid = @g", ("g", good.ID)));
        }
    }
}
