using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TeltaRexShop.Tests
{
    /// <summary>
    /// Answers the windows the program or a module opens: a timer looks for each new window and
    /// posts the user's steps for it (by the window's Name) to the message loop; message boxes are
    /// recorded and confirmed with their first button.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly Timer timer = new Timer { Interval = 200 };
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly Dictionary<string, Action<Form>> steps = new Dictionary<string, Action<Form>>();

        /// <summary>Texts of the message boxes shown, in order.</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>The first exception thrown by a step.</summary>
        public Exception Error { get; private set; }

        public Dialogs()
        {
            timer.Tick += (s, e) => Answer();
            timer.Start();
        }

        public Dialogs On(string formName, Action<Form> step)
        {
            steps[formName] = step;
            return this;
        }

        private void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !form.IsHandleCreated || seen.Contains(form))
                    continue;

                string message = form.GetType().GetField("msgbox_text", Any)?.GetValue(form) as string;
                if (message != null)
                {
                    seen.Add(form);
                    Messages.Add(message);
                    Button button = All(form).OfType<Button>().FirstOrDefault();
                    form.BeginInvoke((Action)(() => { if (button != null) button.PerformClick(); else form.Close(); }));
                    continue;
                }

                if (!steps.TryGetValue(form.Name, out Action<Form> step))
                    continue;

                seen.Add(form);
                // Posted, so that the dialogs a step opens run their own loops outside this tick.
                form.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        step(form);
                    }
                    catch (Exception ex)
                    {
                        Error = Error ?? ex;
                        form.Close();
                    }
                }));
            }
        }

        public static T Find<T>(Control root, string name) where T : Control =>
            All(root).OfType<T>().First(c => c.Name == name);

        public static void Click(Control control) =>
            typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty });

        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, Any).GetValue(owner);

        public static void SetField(object owner, string name, object value) =>
            owner.GetType().GetField(name, Any).SetValue(owner, value);

        /// <summary>
        /// A click in the middle of a place of a control as Mono's X11 driver delivers it: the pointer moves there, then the
        /// button's down message (the button held) and its up message go through the control's window procedure, whose
        /// right button-up handling sends WM_CONTEXTMENU on.
        /// </summary>
        public static void MouseClick(Control control, System.Drawing.Rectangle place, MouseButtons button)
        {
            var at = new System.Drawing.Point(place.X + place.Width / 2, place.Y + place.Height / 2);
            Cursor.Position = control.PointToScreen(at);
            var lParam = (IntPtr)((at.Y << 16) | at.X);
            int down = button == MouseButtons.Left ? 0x201 : 0x204;
            var wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            wndProc.Invoke(control, new object[] { Message.Create(control.Handle, down, (IntPtr)(button == MouseButtons.Left ? 1 : 2), lParam) });
            wndProc.Invoke(control, new object[] { Message.Create(control.Handle, down + 1, IntPtr.Zero, lParam) });
            Application.DoEvents();
        }

        /// <summary>Calls a handler of the window as its control would.</summary>
        public static void Invoke(object owner, string handler, object sender, EventArgs e) =>
            owner.GetType().GetMethod(handler, Any).Invoke(owner, new[] { sender, e });

        /// <summary>
        /// Clicks a menu item of the main window and returns the form it opened on the new tab.
        /// </summary>
        public static Form OpenFromMenu(Form main, string group, string name)
        {
            MenuStrip menuStrip = All(main).OfType<MenuStrip>().Single();
            ToolStripMenuItem menu = menuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == group);
            menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == name).PerformClick();

            TabControl pages = Field<TabControl>(main, "tcPages");
            return (Form)pages.SelectedTab.Controls[0];
        }

        /// <summary>Types a value into a grid cell: the cell's editor opens, takes the text and commits it.</summary>
        public static void Type(DataGridViewCell cell, string text)
        {
            DataGridView grid = cell.DataGridView;
            grid.CurrentCell = cell;
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>The colours the screen shows of a control once its pending painting is done, row by row.</summary>
        public static int[] OnScreen(Control control)
        {
            Application.DoEvents();
            using (var picture = new Bitmap(control.Width, control.Height))
            {
                using (var screen = Graphics.FromImage(picture))
                    screen.CopyFromScreen(control.PointToScreen(Point.Empty), Point.Empty, control.Size);
                return Enumerable.Range(0, picture.Width * picture.Height).Select(i => picture.GetPixel(i % picture.Width, i / picture.Width).ToArgb()).ToArray();
            }
        }

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control nested in All(child))
                    yield return nested;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
