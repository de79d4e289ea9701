/*
 * Turns a key and its modifier flags into the hotkey text kept in the settings, such as
 * "Ctrl+Alt+F9". Modifiers always come first, in the order Ctrl, Alt, Shift, and "None" marks a
 * combination that cannot be assigned.
 */
using System;
using System.Windows.Forms;
using LormeVan.Resources;
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Преобразование горячих клавиш в строку
    /// </summary>
    public static class HotKeyConverter
    {
        /// <summary>
        /// Сформировать строку горячей клавиши из клавиши и модификаторов.
        /// </summary>
        public static String Keys2String(Keys key, HotKeyModifiers modifiers)
        {
            // Генерация строки для горячих клавиш
            string hotKeys = (modifiers.HasFlag(HotKeyModifiers.Control) ? "Ctrl+" : string.Empty) +
                             (modifiers.HasFlag(HotKeyModifiers.Alt) ? "Alt+" : string.Empty) +
                             (modifiers.HasFlag(HotKeyModifiers.Shift) ? "Shift+" : string.Empty);

            // Plain letters and digits can't be hotkeys without a modifier, and digits can't be
            // hotkeys even with one.
            switch (key)
            {
                // Исключения
                case Keys.Return:
                case Keys.ShiftKey:
                case Keys.ControlKey:
                case Keys.Menu:
                case Keys.Escape:
                case Keys.LWin:
                case Keys.RWin:
                case Keys.RMenu:
                    // A bare modifier, Enter, Esc or a Windows key gives the prefix alone, so
                    // holding Ctrl shows "Ctrl+" while the user is still choosing.
                    if (hotKeys.Length != 0)
                        return hotKeys;
                    else
                        return "None";
                default:
                    // For example, a bare Keys.B gives "None", but Keys.F5 with no modifiers gives
                    // "F5".
                    if (hotKeys.Length == 0 && ((int)key >= (int)Keys.A && (int)key <= (int)Keys.Z || (int)key >= (int)Keys.D0 && (int)key <= (int)Keys.D9))
                        return "None";
                    if (hotKeys.Length != 0 && ((int)key >= (int)Keys.D0 && (int)key <= (int)Keys.D9))
                        return "None";

                    // The enum name is the text, so Control with Keys.Add gives "Ctrl+Add".
                    String str = key.ToString();
                    if (key == Keys.Oemtilde)
                        str = "~";

                    hotKeys += str;
                    return hotKeys;
            }
        }
    }
}
