/*
 * Builds an on-screen keyboard whose keys type into whatever control has focus through SendKeys.
 * The keyboard kind, the Latin flag and the upper-case flag together pick the key rows. Any change
 * to them tears down every key and rebuilds the grid in BuildKeys. The last row holds service keys
 * that depend on the keyboard kind.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
    /// <summary>
    /// Экранная клавиатура: нажатия уходят в элемент, у которого фокус
    /// </summary>
    public class TeltaRexKeyboard : UserControl
    {
        /// <summary>
        /// Вид клавиатуры
        /// </summary>
        public enum ETypeKeyboard
        {
            /// <summary>
            /// Полная клавиатура (русская раскладка с переключением)
            /// </summary>
            Full,
            /// <summary>
            /// Без клавиш F1-F12 и Esc
            /// </summary>
            NoKeysFxEsc,
            /// <summary>
            /// Латинская раскладка
            /// </summary>
            LAT,
            /// <summary>
            /// Минимальная: цифры, латиница и знаки для почты и телефона
            /// </summary>
            UltraMinimal
        }

        /// <summary>
        /// Each string is one row of keys, one character per key.
        /// </summary>
        private static readonly string[] rowsRus = { "1234567890", "йцукенгшщзхъ", "фывапролджэ", "ячсмитьбю." };
        private static readonly string[] rowsLat = { "1234567890", "qwertyuiop", "asdfghjkl", "zxcvbnm.,@" };
        private static readonly string[] rowsMinimal = { "1234567890+", "qwertyuiop@", "asdfghjkl._", "zxcvbnm-" };

        private readonly TableLayoutPanel tlpRows = new TableLayoutPanel();
        private ETypeKeyboard typeKeyboard = ETypeKeyboard.Full;
        private Font keyboardFont;
        private bool isLat;
        private bool isUpper;

        public TeltaRexKeyboard()
        {
            tlpRows.Dock = DockStyle.Fill;
            tlpRows.Margin = new Padding(0);
            tlpRows.ColumnCount = 1;
            tlpRows.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Controls.Add(tlpRows);
            BuildKeys();
        }

        /// <summary>
        /// Вид клавиатуры
        /// </summary>
        public ETypeKeyboard TypeKeyboard
        {
            get => typeKeyboard;
            set
            {
                typeKeyboard = value;
                // The Latin kinds force Latin keys, while picking Full or NoKeysFxEsc resets a
                // switched layout back to Russian.
                isLat = value == ETypeKeyboard.LAT || value == ETypeKeyboard.UltraMinimal;
                BuildKeys();
            }
        }

        /// <summary>
        /// Шрифт клавиш
        /// </summary>
        public Font KeyboardFont
        {
            get => keyboardFont ?? Font;
            set
            {
                keyboardFont = value;
                // Existing keys take the new font here, and keys built later get it in NewKey.
                foreach (Control row in tlpRows.Controls)
                {
                    foreach (Control key in row.Controls)
                    {
                        key.Font = KeyboardFont;
                    }
                }
            }
        }

        private void BuildKeys()
        {
            tlpRows.SuspendLayout();
            // Clear only detaches the rows, so they are disposed first, which also frees their
            // buttons.
            foreach (Control row in tlpRows.Controls)
            {
                row.Dispose();
            }
            tlpRows.Controls.Clear();
            tlpRows.RowStyles.Clear();

            string[] rows = typeKeyboard == ETypeKeyboard.UltraMinimal ? rowsMinimal : (isLat ? rowsLat : rowsRus);
            // One row beyond the character rows holds the service keys.
            tlpRows.RowCount = rows.Length + 1;
            for (int i = 0; i < rows.Length; i++)
            {
                FlowLayoutPanel row = NewRow();
                foreach (char c in rows[i])
                {
                    // Digits and signs are unchanged by ToUpper, so shift only changes letters.
                    string text = isUpper ? char.ToUpper(c).ToString() : c.ToString();
                    row.Controls.Add(NewKey(text, EscapeKey(text)));
                }
                if (i == 0)
                {
                    row.Controls.Add(NewKey("←", "{BACKSPACE}"));
                }
                tlpRows.Controls.Add(row, 0, i);
            }

            FlowLayoutPanel last = NewRow();
            if (typeKeyboard == ETypeKeyboard.Full)
            {
                last.Controls.Add(NewKey("Esc", "{ESC}"));
            }
            // Shift and the language key send nothing; they flip their flag and rebuild the keys.
            last.Controls.Add(NewKey("⇧", null, (s, e) => { isUpper = !isUpper; BuildKeys(); }));
            // Only Full and NoKeysFxEsc can switch language, and the label names the layout that a
            // press switches to.
            if (typeKeyboard != ETypeKeyboard.UltraMinimal && typeKeyboard != ETypeKeyboard.LAT)
            {
                last.Controls.Add(NewKey(isLat ? "RU" : "EN", null, (s, e) => { isLat = !isLat; BuildKeys(); }));
            }
            ButtonNotFocus space = NewKey(" ", " ");
            // A space four keys wide is 192 pixels.
            space.Width *= 4;
            last.Controls.Add(space);
            last.Controls.Add(NewKey("Enter", "{ENTER}"));
            tlpRows.Controls.Add(last, 0, rows.Length);

            for (int i = 0; i < tlpRows.RowCount; i++)
            {
                // Rows share the height evenly: four character rows plus the service row give five
                // rows of 20 percent each.
                tlpRows.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / tlpRows.RowCount));
            }
            tlpRows.ResumeLayout();
        }

        private static FlowLayoutPanel NewRow()
        {
            return new FlowLayoutPanel { Dock = DockStyle.Fill, Margin = new Padding(0), WrapContents = false };
        }

        private ButtonNotFocus NewKey(string text, string keys, EventHandler click = null)
        {
            ButtonNotFocus key = new ButtonNotFocus
            {
                Text = text,
                Font = KeyboardFont,
                Size = new Size(48, 40),
                Margin = new Padding(1)
            };
            // A key without its own handler sends its string to the focused control.
            key.Click += click ?? ((s, e) => SendKeys.Send(keys));
            return key;
        }

        /// <summary>
        /// Символы, особые для SendKeys, берутся в фигурные скобки
        /// </summary>
        private static string EscapeKey(string text)
        {
            // SendKeys reads these characters as modifiers or groups, so a plus key sends {+}.
            // Letters, digits, the dot and @ pass as they are.
            return "+^%~(){}[]".IndexOf(text[0]) >= 0 ? "{" + text + "}" : text;
        }
    }
}
