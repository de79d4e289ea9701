/*
 * End-to-end tests of the ZalleDor EPD workflow against the shared EpdFixture. The fixture
 * supplies our INN, the consignee's and the carrier's, a certificate, and a Post method for adding
 * waybills on the operator side. Each test builds a T1 with Form using a unique number. It then
 * either calls EtrnWorkflowService directly (save, sign and send, load back, list actions) or goes
 * through FMain_v2's documents menu into the EPD window, with Dialogs answering the editor and
 * marks dialogs. Window tests register an EPD device for object 1 with the fixture's certificate
 * and delete the registry file at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LormeVan.DeviceManager.Models.Devices_v3;
using StandIns.Tests;
using TeltaRexShop.Tests;
using Xunit;
using ZalleDor.Api;
using ZalleDor.Models;

namespace ZalleDor.Tests
{
    /// <summary>
    /// IClassFixture shares one EpdFixture across every test here, so waybills and drafts made by
    /// one test remain for the next. The random numbers keep them apart.
    /// </summary>
    public class EtrnWorkflowTests : IClassFixture<EpdFixture>
    {
        private readonly EpdFixture epd;

        public EtrnWorkflowTests(EpdFixture epd)
        {
            this.epd = epd;
        }

        /// <summary>
        /// Fills every section of a T1 with fixed data, only the number varying. We are the shipper
        /// (GoInn), while the fixture's consignee and carrier INNs fill the other parties. The
        /// order number is the number with a prefix, so ТН-ab12cd gives З-ТН-ab12cd. Loading
        /// arrives two hours and departs one hour before now.
        /// </summary>
        private static EtrnT1FormData Form(string number)
        {
            return new EtrnT1FormData
            {
                Number = number,
                OrderNumber = "З-" + number,
                GoName = "ООО Отправитель", GoInn = EpdFixture.OurInn, GoKpp = "770701001", GoPhone = "+74950000001",
                GpName = "ООО Получатель", GpInn = EpdFixture.ConsigneeInn, GpKpp = "500101001", GpPhone = "+74950000002",
                CarrierName = "ООО Перевозчик", CarrierInn = EpdFixture.CarrierInn, CarrierKpp = "690101001", CarrierPhone = "+74950000003",
                DriverLastName = "Петров", DriverFirstName = "Иван", DriverInn = "500100732259", DriverPhone = "+79000000000",
                DriverLicenseSeries = "7700", DriverLicenseNumber = "123456", DriverLicenseDate = new DateTime(2020, 1, 15),
                VehicleRegNumber = "А123ВС77", VehicleBrand = "ГАЗ", VehicleType = "Фургон", VehicleOwnershipType = "1",
                VehicleCapacity = "1500", VehicleVolumeM3 = 9,
                CargoName = "Продукты питания", CargoPackaging = "Коробки", CargoWeightKg = 350, CargoPlaces = 12,
                LoadIndex = "101000", LoadRegionCode = "77", DestIndex = "141000", DestRegionCode = "50",
                LoadArrivedAt = DateTime.Now.AddHours(-2), LoadDepartedAt = DateTime.Now.AddHours(-1),
                SignerLastName = "Сидоров", SignerFirstName = "Пётр"
            };
        }

        [Fact]
        public void LoginBySignatureListsOperatorWaybillsWithLocalDrafts()
        {
            string incoming = "ТН-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Posts a waybill straight to the operator side with our INN as consigneeInn, so it
            // exists there and not as a local document.
            epd.Post("/platforma/etrns", $"{{\"number\":\"{incoming}\",\"shipperInn\":\"{EpdFixture.ConsigneeInn}\",\"carrierInn\":\"{EpdFixture.CarrierInn}\",\"consigneeInn\":\"{EpdFixture.OurInn}\"}}");
            var workflow = new EtrnWorkflowService();
            string draft = "Ч-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // A local draft with another number is saved before signing in, and SaveLocal must
            // report Ok.
            Assert.True(workflow.SaveLocal(new EtrnOutDoc(), Form(draft)).Ok);

            var login = workflow.Auth.LoginWithSignature();
            // The merged list is loaded after the login. Both results are asserted afterwards with
            // their error texts.
            var list = workflow.LoadMergedList();

            Assert.True(login.Ok, login.Error);
            Assert.True(list.Ok, list.Error);
            // The draft appears once, in the LocalDraft role. The posted waybill appears once,
            // marked platform-only, with us as Consignee because our INN was its consigneeInn.
            var local = Assert.Single(list.Data, r => r.Number == draft);
            Assert.Equal(EtrnPartyRole.LocalDraft, local.OurRole);
            var platform = Assert.Single(list.Data, r => r.Number == incoming);
            Assert.True(platform.IsPlatformOnly);
            Assert.Equal(EtrnPartyRole.Consignee, platform.OurRole);
        }

        [Fact]
        public void T1SavedLocallyIsSignedAndSentToTheOperator()
        {
            var workflow = new EtrnWorkflowService();
            var doc = new EtrnOutDoc();

            // SignOnPlatform signs and sends the T1 and updates doc in place, its ID and status
            // included.
            var signed = workflow.SignOnPlatform(doc, Form("ТН-" + Guid.NewGuid().ToString("N").Substring(0, 6)));

            Assert.True(signed.Ok, signed.Error);
            Assert.Equal(EtrnOutDoc.StatusSigned, doc.Status);
            // Reloading all stored documents shows that the signed status was saved, not only set
            // on the object.
            Assert.Equal(EtrnOutDoc.StatusSigned, EtrnOutDoc.LoadAll().Single(d => d.ID == doc.ID).Status);
            // The operator reports CARGO_READY as the status of the sent waybill.
            Assert.Equal("CARGO_READY", workflow.RefreshPlatformStatus(doc).Content);
        }

        /// <summary>
        /// A sent T1 with a fractional cargo weight and volume, loaded back from the operator on a Russian system,
        /// keeps both values.
        /// </summary>
        [Fact]
        public void T1LoadedBackFromTheOperatorKeepsFractionalWeightAndVolume()
        {
            var form = Form("ТН-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            form.CargoWeightKg = 350.5m;
            form.CargoVolume = 2.5m;
            var sent = new EtrnOutDoc();
            Assert.True(new EtrnWorkflowService().SignOnPlatform(sent, form).Ok);
            // A fresh document carries only the platform ID, so everything in its Form must come
            // from the operator.
            var loaded = new EtrnOutDoc { PlatformEtrnId = sent.PlatformEtrnId };
            // The thread culture is saved here and restored in finally, so later tests run under
            // the old culture.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            EpdApiResult result;

            // ru-RU writes decimals with a comma, so a value such as 350.5 read with the thread
            // culture would not give 350.5. The fractional weight and volume would expose that.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            try
            {
                result = new EtrnWorkflowService().HydrateFromPlatform(loaded);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.True(result.Ok, result.Error);
            Assert.Equal(350.5m, loaded.Form.CargoWeightKg);
            Assert.Equal(2.5m, loaded.Form.CargoVolume);
        }

        /// <summary>
        /// After the shipper's T1 is signed and sent, the carrier, signed in with its own certificate, is offered its T2.
        /// </summary>
        [Fact]
        public void CarrierIsOfferedT2AfterTheSignedT1()
        {
            var doc = new EtrnOutDoc();
            Assert.True(new EtrnWorkflowService().SignOnPlatform(doc, Form("ТН-" + Guid.NewGuid().ToString("N").Substring(0, 6))).Ok);
            // The shipper's context is kept so it can be put back after the carrier's call.
            var shipper = EpdModule.CurrentContext;
            EpdApiResult<List<EtrnActionItem>> actions;

            using (var carrier = new TestCertificate("CN = ООО Перевозчик", EpdFixture.CarrierInn))
            {
                // TryPrepare builds a context from an EPD device on the test contour that uses the
                // carrier certificate's thumbprint and the carrier INN. Its Data becomes the
                // current context.
                EpdModule.SetContext(EpdDeviceBootstrap.TryPrepare(new EpdDevice { Name = "ЭПД", ObjectID = 1, Sert = carrier.Certificate.Thumbprint, InnOrg = EpdFixture.CarrierInn, IsTestContur = true }, null).Data);
                actions = new EtrnWorkflowService().FetchAvailableActions(doc.PlatformEtrnId.Value);
                // The shipper's context is set back inside the using block, before the carrier
                // certificate is disposed.
                EpdModule.SetContext(shipper);
            }

            Assert.True(actions.Ok, actions.Error);
            // Exactly one action is offered, and its title type is the API name of T2.
            Assert.Equal(EtrnTitleCatalog.ToApiType(EtrnTitleKind.T2), Assert.Single(actions.Data).TitleType);
        }

        /// <summary>
        /// From the main window: the EPD entry of FMain_v2 prepares the context from the active EPD
        /// device, signs in and lists the operator's waybills.
        /// </summary>
        [Fact]
        public void MainWindowOpensEpdForTheDeviceAndListsWaybills()
        {
            string incoming = "ТН-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            epd.Post("/platforma/etrns", $"{{\"number\":\"{incoming}\",\"shipperInn\":\"{EpdFixture.ConsigneeInn}\",\"carrierInn\":\"{EpdFixture.CarrierInn}\",\"consigneeInn\":\"{EpdFixture.OurInn}\"}}");
            // The device registered and saved here is the one the EPD window picks up when it
            // opens.
            DevicesRegistry.Upsert(new EpdDevice { Name = "ЭПД склада", ObjectID = 1, Sert = epd.Certificate.Thumbprint, InnOrg = EpdFixture.OurInn, IsTestContur = true });
            DevicesRegistry.Save();

            using (var dialogs = new Dialogs())
            using (var main = new LormeVan.FMain_v2())
            {
                main.Show();
                // OpenFromMenu follows documents → EPD and returns the window, which must be an
                // fEpdMain.
                var window = Assert.IsType<UI.fEpdMain>(Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiEpd"));
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                // The label shows the registered device's name, and the private _allRows list
                // already holds the waybill posted above, so sign-in and listing happened when the
                // window opened.
                Assert.Equal("ЭПД склада", Dialogs.Field<System.Windows.Forms.Control>(window, "lblSelectedEpd").Text);
                Assert.Contains(Dialogs.Field<List<EtrnListRow>>(window, "_allRows"), r => r.Number == incoming);
                main.Close();
            }
            File.Delete(DevicesRegistry.FilePath);
        }

        /// <summary>
        /// A sent T1 opens again from the outgoing list: the window loads it back from the operator, null sections
        /// of its JSON included, and shows it in the T1 editor.
        /// </summary>
        [Fact]
        public void SentT1OpensFromTheListLoadedBackFromTheOperator()
        {
            string number = "ТН-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The T1 is signed and sent first, so the outgoing list finds it on the operator side.
            Assert.True(new EtrnWorkflowService().SignOnPlatform(new EtrnOutDoc(), Form(number)).Ok);
            DevicesRegistry.Upsert(new EpdDevice { Name = "ЭПД склада", ObjectID = 1, Sert = epd.Certificate.Thumbprint, InnOrg = EpdFixture.OurInn, IsTestContur = true });
            DevicesRegistry.Save();
            string shown = null;

            // When the editor opens, its number box is read and the editor is closed, so the open
            // call returns.
            using (var dialogs = new Dialogs().On("fEtrnEdit", f => { shown = Dialogs.Find<System.Windows.Forms.TextBox>(f, "txtNumber").Text; f.Close(); }))
            using (var main = new LormeVan.FMain_v2())
            {
                main.Show();
                var window = Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiEpd");
                // Switches to outgoing waybills, filters by the number, and opens the match.
                Dialogs.Click(Dialogs.Find<System.Windows.Forms.Button>(window, "btnNavEtrnOut"));
                Dialogs.Find<System.Windows.Forms.TextBox>(window, "txtSearch").Text = number;
                Dialogs.Click(Dialogs.Find<System.Windows.Forms.Button>(window, "btnOpen"));
                // Any message box shown fails the test, with the box texts joined into the
                // message.
                Assert.True(dialogs.Messages.Count == 0, string.Join(Environment.NewLine, dialogs.Messages));
                Assert.Equal(number, shown);
                main.Close();
            }
            File.Delete(DevicesRegistry.FilePath);
        }

        /// <summary>
        /// A mark typed into the new row of the cargo marks dialog, opened from a new T1, is taken with Enter and OK.
        /// </summary>
        [Fact]
        public void CargoMarkTypedIntoNewRowGoesOnTheT1()
        {
            DevicesRegistry.Upsert(new EpdDevice { Name = "ЭПД склада", ObjectID = 1, Sert = epd.Certificate.Thumbprint, InnOrg = EpdFixture.OurInn, IsTestContur = true });
            DevicesRegistry.Save();
            string caption = null;
            // Non-public instance members, used to call the grid's protected mouse and key
            // handlers.
            var any = BindingFlags.Instance | BindingFlags.NonPublic;

            // The marks dialog has no name.
            using (var dialogs = new Dialogs().On("", marks =>
            {
                var grid = Dialogs.All(marks).OfType<DataGridView>().Single();
                // Targets the centre of the first cell in the grid's new row. For example, a cell
                // at (41, 45) sized 100×22 gives the point (91, 56).
                Rectangle cell = grid.GetCellDisplayRectangle(0, grid.NewRowIndex, false);
                var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(DataGridView).GetMethod(handler, any).Invoke(grid, new object[] { click });
                grid.BeginEdit(true);
                // The text goes into the editing control, then Enter through ProcessDialogKey
                // commits it as a key press would.
                grid.EditingControl.Text = "Хрупкое";
                typeof(DataGridView).GetMethod("ProcessDialogKey", any).Invoke(grid, new object[] { Keys.Enter });
                Dialogs.Click(Dialogs.All(marks).OfType<Button>().Single(b => b.Text == "OK"));
            }).On("fEtrnEdit", f =>
            {
                // This opens the marks dialog, answered by the first handler. The button caption
                // is read once that dialog has closed.
                Dialogs.Click(Dialogs.Find<Button>(f, "btnCargoMarks"));
                caption = Dialogs.Find<Button>(f, "btnCargoMarks").Text;
                f.Close();
            }))
            using (var main = new LormeVan.FMain_v2())
            {
                main.Show();
                var window = Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiEpd");
                Dialogs.Click(Dialogs.Find<Button>(window, "btnNavEtrnOut"));
                Dialogs.Click(Dialogs.Find<Button>(window, "btnNew"));
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                // One mark gives the caption «1 метка груза — изменить…».
                Assert.Equal("1 метка груза — изменить…", caption);
                main.Close();
            }
            File.Delete(DevicesRegistry.FilePath);
        }

        /// <summary>
        /// A draft T1 with two cargo marks, saved on the operator's platform, opens from the list with both marks.
        /// </summary>
        [Fact]
        public void DraftT1ReopensWithAllItsCargoMarks()
        {
            string number = "ТН-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var form = Form(number);
            // Two marks are separated by a newline, so the caption after reopening must count 2.
            form.CargoMarking = "Хрупкое" + Environment.NewLine + "Верх";
            // The T1 is saved as a draft and not signed, so it is the draft that reopens from the
            // list.
            Assert.True(new EtrnWorkflowService().SaveDraftSmart(new EtrnOutDoc(), form).Ok);
            DevicesRegistry.Upsert(new EpdDevice { Name = "ЭПД склада", ObjectID = 1, Sert = epd.Certificate.Thumbprint, InnOrg = EpdFixture.OurInn, IsTestContur = true });
            DevicesRegistry.Save();
            string caption = null;

            using (var dialogs = new Dialogs().On("fEtrnEdit", f => { caption = Dialogs.Find<Button>(f, "btnCargoMarks").Text; f.Close(); }))
            using (var main = new LormeVan.FMain_v2())
            {
                main.Show();
                var window = Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiEpd");
                Dialogs.Click(Dialogs.Find<Button>(window, "btnNavEtrnOut"));
                Dialogs.Find<TextBox>(window, "txtSearch").Text = number;
                Dialogs.Click(Dialogs.Find<Button>(window, "btnOpen"));
                // «2 меток груза» shows that both marks came back from the saved draft.
                Assert.Equal("2 меток груза — изменить…", caption);
                main.Close();
            }
            File.Delete(DevicesRegistry.FilePath);
        }
    }
}
