// Stand-in for Ookii.Dialogs.WinForms.TaskDialog (Ookii.Dialogs): the task dialog as a modal WinForms form.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Ookii.Dialogs.WinForms
{
    public enum ButtonType
    {
        Custom = 0,
        Ok = 1,
        Yes = 6,
        No = 7,
        Cancel = 2,
        Retry = 4,
        Close = 8
    }

    public enum TaskDialogIcon
    {
        Custom,
        Warning,
        Error,
        Information,
        Shield
    }

    public enum TaskDialogButtonStyle
    {
        Standard,
        CommandLinks,
        CommandLinksNoIcon
    }

    /// <summary>A button of a task dialog: a standard button (by type) or a custom one with text and a note.</summary>
    public class TaskDialogButton : Component
    {
        public TaskDialogButton()
        {
        }

        public TaskDialogButton(string text)
        {
            Text = text;
        }

        public TaskDialogButton(ButtonType type)
        {
            ButtonType = type;
        }

        public ButtonType ButtonType { get; set; }
        public string Text { get; set; }
        public string CommandLinkNote { get; set; }

        internal string DisplayText
        {
            get
            {
                switch (ButtonType)
                {
                    // Standard buttons here always get these fixed Russian captions, whereas the
                    // native task dialog used by Ookii takes the captions of standard buttons from
                    // the operating system in its own language.
                    case ButtonType.Ok: return "ОК";
                    case ButtonType.Yes: return "Да";
                    case ButtonType.No: return "Нет";
                    case ButtonType.Cancel: return "Отмена";
                    case ButtonType.Retry: return "Повторить";
                    case ButtonType.Close: return "Закрыть";
                    default: return Text;
                }
            }
        }
    }

    public class TaskDialogItemClickedEventArgs : CancelEventArgs
    {
        public TaskDialogItemClickedEventArgs(TaskDialogButton item)
        {
            Item = item;
        }

        public TaskDialogButton Item { get; }
    }

    public class HyperlinkClickedEventArgs : EventArgs
    {
        public HyperlinkClickedEventArgs(string href)
        {
            Href = href;
        }

        public string Href { get; }
    }

    /// <summary>
    /// Task dialog: icon, main instruction, content, command links or buttons, collapsible details and
    /// footer. ShowDialog returns the clicked button, or null when the dialog was cancelled.
    /// </summary>
    public class TaskDialog : Component
    {
        private static readonly Regex Anchor = new Regex("<a\\s+href=\"(?<href>[^\"]*)\"\\s*>(?<text>.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public string WindowTitle { get; set; }
        public string MainInstruction { get; set; }
        public string Content { get; set; }
        public string Footer { get; set; }
        public TaskDialogIcon MainIcon { get; set; }
        public Icon CustomMainIcon { get; set; }
        public string ExpandedInformation { get; set; }
        public string ExpandedControlText { get; set; }
        public bool ExpandedByDefault { get; set; }
        public bool ExpandFooterArea { get; set; }
        public bool EnableHyperlinks { get; set; }
        public bool AllowDialogCancellation { get; set; }
        public TaskDialogButtonStyle ButtonStyle { get; set; }
        public Collection<TaskDialogButton> Buttons { get; } = new Collection<TaskDialogButton>();

        public event EventHandler<TaskDialogItemClickedEventArgs> ButtonClicked;
        public event EventHandler<HyperlinkClickedEventArgs> HyperlinkClicked;

        public TaskDialogButton ShowDialog()
        {
            return ShowDialog(null);
        }

        /// <summary>
        /// Lays out an ordinary WinForms form with auto-sizing panels instead of calling the native
        /// task dialog that Ookii wraps, so look, spacing and keyboard handling follow WinForms
        /// rather than the system dialog.
        /// </summary>
        public TaskDialogButton ShowDialog(IWin32Window owner)
        {
            TaskDialogButton result = null;
            using (var form = new Form())
            {
                form.Text = WindowTitle ?? string.Empty;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ControlBox = AllowDialogCancellation;
                form.ShowInTaskbar = owner == null;
                form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                form.KeyPreview = true;
                form.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Escape && AllowDialogCancellation)
                        form.Close();
                };

                const int width = 440;
                var layout = new FlowLayoutPanel
                {
                    FlowDirection = FlowDirection.TopDown,
                    WrapContents = false,
                    AutoSize = true,
                    Padding = new Padding(12),
                    Dock = DockStyle.Fill
                };
                form.Controls.Add(layout);

                var header = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0, 0, 0, 8) };
                Image image = IconImage();
                if (image != null)
                    header.Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.AutoSize });
                if (!string.IsNullOrEmpty(MainInstruction))
                {
                    header.Controls.Add(new Label
                    {
                        Text = MainInstruction,
                        AutoSize = true,
                        MaximumSize = new Size(width - 40, 0),
                        Font = new Font(form.Font.FontFamily, form.Font.Size + 3, FontStyle.Bold),
                        ForeColor = Color.DarkBlue
                    });
                }
                layout.Controls.Add(header);

                if (!string.IsNullOrEmpty(Content))
                    layout.Controls.Add(TextControl(Content, width));

                Label details = null;
                if (!string.IsNullOrEmpty(ExpandedInformation))
                {
                    details = new Label { Text = ExpandedInformation, AutoSize = true, MaximumSize = new Size(width, 0), Visible = ExpandedByDefault };
                    // The native dialog shows an expander whose caption defaults to the system's
                    // own show and hide texts; here it is a toggle button with one fixed caption
                    // when ExpandedControlText is empty, and the same caption in both states.
                    var toggle = new CheckBox
                    {
                        Text = string.IsNullOrEmpty(ExpandedControlText) ? "Подробности" : ExpandedControlText,
                        Appearance = Appearance.Button,
                        AutoSize = true,
                        Checked = ExpandedByDefault
                    };
                    toggle.CheckedChanged += (s, e) => details.Visible = toggle.Checked;
                    layout.Controls.Add(toggle);
                    if (!ExpandFooterArea)
                        layout.Controls.Add(details);
                }

                // CommandLinks and CommandLinksNoIcon are treated alike here, so neither draws the
                // arrow glyph of native command links; a link is a flat left-aligned button with
                // its note on a second line of the same font rather than in the smaller note text.
                bool commandLinks = ButtonStyle != TaskDialogButtonStyle.Standard;
                var standardButtons = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Anchor = AnchorStyles.Right };
                foreach (TaskDialogButton item in Buttons)
                {
                    bool link = commandLinks && item.ButtonType == ButtonType.Custom;
                    var button = new Button
                    {
                        Text = link && !string.IsNullOrEmpty(item.CommandLinkNote) ? item.DisplayText + Environment.NewLine + item.CommandLinkNote : item.DisplayText,
                        AutoSize = true,
                        TextAlign = link ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter,
                        MinimumSize = link ? new Size(width, 40) : new Size(80, 26),
                        MaximumSize = link ? new Size(width, 0) : Size.Empty,
                        FlatStyle = link ? FlatStyle.Flat : FlatStyle.Standard
                    };
                    if (link)
                        button.FlatAppearance.BorderSize = 0;
                    button.Click += (s, e) =>
                    {
                        var args = new TaskDialogItemClickedEventArgs(item);
                        ButtonClicked?.Invoke(this, args);
                        if (args.Cancel)
                            return;
                        result = item;
                        form.Close();
                    };
                    if (item.ButtonType == ButtonType.Cancel && AllowDialogCancellation)
                        form.CancelButton = button;
                    if (link)
                        layout.Controls.Add(button);
                    else
                        standardButtons.Controls.Add(button);
                }
                if (standardButtons.Controls.Count > 0)
                    layout.Controls.Add(standardButtons);

                if (!string.IsNullOrEmpty(Footer))
                    layout.Controls.Add(TextControl(Footer, width));
                if (details != null && ExpandFooterArea)
                    layout.Controls.Add(details);

                form.ShowDialog(owner);
            }
            return result;
        }

        private Image IconImage()
        {
            switch (MainIcon)
            {
                case TaskDialogIcon.Custom: return CustomMainIcon?.ToBitmap();
                case TaskDialogIcon.Warning: return SystemIcons.Warning.ToBitmap();
                case TaskDialogIcon.Error: return SystemIcons.Error.ToBitmap();
                case TaskDialogIcon.Information: return SystemIcons.Information.ToBitmap();
                case TaskDialogIcon.Shield: return SystemIcons.Shield.ToBitmap();
                default: return null;
            }
        }

        /// <summary>Label for the text; with EnableHyperlinks the &lt;a href&gt; markup becomes clickable links.</summary>
        private Control TextControl(string text, int width)
        {
            if (!EnableHyperlinks)
                return new Label { Text = text, AutoSize = true, MaximumSize = new Size(width, 0) };

            var plain = new StringBuilder();
            var label = new LinkLabel { AutoSize = true, MaximumSize = new Size(width, 0) };
            int position = 0;
            var links = new System.Collections.Generic.List<LinkLabel.Link>();
            foreach (Match match in Anchor.Matches(text))
            {
                plain.Append(text, position, match.Index - position);
                string linkText = match.Groups["text"].Value;
                links.Add(new LinkLabel.Link(plain.Length, linkText.Length, match.Groups["href"].Value));
                plain.Append(linkText);
                position = match.Index + match.Length;
            }
            plain.Append(text.Substring(position));
            label.Text = plain.ToString();
            label.Links.Clear();
            foreach (LinkLabel.Link link in links)
                label.Links.Add(link);
            label.LinkClicked += (s, e) => HyperlinkClicked?.Invoke(this, new HyperlinkClickedEventArgs((string)e.Link.LinkData));
            return label;
        }
    }
}
