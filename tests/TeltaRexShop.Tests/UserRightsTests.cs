/*
 * Checks that a right removed from a user in the access form is really stored. The right survives
 * a second start of the program. It is not stored when the form is cancelled, even after another
 * user's right is saved in the same session. Both tests use the shared FirstStart database, log in
 * as a new user of their own, and open the access form from the main window's service menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LormeVan;
using LormeVan.BusinesLogic;
using Xunit;

namespace TeltaRexShop.Tests
{
    [Collection(nameof(FirstStart))]
    public class UserRightsTests
    {
        /// <summary>
        /// The fixture is requested only so that the shared first start has run before these tests;
        /// it is not kept.
        /// </summary>
        public UserRightsTests(FirstStart start)
        {
        }

        /// <summary>A right taken from a user in «Права доступа» of FMain_v2 is still taken after the program starts again.</summary>
        [Fact]
        public void SavedRightHoldsAfterRestart()
        {
            var user = new User_v3 { DisplayName = "Проверка прав", RoleID = 1, Status = 1, PasswordDecrypt = "8264" };
            Assert.True(user.Add());

            using (var dialogs = new Dialogs()
                .On("FAuthorization", f =>
                {
                    Dialogs.Find<TextBox>(f, "tbPassword").Text = "8264";
                    Dialogs.Find<Button>(f, "btnOK").PerformClick();
                })
                .On("FUserAccess", f =>
                {
                    var users = Dialogs.Field<TreeView>(f, "tvUsers");
                    // The user's node is found by the User_v3 in its Tag, searching the whole tree
                    // through Nodes.
                    users.SelectedNode = Nodes(users.Nodes).Single(n => (n.Tag as User_v3)?.ID == user.ID);
                    // DoEvents lets the form handle the new selection before the right's check box
                    // is looked up.
                    Application.DoEvents();
                    // The click toggles the right. A new user starts with it checked, so the click
                    // takes it away.
                    Dialogs.Click(Dialogs.Find<CheckBox>(f, "MinQuantityChanged"));
                    Dialogs.Invoke(f, "btnSave_Click", null, EventArgs.Empty);
                })
                .On("FMain_v2", main =>
                {
                    MenuStrip menuStrip = Dialogs.All(main).OfType<MenuStrip>().Single();
                    ToolStripMenuItem menu = menuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiService");
                    menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiUserAccess").PerformClick();
                    main.Close();
                }))
            {
                Program.Run();
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
            // With true passed as the second argument, the assert needs the false that the form
            // saved for this user.
            Assert.False(Configuration_v2.GetBool("MinQuantityChanged", true, user.ID));

            // The next start (a second copy of the program) loads the configuration again and stops at the licence check.
            using (new Dialogs())
                Assert.False(Program.Start(new[] { "/DravobexMode" }));
            // Read again after the second start has reloaded the configuration, the right must
            // still be false.
            Assert.False(Configuration_v2.GetBool("MinQuantityChanged", true, user.ID));
        }

        /// <summary>A right unchecked in «Права доступа» and closed without saving stays granted, also after another user's right is saved.</summary>
        [Fact]
        public void RightClosedWithoutSavingStaysGranted()
        {
            var user = new User_v3 { DisplayName = "Проверка отмены", RoleID = 1, Status = 1, PasswordDecrypt = "8265" };
            var other = new User_v3 { DisplayName = "Проверка отмены 2", RoleID = 1, Status = 1, PasswordDecrypt = "8266" };
            Assert.True(user.Add() && other.Add());
            int opened = 0;

            using (var dialogs = new Dialogs()
                .On("FAuthorization", f =>
                {
                    Dialogs.Find<TextBox>(f, "tbPassword").Text = "8265";
                    Dialogs.Find<Button>(f, "btnOK").PerformClick();
                })
                .On("FUserAccess", f =>
                {
                    // opened++ yields 0 the first time and 1 the second, so the first form shows
                    // user and the second shows other. After the increment, opened is 1 in the
                    // first form, which cancels, and 2 in the second, which saves.
                    User_v3 shown = opened++ == 0 ? user : other;
                    var users = Dialogs.Field<TreeView>(f, "tvUsers");
                    users.SelectedNode = Nodes(users.Nodes).Single(n => (n.Tag as User_v3)?.ID == shown.ID);
                    Application.DoEvents();
                    Dialogs.Click(Dialogs.Find<CheckBox>(f, "MinQuantityChanged"));
                    Dialogs.Invoke(f, opened == 1 ? "btnCancel_Click" : "btnSave_Click", null, EventArgs.Empty);
                })
                .On("FMain_v2", main =>
                {
                    MenuStrip menuStrip = Dialogs.All(main).OfType<MenuStrip>().Single();
                    ToolStripMenuItem menu = menuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiService");
                    menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiUserAccess").PerformClick();
                    // A second click opens a new access form in the same session, this time for
                    // the user whose change is saved.
                    menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiUserAccess").PerformClick();
                    main.Close();
                }))
            {
                Program.Run();
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
            Assert.Equal(2, opened);
            Assert.False(Configuration_v2.GetBool("MinQuantityChanged", true, other.ID));
            // The cancelled user's right is still granted, even though the same kind of form saved
            // a change for other.
            Assert.True(Configuration_v2.GetBool("MinQuantityChanged", true, user.ID));
        }

        /// <summary>
        /// Flattens the tree depth-first, each node before its children, so users nested under
        /// group nodes are found; an empty collection yields nothing.
        /// </summary>
        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
    }
}
