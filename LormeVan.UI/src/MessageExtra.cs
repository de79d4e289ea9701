/*
 * Builds and shows modal Ookii task dialogs over a WinForms owner window. They come in three
 * kinds: information and warning messages with one OK button, the same messages with a collapsible
 * details section, and question dialogs whose command-link buttons are mapped back to a
 * DialogResult. Every method creates a fresh TaskDialog, sets its properties, wires a
 * ButtonClicked or HyperlinkClicked handler, adds buttons and then calls ShowDialog, which blocks
 * until the user closes it. No state is kept between calls. The question methods capture a local
 * result variable in the ButtonClicked lambda and return it once ShowDialog has come back.
 */
using LormeVan.BusinesLogic;
using System.Diagnostics;
using System.Windows.Forms;
using Ookii.Dialogs.WinForms;

namespace LormeVan.UI
{
    /// <summary>
    /// Only holds static helpers, so nothing needs to be created or initialised before calling
    /// them.
    /// </summary>
    public class MessageExtra
    {
        #region Статичный раширенный диалог

        /// <summary>
        /// Диалоговое окно. Только кнопка ОК (ButtonType.Ok)
        /// </summary>
        /// <param name="owner">Родительское окно</param>
        /// <param name="windowTitle">Заголовок окна</param>
        /// <param name="mainInstruction">Верхняя полужирная строка</param>
        /// <param name="content">Контент</param>
        /// <param name="footerText">Текст футера</param>
        public static void Show(IWin32Window owner, string windowTitle, string mainInstruction, string content = "", string footerText = "")
        {
            // EnableHyperlinks makes anchor tags in the content or footer clickable links that
            // raise HyperlinkClicked, which is handled below.
            TaskDialog dialog = new TaskDialog
            {
                MainIcon = TaskDialogIcon.Information,
                WindowTitle = windowTitle,
                MainInstruction = mainInstruction,
                Content = content,
                EnableHyperlinks = true,
                Footer = footerText
            };
            dialog.Buttons.Add(new TaskDialogButton(ButtonType.Ok));
            // The clicked link's href is handed straight to Process.Start as the thing to start,
            // so an anchor can name a URL or a file path.
            dialog.HyperlinkClicked += (sender, e) =>
            {
                Process.Start(e.Href);
            };
            // Blocks until the dialog is closed, and the dialog stays modal to the given owner.
            // Nothing is returned because the dialog has a single button.
            dialog.ShowDialog(owner);
        }


        /// <summary>
        /// Диалоговое окно. Только кнопка ОК (ButtonType.Ok)
        /// </summary>
        /// <param name="owner">Родительское окно</param>
        /// <param name="windowTitle">Заголовок окна</param>
        /// <param name="mainInstruction">Верхняя полужирная строка</param>
        /// <param name="content">Контент</param>
        /// <param name="footerText">Текст футера</param>
        /// <param name="expandedControlText">Текст для раскрывающегося текстового поля</param>
        /// <param name="expandedInformation">Текст для раскрывающегося текстового поля</param>
        /// <param name="isCopyInfo">Копировать информацию в общий буфер обмена</param>
        public static void Show_ExpandText(IWin32Window owner, string windowTitle, string mainInstruction, string content = "", string footerText = "", string expandedControlText = "", string expandedInformation = "", bool isCopyInfo = false)
        {
            // The details section starts collapsed, and ExpandFooterArea puts the expanded text in
            // the footer area. ExpandedControlText supplies the label text for the expand toggle.
            TaskDialog dialog = new TaskDialog
            {
                MainIcon = TaskDialogIcon.Information,
                WindowTitle = windowTitle,
                MainInstruction = mainInstruction,
                Content = content,
                EnableHyperlinks = true,
                Footer = footerText,
                ExpandedByDefault = false,
                ExpandedControlText = expandedControlText,
                ExpandFooterArea = true,
                ExpandedInformation = expandedInformation
            };
            // In copy mode the caller's footerText is thrown away and replaced by a single link.
            // That link's handler ignores the href and only copies the details text. Otherwise
            // links are opened the same way as in Show.
            if (isCopyInfo)
            {
                dialog.Footer = "<a href=\"#\">Скопировать подробности</a>";
                dialog.HyperlinkClicked += (sender, e) =>
                {
                    // Reads the dialog's property at click time rather than the parameter, so it
                    // copies whatever ExpandedInformation holds when the link is clicked.
                    Clipboard.SetText(dialog.ExpandedInformation);
                };
            }
            else 
            {
                dialog.HyperlinkClicked += (sender, e) =>
                {
                    Process.Start(e.Href);
                };
            }
            // The OK button is added only after the link handler is wired, and it is the only
            // button, so the caller gets nothing back.
            dialog.Buttons.Add(new TaskDialogButton(ButtonType.Ok));
            dialog.ShowDialog(owner);
        }

