/*
 * Runs a customer-facing display form that shows the current sale, its totals, change, weight and
 * a payment QR code next to rotating advertising, or a board of kitchen orders, depending on the
 * configured monitor type. The constructor subscribes to the operation's events and the binding
 * source, and then builds exactly one layout through the four Create*Design methods, each of which
 * returns early unless the monitor type matches. Two background loops then drive the screen.
 * AdvertisingStart cycles the configured advertising items every few seconds, and CheckIdleMode
 * polls twice a second to switch between the sale grid (tlpMain) and the full-screen player
 * (vspAdvertising). The tMain timer refreshes the order boards and, when no advertising is
 * configured, shows random pictures or videos from the media folder.
 */
using LormeVan.Modules.FrontOffice.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using AForge.Video.DirectShow;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.Resources;

namespace LormeVan.Modules.FrontOffice
{
    public partial class FDisplayClient : Form
    {
        /// <summary>
        /// Builds the live display for a sale. The binding source and the operation events are only
        /// wired when the display is not an order board. Advertising is loaded for the operation's
        /// object before the form is laid out, so Constructor and AdvertisingStart already see the
        /// final advertising list.
        /// </summary>
        public FDisplayClient(OperationData opData, BindingSource bsCurrentOperation)
        {
            this.opData = opData;

            // In order-monitoring mode this subscription is skipped and the bsCurrentOperation
            // field stays unset, because that layout has no sale grid.
            if (CurrentSettings_v2.MonitorType != (int)EDisplayClient.OrdersMonitoring)
            {
                this.bsCurrentOperation = bsCurrentOperation;
                // Every change of the current sale line closes any playing video and brings the
                // sale grid back, through bsCurrentOperation_CurrentItemChanged.
                this.bsCurrentOperation.CurrentItemChanged += bsCurrentOperation_CurrentItemChanged;
            }            

            // The list is read from TeltaRexData.Advertisings right after GetAllActive is called
            // for this object. isAdvertising then decides whether AdvertisingStart or Marketing
            // feeds the advertising area.
            Advertising.GetAllActive(opData.Object.ID);
            advertisings = TeltaRexData.Advertisings.ToList();            
            isAdvertising = advertisings.Any();            

            // The media folder path is kept here. Marketing appends file names to it by plain
            // concatenation when it looks for "small_" variants, so the path is expected to end
            // with a separator.
            pathMedia = Paths.GetPathMedia;
            // InitializeComponent must run before Constructor, because the design methods and the
            // event handlers use the designer controls tMain, vspAdvertising, pSpecial and pbQR.
            InitializeComponent();
            Constructor();

            AdvertisingStart();            
        }    

        /// <summary>
        /// Preview constructor. It uses an empty operation and a fresh binding source, reads
        /// whatever advertising is already in TeltaRexData.Advertisings without reloading it, and
        /// sets isPreviewMode. That flag turns off the idle loop and lets clicks switch between the
        /// grid and the advertising view.
        /// </summary>
        public FDisplayClient()
        {
            isPreviewMode = true;
            opData = new OperationData();
            bsCurrentOperation = new BindingSource();
            advertisings = TeltaRexData.Advertisings.ToList();            
            isAdvertising = advertisings.Any();                    

            InitializeComponent();
            Constructor();

            AdvertisingStart();
        }

        /// <summary>
        /// Index of the file that Marketing last picked at random from the media folder.
        /// </summary>
        int CurrentMedia { get; set; }
        object lockMarketing = new object();
        readonly Random rnd = new Random();        
        /// <summary>
        /// The grid is created with the form. This lets each design method measure the configured
        /// font against it through GetSizeFontPixel before PreparingDataGridOperations configures
        /// and binds it.
        /// </summary>
        DataGridView dgvCurrentOperation = new DataGridView();
        OperationData opData;
        BindingSource bsCurrentOperation;
        /// <summary>
        /// Total, change and weight labels are shared fields. Whichever design runs styles and
        /// places them, and the OpData_Change* handlers later write into them.
        /// </summary>
        Label lblTotal = new Label();
        Label lblRest = new Label();
        Label lblWeight = new Label();

        List<Advertising> advertisings;
        bool isPreviewMode;
        bool isAdvertising;

        /// <summary>
        /// These default labels are replaced in CreateImageAdvertising. AdvertisingStart then moves
        /// them between the picture box and the video player to overlay the text and price of each
        /// item.
        /// </summary>
        Label lblText = new Label();
        Label lblPrice = new Label();        

        string pathMedia;        

        /// <summary>
        /// Root layout of the chosen design. Its Visible flag is what CheckIdleMode, Marketing and
        /// the click handlers toggle against vspAdvertising.
        /// </summary>
        TableLayoutPanel tlpMain;
        FlowLayoutPanel flpOrderWait;
        FlowLayoutPanel flpOrderFinish;
        PictureBox pbAdvertising;
        Panel pAdvertising;
        ContextMenuStrip cmsOperations;

        /// <summary>
        /// Managed layout of the Win32 LASTINPUTINFO structure. cbSize must be set to the structure
        /// size before the call, and dwTime receives the system tick count at the last keyboard or
        /// mouse input.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct LASTINPUTINFO
        {
            public uint cbSize;
            public int dwTime;
        }

        /// <summary>
        /// Win32 call that fills LASTINPUTINFO. Marketing and CheckIdleMode use it in restaurant
        /// mode to detect a minute without input.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds WS_EX_COMPOSITED, which has Windows paint the form and all its child
                // controls double-buffered. This reduces flicker when the layouts and the video
                // player swap visibility.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Shows the QR panel while the operation supplies a special image and hides it when the
        /// image is null. The work is marshalled through Invoke when the event arrives off the UI
        /// thread, because the controls can only be touched on their own thread.
        /// </summary>
        private void OpData_ChangeSpecialImage(object sender, OperationEventArgs e)
        {
            Action act = delegate ()
            {
                pSpecial.Visible = e.SpecialImage != null;
                pbQR.Image = e.SpecialImage;
            };

            if (pSpecial.InvokeRequired)
                pSpecial.Invoke(act);
            else
                act();
        }

        /// <summary>
        /// Wires the operation events, then lets every design method run. Only the one matching
        /// MonitorType builds tlpMain. After that it starts the timer and, for the sale layouts,
        /// sets up the grid columns, binds the grid and restores the saved column visibility. The
        /// order matters: the columns must exist before the DataSource is set and before
        /// Deserializing looks them up by name.
        /// </summary>
        void Constructor()
        {
            if (CurrentSettings_v2.MonitorType != (int)EDisplayClient.OrdersMonitoring)
            {
                opData.ChangeRestSum += OpData_ChangeRestSum;
                opData.ChangeTotalSum += OpData_ChangeTotalSum;
                opData.ChangeSpecialImage += OpData_ChangeSpecialImage;

                // The weight event is only subscribed when weight refresh is on. The design
                // methods use the same setting to decide whether the weight labels are placed at
                // all.
                if (CurrentSettings_v2.IsRefreshWeight)
                {
                    opData.ChangeWeightDisplay += OpData_ChangeWeightDisplay;
                }
            }

            CreateStandartDesign();
            CreateTwoColumnDesign();
            CreateSimpleDesign();
            CreateOrdersMonitoringDesign();

            tMain.Enabled = true;

            // Shows the operation's current total straight away instead of the "0.00" placeholder
            // that the design methods set.
            lblTotal.Text = string.Format("{0:0.00}", opData.TotalSum);

            if (CurrentSettings_v2.MonitorType != (int)EDisplayClient.OrdersMonitoring)
            {
                dgvCurrentOperation.AutoGenerateColumns = false;

                PreparingDataGridOperations();
                
                dgvCurrentOperation.DataSource = bsCurrentOperation;

                Deserializing();
            }
        }

