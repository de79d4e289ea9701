using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using TaldaVio.VetisAPI;
using TeltaRexShop.Tests;
using Xunit;

// Each class's stand-in server sets the program's one Vetis host, so the classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TaldaVio.Tests
{
    public class VetisMenuTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture standIn;

        public VetisMenuTests(StandInFixture standIn)
        {
            this.standIn = standIn;
        }

        /// <summary>
        /// From FMain_v2: the Vetis entry takes the chosen Vetis device, lists its incoming certificates and accepts
        /// the delivery of the one picked; picked again, the service refuses it as already quenched.
        /// </summary>
        [Fact]
        public void MainMenu_ListsIncomingCertificatesAndAcceptsTheChosenOne()
        {
            string enterprise = Guid.NewGuid().ToString(), unit = Guid.NewGuid().ToString(), supplier = Guid.NewGuid().ToString();
            standIn.AddUnit(unit, "кг");
            standIn.AddBusinessEntity(supplier, "ООО Птицефабрика");
            standIn.AddCertificate(enterprise, new VetDocument
            {
                uuid = Guid.NewGuid().ToString(), issueDate = new DateTime(2026, 6, 5), issueDateSpecified = true,
                vetDType = VetDocumentType.INCOMING, vetDTypeSpecified = true, vetDStatus = VetDocumentStatus.CONFIRMED, vetDStatusSpecified = true,
                Item = new CertifiedConsignment
                {
                    consignor = new BusinessMember { businessEntity = new BusinessEntity { uuid = supplier } },
                    consignee = new BusinessMember { businessEntity = new BusinessEntity { uuid = Guid.NewGuid().ToString() } },
                    batch = new Batch { productItem = new ProductItem { uuid = Guid.NewGuid().ToString() }, volume = 40m, volumeSpecified = true, unit = new Unit { uuid = unit } }
                }
            });
            // A devices file of its own, as the program keeps one beside its settings file.
            string configFile = AppSettings.configFile_v2;
            AppSettings.configFile_v2 = "app_vetistest_" + Guid.NewGuid().ToString("N") + ".json";
            var device = new VetisDevice { Name = "ВетИС склад", Login = "vetis-user", Password = "secret", Token = "api-key", IssuerId = Guid.NewGuid().ToString(), VetisLogin = "petrov", CompanyGuid = enterprise };
            DevicesRegistry.Upsert(device);
            DevicesRegistry.Save();

            string listed = null;
            int picks = 0;
            using (var dialogs = new Dialogs())
            using (var main = new LormeVan.FMain_v2())
            {
                dialogs.On("FDictionaryDevices", f =>
                {
                    var devices = Dialogs.Field<ListBox>(f, "lbDevices");
                    devices.SelectedItem = devices.Items.Cast<DeviceBase>().Single(d => d.GUID == device.GUID);
                    Dialogs.Invoke(f, "btnOK_Click", f, EventArgs.Empty);
                });
                // The certificate is picked twice, then the list is closed.
                dialogs.On("FSelectValue", f =>
                {
                    listed = Dialogs.Field<ComboBox>(f, "kcbData").Text;
                    Dialogs.Invoke(f, picks++ < 2 ? "btnOK_Click" : "btnCancel_Click", f, EventArgs.Empty);
                });
                main.Show();
                // The menu is clicked on the window's thread as the program's message loop sets it up.
                var context = System.Threading.SynchronizationContext.Current;
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                MenuStrip menu = Dialogs.All(main).OfType<MenuStrip>().Single();
                menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiDocuments").DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiVetis").PerformClick();
                main.Close();
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Equal("05.06.2026 ООО Птицефабрика: 40 кг", listed);
                Assert.Equal(3, picks);
                Assert.Equal(2, dialogs.Messages.Count);
                Assert.Equal("Поставка принята, сертификат погашен", dialogs.Messages[0]);
                Assert.Contains("Получен отказ от ВЕТИС", dialogs.Messages[1]);
                Assert.Contains("UTILIZED", dialogs.Messages[1]);
            }
            File.Delete(DevicesRegistry.FilePath);
            AppSettings.configFile_v2 = configFile;
        }
    }
}