        /// <summary>
        /// Диалоговое окно с предупреждением. Только кнопка ОК (ButtonType.Ok)
        /// </summary>
        /// <param name="owner">Родительское окно</param>
        /// <param name="windowTitle">Заголовок окна</param>
        /// <param name="mainInstruction">Верхняя полужирная строка</param>
        /// <param name="content">Контент</param>
        /// <param name="footerText">Текст футера</param>
        public static void ShowWarning(IWin32Window owner, string windowTitle, string mainInstruction, string content = "", string footerText = "")
        {
            // Same layout and link handling as Show; only the warning icon differs.
            TaskDialog dialog = new TaskDialog
            {
                MainIcon = TaskDialogIcon.Warning,
                WindowTitle = windowTitle,
                MainInstruction = mainInstruction,
                Content = content,
                EnableHyperlinks = true,
                Footer = footerText
            };
            dialog.Buttons.Add(new TaskDialogButton(ButtonType.Ok));
            dialog.HyperlinkClicked += (sender, e) =>
            {
                Process.Start(e.Href);
            };
            dialog.ShowDialog(owner);
        }

        /// <summary>
        /// Диалоговое окно с предупреждением. Только кнопка ОК (ButtonType.Ok)
        /// </summary>
        /// <param name="owner">Родительское окно</param>
        /// <param name="windowTitle">Заголовок окна</param>
        /// <param name="mainInstruction">Верхняя полужирная строка</param>
        /// <param name="content">Контент</param>
        /// <param name="footerText">Текст футера</param>
        /// <param name="expandedControlText">Текст для раскрывающегося текстового поля</param>
        /// <param name="expandedInformation">Текст для раскрывающегося текстового поля</param>
        /// <param name="isCopyInfo">Копировать информацию в общий буфер обмена</param>
        public static void ShowWarning_ExpandText(IWin32Window owner, string windowTitle, string mainInstruction, string content = "", string footerText = "", string expandedControlText = "", string expandedInformation = "", bool isCopyInfo = false)
        {
            // Same as Show_ExpandText except for the warning icon. The copy-mode and link-opening
            // branches below mirror that method.
            TaskDialog dialog = new TaskDialog
            {
                MainIcon = TaskDialogIcon.Warning,
                WindowTitle = windowTitle,
                MainInstruction = mainInstruction,
                Content = content,
                EnableHyperlinks = true,
                Footer = footerText,
                ExpandedByDefault = false,
                ExpandedControlText = expandedControlText,
                ExpandFooterArea = true,
                ExpandedInformation = expandedInformation
            };
            if (isCopyInfo)
            {
                dialog.Footer = "<a href=\"#\">Скопировать подробности</a>";
                dialog.HyperlinkClicked += (sender, e) =>
                {
                    Clipboard.SetText(dialog.ExpandedInformation);
                };
            }
            else
            {
                dialog.HyperlinkClicked += (sender, e) =>
                {
                    Process.Start(e.Href);
                };
            }
            dialog.Buttons.Add(new TaskDialogButton(ButtonType.Ok));
            dialog.ShowDialog(owner);
        }

        /// <summary>
        /// Диалоговое окно с вопросом
        /// </summary>
        public static DialogResult ShowQuestion(IWin32Window owner, string windowTitle, string mainInstruction, string yesButtonText, string yesButtonNote = "", string noButtonText = "", string noButtonNote = "", string cancelButtonText = "", string cancelButtonNote = "", string content = "", string footerText = "")
        {
            // This default is used when the ButtonClicked handler never assigns a value; the
            // method then returns No.
            DialogResult result = DialogResult.No;

            // CommandLinks turns each custom button into a large command link that shows its note
            // as a second line. AllowDialogCancellation lets Escape or the close box dismiss the
            // dialog. Hyperlinks are not enabled here, and no link handler is wired.
            TaskDialog dialog = new TaskDialog
            {
                MainIcon = TaskDialogIcon.Custom,
                CustomMainIcon = Properties.Resources.Help32ico,
                ButtonStyle = TaskDialogButtonStyle.CommandLinks,
                WindowTitle = windowTitle,
                MainInstruction = mainInstruction,
                Content = content,
                Footer = footerText,
                AllowDialogCancellation = true
            };
            // All three buttons are built even if some are never added, because the handler
            // compares e.Item against these exact instances by reference.
            TaskDialogButton btnYes = new TaskDialogButton(yesButtonText)
            {
                CommandLinkNote = yesButtonNote
            };
            TaskDialogButton btnNo = new TaskDialogButton(noButtonText)
            {
                CommandLinkNote = noButtonNote
            };
            TaskDialogButton btnCancel = new TaskDialogButton(cancelButtonText)
            {
                CommandLinkNote = cancelButtonNote
            };
            // Maps the clicked button to a DialogResult by identity, and any other item reported
            // by the event yields Ignore. For example, clicking btnNo gives DialogResult.No.
            dialog.ButtonClicked += (sender, e) =>
            {
                if (e.Item == btnYes)
                    result = DialogResult.Yes;
                else if (e.Item == btnNo)
                    result = DialogResult.No;
                else if (e.Item == btnCancel)
                    result = DialogResult.Cancel;
                else
                    result = DialogResult.Ignore;
            };

            // Yes is always shown. No and Cancel are added only when their text is not null, empty
            // or whitespace, and they appear in the order of the Add calls. With noButtonText
            // "Later" and cancelButtonText "", the dialog shows two links: the yes text, then
            // Later.
            dialog.Buttons.Add(btnYes);

            if (!string.IsNullOrWhiteSpace(noButtonText))
            {
                dialog.Buttons.Add(btnNo);
            }
            if (!string.IsNullOrWhiteSpace(cancelButtonText))
            {
                dialog.Buttons.Add(btnCancel);
            }

            dialog.ShowDialog(owner);
            // The handler wrote result during ShowDialog, which has returned by this point.
            return result;
        }

