/*
 * Find-and-replace dialog that only gathers input and raises events, while the code that owns it
 * does the actual searching. A subscriber handles FindNext, ReplaceOne or ReplaceAll and reads
 * FindText, ReplaceText, MatchCase and AllTabs from the form to decide what to do. The OK button,
 * Escape or the window's close button just closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Console
{
    public sealed class FindReplaceForm : Form
    {
        /// <summary>
        /// Each event is raised with the form as sender and EventArgs.Empty, so handlers get all
        /// their input from the form's properties. If no one has subscribed, a button click does
        /// nothing.
        /// </summary>
        public event EventHandler FindNext;
        public event EventHandler ReplaceOne;
        public event EventHandler ReplaceAll;

        private readonly TextBox _tbFind = new TextBox();
        private readonly TextBox _tbReplace = new TextBox();
        private readonly CheckBox _cbMatchCase = new CheckBox();
        private readonly CheckBox _cbAllTabs = new CheckBox();
        private readonly Button _btnFindNext = new Button();
        private readonly Button _btnReplace = new Button();
        private readonly Button _btnReplaceAll = new Button();
        private readonly Button _btnOk = new Button();

        public FindReplaceForm()
        {
            Text = "Найти / Заменить";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(520, 210);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            // The first column has a fixed 90-pixel width for labels, and the inputs stretch
            // across the rest. Row 3 holds nothing, and the buttons go in row 4.
            var root = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5, Padding = new Padding(10) };
            root.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            root.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            root.Controls.Add(new Label { Text = "Найти:", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, 0);
            root.Controls.Add(_tbFind, 1, 0);
            _tbFind.Dock = DockStyle.Fill;

            root.Controls.Add(new Label { Text = "Заменить:", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, 1);
            root.Controls.Add(_tbReplace, 1, 1);
            _tbReplace.Dock = DockStyle.Fill;

            _cbMatchCase.Text = "Учитывать регистр";
            _cbAllTabs.Text = "Во всех вкладках";
            var opts = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.LeftToRight };
            opts.Controls.Add(_cbMatchCase);
            opts.Controls.Add(_cbAllTabs);
            root.Controls.Add(opts, 1, 2);

            // With right-to-left flow, the first button added sits rightmost, so the order on
            // screen from the right is OK, Replace all, Replace, Find next.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            _btnOk.Text = "ОК";
            _btnFindNext.Text = "Найти далее";
            _btnReplace.Text = "Заменить";
            _btnReplaceAll.Text = "Заменить все";

            _btnOk.Click += (s, e) => Close();
            _btnFindNext.Click += (s, e) => FindNext?.Invoke(this, EventArgs.Empty);
            _btnReplace.Click += (s, e) => ReplaceOne?.Invoke(this, EventArgs.Empty);
            _btnReplaceAll.Click += (s, e) => ReplaceAll?.Invoke(this, EventArgs.Empty);

            buttons.Controls.Add(_btnOk);
            buttons.Controls.Add(_btnReplaceAll);
            buttons.Controls.Add(_btnReplace);
            buttons.Controls.Add(_btnFindNext);
            root.Controls.Add(buttons, 1, 4);

            Controls.Add(root);
            // Enter raises FindNext through the Find next button, and Escape clicks OK, which
            // closes the form.
            AcceptButton = _btnFindNext;
            CancelButton = _btnOk;
        }

        public string FindText => _tbFind.Text ?? string.Empty;
        public string ReplaceText => _tbReplace.Text ?? string.Empty;
        public bool MatchCase => _cbMatchCase.Checked;
        public bool AllTabs => _cbAllTabs.Checked;
    }
}
