using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using Xunit;

namespace TeltaRexShop.Tests
{
    [Collection(nameof(FirstStart))]
    public class NewDevicesTests
    {
        public NewDevicesTests(FirstStart start)
        {
        }

        /// <summary>
        /// A new customer display, EDO operator and UTM, each opened from FMain_v2's «Оборудование» menu, are saved
        /// with the name typed and the values their editors start with.
        /// </summary>
        [Fact]
        public void NewDisplayEdoAndUtmAreSaved()
        {
            var user = new User_v3 { DisplayName = "Проверка устройств", RoleID = 1, Status = 1, PasswordDecrypt = "9375" };
            Assert.True(user.Add());
            var cards = new[] { ("FDisplayClientEdit", "tbDisplayName", "tsmiDeviceDisplay"), ("FEDOEdit", "ktbDisplayName", "tsmiDeviceEdo"), ("FUTMEdit", "ktbDisplayName", "tsmiDeviceUtm") };

            var dialogs = new Dialogs().On("FAuthorization", f =>
            {
                Dialogs.Find<TextBox>(f, "tbPassword").Text = "9375";
                Dialogs.Find<Button>(f, "btnOK").PerformClick();
            }).On("FMain_v2", main =>
            {
                MenuStrip menuStrip = Dialogs.All(main).OfType<MenuStrip>().Single();
                ToolStripMenuItem menu = menuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiDevices");
                foreach (var (_, _, item) in cards)
                    menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == item).PerformClick();
                main.Close();
            });
            foreach (var (card, box, _) in cards)
                dialogs.On(card, f =>
                {
                    Dialogs.Find<Control>(f, box).Text = "Новое " + card;
                    Dialogs.Invoke(f, "btnSave_Click", null, EventArgs.Empty);
                    if (f.DialogResult != DialogResult.OK) f.Close();
                });

            using (dialogs)
            {
                Program.Run();
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            try
            {
                DevicesRegistry.Load();
                Assert.Equal(4, DevicesRegistry.OfType<DisplayClientDevice>().Single(d => d.Name == "Новое FDisplayClientEdit").Brightness);
                Assert.Equal(TeltaRexData.VATs.First().ID, DevicesRegistry.OfType<EdoDevice>().Single(d => d.Name == "Новое FEDOEdit").VatGroupID);
                Assert.Equal(TeltaRexData.VATs.First().ID, DevicesRegistry.OfType<UtmDevice>().Single(d => d.Name == "Новое FUTMEdit").VatGroupID);
            }
            finally
            {
                File.Delete(DevicesRegistry.FilePath);
            }
        }

        /// <summary>
        /// A barcode scanner opened from «Оборудование» is saved in the USB-HID mode «Windows (как клавиатура)» picked
        /// in its list, which needs no device chosen.
        /// </summary>
        [Fact]
        public void ScannerIsSavedInKeyboardMode()
        {
            var user = new User_v3 { DisplayName = "Проверка сканера", RoleID = 1, Status = 1, PasswordDecrypt = "9378" };
            Assert.True(user.Add());

            var dialogs = new Dialogs().On("FAuthorization", f =>
            {
                Dialogs.Find<TextBox>(f, "tbPassword").Text = "9378";
                Dialogs.Find<Button>(f, "btnOK").PerformClick();
            }).On("FMain_v2", main =>
            {
                MenuStrip menuStrip = Dialogs.All(main).OfType<MenuStrip>().Single();
                ToolStripMenuItem menu = menuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiDevices");
                menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiDeviceScanner").PerformClick();
                main.Close();
            }).On("FBarcodeScannerEdit", f =>
            {
                Dialogs.Find<Control>(f, "ktbDisplayName").Text = "Сканер-клавиатура";
                var mode = Dialogs.Find<ComboBox>(f, "kcbHidMode");
                mode.SelectedIndex = 1;
                Dialogs.Invoke(f, "kcbHidMode_SelectionChangeCommitted", mode, EventArgs.Empty);
                Dialogs.Invoke(f, "kbSave_Click", null, EventArgs.Empty);
                if (f.DialogResult != DialogResult.OK) f.Close();
            });

            using (dialogs)
            {
                Program.Run();
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
            }

            try
            {
                DevicesRegistry.Load();
                Assert.Equal(1, (int)DevicesRegistry.OfType<ScannerDevice>().Single(d => d.Name == "Сканер-клавиатура").HidMode);
            }
            finally
            {
                File.Delete(DevicesRegistry.FilePath);
            }
        }
    }
}
