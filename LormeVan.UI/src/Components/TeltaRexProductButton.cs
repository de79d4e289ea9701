/*
 * Shows one product as a clickable tile: a Krypton group holding a small price label and a main
 * text label, styled through designer-visible properties. When built with an OperationData, the
 * tile subscribes to its VisibleGroup event and shows or hides itself from the Good_v3 in Tag, the
 * stop list, stock and the active group; it unsubscribes when disposed. On Load it captures its
 * back colors and applies the layout chosen by ButtonStyle. Mouse handlers wired to every child
 * recolor the border and price label, and clicks on any part are raised again as ClickSpecial with
 * the tile as sender.
 */
using LormeVan.BusinesLogic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
    public partial class TeltaRexProductButton : UserControl
    {
        private readonly Color colorFocus = Color.Lime;
        /// <summary>
        /// Captured in Load; until then this and infoColorTemp hold the default Color value, which
        /// NotFocus and GetBigStyle would apply as is.
        /// </summary>
        private Color mainColorTemp;
        private Color infoColorTemp;
        private string textMain = "Просто текст";
        private string textInfo = "0.00";
        /// <summary>
        /// Backing fields reach the child controls only through their setters, so until a setter
        /// runs a getter can differ from what is painted; for example BackColorMain returns
        /// AntiqueWhite while the designer paints the group white.
        /// </summary>
        private Color backColorMain = Color.AntiqueWhite;
        private Font fontMain = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
        private Color foreColorMain = Color.Black;
        private Color foreColorInfo = Color.White;
        private Color backColorInfo = Color.FromArgb(200, Color.DarkOrange);
        private Image imageButton = default;
        private EStyleButton buttonStyle = EStyleButton.Standart;
        private bool isPriceVisible = false;
        OperationData opData = null;

        /// <summary>
        /// Вид кнопки
        /// </summary>
        [Description("Вид кнопки"), Category("TeltaRex")]
        public EStyleButton ButtonStyle
        {
            get { return buttonStyle; }
            // Nothing is applied here; the style takes effect only in LoadDesign during Load, so
            // it must be set before the control loads.
            set { buttonStyle = value; }
        }

        /// <summary>
        /// Изображение фоном
        /// </summary>
        [Description("Изображение фоном"), Category("TeltaRex")]
        public Image ImageButton
        {
            get { return imageButton; }
            set
            {
                imageButton = value;
                // The image is scaled to the group's size at the moment of assignment; nothing in
                // this class rescales it when the group is resized later.
                kgForm.StateCommon.Back.Image = GlobalCommon.ResizeImage(value, kgForm.Width, kgForm.Height);
            }
        }

        /// <summary>
        /// Основной текст
        /// </summary>
        [Description("Основной текст"), Category("TeltaRex")]
        public string TextMain
        {
            get { return textMain; }
            set
            {
                textMain = value;
                lblMain.Text = value;
            }
        }

        /// <summary>
        /// Фон основного текста
        /// </summary>
        [Description("Фон основного текста"), Category("TeltaRex")]
        public Color BackColorMain
        {
            get { return backColorMain; }
            set
            {
                backColorMain = value;
                kgForm.StateCommon.Back.Color1 = backColorMain;
                // Color2 is kept equal to Color1 so the background is flat; Deselected depends on
                // Color1 to undo the gradient from Selected.
                kgForm.StateCommon.Back.Color2 = kgForm.StateCommon.Back.Color1;
            }
        }

        /// <summary>
        /// Шрифт основного текста
        /// </summary>
        [Description("Шрифт основного текста"), Category("TeltaRex")]
        public Font FontMain
        {
            get { return fontMain; }
            set
            {
                fontMain = value;
                lblMain.Font = value;
            }
        }

        /// <summary>
        /// Цвет основного текста
        /// </summary>
        [Description("Цвет основного текста"), Category("TeltaRex")]
        public Color ForeColorMain
        {
            get { return foreColorMain; }
            set
            {
                foreColorMain = value;
                lblMain.ForeColor = value;
            }
        }

        /// <summary>
        /// Дополнительный текст
        /// </summary>
        [Description("Дополнительный текст"), Category("TeltaRex")]
        public string TextInfo
        {
            get { return textInfo; }
            set
            {
                textInfo = value;
                lblInfo.Text = value;
            }
        }

        /// <summary>
        /// Цвет дополнительного текста
        /// </summary>
        [Description("Цвет дополнительного текста"), Category("TeltaRex")]
        public Color BackColorInfo
        {
            get { return backColorInfo; }
            set
            {
                backColorInfo = value;
                lblInfo.BackColor = value;
            }
        }

        /// <summary>
        /// Цвет дополнительного текста
        /// </summary>
        [Description("Цвет дополнительного текста"), Category("TeltaRex")]
        public Color ForeColorInfo
        {
            get { return foreColorInfo; }
            set
            {
                foreColorInfo = value;
                lblInfo.ForeColor = value;
            }
        }

        /// <summary>
        /// Отображение цены на кнопке
        /// </summary>
        [Description("Отображение цены на кнопке"), Category("TeltaRex")]
        public bool IsPriceVisible
        {
            get { return isPriceVisible; }
            set
            {
                // Read only in Load, so changing it after the control has loaded does not show or
                // hide the price.
                isPriceVisible = value;
            }
        }

        public TeltaRexProductButton(OperationData opData)
        {
            this.opData = opData;
            InitializeComponent();
            // Clears the designer's placeholder text from the label; the textMain field still
            // holds the placeholder.
            this.lblMain.Text = string.Empty;
            if (this.opData != null)
            {
                this.opData.VisibleGroup += Button_Visible;
                // Removing the handler on Disposed stops opData from calling into a disposed tile
                // and from keeping it reachable.
                this.Disposed += (s, e) => this.opData.VisibleGroup -= Button_Visible;
            }
        }

        /// <summary>
        /// Used by the designer; no opData, so the tile never reacts to VisibleGroup.
        /// </summary>
        public TeltaRexProductButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks run in order and the first that decides visibility returns: Tag type, status,
        /// stop list, stock, then group membership. Tiles whose Tag is not a Good_v3 are left as
        /// they are.
        /// </summary>
        private void Button_Visible(int activeGroupId, bool isFavorite)
        {
            if (this.Tag == null)
                return;
            if (!(this.Tag is Good_v3))
                return;

            var good = (Good_v3)this.Tag;
            // Hidden always hides and Favourites follows isFavorite alone, ignoring the active
            // group; any other status falls through to the checks below.
            switch ((EDictionaryStatus)good.Status)
            {
                case EDictionaryStatus.Hidden:
                    this.Visible = false;
                    return;
                case EDictionaryStatus.Favourites:
                    this.Visible = isFavorite;
                    return;
            }

            // The stop list is consulted only when the front mode is not Shop.
            if (CurrentSettings_v2.FrontMode != (int)EFrontMode.Shop)
                if (opData.stopList.FirstOrDefault(f => f.GoodID == good.ID) != null)
                {
                    this.Visible = false;
                    return;
                }

            if (CurrentSettings_v2.HideGoodsZeroInObject)
            {
                // A good with no store row stays eligible; only a row with Quantity of zero or
                // less hides it.
                var findGoodStore = opData.store.FirstOrDefault(s => s.GoodID == good.ID);
                if (findGoodStore != null)
                    if (findGoodStore.Quantity <= 0)
                    {
                        this.Visible = false;
                        return;
                    }
            }

            // With MenuTemplate above 0 the good shows if any of its MenuGroupID entries matches;
            // otherwise only GroupID counts. Example: MenuTemplate 0, activeGroupId 5, GroupID 5
            // gives visible; GroupID 7 gives hidden.
            this.Visible = CurrentSettings_v2.MenuTemplate > 0 ? good.MenuGroupID.Any(m => m == activeGroupId) : good.GroupID == activeGroupId;
        }

        private void TeltaRexButton_Load(object sender, EventArgs e)
        {
            // The colors are captured before LoadDesign because LoadDesign, GetBigStyle and
            // NotFocus read these copies.
            this.mainColorTemp = this.BackColorMain;
            this.infoColorTemp = this.BackColorInfo;

            // The price label shows only when prices are enabled and its text is not blank.
            if (isPriceVisible)
                this.lblInfo.Visible = !string.IsNullOrWhiteSpace(this.lblInfo.Text);
            else
                this.lblInfo.Visible = false;

            this.LoadDesign();
        }

        private void LoadDesign()
        {
            // The Standart style and any unlisted value change nothing but this color; background
            // styles give the main label BackColorMain at alpha 200 so an image behind it stays
            // partly visible.
            this.lblInfo.BackColor = this.infoColorTemp;
            switch (this.ButtonStyle)
            {
                case EStyleButton.StandartBackground:
                    this.lblMain.BackColor = Color.FromArgb(200, this.BackColorMain);
                    break;
                case EStyleButton.Big:
                    this.GetBigStyle();
                    break;
                case EStyleButton.BigBackground:
                    this.lblMain.BackColor = Color.FromArgb(200, this.BackColorMain);
                    this.GetBigStyle();
                    break;
                default:
                    break;
            }
        }

        private void GetBigStyle()
        {
            // The designer already adds three row styles, so indexes 0 to 2 exist. The main panel
            // moves to row 0 at 80 percent, the price to row 1 at 20 pixels docked right, and row
            // 2 takes the remaining 20 percent.
            this.tlpMain.RowCount = 3;
            this.tlpMain.SetRow(pMain, 0);
            this.tlpMain.SetRow(this.lblInfo, 1);
            this.tlpMain.RowStyles[0].SizeType = SizeType.Percent;
            this.tlpMain.RowStyles[0].Height = 80F;
            this.tlpMain.RowStyles[1].SizeType = SizeType.Absolute;
            this.tlpMain.RowStyles[1].Height = 20F;
            this.tlpMain.RowStyles[2].SizeType = SizeType.Percent;
            this.tlpMain.RowStyles[2].Height = 20F;
            this.lblInfo.Dock = DockStyle.Right;
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMain.Dock = DockStyle.Top;
            // Paints the group flat with the color captured in Load.
            kgForm.StateCommon.Back.Color1 = this.mainColorTemp;
            kgForm.StateCommon.Back.Color2 = kgForm.StateCommon.Back.Color1;
        }

        /// <summary>
        /// Стандартное событие кнопки
        /// </summary>
        public event EventHandler ClickSpecial;

        /// <summary>
        /// Every part of the tile is wired here, so a click anywhere raises ClickSpecial once, with
        /// the tile as sender rather than the child that was clicked.
        /// </summary>
        private void btnTeltaRex_Click(object sender, EventArgs e)
        {
            ((Control)sender).Tag = this.Tag;
            ClickSpecial?.Invoke(this, e);
        }

        /// <summary>
        /// Numbering starts at 1, so the default value 0 is not a member; the backing field is
        /// therefore set to Standart explicitly.
        /// </summary>
        public enum EStyleButton
        {
            Standart = 1,
            StandartBackground,
            Big,
            BigBackground,
        }

        /// <summary>
        /// Hover look, set by MouseMove on the tile and its children.
        /// </summary>
        public void FocusActive()
        {
            kgForm.StateCommon.Border.Color1 = colorFocus;
            lblInfo.BackColor = Color.FromArgb(200, Color.DimGray);
        }


        public void NotFocus()
        {
            // Resets to Gainsboro rather than the designer's Silver, and the price back color to
            // the copy taken in Load.
            kgForm.StateCommon.Border.Color1 = Color.Gainsboro;
            lblInfo.BackColor = infoColorTemp;
        }

        private void ColorLabel_MouseMove(object sender, MouseEventArgs e)
        {
            this.FocusActive();
        }

        private void ColorLabel_MouseLeave(object sender, EventArgs e)
        {
            this.NotFocus();
        }

        /// <summary>
        /// Pressed look: orange border; MouseLeave later restores the normal look through NotFocus.
        /// </summary>
        private void ColorLabel_MouseDown(object sender, EventArgs e)
        {
            this.kgForm.StateCommon.Border.Color1 = Color.DarkOrange;
            this.lblInfo.BackColor = Color.FromArgb(200, Color.DimGray);
        }

        public void Selected()
        {
            // Turns the flat background into a diagonal gradient from Color1 to orange.
            kgForm.StateCommon.Back.Color2 = Color.DarkOrange;
            kgForm.StateCommon.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Linear45Diagonal;
        }

        public void Deselected()
        {
            kgForm.StateCommon.Back.Color2 = kgForm.StateCommon.Back.Color1;
            kgForm.StateCommon.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Inherit;
        }

        public void DisposeAll()
        {
            // Disposing a control removes it from its parent's Controls, so index 0 always refers
            // to the next child and the loop ends when the collection is empty.
            while (this.Controls.Count > 0)
                this.Controls[0].Dispose();
            this.Controls.Clear();
        }
    }
}
