/*
 * Shows the application's own FMessageBox on top of a semi-transparent black backdrop laid over a
 * host form that NoticeHost picks. ShowInfo and CloseInfo share one non-modal box held in two
 * static fields, so only one can be open at a time and CloseInfo must be called to remove it. A
 * second ShowInfo call while a box is open only reports DialogOpen through the OperationData.
 * ShowResult and its wrappers Show, ShowBool and ShowProof build a modal box and backdrop on each
 * call, dispose them afterwards and return the box's EDialogResult. UI steps run through Invoke
 * when called from another thread, and exceptions are logged instead of thrown.
 */
using LormeVan.BusinesLogic;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI
{
    public class MessageFront
    {
        #region статичный диалог справа (точное копирование глобального кода)
        /// <summary>
        /// Backdrop and message box of the non-modal ShowInfo dialog. Both are set while it is
        /// shown and reset to null by CloseInfo.
        /// </summary>
        private static Form formBackground;
        private static FMessageBox fMessageBox;

        /// <summary>
        /// Закрыть сообщение
        /// </summary>
        /// <param name="opData">Результат операции</param>
        public static void CloseInfo(OperationData opData)
        {
            try
            {
                // The box is closed before the backdrop, each through Invoke when needed. Each
                // field is cleared inside its action, so a later ShowInfo can open a new box.
                if (fMessageBox != null)
                {
                    Action action = new Action(() =>
                    {
                        fMessageBox.Close();
                        fMessageBox = null;
                    });
                    if (fMessageBox.InvokeRequired)
                    {
                        fMessageBox.Invoke(action);
                    }
                    else
                    {
                        action.Invoke();
                    }
                }
                if (formBackground != null)
                {
                    Action action = new Action(() =>
                    {
                        formBackground.Close();
                        formBackground = null;
                    });
                    if (formBackground.InvokeRequired)
                    {
                        formBackground.Invoke(action);
                    }
                    else
                    {
                        action.Invoke();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged as critical and swallowed, so closing never throws to the
                // caller.
                AppLogs.MessageLog(ex, $"Method [{nameof(MessageFront)}.{nameof(CloseInfo)}]", ELogStatus.Critical, false, true);
            }
        }

        /// <summary>
        /// Отобразить информационное сообщеное
        /// </summary>
        /// <param name="message">Сообщение</param>
        /// <param name="opData">Результат операции</param>
        public static void ShowInfo(string message, OperationData opData, string caption = "", string textApply = "", string textOk = "", string textCancel = "")
        {
            // Without a host form nothing is shown, and opData is left untouched.
            Form tempMain = NoticeHost();
            if (tempMain == null)
            {
                return;
            }

            try
            {
                // If a box is already open, the new message is not shown; opData receives it with
                // the DialogOpen code instead.
                if (fMessageBox != null)
                {
                    opData.SetResponse(message, EResponseCodeDevice.DialogOpen);
                }
                else
                {
                    Action action = new Action(() =>
                    {
                        // Re-checked on the host's UI thread, where the fields are assigned, so a
                        // box created between the outer check and this point is still detected.
                        if (fMessageBox != null)
                        {
                            opData.SetResponse(message, EResponseCodeDevice.DialogOpen);
                            return;
                        }
                        // Unless WindowStateShop is set, the backdrop is shrunk and shifted inside
                        // the host. For example, a host at (100, 50) sized 1024x768 gets a
                        // backdrop at (109, 82) sized 1006x726. With WindowStateShop set, the
                        // backdrop matches the host's size and location exactly.
                        formBackground = new Form
                        {
                            Text = @"Фон",
                            FormBorderStyle = FormBorderStyle.None,
                            BackColor = Color.Black,
                            Opacity = 0.5,
                            Width = tempMain.Width - (CurrentSettings_v2.WindowStateShop ? 0 : 18),
                            Height = tempMain.Height - (CurrentSettings_v2.WindowStateShop ? 0 : 42),
                            StartPosition = FormStartPosition.Manual,
                            Location = new Point(tempMain.Location.X + (CurrentSettings_v2.WindowStateShop ? 0 : 9), tempMain.Location.Y + (CurrentSettings_v2.WindowStateShop ? 0 : 32)),
                            ShowIcon = false,
                            ShowInTaskbar = false,
                            Owner = tempMain
                        };
                        // The box receives opData at construction and is shown with Show rather
                        // than ShowDialog. ShowInfo therefore returns at once, and the box stays
                        // open until CloseInfo.
                        fMessageBox = new FMessageBox(opData)
                        {
                            caption = caption,
                            message = message,
                            textApply = textApply,
                            textOk = textOk,
                            textCancel = textCancel,
                            Owner = tempMain
                        };
                        // The backdrop is shown first, so the box brought to front afterwards sits
                        // above it.
                        formBackground.Show();
                        fMessageBox.Show();
                        fMessageBox.BringToFront();

                    });
                    // Invoke waits for the action to finish, so both forms exist by the time
                    // ShowInfo returns.
                    if (tempMain.InvokeRequired)
                    {
                        tempMain.Invoke(action);
                    }
                    else
                    {
                        action.Invoke();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Critical, false, true);
            }
        }
        #endregion

        #region статичный диалог по центру

        /// <summary>
        /// Диалоговое окно Ок
        /// </summary>
        public static void Show(string message, string caption = "", string textApply = "", string textOk = "Понятно", string textCancel = "")
        {
            // The result is discarded; this wrapper only gives the OK button a default text.
            ShowResult(message, caption: caption, textApply: textApply, textOk: textOk, textCancel: textCancel);
        }

        /// <summary>
        /// Отобразить информационное сообщение
        /// </summary>
        /// <param name="message">Сообщение</param>
        /// <param name="caption">Заголовок формы</param>
        /// <param name="textApply">Текст для кнопки Ок</param>
        /// <param name="textOk">Текст для кнопки Да</param>
        /// <param name="textCancel">Текст для кнопки Нет</param>
        public static bool ShowBool(string message, string caption = "", string textApply = "", string textOk = "", string textCancel = "Отмена")
        {
            // Any outcome other than Cancel counts as true, whichever other button was pressed.
            return ShowResult(message, caption, textApply, textOk, textCancel) != EDialogResult.Cancel;
        }

        /// <summary>
        /// Отобразить информационное сообщеное
        /// </summary>
        public static bool ShowProof(string message, string caption = "", string textApply = "", string textOk = "", string textCancel = "Отмена")
        {
            // The message is logged as critical first, even when no dialog ends up shown.
            AppLogs.MessageLog(message, ELogStatus.Critical, false);

            // With Foolproof off, the confirmation is skipped and treated as approved.
            if (!CurrentSettings_v2.Foolproof) return true;
            return ShowResult(message, caption, textApply, textOk, textCancel) != EDialogResult.Cancel;
        }

        /// <summary>
        /// Picks the form that dialogs attach to. It tries, in order: the active form if it is a
        /// live fCookBoard, then the first of the four named main windows that is open, checked in
        /// the listed order, then any visible live fCookBoard. It returns null when none of these
        /// exists. Application.OpenForms lookups go by the form's Name.
        /// </summary>
        internal static Form NoticeHost()
        {
            Form active = Form.ActiveForm;
            if (active != null && !active.IsDisposed && active.Name == "fCookBoard")
            {
                return active;
            }
            Form main = Application.OpenForms["FShopStatic"]
                        ?? Application.OpenForms["FMain_v2"]
                        ?? Application.OpenForms["FFrontSelfService"]
                        ?? Application.OpenForms["FFrontSelfService_Vertical"];
            if (main != null) return main;
            foreach (Form f in Application.OpenForms)
            {
                if (f != null && !f.IsDisposed && f.Visible && f.Name == "fCookBoard") return f;
            }
            return null;
        }

        /// <summary>
        /// Диалоговое окно
        /// </summary>
        /// <param name="message">Отображаемое сообщение</param>
        /// <param name="caption">Заголовок диалогового окна</param>
        /// <param name="textApply">Текст для кнопки Apply</param>
        /// <param name="textOk">Текст для кнопки OK</param>
        /// <param name="textCancel">Текст для кнопки Cancel</param>
        /// <param name="opData"></param>
        /// <returns></returns>
        public static EDialogResult ShowResult(string message, string caption = "", string textApply = "", string textOk = "", string textCancel = "", OperationData opData = null)
        {
            // No host means no dialog, and the caller gets Cancel.
            Form tempMain = NoticeHost();
            if (tempMain == null)
            {
                return EDialogResult.Cancel;
            }

            try
            {
                EDialogResult result = EDialogResult.Cancel;
                Action action = new Action(() =>
                {
                    // On a fCookBoard host the backdrop is darker (0.72 instead of 0.5), topmost
                    // and covers the host's Bounds exactly, and the box is made topmost too. Other
                    // hosts get the same offsets as ShowInfo.
                    bool cook = string.Equals(tempMain.Name, "fCookBoard", StringComparison.Ordinal);
                    // Both forms are created per call and disposed by these using blocks once the
                    // modal box has closed, which also removes the backdrop.
                    using (Form formBackground = new Form
                    {
                        FormBorderStyle = FormBorderStyle.None,
                        BackColor = Color.Black,
                        Opacity = cook ? 0.72 : 0.5,
                        StartPosition = FormStartPosition.Manual,
                        ShowIcon = false,
                        ShowInTaskbar = false,
                        TopMost = cook
                    })
                    {
                        if (cook)
                            formBackground.Bounds = tempMain.Bounds;
                        else
                        {
                            formBackground.Width = tempMain.Width - (CurrentSettings_v2.WindowStateShop ? 0 : 18);
                            formBackground.Height = tempMain.Height - (CurrentSettings_v2.WindowStateShop ? 0 : 42);
                            formBackground.Location = new Point(tempMain.Location.X + (CurrentSettings_v2.WindowStateShop ? 0 : 9), tempMain.Location.Y + (CurrentSettings_v2.WindowStateShop ? 0 : 32));
                        }
                        formBackground.Owner = tempMain;
                        using (FMessageBox fMessageBox = new FMessageBox(opData))
                        {
                            fMessageBox.caption = caption;
                            fMessageBox.message = message;
                            fMessageBox.textApply = textApply;
                            fMessageBox.textOk = textOk;
                            fMessageBox.textCancel = textCancel;
                            if (cook)
                                fMessageBox.TopMost = true;
                            // The backdrop is shown non-modally, then ShowDialog blocks on the
                            // box. Its eDialogResult is read before the box is disposed.
                            formBackground.Show();
                            fMessageBox.Owner = tempMain;
                            fMessageBox.ShowDialog(tempMain);
                            result = fMessageBox.eDialogResult;
                        }
                    }
                });
                // Invoke waits for the action, so result is already set when it is returned below.
                if (tempMain.InvokeRequired)
                {
                    tempMain.Invoke(action);
                }
                else
                {
                    action.Invoke();
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown while the box is open, is logged and
                // reported as Cancel.
                AppLogs.MessageLog(ex, "", ELogStatus.Critical, false, true);
                return EDialogResult.Cancel;
            }
        }
        #endregion
    }
}
