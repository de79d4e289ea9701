/*
 * Drives the full program to add devices from the main window's «Оборудование» menu and checks
 * what is saved in the device registry file. Each test adds a user with its own password and
 * registers handlers by form name. The login handler types that password, and the main window
 * handler clicks the menu items and then closes the window. The device editors' handlers fill in a
 * name and press save. After the run, the registry is loaded from disk, its entries are checked,
 * and its file is deleted so later tests start without these devices.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using Xunit;

namespace TeltaRexShop.Tests
{
    /// <summary>
    /// Shares the FirstStart fixture, and xUnit runs these tests one after another with the rest of
    /// that collection.
    /// </summary>
    [Collection(nameof(FirstStart))]
    public class NewDevicesTests
    {
        /// <summary>
        /// The parameter only makes xUnit create the fixture first.
        /// </summary>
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
            // Each tuple holds the editor form's name, its name box and the menu item that opens
            // it. The display editor's box is tbDisplayName, while the other two use
            // ktbDisplayName.
            var cards = new[] { ("FDisplayClientEdit", "tbDisplayName", "tsmiDeviceDisplay"), ("FEDOEdit", "ktbDisplayName", "tsmiDeviceEdo"), ("FUTMEdit", "ktbDisplayName", "tsmiDeviceUtm") };

            var dialogs = new Dialogs().On("FAuthorization", f =>
            {
                Dialogs.Find<TextBox>(f, "tbPassword").Text = "9375";
                Dialogs.Find<Button>(f, "btnOK").PerformClick();
            }).On("FMain_v2", main =>
            {
                MenuStrip menuStrip = Dialogs.All(main).OfType<MenuStrip>().Single();
                ToolStripMenuItem menu = menuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiDevices");
                // All three items are clicked in list order before the main window closes, so each
                // editor opens from the same handler run.
                foreach (var (_, _, item) in cards)
                    menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == item).PerformClick();
                main.Close();
            });
            // Each loop pass captures its own card, so every handler types a name such as "Новое
            // FEDOEdit" that the registry lookups expect.
            foreach (var (card, box, _) in cards)
                dialogs.On(card, f =>
                {
                    Dialogs.Find<Control>(f, box).Text = "Новое " + card;
                    Dialogs.Invoke(f, "btnSave_Click", null, EventArgs.Empty);
                    // An editor that did not close itself with OK is closed here so the run can go
                    // on.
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
                // Brightness 4 and the first VAT group below are the values the editors start
                // with, since only the names are typed.
                Assert.Equal(4, DevicesRegistry.OfType<DisplayClientDevice>().Single(d => d.Name == "Новое FDisplayClientEdit").Brightness);
                Assert.Equal(TeltaRexData.VATs.First().ID, DevicesRegistry.OfType<EdoDevice>().Single(d => d.Name == "Новое FEDOEdit").VatGroupID);
                Assert.Equal(TeltaRexData.VATs.First().ID, DevicesRegistry.OfType<UtmDevice>().Single(d => d.Name == "Новое FUTMEdit").VatGroupID);
            }
            finally
            {
                // Runs even when an assert fails, so a failed run leaves no devices behind.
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
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // form's handler is invoked directly.
                Dialogs.Invoke(f, "kcbHidMode_SelectionChangeCommitted", mode, EventArgs.Empty);
                Dialogs.Invoke(f, "kbSave_Click", null, EventArgs.Empty);
                if (f.DialogResult != DialogResult.OK) f.Close();
            });

            using (dialogs)
            {
                Program.Run();
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                // No message was shown, since the keyboard mode needs no device to be chosen.
                Assert.Empty(dialogs.Messages);
            }

            try
            {
                DevicesRegistry.Load();
                // The saved mode, read as an int, must be the list index 1 picked above.
                Assert.Equal(1, (int)DevicesRegistry.OfType<ScannerDevice>().Single(d => d.Name == "Сканер-клавиатура").HidMode);
            }
            finally
            {
                File.Delete(DevicesRegistry.FilePath);
            }
        }

        /// <summary>
        /// A right-click into the header of a new receipt template («Новый шаблон» of FDevicesEdit_v3) opens the macro
        /// menu, and the macro picked there is saved in the template's header.
        /// </summary>
        [Fact]
        public void ReceiptTemplateMacroIsPickedFromMenu()
        {
            var user = new User_v3 { DisplayName = "Проверка шаблона", RoleID = 1, Status = 1, PasswordDecrypt = "9381" };
            Assert.True(user.Add());
            // Six hex characters of a new Guid give each run its own template file, e.g. "Шаблон
            // 3f2a9c".
            string name = "Шаблон " + Guid.NewGuid().ToString("N").Substring(0, 6), macro = null;

            var dialogs = new Dialogs().On("FAuthorization", f =>
            {
                Dialogs.Find<TextBox>(f, "tbPassword").Text = "9381";
                Dialogs.Find<Button>(f, "btnOK").PerformClick();
            }).On("FMain_v2", main =>
            {
                MenuStrip menuStrip = Dialogs.All(main).OfType<MenuStrip>().Single();
                ToolStripMenuItem menu = menuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiDevices");
                menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiDevicePrinter").PerformClick();
                main.Close();
            }).On("FDevicesEdit_v3", f =>
            {
                // The device type is set before the new-template button is pressed.
                Dialogs.Field<ComboBox>(f, "kcbTypeDevice").SelectedValue = (int)EModelDevice.FakeDevice;
                Dialogs.Invoke(f, "btnNewTemplate_Click", null, EventArgs.Empty);
                f.Close();
            }).On("FChangeText", f =>
            {
                Dialogs.Field<Control>(f, "tbCurrentText").Text = name;
                Dialogs.Invoke(f, "btnOK_Click", null, EventArgs.Empty);
            }).On("FReceiptTemplateEdit", f =>
            {
                var header = Dialogs.Field<TextBox>(f, "tbHeader");
                var menu = Dialogs.Field<ContextMenuStrip>(f, "cmsTemplate");
                // Should the text box's own edit menu open instead, it is closed again.
                var closer = new Timer { Interval = 500 };
                closer.Tick += (s, e) =>
                {
                    closer.Stop();
                    // The text box's own menu is read from a non-public Control field; with no
                    // such field, nothing is hidden.
                    object own = typeof(Control).GetField("context_menu", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(header);
                    own?.GetType().GetMethod("Hide", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(own, null);
                };
                closer.Start();
                Point at = header.PointToScreen(new Point(5, 5));
                // WndProc gets the message directly. lParam packs Y in the high word and X in the
                // low word: at (300, 120) it is (120 << 16) | 300 = 7864620.
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(header, new object[] { Message.Create(header.Handle, 0x7B, header.Handle, (IntPtr)((at.Y << 16) | at.X)) });
                Assert.True(menu.Visible, "the macro menu is not open");
                // The macro is the first sub-item of the menu's fourth item; its Tag is the text
                // expected in the header.
                ToolStripItem item = ((ToolStripMenuItem)menu.Items[3]).DropDownItems[0];
                macro = (string)item.Tag;
                item.PerformClick();
                Dialogs.Click(Dialogs.Field<Control>(f, "kbSave"));
            });

            string file = Paths.GetPathTemplateReceipt + name + ".json";
            try
            {
                using (dialogs)
                {
                    Program.Run();
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                }
                // The saved header must hold exactly one line, the picked macro.
                Assert.Equal(new[] { macro }, Serializing_v2.ToDeSerializeJson<TemplateReceipt>(File.ReadAllText(file)).Header.Select(r => r.Line));
            }
            finally
            {
                // Deletes the template file even when the run or an assert failed.
                File.Delete(file);
            }
        }
    }
}