        /// <summary>
        /// Диалоговое окно с вопросом
        /// </summary>
        public static DialogResult ShowQuestion_ExpandText(IWin32Window owner, string windowTitle, string mainInstruction, string yesButtonText, string yesButtonNote = "", string noButtonText = "", string noButtonNote = "", string cancelButtonText = "", string cancelButtonNote = "", string content = "", string footerText = "", string expandedControlText = "", string expandedInformation = "", bool isCopyInfo = false)
        {
            // Follows the same flow as ShowQuestion, with a collapsible details section and link
            // handling added.
            DialogResult result = DialogResult.No;

            // A blank expandedControlText falls back to a fixed label, so the toggle always has
            // text. Unlike in ShowQuestion, hyperlinks are enabled here.
            TaskDialog dialog = new TaskDialog
            {
                MainIcon = TaskDialogIcon.Custom,
                CustomMainIcon = Properties.Resources.Help32ico,
                ButtonStyle = TaskDialogButtonStyle.CommandLinks,
                WindowTitle = windowTitle,
                MainInstruction = mainInstruction,
                Content = content,
                EnableHyperlinks = true,
                Footer = footerText,
                AllowDialogCancellation = true,
                ExpandedByDefault = false,
                ExpandedControlText = string.IsNullOrWhiteSpace(expandedControlText) ? "Подробности" : expandedControlText,
                ExpandFooterArea = true,
                ExpandedInformation = expandedInformation
            };
            // Copy mode replaces the footer with a single copy link, just as in Show_ExpandText.
            if (isCopyInfo)
            {
                dialog.Footer = "<a href=\"#\">Скопировать подробности</a>";
                dialog.HyperlinkClicked += (sender, e) =>
                {
                    // A null ExpandedInformation is turned into an empty string before the
                    // clipboard call.
                    Clipboard.SetText(dialog.ExpandedInformation ?? string.Empty);
                };
            }
            else
            {
                dialog.HyperlinkClicked += (sender, e) =>
                {
                    Process.Start(e.Href);
                };
            }

            // Buttons, the handler and the conditional adding follow ShowQuestion: Yes always
            // appears, No and Cancel appear only with non-blank text, and unknown items map to
            // Ignore.
            TaskDialogButton btnYes = new TaskDialogButton(yesButtonText)
            {
                CommandLinkNote = yesButtonNote
            };
            TaskDialogButton btnNo = new TaskDialogButton(noButtonText)
            {
                CommandLinkNote = noButtonNote
            };
            TaskDialogButton btnCancel = new TaskDialogButton(cancelButtonText)
            {
                CommandLinkNote = cancelButtonNote
            };
            dialog.ButtonClicked += (sender, e) =>
            {
                if (e.Item == btnYes)
                    result = DialogResult.Yes;
                else if (e.Item == btnNo)
                    result = DialogResult.No;
                else if (e.Item == btnCancel)
                    result = DialogResult.Cancel;
                else
                    result = DialogResult.Ignore;
            };

            dialog.Buttons.Add(btnYes);

            if (!string.IsNullOrWhiteSpace(noButtonText))
            {
                dialog.Buttons.Add(btnNo);
            }
            if (!string.IsNullOrWhiteSpace(cancelButtonText))
            {
                dialog.Buttons.Add(btnCancel);
            }

            dialog.ShowDialog(owner);
            return result;
        }

