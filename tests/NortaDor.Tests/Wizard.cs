using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace NortaDor.Tests
{
    /// <summary>
    /// Drives the converter window the way a user does: clicks raise the controls' own Click/DropDown
    /// events, and the modal dialogs that open on the way are answered by a timer that reads their text
    /// and presses one of their buttons.
    /// </summary>
    public sealed class Wizard : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly Timer responder = new Timer { Interval = 150 };

        public FMain Form { get; } = new FMain();
        /// <summary>Text of every dialog that was shown (title, message and button captions).</summary>
        public List<string> Dialogs { get; } = new List<string>();
        /// <summary>Every text the status line showed.</summary>
        public List<string> Progress { get; } = new List<string>();
        /// <summary>Picks the caption of the button to press from the dialog text.</summary>
        public Func<string, string> Answer { get; set; } = text => null;

        public Wizard()
        {
            Field<ToolStripStatusLabel>("tsslProgress").TextChanged += (s, e) => Progress.Add(((ToolStripItem)s).Text);
            responder.Tick += (s, e) => AnswerDialogs();
            responder.Start();
            Form.Show();
            Application.DoEvents();
        }

        public T Field<T>(string name) => (T)typeof(FMain).GetField(name, Any).GetValue(Form);

        public static void Click(Control control) =>
            typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty });

        public void Click(string control) => Click(Field<Control>(control));

        /// <summary>Opens the drop-down of a database list (which refreshes it) and picks the name.</summary>
        public void PickDatabase(string combo, string name)
        {
            var box = Field<ComboBox>(combo);
            typeof(ComboBox).GetMethod("OnDropDown", Any).Invoke(box, new object[] { EventArgs.Empty });
            box.SelectedIndex = box.FindStringExact(name);
        }

        public bool ConvertBusy => Field<BackgroundWorker>("convertWorker").IsBusy;

        /// <summary>Pumps messages until the condition holds.</summary>
        public void WaitFor(Func<bool> condition, int seconds = 180)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    throw new TimeoutException("Мастер не дошёл до ожидаемого состояния. Окна: " + string.Join(" || ", Dialogs));
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        private void AnswerDialogs()
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                if (dialog == Form || !dialog.Visible)
                    continue;
                List<Button> buttons = Controls(dialog).OfType<Button>().ToList();
                // The message box draws its text itself; the task dialog uses labels.
                string message = dialog.GetType().GetField("msgbox_text", Any)?.GetValue(dialog) as string;
                string text = string.Join("\n", new[] { dialog.Text, message }
                    .Concat(Controls(dialog).Where(c => !(c is Button) && !string.IsNullOrEmpty(c.Text)).Select(c => c.Text))
                    .Concat(buttons.Select(b => "[" + b.Text + "]"))
                    .Where(t => !string.IsNullOrEmpty(t)));
                Dialogs.Add(text);
                string caption = Answer(text);
                Button button = buttons.FirstOrDefault(b => caption != null && b.Text.StartsWith(caption))
                    ?? buttons.FirstOrDefault(b => b.Text == "No" || b.Text == "Нет")
                    ?? buttons.FirstOrDefault(b => b.Text == "Закрыть")
                    ?? buttons.FirstOrDefault();
                if (button != null)
                    Click(button);
                else
                    dialog.Close();
            }
        }

        private static IEnumerable<Control> Controls(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control nested in Controls(child))
                    yield return nested;
            }
        }

        public void Dispose()
        {
            responder.Stop();
            responder.Dispose();
            Form.Close();
            Form.Dispose();
        }
    }
}