        /// <summary>
        /// Builds the order board: one column for orders still being prepared and one for finished
        /// ones. The background image of tlpMain, chosen later by Marketing, shows through both
        /// transparent flow panels.
        /// </summary>
        void CreateOrdersMonitoringDesign()
        {
            if (CurrentSettings_v2.MonitorType != (int)EDisplayClient.OrdersMonitoring) { return; }

            // RefreshOrdersTimeout is in minutes, and zero falls back to one minute. For example,
            // a setting of 3 gives 3 × 60000 = 180000 ms between refreshes.
            tMain.Interval = CurrentSettings_v2.RefreshOrdersTimeout == 0 ? 60000 : CurrentSettings_v2.RefreshOrdersTimeout * 60000; // Минуты

            tlpMain = new TableLayoutPanel();
            tlpMain.BackColor = Color.FromArgb(64, 64, 64);
            tlpMain.ColumnCount = 2;
            // MonitorGridSize is a percentage of the width for the second column. With 40, the
            // waiting column takes 60% and the finished column 40%.
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 - CurrentSettings_v2.MonitorGridSize));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, CurrentSettings_v2.MonitorGridSize));
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 1;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.BackgroundImageLayout = GetImageLayout();

            flpOrderWait = new FlowLayoutPanel() { Dock = DockStyle.Fill, BackColor = Color.Transparent, Margin = new Padding(0) };
            // Finished orders flow right to left, so they fill from the right edge of the screen.
            flpOrderFinish = new FlowLayoutPanel() { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill, BackColor = Color.Transparent, Margin = new Padding(0) };

            Controls.Add(tlpMain);
            tlpMain.Controls.Add(flpOrderWait, 0, 0);
            tlpMain.Controls.Add(flpOrderFinish, 1, 0);
        }

        /// <summary>
        /// Builds the layout without advertising: a strip of large total, change and optional
        /// weight figures above the sale grid. It never calls CreateImageAdvertising, so
        /// pbAdvertising stays null here.
        /// </summary>
        void CreateSimpleDesign()
        {
            if (CurrentSettings_v2.MonitorType != (int)EDisplayClient.WithoutMarketing) { return; }

            Font font = ConvertString.GetFont(CurrentSettings_v2.MonitorGridFont);
            int heightFont = GlobalCommon.GetSizeFontPixel(dgvCurrentOperation, font);

            tlpMain = new TableLayoutPanel();
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            // The info strip is fixed at 40 pixels plus the measured font height. A 20-pixel font
            // gives a 60-pixel strip, and the grid fills the rest.
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40 + heightFont));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            FlowLayoutPanel flpMain = new FlowLayoutPanel();
            flpMain.Dock = DockStyle.Fill;
            flpMain.Margin = new Padding(0);
            flpMain.BackColor = Color.FromArgb(64, 64, 64);

            Label lblTotalInfo = CreateLabelTotaInfo();
            // Captions and values in this layout are 20 points larger than the grid font. For a 12
            // pt grid font both are 32 pt, with the values in bold.
            lblTotalInfo.Font = new Font(font.FontFamily, font.Size + 20);

            lblTotal.AutoSize = true;
            lblTotal.Dock = DockStyle.Fill;
            lblTotal.Font = font;
            lblTotal.Font = new Font(font.FontFamily, font.Size + 20, FontStyle.Bold);
            lblTotal.ForeColor = Color.White;
            lblTotal.Margin = new Padding(0);
            lblTotal.Name = "lblTotal";
            lblTotal.Text = string.Format("{0:F2}", 0);
            lblTotal.TextAlign = ContentAlignment.MiddleRight;

            Label lblRestLabel = CreateLabelRestInfo();
            lblRestLabel.Font = new Font(font.FontFamily, font.Size + 20);

            lblRest.AutoSize = true;
            lblRest.BackColor = Color.Transparent;
            lblRest.Dock = DockStyle.Fill;
            lblRest.Font = new Font(font.FontFamily, font.Size + 20, FontStyle.Bold);
            lblRest.ForeColor = Color.White;
            lblRest.Margin = new Padding(0);
            lblRest.Name = "lblRest";
            lblRest.Text = string.Format("{0:F2}", 0);
            lblRest.TextAlign = ContentAlignment.MiddleRight;

            Label lblWeightInfo = CreateLabelWeightInfo();
            lblWeightInfo.Font = new Font(font.FontFamily, font.Size + 20);

            lblWeight.AutoSize = true;
            lblWeight.BackColor = Color.Transparent;
            lblWeight.Dock = DockStyle.Fill;
            lblWeight.Font = new Font(font.FontFamily, font.Size + 20, FontStyle.Bold);
            lblWeight.ForeColor = Color.White;
            lblWeight.Margin = new Padding(0);
            lblWeight.Name = "lblWeight";
            lblWeight.Text = string.Format("{0:F3}", 0);
            lblWeight.TextAlign = ContentAlignment.MiddleRight;

            Controls.Add(tlpMain);
            tlpMain.Controls.Add(flpMain, 0, 0);
            tlpMain.Controls.Add(dgvCurrentOperation, 0, 1);
            flpMain.Controls.Add(lblTotalInfo);
            flpMain.Controls.Add(lblTotal);
            flpMain.Controls.Add(lblRestLabel);
            flpMain.Controls.Add(lblRest);

            // The weight pair is only added when weight refresh is on, which matches the event
            // subscription in Constructor.
            if (CurrentSettings_v2.IsRefreshWeight)
            {
                flpMain.Controls.Add(lblWeightInfo);
                flpMain.Controls.Add(lblWeight);
            }
        }

        /// <summary>
        /// Creates the picture panel used by the standard and two-column layouts, with the text and
        /// price labels floating over the picture.
        /// </summary>
        void CreateImageAdvertising()
        {
            pAdvertising = new Panel()
            {
                Name = "pAdvertising",
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
                Padding = new Padding(0),
                BackColor = Color.FromArgb(24, 24, 24)
            };

            lblText = new Label()
            {
                AutoSize = true,
                Name = "lblText",                               
                Location = new Point(10,10),
                Anchor = AnchorStyles.Top | AnchorStyles.Left,
                TextAlign = ContentAlignment.BottomCenter,                
                Font = new Font("Century Gothic", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204))),
                ForeColor = Color.White,
                Visible = true
            };
            
            lblPrice = new Label()
            {
                AutoSize = true,
                Name = "lblPrice",
                Location = new Point(40, 10),
                Anchor = AnchorStyles.Top | AnchorStyles.Left,
                TextAlign = ContentAlignment.BottomCenter,
                Font = new Font("Century Gothic", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204))),
                ForeColor = Color.White,
                Visible = true
            };


            pbAdvertising = new PictureBox
            {
                SizeMode = (PictureBoxSizeMode)CurrentSettings_v2.MonitorImageSize,
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
                Name = "pbAdvertising"
            };

            pAdvertising.Controls.Add(pbAdvertising);
            pAdvertising.Controls.Add(lblText);
            pAdvertising.Controls.Add(lblPrice);

            // Re-parenting the labels onto the picture box makes their semi-transparent
            // backgrounds blend with the picture rather than with the panel. AdvertisingStart may
            // later move them onto vspAdvertising.
            lblText.Parent = pbAdvertising;
            // The alpha of 140 out of 255 leaves the caption backgrounds about 55% opaque.
            lblText.BackColor = Color.FromArgb(140, 255, 140, 0);

            lblPrice.Parent = pbAdvertising;
            lblPrice.BackColor = Color.FromArgb(140, 178, 34, 34);

            pbAdvertising.Click += PbAdvertising_Click;
        }

        /// <summary>
        /// Each call builds a new caption label, so each design can set its own font on it without
        /// affecting the others.
        /// </summary>
        Label CreateLabelTotaInfo()
        {
            return new Label()
            {
                AutoSize = true,
                BackColor = Color.Transparent,
                Dock = DockStyle.Fill,
                Font = new Font("Century Gothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204))),
                ForeColor = Color.DarkOrange,
                Location = new Point(0, 0),
                Margin = new Padding(0),
                Name = "lblTotalInfo",
                Size = new Size(196, 16),
                TabIndex = 0,
                Text = Lang.Итого.ToUpper(),
                TextAlign = ContentAlignment.MiddleRight
            };
        }
        Label CreateLabelRestInfo()
        {
            return new Label()
            {
                AutoSize = true,
                Dock = DockStyle.Fill,
                Font = new Font("Century Gothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204))),
                ForeColor = Color.DarkOrange,
                Margin = new Padding(3, 0, 0, 0),
                Name = "lblRestInfo",
                Text = Lang.Сдача.ToUpper(),
                TextAlign = ContentAlignment.MiddleRight
            };
        }
        Label CreateLabelWeightInfo()
        {
            return new Label()
            {
                AutoSize = true,
                Dock = DockStyle.Fill,
                Font = new Font("Century Gothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204))),
                ForeColor = Color.DarkOrange,
                Margin = new Padding(3, 0, 0, 0),
                Name = "lblWeightInfo",
                Text = Lang.ВЕС,
                TextAlign = ContentAlignment.MiddleRight
            };
        }       

        /// <summary>
        /// Builds the standard layout. The top 30% holds the advertising picture (75% of the width)
        /// beside a column of total, change and optional weight. The bottom 70% holds the sale
        /// grid.
        /// </summary>
        void CreateStandartDesign()
        {
            if (CurrentSettings_v2.MonitorType != (int)EDisplayClient.Standard) { return; }

            Font font = ConvertString.GetFont(CurrentSettings_v2.MonitorGridFont);
            int heightFont = GlobalCommon.GetSizeFontPixel(dgvCurrentOperation, font);

            tlpMain = new TableLayoutPanel();
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 70F));

            TableLayoutPanel tlpTopInfo = new TableLayoutPanel();
            tlpTopInfo.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tlpTopInfo.ColumnCount = 2;
            tlpTopInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75F));
            tlpTopInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpTopInfo.Dock = DockStyle.Fill;
            tlpTopInfo.Margin = new Padding(0);
            tlpTopInfo.Name = "tlpTopInfo";
            tlpTopInfo.RowCount = 1;
            tlpTopInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            TableLayoutPanel tlpInfoTotal = new TableLayoutPanel();
            tlpInfoTotal.BackColor = Color.FromArgb(64, 64, 64);
            tlpInfoTotal.ColumnCount = 1;
            tlpInfoTotal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpInfoTotal.Dock = DockStyle.Fill;
            tlpInfoTotal.Margin = new Padding(0);
            tlpInfoTotal.Name = "tlpInfoTotal";
            tlpInfoTotal.RowCount = 5;

            // With weight on, two extra caption/value row sizes are added, making 7 rows. All
            // pairs share the same sizes, so it does not matter where the extra pair sits in the
            // style list.
            if (CurrentSettings_v2.IsRefreshWeight)
            {
                tlpInfoTotal.RowCount = 7;
                tlpInfoTotal.RowStyles.Add(new RowStyle(SizeType.Absolute, heightFont + 5));
                tlpInfoTotal.RowStyles.Add(new RowStyle(SizeType.Absolute, 15 + heightFont));
            }

            // Caption rows are the font height plus 5 and value rows are 15 plus the font height;
            // the last row takes what is left. A 20-pixel font gives rows of 25, 35, 25, 35 and
            // the remainder.
            tlpInfoTotal.RowStyles.Add(new RowStyle(SizeType.Absolute, heightFont + 5));
            tlpInfoTotal.RowStyles.Add(new RowStyle(SizeType.Absolute, 15 + heightFont));
            tlpInfoTotal.RowStyles.Add(new RowStyle(SizeType.Absolute, heightFont + 5));
            tlpInfoTotal.RowStyles.Add(new RowStyle(SizeType.Absolute, 15 + heightFont));
            tlpInfoTotal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));            

            Label lblTotalInfo = CreateLabelTotaInfo();
            // Captions keep the grid font size up to 20 points and are 10 points smaller above
            // that. A 24 pt grid font gives 14 pt captions.
            lblTotalInfo.Font = new Font(font.FontFamily, font.Size <= 20 ? font.Size : font.Size - 10);

            lblTotal.AutoSize = true;
            lblTotal.Dock = DockStyle.Fill;
            // Values in this layout are 10 points larger than the grid font, in bold.
            lblTotal.Font = new Font(font.FontFamily, font.Size + 10, FontStyle.Bold);
            lblTotal.ForeColor = Color.White;
            lblTotal.Margin = new Padding(0);
            lblTotal.Name = "lblTotal";
            lblTotal.Text = string.Format("{0:F2}", 0);
            lblTotal.TextAlign = ContentAlignment.MiddleRight;

            Label lblRestLabel = CreateLabelRestInfo();
            lblRestLabel.Font = new Font(font.FontFamily, font.Size <= 20 ? font.Size : font.Size - 10);

            lblRest.AutoSize = true;
            lblRest.BackColor = Color.Transparent;
            lblRest.Dock = DockStyle.Fill;
            lblRest.Font = new Font(font.FontFamily, font.Size + 10, FontStyle.Bold);
            lblRest.ForeColor = Color.White;
            lblRest.Margin = new Padding(0);
            lblRest.Name = "lblRest";
            lblRest.Text = string.Format("{0:F2}", 0);
            lblRest.TextAlign = ContentAlignment.MiddleRight;

            Label lblWeightInfo = CreateLabelWeightInfo();
            lblWeightInfo.Font = new Font(font.FontFamily, font.Size <= 20 ? font.Size : font.Size - 10);

            lblWeight.AutoSize = true;
            lblWeight.BackColor = Color.Transparent;
            lblWeight.Dock = DockStyle.Fill;
            lblWeight.Font = new Font(font.FontFamily, font.Size + 10, FontStyle.Bold);
            lblWeight.ForeColor = Color.White;
            lblWeight.Margin = new Padding(0);
            lblWeight.Name = "lblWeight";
            lblWeight.Text = string.Format("{0:F2}", 0);
            lblWeight.TextAlign = ContentAlignment.MiddleRight;

            CreateImageAdvertising();

            Controls.Add(tlpMain);
            tlpMain.Controls.Add(tlpTopInfo, 0, 0);
            tlpMain.Controls.Add(dgvCurrentOperation, 0, 1);
            tlpTopInfo.Controls.Add(pAdvertising, 0, 0);
            tlpTopInfo.Controls.Add(tlpInfoTotal, 1, 0);

            tlpInfoTotal.Controls.Add(lblTotalInfo, 0, 0);
            tlpInfoTotal.Controls.Add(lblTotal, 0, 1);
            tlpInfoTotal.Controls.Add(lblRestLabel, 0, 2);
            tlpInfoTotal.Controls.Add(lblRest, 0, 3);

            // The weight labels take rows 4 and 5, below total and change, and only when weight
            // refresh is on.
            if (CurrentSettings_v2.IsRefreshWeight)
            {
                tlpInfoTotal.Controls.Add(lblWeightInfo, 0, 4);
                tlpInfoTotal.Controls.Add(lblWeight, 0, 5);
            }           
        }

        /// <summary>
        /// Builds the two-column layout. The left column shows the advertising picture over both
        /// rows. The right column has a fixed strip of figures above the sale grid, and its width
        /// is set by MonitorGridSize.
        /// </summary>
        void CreateTwoColumnDesign()
        {
            if (CurrentSettings_v2.MonitorType != (int)EDisplayClient.TwoColumns) { return; }

            Font font = ConvertString.GetFont(CurrentSettings_v2.MonitorGridFont);
            int heightFont = GlobalCommon.GetSizeFontPixel(dgvCurrentOperation, font);

            tlpMain = new TableLayoutPanel();
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 - CurrentSettings_v2.MonitorGridSize));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, CurrentSettings_v2.MonitorGridSize));
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            // The figures strip is a fixed 132 pixels high, whatever the font size.
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 132));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            TableLayoutPanel tlpInfoTotal = new TableLayoutPanel();
            tlpInfoTotal.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tlpInfoTotal.BackColor = Color.FromArgb(64, 64, 64);

            // With weight on, the strip has three columns (weight 30%, total 35%, change 35%);
            // without it, total and change split the width evenly.
            if (CurrentSettings_v2.IsRefreshWeight)
            {
                tlpInfoTotal.ColumnCount = 3;
                tlpInfoTotal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
                tlpInfoTotal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
                tlpInfoTotal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            }
            else
            {
                tlpInfoTotal.ColumnCount = 2;
                tlpInfoTotal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                tlpInfoTotal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            }

            tlpInfoTotal.Dock = DockStyle.Fill;
            tlpInfoTotal.Margin = new Padding(0);
            tlpInfoTotal.Padding = new Padding(0, 0, 0, 0);
            tlpInfoTotal.Name = "tlpInfoTotal";
            tlpInfoTotal.RowCount = 2;
            // The caption row is exactly the font height, and the value row takes the rest of the
            // 132-pixel strip.
            tlpInfoTotal.RowStyles.Add(new RowStyle(SizeType.Absolute, heightFont));
            tlpInfoTotal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            Label lblTotalInfo = CreateLabelTotaInfo();
            // Captions here are 5 points below the grid font and values are 15 points above it. A
            // 12 pt font gives 7 pt captions and 27 pt values.
            lblTotalInfo.Font = new Font(font.FontFamily, font.Size - 5);

            lblTotal.AutoSize = true;
            lblTotal.Dock = DockStyle.Fill;
            lblTotal.Font = new Font(font.FontFamily, font.Size + 15, FontStyle.Bold);
            lblTotal.ForeColor = Color.White;
            lblTotal.Margin = new Padding(0);
            lblTotal.Name = "lblTotal";
            lblTotal.Text = string.Format("{0:F2}", 0);
            lblTotal.TextAlign = ContentAlignment.MiddleRight;

            Label lblRestLabel = CreateLabelRestInfo();
            lblRestLabel.Font = new Font(font.FontFamily, font.Size - 5);

            lblRest.AutoSize = true;
            lblRest.BackColor = Color.Transparent;
            lblRest.Dock = DockStyle.Fill;
            lblRest.Font = new Font(font.FontFamily, font.Size + 15, FontStyle.Bold);
            lblRest.ForeColor = Color.White;
            lblRest.Margin = new Padding(0);
            lblRest.Name = "lblRest";
            lblRest.Text = string.Format("{0:F2}", 0);
            lblRest.TextAlign = ContentAlignment.MiddleRight;

            Label lblWeightInfo = CreateLabelWeightInfo();
            lblWeightInfo.Font = new Font(font.FontFamily, font.Size - 5);
            lblWeight.AutoSize = true;
            lblWeight.BackColor = Color.Transparent;
            lblWeight.Dock = DockStyle.Fill;
            lblWeight.Font = new Font(font.FontFamily, font.Size + 15, FontStyle.Bold);
            lblWeight.ForeColor = Color.White;
            lblWeight.Margin = new Padding(0);
            lblWeight.Name = "lblRest";
            lblWeight.Text = string.Format("{0:F2}", 0);
            lblWeight.TextAlign = ContentAlignment.MiddleRight;

            CreateImageAdvertising();

            Controls.Add(tlpMain);
            tlpMain.Controls.Add(pAdvertising, 0, 0);
            // Spanning both rows lets the advertising picture run the full height beside the
            // figures and the grid.
            tlpMain.SetRowSpan(pAdvertising, 2);
            tlpMain.Controls.Add(tlpInfoTotal, 1, 0);

            if (CurrentSettings_v2.IsRefreshWeight)
            {
                tlpInfoTotal.Controls.Add(lblWeightInfo, 0, 0);
                tlpInfoTotal.Controls.Add(lblWeight, 0, 1);
                tlpInfoTotal.Controls.Add(lblTotalInfo, 1, 0);
                tlpInfoTotal.Controls.Add(lblTotal, 1, 1);
                tlpInfoTotal.Controls.Add(lblRestLabel, 2, 0);
                tlpInfoTotal.Controls.Add(lblRest, 2, 1);
            }
            else
            {
                tlpInfoTotal.Controls.Add(lblTotalInfo, 0, 0);
                tlpInfoTotal.Controls.Add(lblTotal, 0, 1);
                tlpInfoTotal.Controls.Add(lblRestLabel, 1, 0);
                tlpInfoTotal.Controls.Add(lblRest, 1, 1);
            }


            tlpMain.Controls.Add(dgvCurrentOperation, 1, 1);
        }

        /// <summary>
        /// Writes the change amount with two decimals, for example 12.5 becomes "12.50".
        /// </summary>
        void OpData_ChangeRestSum(object sender, OperationEventArgs e)
        {
            lblRest.Text = string.Format("{0:0.00}", e.Sum);
        }

        void OpData_ChangeTotalSum(object sender, OperationEventArgs e)
        {
            lblTotal.Text = string.Format("{0:0.00}", e.Sum);
        }        

        /// <summary>
        /// Weight is shown with three decimals, for example 0.25 becomes "0.250".
        /// </summary>
        void OpData_ChangeWeightDisplay(object sender, OperationEventArgs e)
        {
            lblWeight.Text = string.Format("{0:F3}", e.Sum);
        }

        /// <summary>
        /// Any change of the current sale line, including the first one after idle, stops a playing
        /// video and shows the sale grid again.
        /// </summary>
        private void bsCurrentOperation_CurrentItemChanged(object sender, EventArgs e)
        {
            CloseCurrentVideoSource();
        }        

        /// <summary>
        /// Saves the name and visibility of each grid column under the form's Name, so the
        /// customer-facing column choice is restored by Deserializing the next time. A failure is
        /// logged and does not interrupt the display.
        /// </summary>
        void Serializing()
        {
            try
            {
                SerializationData sd = new SerializationData();

                sd.FormDisplayClient = new BusinesLogic.FormDisplayClient
                {
                    GridHeaderMenu = new List<DictMenu>()
                };

                foreach (DataGridViewColumn column in dgvCurrentOperation.Columns)
                {
                    sd.FormDisplayClient.GridHeaderMenu.Add(new DictMenu()
                    {
                        Name = column.Name,
                        Checked = column.Visible
                    });
                }

                Serializing_v2.SaveCommon(Name, sd);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FDisplayClient.Serializing]", ELogStatus.Critical, false, true);
            }
        }

        /// <summary>
        /// Restores the saved column visibility. It runs only after PreparingDataGridOperations,
        /// because it looks columns up by name; saved names with no matching column are skipped.
        /// When nothing was saved, the grid keeps the defaults from PreparingDataGridOperations.
        /// </summary>
        void Deserializing()
        {
            try
            {
                if (!Serializing_v2.LoadCommon(Name, out SerializationData sd)) { return; }

                foreach (DictMenu menu in sd.FormDisplayClient.GridHeaderMenu)
                {
                    if (dgvCurrentOperation.Columns[menu.Name] != null)
                    {
                        dgvCurrentOperation.Columns[menu.Name].Visible = menu.Checked;

                        // The two wrapping columns need taller rows. If either is shown and rows
                        // are under 38 pixels, the grid switches to borderless 38-pixel rows.
                        if (menu.Name.Equals("TotalSpecial")|| menu.Name.Equals("NameWithNote"))
                        {
                            if (dgvCurrentOperation.Columns[menu.Name].Visible && dgvCurrentOperation.RowTemplate.Height < 38)
                            {
                                dgvCurrentOperation.CellBorderStyle = DataGridViewCellBorderStyle.None;
                                dgvCurrentOperation.RowTemplate.Height = 38;
                            }                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FDisplayClient.Deserializing]", ELogStatus.Critical, false, true);
            }
        }

        /// <summary>
        /// The menu item is named after the column, so the Opening and ItemClicked handlers can
        /// find the column from the item and the item from the column.
        /// </summary>
        void AddItemContextMenu(string colName, string text)
        {
            cmsOperations.Items.Add(colName).Name = colName;
            cmsOperations.Items[colName].Text = text;
        }

        /// <summary>
        /// Configures the read-only sale grid and its columns, and builds the header context menu
        /// that lets the user show or hide columns. Every column gets a matching menu item through
        /// AddItemContextMenu. Fonts and heights come from the MonitorGridFont setting.
        /// </summary>
        void PreparingDataGridOperations()
        {
            int heightFont = GlobalCommon.GetSizeFontPixel(dgvCurrentOperation, ConvertString.GetFont(CurrentSettings_v2.MonitorGridFont));

            dgvCurrentOperation.Name = "dgvOperation";
            dgvCurrentOperation.AllowUserToAddRows = false;
            dgvCurrentOperation.AllowUserToDeleteRows = false;
            dgvCurrentOperation.AllowUserToResizeColumns = false;
            dgvCurrentOperation.AllowUserToResizeRows = false;
            dgvCurrentOperation.BorderStyle = BorderStyle.None;            
            dgvCurrentOperation.RowHeadersWidth = 28;
            dgvCurrentOperation.ReadOnly = true;
            dgvCurrentOperation.Dock = DockStyle.Fill;
            dgvCurrentOperation.RowHeadersVisible = false;
            dgvCurrentOperation.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCurrentOperation.ScrollBars = ScrollBars.Vertical;
            dgvCurrentOperation.DefaultCellStyle.SelectionBackColor = Color.BurlyWood;
            dgvCurrentOperation.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvCurrentOperation.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCurrentOperation.ColumnHeadersDefaultCellStyle.Font = ConvertString.GetFont(CurrentSettings_v2.MonitorGridFont);
            dgvCurrentOperation.DefaultCellStyle.Font = dgvCurrentOperation.ColumnHeadersDefaultCellStyle.Font;
            // Header and row heights are the font height plus 14 pixels, so a 20-pixel font gives
            // 34-pixel rows.
            dgvCurrentOperation.ColumnHeadersHeight = 14 + heightFont;
            dgvCurrentOperation.RowTemplate.Height = 14 + heightFont;            
            dgvCurrentOperation.BackgroundColor = Color.FromArgb(64, 64, 64);
            dgvCurrentOperation.Margin = new Padding(1);

            cmsOperations = new ContextMenuStrip();
            cmsOperations.Opening += cmsVisibleColumnDataGridView_Opening;
            cmsOperations.ItemClicked += CmsOperations_ItemClicked;
            dgvCurrentOperation.ColumnHeaderMouseClick += dgvOperation_ColumnHeaderMouseClick;
            // Handling DataError with an empty body stops the DataGridView from showing its
            // default error dialog when a bound value cannot be displayed.
            dgvCurrentOperation.DataError += DgvCurrentOperation_DataError;

            DataGridViewTextBoxColumn CodeCol = new DataGridViewTextBoxColumn()
            {
                HeaderText = Lang.Code,
                Name = "Code",
                DataPropertyName = "Code",
                DisplayIndex = 1,
                Visible = false,
                Width = 70
            };
            AddItemContextMenu("Code", Lang.Code);

            DataGridViewTextBoxColumn DisplayNameCol = new DataGridViewTextBoxColumn()
            {
                HeaderText = Lang.DisplayName,
                Name = "DisplayName",
                DataPropertyName = "DisplayName",
                DisplayIndex = 2,
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            };
            AddItemContextMenu("DisplayName", Lang.DisplayName);

            // A second name column that wraps its text in a smaller font. It is hidden by default
            // and can be switched on instead of DisplayName.
            DataGridViewTextBoxColumn NameWIthNoteCol = new DataGridViewTextBoxColumn()
            {
                HeaderText = Lang.DisplayName,
                Name = "NameWithNote",
                DataPropertyName = "NameWithNote",
                DisplayIndex = 3,
                Visible = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            };

            NameWIthNoteCol.DefaultCellStyle.Font = new Font("Century Gothic", 8.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            NameWIthNoteCol.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            NameWIthNoteCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            AddItemContextMenu("NameWithNote", Lang.НаименованиеСПримечанием);

            DataGridViewTextBoxColumn QuantityCol = new DataGridViewTextBoxColumn()
            {
                HeaderText = Lang.КолВо,
                Name = "Quantity",
                DataPropertyName = "Quantity",
                DisplayIndex = 4,
                Width = 60,
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells
            };
            // Quantity uses three decimals. A null NullValue leaves an empty cell blank instead of
            // showing placeholder text.
            QuantityCol.DefaultCellStyle.Format = "N3";
            QuantityCol.DefaultCellStyle.NullValue = null;
            QuantityCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            AddItemContextMenu("Quantity", Lang.КолВо);

            DataGridViewTextBoxColumn PriceOutCol = new DataGridViewTextBoxColumn()
            {
                HeaderText = Lang.Price,
                Name = "PriceOut",
                DataPropertyName = "PriceOut",
                DisplayIndex = 5,
                Width = 60,
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells
            };
            PriceOutCol.DefaultCellStyle.Format = "N2";
            PriceOutCol.DefaultCellStyle.NullValue = null;
            PriceOutCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            AddItemContextMenu("PriceOut", Lang.Price);

            DataGridViewTextBoxColumn DiscountCol = new DataGridViewTextBoxColumn()
            {
                HeaderText = Lang.Discount,
                Name = "Discount",
                DataPropertyName = "Discount",
                DisplayIndex = 6,
                Width = 60,
                Visible = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells
            };
            DiscountCol.DefaultCellStyle.Format = "N2";
            DiscountCol.DefaultCellStyle.NullValue = null;

            AddItemContextMenu("Discount", Lang.Discount);

            DataGridViewTextBoxColumn GoodTotalCol = new DataGridViewTextBoxColumn()
            {
                HeaderText = Lang.СтТь,
                Name = "GoodTotal",
                DataPropertyName = "GoodTotal",
                Width = 60,
                Visible = true,
                DisplayIndex = 7,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells
            };
            GoodTotalCol.DefaultCellStyle.Format = "N2";
            GoodTotalCol.DefaultCellStyle.NullValue = null;
            GoodTotalCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            AddItemContextMenu("GoodTotal", Lang.СтТь);

            // A wrapping total column that is hidden by default. Like NameWithNote, showing it
            // raises the row height to 38.
            DataGridViewTextBoxColumn TotalSpecialCol = new DataGridViewTextBoxColumn()
            {
                HeaderText = Lang.СтТь,
                Name = "TotalSpecial",
                DataPropertyName = "TotalSpecial",
                DisplayIndex = 8,                
                Width = 140,
                Visible = false
            };
            TotalSpecialCol.DefaultCellStyle.Font = new Font("Century Gothic", 8.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            TotalSpecialCol.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            TotalSpecialCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            AddItemContextMenu("TotalSpecial", Lang.СтТьСпец);

            // Columns are added in this order after their menu items exist. DataPropertyName binds
            // each one to the property of the same name on the items in bsCurrentOperation.
            dgvCurrentOperation.Columns.Add(CodeCol);
            dgvCurrentOperation.Columns.Add(DisplayNameCol);
            dgvCurrentOperation.Columns.Add(NameWIthNoteCol);
            dgvCurrentOperation.Columns.Add(QuantityCol);
            dgvCurrentOperation.Columns.Add(PriceOutCol);
            dgvCurrentOperation.Columns.Add(DiscountCol);
            dgvCurrentOperation.Columns.Add(GoodTotalCol);
            dgvCurrentOperation.Columns.Add(TotalSpecialCol);
        }

        /// <summary>
        /// Toggles the column named by the clicked menu item and saves the new state. For the two
        /// wrapping columns it also switches between borderless 38-pixel rows (when the column
        /// becomes visible while rows are under 38) and bordered rows as tall as the current
        /// header.
        /// </summary>
        private void CmsOperations_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            dgvCurrentOperation.Columns[e.ClickedItem.Name].Visible = !dgvCurrentOperation.Columns[e.ClickedItem.Name].Visible;

            if (e.ClickedItem.Name.Equals("TotalSpecial") || e.ClickedItem.Name.Equals("NameWithNote"))
            {
                if (dgvCurrentOperation.Columns[e.ClickedItem.Name].Visible && dgvCurrentOperation.RowTemplate.Height < 38)
                {
                    dgvCurrentOperation.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    dgvCurrentOperation.RowTemplate.Height = 38;
                }
                else
                {
                    dgvCurrentOperation.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                    dgvCurrentOperation.RowTemplate.Height = (dgvCurrentOperation.ColumnHeadersHeight);
                }
            }

            Serializing();
        }

        private void DgvCurrentOperation_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Before the menu opens, each item's check mark is synchronised with the visibility of its
        /// column.
        /// </summary>
        private void cmsVisibleColumnDataGridView_Opening(object sender, CancelEventArgs e)
        {
            foreach (ToolStripMenuItem visibleColumnMenuItem in cmsOperations.Items)
            {
                visibleColumnMenuItem.Checked = dgvCurrentOperation.Columns[visibleColumnMenuItem.Name].Visible;
            }
        }

        /// <summary>
        /// The column menu is only offered on a right-click of a column header, at the mouse
        /// position.
        /// </summary>
        private void dgvOperation_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                cmsOperations.Show(MousePosition);
        }

        /// <summary>
        /// Plays a video file through the AForge player. It does nothing while a video is already
        /// running, so only one source plays at a time, and errors are logged instead of thrown.
        /// </summary>
        void OpenVideoSource(string source)
        {
            try
            {
                if (vspAdvertising.IsRunning) { return; }

                AForge.Video.IVideoSource videoSource = new FileVideoSource(source);
                vspAdvertising.VideoSource = videoSource;
                vspAdvertising.Start();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Critical, false, true);
            }
        }

        /// <summary>
        /// Brings the sale grid back and stops any video. It first signals the player to stop and
        /// waits up to 30 × 100 ms = 3 s for it to finish, and forces Stop only if it is still
        /// running after that. The video source is cleared at the end, so a later call returns
        /// early at the null check.
        /// </summary>
        void CloseCurrentVideoSource()
        {
            tlpMain.Visible = true;
            vspAdvertising.Visible = false;
            if (vspAdvertising.VideoSource == null)
            {
                return;
            }
            vspAdvertising.SignalToStop();

            for (Int32 i = 0; i < 30; i++)
            {
                if (!vspAdvertising.IsRunning)
                {
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }

            if (vspAdvertising.IsRunning)
            {
                vspAdvertising.Stop();
            }

            // The timer is enabled again here, so Marketing keeps choosing media after a video
            // ends.
            tMain.Enabled = true;
            vspAdvertising.VideoSource = null;            
        }

        /// <summary>
        /// Turns the picture size mode setting into the matching background layout for the order
        /// board. AutoSize maps to Tile, and unknown values map to Stretch.
        /// </summary>
        private ImageLayout GetImageLayout()
        {
            switch ((PictureBoxSizeMode)CurrentSettings_v2.MonitorImageSize)
            {
                case PictureBoxSizeMode.Zoom:
                    return ImageLayout.Zoom;
                case PictureBoxSizeMode.CenterImage:
                    return ImageLayout.Center;
                case PictureBoxSizeMode.StretchImage:
                    return ImageLayout.Stretch;
                case PictureBoxSizeMode.Normal:
                    return ImageLayout.None;
                case PictureBoxSizeMode.AutoSize:
                    return ImageLayout.Tile;
                default: return ImageLayout.Stretch;
            }
        }

        /// <summary>
        /// Rotates through the configured advertising items forever. It stops only when there is no
        /// advertising or the form is disposed. Each image item inside its date and time window is
        /// shown for 5 s, with its text and price overlaid. Every other case waits 1 or 5 s, so
        /// each pass takes at least one second per advertising. When a pass ends, or an exception
        /// occurs, the method calls itself again without awaiting, which starts a new cycle from
        /// the first entry.
        /// </summary>
        async void AdvertisingStart()
        {
            try
            {
                if (!isAdvertising) { return; }
                if (IsDisposed) { return; }
                if (advertisings.Count == 0) { return; }

                foreach (Advertising advertising in advertisings)
                {
                    // Each await can resume after the form has closed, so disposal is checked
                    // again before any control is touched.
                    if (IsDisposed) { return; }

                    // Проверяем период возможности проигрывания баннера
                    if (!advertising.Items.Where(a => (a.StartDate.Equals(new DateTime(1900, 1, 1, 0, 0, 0)) && a.EndDate.Equals(new DateTime(1900, 1, 1, 23, 59, 59)))
                                           || (a.StartDate.Date <= DateTime.Now.Date && a.EndDate > DateTime.Now.Date && !a.EndDate.Equals(new DateTime(1900, 1, 1, 23, 59, 59))))
                                    .Any())
                    {
                        // An advertising is skipped when none of its items match the fixed
                        // start/end pair given above or a date range containing today. For
                        // example, a start two days ago and an end today at 10:00 passes, because
                        // the end is later than today's midnight.
                        await Task.Delay(1000);
                        continue;
                    }

                    foreach (AdvertisingItem item in advertising.Items)
                    {
                        if (IsDisposed) { return; }

                        // Only image items are displayed here. Any other data type is passed over
                        // after 5 s.
                        if (item.TypeData != (int)EAdData.Image)
                        {
                            await Task.Delay(5000);
                            continue;
                        }

                        if (item.IsEmptyData)
                        {
                            await Task.Delay(1000);
                            continue;
                        }

                        // Проверяем временной интервал, в котором доступно воспроизведение баннера
                        if (DateTime.Now.TimeOfDay <= item.StartDate.TimeOfDay || DateTime.Now.TimeOfDay >= item.EndDate.TimeOfDay)
                        {
                            // An item plays only strictly inside its daily time window. With a
                            // start of 09:00 and an end of 18:00, both 08:59 and 18:00 are
                            // skipped.
                            await Task.Delay(1000);
                            continue;
                        }

                        // While the full-screen player is showing, only DisplayMode 0 or 2 items
                        // are used there. Otherwise only DisplayMode 0 or 1 items go to the
                        // picture box, so mode 0 appears in both places.
                        if (vspAdvertising.Visible)
                        {
                            if (item.DisplayMode != 0 && item.DisplayMode != 2)
                            {
                                await Task.Delay(1000);
                                continue;
                            }

                            // The overlay labels are moved onto the player so they sit on top of
                            // the full-screen image.
                            lblText.Parent = vspAdvertising;
                            lblText.BringToFront();
                            lblText.Font = ConvertString.ToFont(item.FontText);
                            lblText.Text = item.Text;

                            lblPrice.Parent = vspAdvertising;
                            lblPrice.Font = ConvertString.ToFont(item.FontText);
                            lblPrice.Text = item.Price;
                            // The price is placed 20 pixels below the text. If the text label sits
                            // at Y = 10 and is 40 pixels tall, the price goes to Y = 70.
                            lblPrice.Location = new Point(10, lblText.Location.Y + lblText.Height + 20);

                            // The previous background is disposed before the next one is assigned.
                            if (vspAdvertising.BackgroundImage != null)
                            {
                                vspAdvertising.BackgroundImage.Dispose();
                                vspAdvertising.BackgroundImage = null;
                            }

                            vspAdvertising.BackgroundImageLayout = ImageLayout.Zoom;
                            vspAdvertising.BackgroundImage = item.Image;

                            await Task.Delay(5000);
                            continue;
                        }

                        if (item.DisplayMode != 0 && item.DisplayMode != 1)
                        {
                            await Task.Delay(1000);
                            continue;
                        }

                        // Only the standard and two-column layouts have an advertising picture
                        // box, because only they call CreateImageAdvertising. The picture is
                        // therefore skipped in the others.
                        if (pbAdvertising != null)
                        {                                                       
                            lblText.Parent = pbAdvertising;
                            lblText.BringToFront();
                            lblText.Font = ConvertString.ToFont(item.FontText);
                            lblText.Text = item.Text;

                            lblPrice.Parent = pbAdvertising;
                            lblPrice.Font = ConvertString.ToFont(item.FontText);
                            lblPrice.Text = item.Price;
                            lblPrice.Location = new Point(10, lblText.Location.Y + lblText.Height + 20);

                            // The previous picture is disposed before the item's image takes its
                            // place.
                            if (pbAdvertising.Image != null)
                            {
                                pbAdvertising.Image.Dispose();
                                pbAdvertising.Image = null;
                            }
                            pbAdvertising.Image = item.Image;                            
                        }

                        // Each image item stays on screen for 5 s, including when the picture box
                        // is absent and nothing is drawn.
                        await Task.Delay(5000);
                    }
                }

                AdvertisingStart();
            }
            catch
            {
                AdvertisingStart();
            }
        }

        /// <summary>
        /// Fills the advertising area from the media folder on each timer tick, but only when no
        /// configured advertising exists. On the order board it sets a random picture as the
        /// background. During an active sale it shows a random picture, preferring its "small_"
        /// variant. Otherwise it shows a random full-size picture or video on the full-screen
        /// player. Any error is logged as a warning and the tick is dropped.
        /// </summary>
        void Marketing()
        {
            try
            {
                if (isAdvertising) { return; }

                if (CurrentSettings_v2.MonitorType == (int)EDisplayClient.OrdersMonitoring)
                {
                    // Only full-size pictures are used as the board background; files with
                    // "small_" in their path are left out.
                    List<string> files = Directory.GetFiles(pathMedia)
                             .Where(f => !f.Contains("small_") && (f.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".png", StringComparison.OrdinalIgnoreCase)))
                             .ToList();

                    if (files.Count == 0) { return; }

                    // Random.Next(n) returns an index from 0 to n − 1, so with 5 files the choice
                    // is 0 to 4.
                    CurrentMedia = rnd.Next(files.Count);

                    if (CurrentMedia > files.Count) { return; }

                    FileInfo fi = new FileInfo(files[CurrentMedia]);

                    if (!fi.Exists)
                    {
                        return;
                    }

                    // The previous background bitmap is disposed before the new one replaces it.
                    if (tlpMain.BackgroundImage != null)
                    {
                        tlpMain.BackgroundImage.Dispose();
                    }

                    tlpMain.BackgroundImage = new Bitmap(fi.FullName, true);

                    return;
                }
                else
                {
                    bool isIdle = false;

                    // In restaurant mode, the sale counts as inactive after a minute without
                    // keyboard or mouse input. The boot time is rebuilt as now minus TickCount and
                    // the last input time is added to it. For example, with TickCount 500000 and
                    // dwTime 430000, input was 70000 ms ago, so the display is idle.
                    if (CurrentSettings_v2.FrontMode == (int)EFrontMode.Restaurant)
                    {
                        var now = DateTime.UtcNow;
                        var boot = now.AddMilliseconds(-Environment.TickCount);

                        LASTINPUTINFO lii = new LASTINPUTINFO();
                        lii.cbSize = (uint)Marshal.SizeOf(typeof(LASTINPUTINFO));
                        GetLastInputInfo(ref lii);

                        DateTime lastInputTime = boot.AddMilliseconds(lii.dwTime);

                        isIdle = (DateTime.UtcNow.Subtract(lastInputTime).TotalMilliseconds >= 60000);
                    }

                    // A sale is active when there is input, at least one line, and the current
                    // line has a good with a non-zero ID. Only then is the small picture beside
                    // the figures updated.
                    if (!isIdle && bsCurrentOperation.Count >= 1 && (int)((Operation)bsCurrentOperation.Current).Good?.ID != 0)
                    {
                        // Найти номер медиа для баннера
                        List<string> files = Directory.GetFiles(pathMedia)
                                .Where(f => f.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
                                .ToList();

                        if (files.Count == 0) { return; }

                        CurrentMedia = rnd.Next(files.Count);

                        if (CurrentMedia > files.Count) { return; }

                        FileInfo fi = new FileInfo(files[CurrentMedia]);

                        if (!fi.Exists)
                        {
                            return;
                        }

                        string fileName = fi.Name;
                        // The banner prefers the "small_" copy of the chosen file. "cake.jpg"
                        // looks for "small_cake.jpg", and a file already named "small_..." is used
                        // as it is.
                        string bannerName = fileName.StartsWith("small_") ? fileName : "small_" + fileName;
                        string pathImage = pathMedia + bannerName;
                        FileInfo bannerInfo = new FileInfo(pathImage);

                        if (pbAdvertising != null)
                        {
                            if (pbAdvertising.Image != null)
                            {
                                pbAdvertising.Image.Dispose();
                                pbAdvertising.Image = null;
                            }

                            // When the "small_" copy is not in the folder, the full-size file is
                            // shown instead.
                            if (bannerInfo.Exists)
                            {
                                pbAdvertising.Image = new Bitmap(pathImage, true);
                            }
                            else
                            {
                                pbAdvertising.Image = new Bitmap(fi.FullName, true);
                            }
                        }
                    }
                    else // Реклама
                    {
                        // Idle screen: it picks from full-size pictures and from .avi and .wmv
                        // videos, and never from "small_" files.
                        List<string> files = Directory.GetFiles(pathMedia)
                               .Where(f => !f.Contains("small_") && (f.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".avi", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".wmv", StringComparison.OrdinalIgnoreCase)))
                               .ToList();

                        if (files.Count == 0) { return; }

                        CurrentMedia = rnd.Next(files.Count);

                        if (CurrentMedia > files.Count) { return; }

                        FileInfo fi = new FileInfo(files[CurrentMedia]);

                        if (vspAdvertising.BackgroundImage != null)
                        {
                            vspAdvertising.BackgroundImage.Dispose();
                            vspAdvertising.BackgroundImage = null;
                        }

                        switch (fi.Extension.ToLower())
                        {
                            case ".avi":
                            case ".wmv":
                                {
                                    // For a video, the grid is hidden and the player is shown
                                    // before playback starts. OpenVideoSource ignores the request
                                    // if another video is still running.
                                    tlpMain.Visible = false;
                                    vspAdvertising.Visible = true;
                                    OpenVideoSource(files[CurrentMedia]);
                                }
                                break;

                            case ".jpg":
                            case ".png":
                            case ".jpeg":
                                {
                                    // A running video is not interrupted by a picture; the tick is
                                    // skipped.
                                    if (vspAdvertising.IsRunning) { return; }

                                    if (vspAdvertising.BackgroundImage != null)
                                    {
                                        vspAdvertising.BackgroundImage.Dispose();
                                        vspAdvertising.BackgroundImage = null;
                                    }

                                    vspAdvertising.BackgroundImageLayout = ImageLayout.Zoom;
                                    vspAdvertising.BackgroundImage = new Bitmap(files[CurrentMedia], true);
                                    tlpMain.Visible = false;
                                    vspAdvertising.Visible = true;
                                }
                                break;
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, Lang.ОшибкаПриОбработкеМедиаМатериаловНаВторомЭкране, ELogStatus.Warning, false, false);
            }
        }        

        /// <summary>
        /// Each tick first rebuilds the order board and then changes the media. Both methods return
        /// at once when they do not apply to the current monitor type or advertising setup.
        /// </summary>
        private void tMain_Tick(object sender, EventArgs e)
        {
            OrdersRefreshing();
            Marketing();
        }

        private void FDisplayClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the player on close lets the video thread finish before the form goes away.
            CloseCurrentVideoSource();
        }

        private async void FDisplayClient_Load(object sender, EventArgs e)
        {
            // The form always opens maximized. The idle loop is then awaited, so this handler
            // stays active for the whole life of the form.
            WindowState = FormWindowState.Maximized;
            await CheckIdleMode();
        }

        void CheckOrderWait(Order order)
        {
            // Each order becomes a status tile showing its second number and status, with the
            // document number kept in Tag.
            TeltaRexOrderStatus orderStatus = new TeltaRexOrderStatus(order.SecondNumber, (EOrderStatus)order.Status) { Tag = order.DocNumber };
            flpOrderWait.Controls.Add(orderStatus);

            return;
        }

        void CheckOrderFinish(Order order)
        {            
            TeltaRexOrderStatus orderStatus = new TeltaRexOrderStatus(order.SecondNumber, (EOrderStatus)order.Status) { Tag = order.DocNumber };
            flpOrderFinish.Controls.Add(orderStatus);

            return;
        }

        /// <summary>
        /// Rebuilds both order boards from the orders returned for this object. New and Preparing
        /// orders go to the waiting board, Close orders are left out, and every other status goes
        /// to the finished board. When the query fails, both boards are emptied.
        /// </summary>
        void OrdersRefreshing()
        {
            if (CurrentSettings_v2.MonitorType != (int)EDisplayClient.OrdersMonitoring) { return; }

            if (!Order.GetOrdersForMonitoring(out BindingList<Order> orders, opData.Object.ID))
            {
                foreach (Control tile in flpOrderWait.Controls.Cast<Control>().Concat(flpOrderFinish.Controls.Cast<Control>()).ToList())
                    tile.Dispose();
                flpOrderWait.Controls.Clear();
                flpOrderFinish.Controls.Clear();
                return;
            }

            // Layout is suspended while the tiles are replaced, so the boards rearrange once
            // instead of once per tile.
            flpOrderWait.SuspendLayout();
            flpOrderFinish.SuspendLayout();

            // The old tiles are disposed, which also takes them off their boards, so their window
            // handles do not pile up with each refresh.
            foreach (Control tile in flpOrderWait.Controls.Cast<Control>().Concat(flpOrderFinish.Controls.Cast<Control>()).ToList())
                tile.Dispose();
            flpOrderWait.Controls.Clear();
            flpOrderFinish.Controls.Clear();
            
            foreach (Order order in orders)
            {
                // The integer status is cast to EOrderStatus so the switch can sort the order onto
                // a board.
                EOrderStatus status = (EOrderStatus)order.Status;

                switch (status)
                {
                    case EOrderStatus.New:
                    case EOrderStatus.Preparing:
                        CheckOrderWait(order);
                        break;
                    case EOrderStatus.Close:
                        break;
                    default:
                        CheckOrderFinish(order);
                        break;
                }
            }

            flpOrderWait.ResumeLayout();
            flpOrderFinish.ResumeLayout();
        }

        /// <summary>
        /// Polls every 500 ms until the form is disposed. With no current line, or a line whose
        /// good ID is 0, the full-screen advertising player is shown; otherwise the sale grid is
        /// shown. In restaurant mode, a minute without input alone decides. Preview mode skips the
        /// loop, and any exception ends it silently.
        /// </summary>
        async Task CheckIdleMode()
        {
            try
            {
                if (isPreviewMode) { return; }

                Operation currentOperation = null;

                while (!IsDisposed)
                {
                    // The current item is read through Invoke so the binding source is accessed on
                    // the UI thread.
                    Invoke((System.Windows.Forms.MethodInvoker)(() =>
                    {
                        currentOperation = bsCurrentOperation.Current as Operation;                        
                    }));

                    // Step 1 means advertising and step 2 means the sale grid. For example, a new
                    // empty sale with no current item gives step 1.
                    int step = currentOperation == null || currentOperation.Good?.ID == 0 ? 1 : 2;

                    if (CurrentSettings_v2.FrontMode == (int)EFrontMode.Restaurant)
                    {
                        var now = DateTime.UtcNow;
                        var boot = now.AddMilliseconds(-Environment.TickCount);

                        LASTINPUTINFO lii = new LASTINPUTINFO();
                        lii.cbSize = (uint)Marshal.SizeOf(typeof(LASTINPUTINFO));
                        GetLastInputInfo(ref lii);

                        DateTime lastInputTime = boot.AddMilliseconds(lii.dwTime);

                        step = (DateTime.UtcNow.Subtract(lastInputTime).TotalMilliseconds >= 60000) ? 1 : 2;
                    }

                    // Visibility is only changed when it differs from the wanted state, which
                    // avoids repainting every 500 ms.
                    if (step == 1)
                    {
                        if (tlpMain.Visible)
                        {
                            tlpMain.Visible = false;
                            vspAdvertising.Visible = true;
                        }
                    }
                    else
                    {
                        if (!tlpMain.Visible)
                        {
                            tlpMain.Visible = true;
                            vspAdvertising.Visible = false;
                        }
                    }

                    // Half a second between checks keeps the switch to advertising and back quick
                    // enough to follow the sale.
                    await Task.Delay(500);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// In preview mode only, clicking the player returns to the sale grid, so both views can be
        /// checked by hand.
        /// </summary>
        private void vspAdvertising_Click(object sender, EventArgs e)
        {
            if (!isPreviewMode) { return; }

            tlpMain.Visible = true;
            vspAdvertising.Visible = false;
        }

        /// <summary>
        /// In preview mode only, clicking the advertising picture switches to the full-screen
        /// player view.
        /// </summary>
        private void PbAdvertising_Click(object sender, EventArgs e)
        {
            if (!isPreviewMode) { return; }

            tlpMain.Visible = false;
            vspAdvertising.Visible = true;
        }
    }
}
