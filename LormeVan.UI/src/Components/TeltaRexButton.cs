/*
 * A user control that draws a main caption and a small info label over a background picture box,
 * used as a clickable tile. Property setters store each value and push it straight into the
 * matching child control, while Load applies the chosen layout style once. When built with an
 * OperationData, the control subscribes to that object's VisibleGroup event and sets its own
 * visibility from a Good_v3 held in Tag. Clicks on any child re-raise ClickSpecial, and mouse
 * movement switches a highlight colour on and off.
 */
using LormeVan.BusinesLogic;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
    public partial class TeltaRexButton : UserControl
    {
        /// <summary>
        /// Raised for clicks on this control or any designer-wired child. The sender is the clicked
        /// child, whose Tag has just been set to this control's Tag.
        /// </summary>
        public event EventHandler ClickSpecial;

        public enum EStyleButton
        {
            Standart = 1,
            StandartBackground = 2,
            Big = 3,
            BigBackground = 4
        }

        private readonly Color colorFocus = Color.Lime;
        /// <summary>
        /// Snapshots of BackColorMain and BackColorInfo taken in Load. They stay Color.Empty until
        /// Load runs, so NotFocus before then gives the info label an empty colour.
        /// </summary>
        private Color mainColorTemp;
        private Color infoColorTemp;
        private string textMain = "Просто текст";
        private string textInfo = "0.00";
        private Color backColorMain = Color.AntiqueWhite;
        private Font fontMain = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
        private Color foreColorMain = Color.Black;
        private Color foreColorInfo = Color.White;
        /// <summary>
        /// Alpha 200 of 255 makes the info background slightly see-through.
        /// </summary>
        private Color backColorInfo = Color.FromArgb(200, Color.DarkOrange);
        private EStyleButton buttonStyle = EStyleButton.Standart;
        private Image imageButton;
        private bool isPriceVisible;
        private OperationData opData;

        [System.ComponentModel.Description("Вид кнопки")]
        [System.ComponentModel.Category("TeltaRex")]
        public EStyleButton ButtonStyle
        {
            // Only stored here; the layout change happens once in LoadDesign during Load, so
            // setting the style after Load changes nothing on screen.
            get => buttonStyle;
            set => buttonStyle = value;
        }

        [System.ComponentModel.Description("Изображение фоном")]
        [System.ComponentModel.Category("TeltaRex")]
        public Image ImageButton
        {
            get => imageButton;
            set
            {
                imageButton = value;
                // The image is scaled to the picture box size at the moment of assignment, and
                // later resizing of the control does not rescale it.
                pbBackground.BackgroundImage = (Image)GlobalCommon.ResizeImage(ImageButton, pbBackground.Width, pbBackground.Height);
            }
        }

        [System.ComponentModel.Description("Основной текст")]
        [System.ComponentModel.Category("TeltaRex")]
        public string TextMain
        {
            get => textMain;
            set
            {
                textMain = value;
                lblMain.Text = TextMain;
            }
        }

        [System.ComponentModel.Description("Фон основного текста")]
        [System.ComponentModel.Category("TeltaRex")]
        public Color BackColorMain
        {
            get => backColorMain;
            set
            {
                backColorMain = value;
                // Painted on the table panel behind both labels, not on lblMain itself.
                tlpMain.BackColor = BackColorMain;
            }
        }

        [System.ComponentModel.Description("Шрифт основного текста")]
        [System.ComponentModel.Category("TeltaRex")]
        public Font FontMain
        {
            get => fontMain;
            set
            {
                fontMain = value;
                lblMain.Font = FontMain;
            }
        }

        [System.ComponentModel.Description("Цвет основного текста")]
        [System.ComponentModel.Category("TeltaRex")]
        public Color ForeColorMain
        {
            get => foreColorMain;
            set
            {
                foreColorMain = value;
                lblMain.ForeColor = ForeColorMain;
            }
        }

        [System.ComponentModel.Description("Дополнительный текст")]
        [System.ComponentModel.Category("TeltaRex")]
        public string TextInfo
        {
            get => textInfo;
            set
            {
                textInfo = value;
                lblInfo.Text = TextInfo;
            }
        }

        [System.ComponentModel.Description("Цвет дополнительного текста")]
        [System.ComponentModel.Category("TeltaRex")]
        public Color BackColorInfo
        {
            get => backColorInfo;
            set
            {
                backColorInfo = value;
                lblInfo.BackColor = BackColorInfo;
            }
        }

        [System.ComponentModel.Description("Цвет дополнительного текста")]
        [System.ComponentModel.Category("TeltaRex")]
        public Color ForeColorInfo
        {
            get => foreColorInfo;
            set
            {
                foreColorInfo = value;
                lblInfo.ForeColor = ForeColorInfo;
            }
        }

        [System.ComponentModel.Description("Отображение цены на кнопке")]
        [System.ComponentModel.Category("TeltaRex")]
        public bool IsPriceVisible
        {
            // Read only in Load to decide whether lblInfo is shown.
            get => isPriceVisible;
            set => isPriceVisible = value;
        }

        /// <summary>
        /// opData may be null; the control then never changes its own visibility.
        /// </summary>
        public TeltaRexButton(OperationData opData)
        {
            this.opData = opData;
            InitializeComponent();
            // Clears the designer placeholder caption, which the parameterless constructor keeps.
            lblMain.Text = string.Empty;
            // Moves the table panel inside the picture box so the labels are drawn over the
            // background image and transparent labels show it through.
            tlpMain.Parent = pbBackground;
            if (this.opData != null)
            {
                this.opData.VisibleGroup += new OperationData.VisibleHandler(Button_Visible);
                // The handler is removed when this control is disposed, so OperationData no longer
                // raises events into it. A new delegate instance still removes the subscription,
                // because delegate equality compares target and method.
                this.Disposed += (s, e) => this.opData.VisibleGroup -= new OperationData.VisibleHandler(Button_Visible);
            }
        }

        public TeltaRexButton()
        {
            InitializeComponent();
            tlpMain.Parent = pbBackground;
        }

        /// <summary>
        /// The checks run in order and the first match wins. Without a Good_v3 tag, visibility is
        /// left unchanged. Hidden hides the control, Favourites follows isFavorite, then the stop
        /// list and zero-stock rules apply, and otherwise group membership decides. Example:
        /// MenuTemplate 2, MenuGroupID {3, 7}, activeGroupId 7 makes it visible; MenuTemplate 0
        /// compares GroupID instead.
        /// </summary>
        private void Button_Visible(Int32 activeGroupId, Boolean isFavorite)
        {
            if (this.Tag == null)
            {
                return;
            }

            if (!(this.Tag is Good_v3))
            {
                return;
            }

            Good_v3 good = (Good_v3)this.Tag;
            switch ((EDictionaryStatus)good.Status)
            {
                case EDictionaryStatus.Hidden:
                    this.Visible = false;
                    return;
                case EDictionaryStatus.Favourites:
                    this.Visible = isFavorite;
                    return;
            }

            if (CurrentSettings_v2.FrontMode != (int)EFrontMode.Shop)
            {
                if (this.opData.stopList.FirstOrDefault(f => f.GoodID == good.ID) != null)
                {
                    this.Visible = false;
                    return;
                }
            }

            if (CurrentSettings_v2.HideGoodsZeroInObject)
            {
                // A good with no store entry is not hidden by this rule.
                GoodStore gs = opData.store.FirstOrDefault(s => s.GoodID == good.ID);
                if (gs != null)
                {
                    if (gs.Quantity <= decimal.Zero)
                    {
                        this.Visible = false;
                        return;
                    }
                }
            }

            this.Visible = CurrentSettings_v2.MenuTemplate > 0 ? good.MenuGroupID.Any(m => m == activeGroupId) : good.GroupID == activeGroupId;
        }

        private void TeltaRexButton_Load(object sender, EventArgs e)
        {
            mainColorTemp = BackColorMain;
            infoColorTemp = BackColorInfo;
            if (isPriceVisible)
            {
                // The info label is shown only when prices are enabled and its text is not blank.
                lblInfo.Visible = !String.IsNullOrWhiteSpace(lblInfo.Text);
            }
            else
            {
                lblInfo.Visible = false;
            }
            LoadDesign();
        }

        private void LoadDesign()
        {
            // Resets the info label to the colour captured in Load.
            lblInfo.BackColor = infoColorTemp;
            switch (ButtonStyle)
            {
                case EStyleButton.Standart:
                    break;
                case EStyleButton.StandartBackground:
                    // Gives the caption a semi-transparent copy of BackColorMain.
                    lblMain.BackColor = Color.FromArgb(200, BackColorMain);
                    break;
                case EStyleButton.Big:
                    GetBigStyle();
                    break;
                case EStyleButton.BigBackground:
                    lblMain.BackColor = Color.FromArgb(200, BackColorMain);
                    GetBigStyle();
                    break;
                default:
                    break;
            }
        }

        private void GetBigStyle()
        {
            // Swaps the designer rows: the caption panel moves to row 0 at 80%, and the info label
            // moves to a fixed 20-pixel row 1. All three RowStyles exist from the designer, so
            // indexes 0 to 2 are valid.
            tlpMain.RowCount = 3;
            tlpMain.SetRow(pMain, 0);
            tlpMain.SetRow(lblInfo, 1);
            tlpMain.RowStyles[0].SizeType = SizeType.Percent;
            tlpMain.RowStyles[0].Height = 80;
            tlpMain.RowStyles[1].SizeType = SizeType.Absolute;
            tlpMain.RowStyles[1].Height = 20;
            tlpMain.RowStyles[2].SizeType = SizeType.Percent;
            tlpMain.RowStyles[2].Height = 20;
            lblInfo.Dock = DockStyle.Right;
            lblInfo.AutoSize = true;
            lblInfo.Font = new Font("Verdana", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
            lblMain.Dock = DockStyle.Top;
            // Fills the picture box with the main colour captured at Load.
            pbBackground.BackColor = mainColorTemp;
        }

        private void btnTeltaRex_Click(object sender, EventArgs e)
        {
            ((Control)sender).Tag = this.Tag;
            ClickSpecial?.Invoke(sender, e);
        }

        public void FocusActive()
        {
            // Lime border (via the 1-pixel Padding) and a grey info label mark the hovered tile.
            this.BackColor = colorFocus;
            lblInfo.BackColor = Color.FromArgb(200, Color.DimGray);
        }

        public void NotFocus()
        {
            // White matches the BackColor set by the designer.
            this.BackColor = Color.White;
            lblInfo.BackColor = infoColorTemp;
        }

        private void ColorLabel_MouseMove(object sender, MouseEventArgs e)
        {
            FocusActive();
        }

        private void ColorLabel_MouseLeave(object sender, EventArgs e)
        {
            NotFocus();
        }
        private void ColorLabel_MouseDown(object sender, EventArgs e)
        {
            // Green marks a pressed tile; the next mouse move turns it back to Lime.
            this.BackColor = Color.Green;
            lblInfo.BackColor = Color.FromArgb(200, Color.DimGray);
        }

        public void DisposeAll()
        {
            // Disposing a child removes it from Controls, so index 0 always holds the next
            // remaining child until the collection is empty.
            while (this.Controls.Count > 0)
                this.Controls[0].Dispose();
            this.Controls.Clear();
        }
    }
}
