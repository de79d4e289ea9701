/*
 * Wraps a bordered Krypton group and a full-size label into one clickable tile whose text, font,
 * colours and background image are set through designer properties. Clicks on the label, the
 * group, its panel or the control itself all go through one handler, which raises ClickSpecial.
 * Mouse movement recolours the border: lime on hover, dark orange on press, gainsboro on leave.
 * Callers mark the tile with Selected and Deselected, and tear it down with DisposeAll.
 */
using LormeVan.BusinesLogic;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
    public partial class TeltaRexGroupButton : UserControl
    {
        #region Custom Component UI

        public event EventHandler ClickSpecial;

        private Image imageButton;

        [System.ComponentModel.Description("Изображение фоном")]
        [System.ComponentModel.Category("TeltaRex")]
        public Image ImageButton
        {
            get => imageButton;
            set
            {
                imageButton = value;
                // The image is scaled to the group's size at the moment of assignment, so a later
                // resize of the control keeps the old scaled image.
                kgForm.StateCommon.Back.Image = GlobalCommon.ResizeImage(value, kgForm.Width, kgForm.Height);
            }
        }

        /// <summary>
        /// The label is cleared in the constructor, so until TextMain is assigned this getter
        /// returns this default while the label shows nothing.
        /// </summary>
        private string textMain = "Просто текст";

        [System.ComponentModel.Description("Основной текст")]
        [System.ComponentModel.Category("TeltaRex")]
        public string TextMain
        {
            get
            {
                return textMain;
            }

            set
            {
                textMain = value;
                lblMain.Text = value;
            }
        }

        private Color backColorMain = Color.AntiqueWhite;

        [System.ComponentModel.Description("Фон основного текста")]
        [System.ComponentModel.Category("TeltaRex")]
        public Color BackColorMain
        {
            get
            {
                return backColorMain;
            }

            set
            {
                backColorMain = value;
                kgForm.StateCommon.Back.Color1 = backColorMain;
                // Both gradient colours are made equal for a flat fill; this also overwrites the
                // orange that Selected puts into Color2.
                kgForm.StateCommon.Back.Color2 = kgForm.StateCommon.Back.Color1;
            }
        }

        /// <summary>
        /// Only the getter reports this font; the label keeps the designer font until FontMain is
        /// assigned.
        /// </summary>
        private Font fontMain = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));

        [System.ComponentModel.Description("Шрифт основного текста")]
        [System.ComponentModel.Category("TeltaRex")]
        public Font FontMain
        {
            get
            {
                return fontMain;
            }
            set
            {
                fontMain = value;
                lblMain.Font = value;
            }
        }

        private Color foreColorMain = Color.Black;

        [System.ComponentModel.Description("Цвет основного текста")]
        [System.ComponentModel.Category("TeltaRex")]
        public Color ForeColorMain
        {
            get
            {
                return foreColorMain;
            }

            set
            {
                foreColorMain = value;
                lblMain.ForeColor = value;
            }
        }
        #endregion

        /// <summary>
        /// Цвет, обозначающий активный фокус кнопки
        /// </summary>
        private readonly Color colorFocus = Color.Lime;

        /// <summary>
        /// Цвет, для возврата кнопки в исходное положение
        /// </summary>
        private Color mainColorTemp;

        //Инициализация компонентов
        public TeltaRexGroupButton()
        {
            InitializeComponent();

            // Clears the designer's placeholder text, which InitializeComponent has just applied.
            lblMain.Text = string.Empty;
        }

        private void TeltaRexButton_Load(object sender, EventArgs e)
        {
            mainColorTemp = BackColorMain;
        }
        //Клик по кнопке
        private void btnTeltaRex_Click(object sender, EventArgs e)
        {
            ((Control)sender).Tag = Tag;
            // The clicked inner control first receives this control's Tag, and subscribers always
            // get this control as sender, so it makes no difference which layer caught the click.
            ClickSpecial?.Invoke(this, e);
        }

        //Выделение активной кнопки
        public void FocusActive()
        {
            kgForm.StateCommon.Border.Color1 = colorFocus;
        }

        //Снятие выделения активной кнопки
        public void NotFocus()
        {
            kgForm.StateCommon.Border.Color1 = Color.Gainsboro;
        }

        //Курсор над кнопкой
        private void ColorLabel_MouseMove(object sender, MouseEventArgs e)
        {
            FocusActive();
        }
        //Курсор ушел с кнопки
        private void ColorLabel_MouseLeave(object sender, EventArgs e)
        {
            NotFocus();
        }
        //Клик по кнопке мыши
        private void ColorLabel_MouseDown(object sender, EventArgs e)
        {
            // Only the border colour changes here; the next MouseMove or MouseLeave replaces it.
            kgForm.StateCommon.Border.Color1 = Color.DarkOrange;
        }

        //Кнопка выбрана
        public void Selected()
        {
            kgForm.StateCommon.Back.Color2 = Color.DarkOrange;
            // Selection is shown through Color2 and the inverted solid style, and Deselected
            // undoes both.
            kgForm.StateCommon.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.SolidInverted;
        }
        public void Deselected()
        {
            kgForm.StateCommon.Back.Color2 = kgForm.StateCommon.Back.Color1;
            kgForm.StateCommon.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Solid;
        }

        public void DisposeAll()
        {
            while (Controls.Count > 0)
            {
                // Disposing a child removes it from Controls, so index 0 always holds the next
                // child and the loop ends once the collection is empty.
                Controls[0].Dispose();
            }
            Controls.Clear();
        }
    }
}