        /// <summary>
        /// Диалоговое окно с вопросом
        /// </summary>
        public static DialogResult ShowQuestion_AllButtons(IWin32Window owner, string windowTitle, string mainInstruction, string yesButtonText, string yesButtonNote = "", string noButtonText = "", string noButtonNote = "", string cancelButtonText = "", string cancelButtonNote = "", string ignoreButtonText = "", string ignoreButtonNote = "", string abortButtonText = "", string abortButtonNote = "", string noneButtonText = "", string noneButtonNote = "", string okButtonText = "", string okButtonNote = "", string retryButtonText = "", string retryButtonNote = "", string content = "", string footerText = "")
        {
            // Defaults to No. The handler below has no final else, so a clicked item that matches
            // none of the eight buttons leaves this value as it is.
            DialogResult result = DialogResult.No;

            // Same dialog setup as ShowQuestion: custom help icon, command links and cancellation
            // allowed, with no hyperlink handling.
            TaskDialog dialog = new TaskDialog
            {
                MainIcon = TaskDialogIcon.Custom,
                CustomMainIcon = Properties.Resources.Help32ico,
                ButtonStyle = TaskDialogButtonStyle.CommandLinks,
                WindowTitle = windowTitle,
                MainInstruction = mainInstruction,
                Content = content,
                Footer = footerText,
                AllowDialogCancellation = true
            };
            // All eight buttons are built up front so the handler can match them by reference,
            // with one button for each DialogResult value.
            TaskDialogButton btnYes = new TaskDialogButton(yesButtonText)
            {
                CommandLinkNote = yesButtonNote
            };
            TaskDialogButton btnNo = new TaskDialogButton(noButtonText)
            {
                CommandLinkNote = noButtonNote
            };
            TaskDialogButton btnCancel = new TaskDialogButton(cancelButtonText)
            {
                CommandLinkNote = cancelButtonNote
            };
            TaskDialogButton btnIgnore = new TaskDialogButton(ignoreButtonText)
            {
                CommandLinkNote = ignoreButtonNote
            };
            TaskDialogButton btnAbort = new TaskDialogButton(abortButtonText)
            {
                CommandLinkNote = abortButtonNote
            };
            TaskDialogButton btnNone = new TaskDialogButton(noneButtonText)
            {
                CommandLinkNote = noneButtonNote
            };
            TaskDialogButton btnOK = new TaskDialogButton(okButtonText)
            {
                CommandLinkNote = okButtonNote
            };
            TaskDialogButton btnRetry = new TaskDialogButton(retryButtonText)
            {
                CommandLinkNote = retryButtonNote
            };
            // Each button returns the DialogResult of the same name; btnNone returns
            // DialogResult.None.
            dialog.ButtonClicked += (sender, e) =>
            {
                if (e.Item == btnYes)
                    result = DialogResult.Yes;
                else if (e.Item == btnNo)
                    result = DialogResult.No;
                else if (e.Item == btnCancel)
                    result = DialogResult.Cancel;
                else if (e.Item == btnIgnore)
                    result = DialogResult.Ignore;
                else if (e.Item == btnAbort)
                    result = DialogResult.Abort;
                else if (e.Item == btnNone)
                    result = DialogResult.None;
                else if (e.Item == btnOK)
                    result = DialogResult.OK;
                else if (e.Item == btnRetry)
                    result = DialogResult.Retry;
            };

            // Only Yes is unconditional. The rest appear in the fixed order No, Cancel, Ignore,
            // Abort, None, OK, Retry, each only when its text is non-blank.
            dialog.Buttons.Add(btnYes);

            if (!string.IsNullOrWhiteSpace(noButtonText))
            {
                dialog.Buttons.Add(btnNo);
            }
            if (!string.IsNullOrWhiteSpace(cancelButtonText))
            {
                dialog.Buttons.Add(btnCancel);
            }
            if (!string.IsNullOrWhiteSpace(ignoreButtonText))
            {
                dialog.Buttons.Add(btnIgnore);
            }
            if (!string.IsNullOrWhiteSpace(abortButtonText))
            {
                dialog.Buttons.Add(btnAbort);
            }
            if (!string.IsNullOrWhiteSpace(noneButtonText))
            {
                dialog.Buttons.Add(btnNone);
            }
            if (!string.IsNullOrWhiteSpace(okButtonText))
            {
                dialog.Buttons.Add(btnOK);
            }
            if (!string.IsNullOrWhiteSpace(retryButtonText))
            {
                dialog.Buttons.Add(btnRetry);
            }

            // Blocks until the dialog closes, then returns whatever the handler last stored.
            dialog.ShowDialog(owner);
            return result;
        }
        #endregion

    }
}
