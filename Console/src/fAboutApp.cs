/*
 * Builds a fixed-size modal dialog in code. One label shows the executing assembly's version and
 * the editor shortcut list, above a bottom panel that holds a close button.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Console
{
    /// <summary>
    /// Окно "О программе": название, версия и горячие клавиши редактора.
    /// </summary>
    public sealed class fAboutApp : Form
    {
        public fAboutApp()
        {
            Text = Translate.bsamHelp;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Size = new Size(460, 340);

            // The version is read from the executing assembly at runtime, so it follows the build
            // with no manual edit.
            var lblInfo = new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(12),
                Font = new Font("Verdana", 9F),
                Text = "TeltaRex Console\r\n" +
                       "Версия " + Assembly.GetExecutingAssembly().GetName().Version + "\r\n\r\n" +
                       "F5 - выполнить запрос или отменить выполнение\r\n" +
                       "Shift+F5 - отменить выполнение\r\n" +
                       "Ctrl+K, C / Ctrl+K, U - закомментировать / раскомментировать\r\n" +
                       "Ctrl+Shift+U - ключевые слова в верхний регистр\r\n" +
                       "Ctrl+G - перейти к строке\r\n" +
                       "Ctrl+D - дублировать строку или выделение\r\n" +
                       "Ctrl+L - очистить редактор\r\n" +
                       "Ctrl+F / Ctrl+H - найти и заменить"
            };

            // DialogResult OK lets the button close the modal dialog without a Click handler.
            var btnClose = new Button { Text = "Закрыть", Dock = DockStyle.Right, Width = 120, DialogResult = DialogResult.OK };
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            bottom.Controls.Add(btnClose);

            // The filling label is added before the bottom panel, so the panel docks first and the
            // label takes the remaining area.
            Controls.Add(lblInfo);
            Controls.Add(bottom);
            // Enter also closes the dialog through the same button.
            AcceptButton = btnClose;
        }
    }
}
