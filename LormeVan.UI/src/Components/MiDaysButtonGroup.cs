/*
 * A clickable rounded tile that shows a caption over a background colour or scaled image and
 * carries a data object in Tag. When built with an OperationData it listens to that object's
 * VisibleGroup event and shows or hides itself by matching its Tag against the active group id.
 * Clicks on the tile or any of its inner controls are passed on through ClickSpecial, with the
 * sender's Tag set to the tile's Tag. The visibility subscription is removed on Disposed or by
 * DisposeAll.
 */
using LormeVan.BusinesLogic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
    public partial class MiDaysButtonGroup : UserControl
    {
        private string textMain = "Просто текст";
        [Description("Основной текст"), Category("MiDays")]
        public string TextMain
        {
            get { return textMain;}
            set
            {
                textMain = value;
                this.lblMain.Text = this.TextMain;
            }
        }

        private Color backColorMain = Color.WhiteSmoke;
        [Description("Фон основного текста"), Category("MiDays")]
        public Color BackColorMain
        {
            get { return backColorMain; }
            // The colour is only stored here; the Load handler copies it into both background
            // colours of kgMain, so a change made after Load is not shown.
            set { backColorMain = value;}
        }

        private Color foreColorMain = Color.Black;
        [Description("Цвет основного текста"), Category("MiDays")]
        public Color ForeColorMain
        {
            get { return foreColorMain; }
            set { foreColorMain = value;
                this.lblMain.ForeColor = this.ForeColorMain;
            }
        }

        private string textInfo = "0.00";
        [Description("Дополнительный текст"), Category("MiDays")]
        public string TextInfo
        {
            get { return textInfo; }
            set { textInfo = value;}
        }

        private Color mainColorTemp;
        private Image imageButton;
        [Description("Изображение фоном"), Category("MiDays")]
        public Image ImageButton
        {
            get
            {
                return imageButton;
            }
            set 
            { 
                imageButton = value;
                // The image is scaled to kgMain's size at the moment it is set, so if the group is
                // resized later the background keeps the earlier size.
                this.kgMain.StateCommon.Back.Image = GlobalCommon.ResizeImage(this.ImageButton, this.kgMain.Width, this.kgMain.Height);
            }
        }       

        // Special
        public event EventHandler ClickSpecial;
        private OperationData opData;

        public MiDaysButtonGroup(OperationData opData)
        {
            this.opData = opData;
            InitializeComponent();
            this.lblMain.Text = string.Empty;
            // Removing the same Button_Visible handler on disposal stops the OperationData event
            // from keeping a reference to this tile.
            this.Disposed += (s, e) => { if (this.opData != null) this.opData.VisibleGroup -= new OperationData.VisibleHandler(this.Button_Visible); };
            if (this.opData != null)
            {
                this.opData.VisibleGroup += new OperationData.VisibleHandler(this.Button_Visible);                
            }                
        }

        /// <summary>
        /// Without OperationData, opData stays null, the tile never reacts to group changes, and
        /// the label keeps its designer text.
        /// </summary>
        public MiDaysButtonGroup()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// A null Tag leaves Visible as it is. A Good_v3 is matched against its MenuGroupID list
        /// when CurrentSettings_v2.MenuTemplate is above zero, and by GroupID otherwise. A
        /// DictionaryGroups is shown when its ParentID equals the active id, and any other Tag
        /// hides the tile. For example, with MenuTemplate 0, a good with GroupID 5 is visible only
        /// while activeGroupId is 5.
        /// </summary>
        private void Button_Visible(int activeGroupId, bool isFavorite)
        {
            if (this.Tag == null)
                return;

            if (this.Tag is Good_v3)
            {
                var good = (Good_v3)this.Tag;

                this.Visible = CurrentSettings_v2.MenuTemplate > 0 ? good.MenuGroupID.Any(m => m == activeGroupId) : good.GroupID == activeGroupId;
            }
            else if (this.Tag is DictionaryGroups)
            {
                var group = (DictionaryGroups)this.Tag;
                this.Visible = group.ParentID == activeGroupId;
            }
            else
            {
                this.Visible = false;
            }
        }

        private void MiDaysButton_Load(object sender, EventArgs e)
        {
            mainColorTemp = this.BackColorMain;
            this.kgMain.StateCommon.Back.Color1 = mainColorTemp;
            this.kgMain.StateCommon.Back.Color2 = mainColorTemp;
        }

        /// <summary>
        /// The label, panel, group and the tile itself all send Click here, so a ClickSpecial
        /// handler that reads sender.Tag gets the tile's data whichever part was clicked.
        /// </summary>
        private void btnMiDays_Click(object sender, EventArgs e)
        {
            ((Control)sender).Tag = this.Tag;
            ClickSpecial?.Invoke(sender, e);
        }

        public void DisposeAll()
        {
            if (this.opData != null)
                this.opData.VisibleGroup -= new OperationData.VisibleHandler(this.Button_Visible);
            // Disposing a child removes it from Controls, so the count drops on each pass and the
            // loop ends once every child is gone.
            while (this.Controls.Count > 0)
                this.Controls[0].Dispose();
            this.Controls.Clear();
        }
        
        /// <summary>
        /// The border turns orange while the pointer moves over the label, panel or group, and
        /// turns gray again when it leaves any of them.
        /// </summary>
        private void kgbMain_MouseMove(object sender, MouseEventArgs e)
        {
            this.kgMain.StateCommon.Border.Color1 = Color.DarkOrange;
        }

        private void kgbMain_MouseLeave(object sender, EventArgs e)
        {
            this.kgMain.StateCommon.Border.Color1 = Color.DimGray;
        }
    }
}
