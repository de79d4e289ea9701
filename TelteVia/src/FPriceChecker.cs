/*
 * A full-screen price-check kiosk form: a scanned barcode arrives in tbSearch, Enter looks the
 * good up, and the form shows its name, description, price and image. A five-second timer rotates
 * advertising pictures from the media folder, and a slower timer reloads the goods catalogue
 * behind a covering panel. In second-hand discount mode, the discount model in mh yields either a
 * fixed day price or a percentage. That result is stored in telraTixPrice or telraTixDiscount and
 * read on each scan to fill the second price column and the description title. The constructor
 * fetches the model, the Load handler writes the discount texts or hides the discount column, and
 * the refresh tick redoes both when the day changes.
 */
using System;
using System.IO;
using System.Drawing;
using LormeVan.Modules.TelraTix;
using System.ComponentModel;
using System.Windows.Forms;
using LormeVan.BusinesLogic;

namespace TelteVia
{
    /// <summary>
    /// The form has no border, is maximized and topmost, and does not show in the taskbar, so the
    /// hidden click sequence ending in pbGoodImage_Click is the form's own way to close.
    /// </summary>
    public class FPriceChecker : Form
    {
        /// <summary>
        /// Read once at construction; the folder is listed again on every advertising tick, so new
        /// files are picked up without a restart.
        /// </summary>
        private readonly string pathMedia;
        private readonly Timer RefreshData = new Timer();
        /// <summary>
        /// Progress through the exit sequence: 0 none, 1 name title, 2 price title, 3 description
        /// title.
        /// </summary>
        private int countClick;
        /// <summary>
        /// Raw setting value; each catalogue load maps 0 to group 2.
        /// </summary>
        private int priceGroupID;
        /// <summary>
        /// Percentage discount, where -1 means no discount. It is written by GetTelraTix,
        /// LoadInfoTelraTix and, in additional-discount mode, by each scan.
        /// </summary>
        private decimal telraTixDiscount;
        /// <summary>
        /// Fixed day price, written only when the model reports a price day.
        /// </summary>
        private decimal telraTixPrice;
        /// <summary>
        /// Discount model whose IsPriceDay and IsAdditionalDiscount flags are read on every scan
        /// and refreshed by GetDiscountModel.
        /// </summary>
        private LormeVan.Modules.TelraTix.DisountItem mh = new LormeVan.Modules.TelraTix.DisountItem();
        /// <summary>
        /// Day for which discounts were last fetched; RefreshData_Tick compares it with today.
        /// </summary>
        private DateTime updateDate;
        /// <summary>
        /// Gate for every discount method; set once in the constructor and never changed.
        /// </summary>
        private bool isSecondHand;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel pSearch;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.PictureBox pbAdvertising;
        private System.Windows.Forms.Timer tAdvertising;
        private System.Windows.Forms.TableLayoutPanel tlpGoodInfo;
        private System.Windows.Forms.Label lblPrintNameTitle;
        private System.Windows.Forms.Label lblPrintName;
        private System.Windows.Forms.PictureBox pbGoodImage;
        private System.Windows.Forms.Label lblPriceTitle;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblDescriptionTitle;
        private System.Windows.Forms.Panel pSpecial;
        private System.Windows.Forms.Label lblSpecial;
        private System.Windows.Forms.TableLayoutPanel tlpPrice;
        private System.Windows.Forms.Label lblPriceDiscount;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblPriceDiscountTitle;

        /// <summary>
        /// The refresh timer is enabled before the controls exist, but a Forms timer ticks only
        /// through the message loop, so its handler cannot run before InitializeComponent has built
        /// them.
        /// </summary>
        public FPriceChecker()
        {
            this.updateDate = DateTime.Today;

            this.pathMedia = Paths.GetPathMedia;

            this.priceGroupID = CurrentSettings_v2.ToSetting("PriceCheckerPriceGroup", null);
            // A price group of 0 means unset and falls back to group 2; RefreshData_Tick must use
            // the same fallback.
            TeltaRexData.LoadGoods(priceGroupID == 0 ? 2 : priceGroupID, null);

            int refreshData = CurrentSettings_v2.ToSetting("PriceCheckerRefreshData", null);

            // The setting is in minutes, e.g. 5 gives 5 * 1000 * 60 = 300000 ms. An unset or zero
            // setting falls back to its default of 360, and a wait longer than the Timer holds
            // (about 24 days) is cut to the longest it takes.
            this.RefreshData.Interval = (int)Math.Min((refreshData == 0 ? 360L : refreshData) * 1000 * 60, int.MaxValue);
            this.RefreshData.Enabled = true;
            this.RefreshData.Tick += this.RefreshData_Tick;

            // The number is cast to PictureBoxSizeMode below, so an unset 0 gives Normal and
            // replaces the designer's CenterImage.
            int imageSize = CurrentSettings_v2.ToSetting("PriceCheckerImageSize", null);

            // Must run before any control is touched; the SizeMode, row-height and discount steps
            // below all use controls created here.
            this.InitializeComponent();

            this.pbAdvertising.SizeMode = (PictureBoxSizeMode)imageSize;
            // Mono's Label draws only whole lines, and the font Mono takes for a missing Century Gothic has a
            // taller line than the price row leaves the prices: the row grows by what the line lacks.
            if (Type.GetType("Mono.Runtime") != null)
                this.tlpGoodInfo.RowStyles[3].Height += Math.Max(0, TextRenderer.MeasureText(this.lblPrice.Text, this.lblPrice.Font).Height - this.lblPrice.Height);
            // TelraTix
            Configuration_v2.GetAll();

            // Discount mode is on only in second-hand mode with the TelraTixStart configuration
            // flag set; every discount method returns early otherwise.
            this.isSecondHand = CurrentSettings_v2.IsSecondHand && Configuration_v2.GetBool("TelraTixStart", false, -1);
            this.GetTelraTix();
        }

        #region TelraTix

        /// <summary>
        /// Refreshes mh and copies either its day price or its current discount; the other field
        /// keeps whatever value it held before.
        /// </summary>
        void GetTelraTix()
        {
            if (!isSecondHand) return;

            mh.GetDiscountModel();

            if (mh.IsPriceDay) this.telraTixPrice = this.mh.PriceDay;
            else
            {
                this.telraTixDiscount = this.mh.CurrentDiscount;
            }
        }

        /// <summary>
        /// Fires every few minutes, as set by the refresh setting, and blocks the UI for the whole
        /// reload.
        /// </summary>
        private void RefreshData_Tick(object sender, EventArgs e)
        {
            // The overlay is painted before the blocking reload, since LoadGoods runs on the UI
            // thread and the form cannot repaint until it returns.
            this.pSpecial.BringToFront();
            this.pSpecial.Visible = true;
            this.Refresh();

            // Once the date differs from updateDate, the discount model of the new day is fetched
            // and the discount texts are reloaded, once per day.
            if (isSecondHand && this.updateDate != DateTime.Today)
            {
                // The date is stored before the fetch, so a fetch that throws is not retried until
                // the next day.
                this.updateDate = DateTime.Today;
                this.GetTelraTix();
                LoadInfoTelraTix();
            }

            TeltaRexData.LoadGoods(priceGroupID == 0 ? 2 : priceGroupID, null);
            this.pSpecial.Visible = false;
            this.Refresh();
        }

        /// <summary>
        /// Runs every 5000 ms.
        /// </summary>
        private void tAdvertising_Tick(object sender, EventArgs e)
        {
            // The scanner types into tbSearch, so focus is taken back on each advertising tick in
            // case a click moved it.
            if (!this.tbSearch.Focused)
                this.tbSearch.Focus();

            // Display a random image.
            string[] images = Directory.GetFiles(this.pathMedia);
            // Random.Next(n) returns a value below n, so the check only matters when the folder is
            // empty and Next(0) returns 0.
            int r = new Random().Next(images.Length);
            if (r >= images.Length)
                return;

            FileInfo file = new FileInfo(images[r]);

            // Files with other extensions are skipped, leaving the previous advertisement on
            // screen for another interval.
            if (file.Extension.ToLower() == ".jpg" ||
                file.Extension.ToLower() == ".png" ||
                file.Extension.ToLower() == ".jpeg")
            {
                // Mono's image library opens the path as given, without MONO_IOMAP's separator mapping.
                Bitmap img = new Bitmap(images[r].Replace('\\', Path.DirectorySeparatorChar), true);
                this.pbAdvertising.Image = img;
            }
        }

        /// <summary>
        /// Only Enter triggers a search; other keys just edit the text.
        /// </summary>
        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            this.SearchGood(this.tbSearch.Text);
            // The box is cleared after every Enter, so the next scan starts from an empty field.
            this.tbSearch.Clear();
        }

        /// <summary>
        /// Fills the product panel from a found item, or shows not-found texts for null. C2 uses
        /// the current culture's currency format.
        /// </summary>
        private void GetGoodInfo(Item item)
        {
            // On this path the product image and the discount column keep the previous good's
            // values.
            if (item == null)
            {
                this.lblPrintName.Text = "Товар не найден";
                this.lblDescription.Text = "Товар не найден";
                this.lblPrice.Text = string.Format("{0:C2}", 0);
                return;
            }

            // The attribute price wins only when it is positive; a missing or zero attribute price
            // falls back to the good's price.
            decimal price =
                item.Attribute != null && item.Attribute.PriceOut > 0
                ? item.Attribute.PriceOut
                : item.Good.PriceOut;

            this.lblPrintName.Text = item.Good.PrintName;

            // In discount mode the description label keeps the discount notice written by
            // LoadInfoTelraTix instead of the product description.
            this.lblDescription.Text = isSecondHand
                ? this.lblDescription.Text
                : item.Good.Description;
            // A zero price shows the "not specified" text instead of a zero amount.
            this.lblPrice.Text = price == 0 ? "НЕ УКАЗАНА" :
                                              string.Format("{0:C2}", price);

            // Runs after lblPrice is set and may overwrite it with the day price.
            LoadGoodInfoTelraTix(item);

            // Attribute ID 0 is passed when the item has no attribute.
            int attributeId = item.Attribute == null ? 0 : item.Attribute.ID;
            Bitmap image = item.Good.GetImage(attributeId);

            this.pbGoodImage.Image = image;
        }

        /// <summary>
        /// Fills the discount column for a scanned item. It repeats GetGoodInfo's rule that a
        /// positive attribute price wins over the good's price.
        /// </summary>
        private void LoadGoodInfoTelraTix(Item item)
        {
            if (!isSecondHand) return;
            decimal price =
                item.Attribute != null && item.Attribute.PriceOut > 0
                ? item.Attribute.PriceOut
                : item.Good.PriceOut;

            // With a fixed day price every item shows the same price in both columns, whatever its
            // own catalogue price is.
            if (mh.IsPriceDay)
            {
                price = this.telraTixPrice;
                this.lblPrice.Text = this.telraTixPrice.ToString();
                // Two decimals with no currency symbol, unlike the C2 text in lblPrice.
                this.lblPriceDiscount.Text = string.Format("{0:0.00}", this.telraTixPrice);
                this.lblPrice.Text = price == 0 ? "НЕ УКАЗАНА" :
                                                  string.Format("{0:C2}", price);
                return;
            }

            this.lblPrice.Text = price == 0 ? "НЕ УКАЗАНА" :
                                              string.Format("{0:C2}", price);

            if (mh.IsAdditionalDiscount)
            {
                // Here the discount depends on the item's expiration date and replaces the day
                // discount for later scans too. An item without an attribute has no date and gets
                // no discount.
                this.telraTixDiscount = mh.GetGoodDiscount(item.Attribute?.ExpirationDate ?? default);
                    // The {0:0} format shows the discount as a whole percent.
                    this.lblDescriptionTitle.Text =
                    string.Format("Скидка дня зависит от даты выкладки товара. Скидка на выбранный товар: {0:0}%",
                        telraTixDiscount);
            }

            // Percentage discount: 200.00 with telraTixDiscount 15 gives 200 - (200 / 100) * 15 =
            // 170.00; -1 (discounts stopped) leaves the price as it is. A zero price shows the
            // "not specified" text instead of a discounted zero.
            this.lblPriceDiscount.Text = price == 0 ? "НЕ УКАЗАНА" :
                                                      string.Format("{0:C2}", price - (price / 100) * (this.telraTixDiscount == -1 ? 0 : this.telraTixDiscount));
        }

        /// <summary>
        /// Blank or whitespace-only input changes nothing on screen. A failed lookup and any
        /// exception both end in the not-found display, and exceptions are logged first.
        /// </summary>
        private void SearchGood(string textSearch)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(textSearch))
                    return;

                Item item;
                // Find reports failure by its return value; item is read only when it returns
                // true.
                if (!Good_v3.Find(null, out item, textSearch))
                {
                    this.GetGoodInfo(null);
                    return;
                }

                this.GetGoodInfo(item);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [SearchGood]", ELogStatus.Critical, false, true);
                this.GetGoodInfo(null);
            }
        }

        /// <summary>
        /// Sets 1 from any state, so the exit sequence can start over at any moment.
        /// </summary>
        private void lblPrintNameTitle_Click(object sender, EventArgs e)
        {
            this.countClick = 1;
        }

        private void lblPriceTitle_Click(object sender, EventArgs e)
        {
            // Advances to 2 only when the previous click was on the name title; any other state
            // resets to 0, so the exit sequence must be entered in order.
            this.countClick = this.countClick == 1 ? ++this.countClick : 0;
        }

        private void lblDescriptionTitle_Click(object sender, EventArgs e)
        {
            // Third step: valid only right after the price title.
            this.countClick = this.countClick == 2 ? ++this.countClick : 0;
        }

        /// <summary>
        /// The form closes only after the full hidden sequence: name title, price title,
        /// description title, then the product image. A wrong step anywhere restarts the count from
        /// zero.
        /// </summary>
        private void pbGoodImage_Click(object sender, EventArgs e)
        {
            if (this.countClick != 3)
            {
                this.countClick = 0;
                return;
            }

            this.Close();
        }

        /// <summary>
        /// Writes the discount title and notice and reports whether discount mode is on; the Load
        /// handler uses the result to decide whether to hide the discount column.
        /// </summary>
        bool LoadInfoTelraTix()
        {

            if (!isSecondHand) return false;

            this.lblDescriptionTitle.BackColor = Color.DarkOrange;
            this.lblDescriptionTitle.Text = LormeVan.Modules.TelraTix.TelraTix.TelraTixDiscount;
            // Replaces the discount taken from mh in GetTelraTix with the value from this call,
            // and later scans use it.
            this.telraTixDiscount = LormeVan.Modules.TelraTix.TelraTix.GetDiscount(true, 0);
            this.lblDescriptionTitle.Text =
                telraTixDiscount == -1
                ? "Скидка для не действует"
                : $"Скидка дня: {telraTixDiscount}%";
            if (this.mh.IsPriceDay)
            {
                // A fixed day price overrides the day-discount text set just above.
                this.lblDescriptionTitle.Text = "Фиксированная цена: " + this.telraTixPrice.ToString("0");
            }
            else
            {
                // Rewrites the day-discount text as a whole percent; a discount of -1 keeps the
                // text set just above.
                if (this.telraTixDiscount != -1)
                    this.lblDescriptionTitle.Text = "Скидка дня: " + this.telraTixDiscount.ToString("0") + "%";

                // Additional-discount mode overrides the day-discount text, since the percent is
                // known only per item.
                if (this.mh.IsAdditionalDiscount)
                    this.lblDescriptionTitle.Text = "Скидка дня зависит от даты выкладки товара";
            }
            // In discount mode GetGoodInfo keeps this notice in place of each product's
            // description.
            this.lblDescription.Text = "О дополнительных скидках и акциях узнавайте у сотрудников магазина";
            return true;
        }
        #endregion

        private void FPriceChecker_Load(object sender, EventArgs e)
        {
            // Outside discount mode the discount column is hidden and its width set to 0, leaving
            // the regular price alone.
            if (LoadInfoTelraTix())
                return;

            this.lblPriceDiscountTitle.Visible = false;
            this.lblPriceDiscount.Visible = false;
            // With percent sizing, a 0 width gives all of tlpPrice's width to the regular price
            // column.
            this.tlpPrice.ColumnStyles[1].Width = 0;
        }
        #region Код автоматически созданный конструктором форм

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds tAdvertising, which InitializeComponent creates with this
            // container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Metod Главной формы
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FPriceChecker));
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            pSearch = new System.Windows.Forms.Panel();
            lblSearch = new System.Windows.Forms.Label();
            tbSearch = new System.Windows.Forms.TextBox();
            pbAdvertising = new System.Windows.Forms.PictureBox();
            tlpGoodInfo = new System.Windows.Forms.TableLayoutPanel();
            lblDescription = new System.Windows.Forms.Label();
            lblDescriptionTitle = new System.Windows.Forms.Label();
            lblPrintNameTitle = new System.Windows.Forms.Label();
            lblPrintName = new System.Windows.Forms.Label();
            pbGoodImage = new System.Windows.Forms.PictureBox();
            tlpPrice = new System.Windows.Forms.TableLayoutPanel();
            lblPriceDiscount = new System.Windows.Forms.Label();
            lblPrice = new System.Windows.Forms.Label();
            lblPriceDiscountTitle = new System.Windows.Forms.Label();
            lblPriceTitle = new System.Windows.Forms.Label();
            tAdvertising = new System.Windows.Forms.Timer(components);
            pSpecial = new System.Windows.Forms.Panel();
            lblSpecial = new System.Windows.Forms.Label();
            //
            tlpMain.SuspendLayout();
            pSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbAdvertising).BeginInit();
            tlpGoodInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbGoodImage).BeginInit();
            tlpPrice.SuspendLayout();
            pSpecial.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.Controls.Add(pSearch, 0, 1);
            tlpMain.Controls.Add(pbAdvertising, 0, 0);
            tlpMain.Controls.Add(tlpGoodInfo, 0, 2);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpMain.Size = new System.Drawing.Size(784, 561);
            tlpMain.TabIndex = 0;
            // 
            // pSearch
            // 
            pSearch.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            pSearch.Controls.Add(lblSearch);
            pSearch.Controls.Add(tbSearch);
            pSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            pSearch.Location = new System.Drawing.Point(0, 150);
            pSearch.Margin = new System.Windows.Forms.Padding(0);
            pSearch.Name = "pSearch";
            pSearch.Size = new System.Drawing.Size(784, 60);
            pSearch.TabIndex = 0;
            // 
            // lblSearch
            // 
            lblSearch.BackColor = System.Drawing.Color.DarkOrange;
            lblSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblSearch.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblSearch.ForeColor = System.Drawing.Color.White;
            lblSearch.Location = new System.Drawing.Point(3, 4);
            lblSearch.Name = "lblSearch";
            lblSearch.Size = new System.Drawing.Size(144, 53);
            lblSearch.TabIndex = 1;
            lblSearch.Text = "Сканируйте штрихкод";
            lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSearch
            // 
            tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            tbSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tbSearch.Font = new System.Drawing.Font("Century Gothic", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            tbSearch.Location = new System.Drawing.Point(146, 4);
            tbSearch.Name = "tbSearch";
            tbSearch.Size = new System.Drawing.Size(635, 64);
            tbSearch.TabIndex = 0;
            tbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(tbSearch_KeyDown);
            // 
            // pbAdvertising
            // 
            pbAdvertising.BackColor = System.Drawing.Color.AntiqueWhite;
            pbAdvertising.Dock = System.Windows.Forms.DockStyle.Fill;
            pbAdvertising.Location = new System.Drawing.Point(0, 0);
            pbAdvertising.Margin = new System.Windows.Forms.Padding(0);
            pbAdvertising.Name = "pbAdvertising";
            pbAdvertising.Size = new System.Drawing.Size(784, 150);
            pbAdvertising.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pbAdvertising.TabIndex = 1;
            pbAdvertising.TabStop = false;
            // 
            // tlpGoodInfo
            // 
            tlpGoodInfo.BackColor = System.Drawing.Color.AntiqueWhite;
            tlpGoodInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tlpGoodInfo.ColumnCount = 2;
            tlpGoodInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpGoodInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpGoodInfo.Controls.Add(lblDescription, 0, 5);
            tlpGoodInfo.Controls.Add(lblDescriptionTitle, 0, 4);
            tlpGoodInfo.Controls.Add(lblPrintNameTitle, 0, 0);
            tlpGoodInfo.Controls.Add(lblPrintName, 0, 1);
            tlpGoodInfo.Controls.Add(pbGoodImage, 1, 0);
            tlpGoodInfo.Controls.Add(tlpPrice, 0, 2);
            tlpGoodInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpGoodInfo.Location = new System.Drawing.Point(3, 213);
            tlpGoodInfo.Name = "tlpGoodInfo";
            tlpGoodInfo.RowCount = 6;
            tlpGoodInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpGoodInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpGoodInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpGoodInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            tlpGoodInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpGoodInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpGoodInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpGoodInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpGoodInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpGoodInfo.Size = new System.Drawing.Size(778, 345);
            tlpGoodInfo.TabIndex = 2;
            // 
            // lblDescription
            // 
            lblDescription.AutoSize = true;
            lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDescription.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblDescription.Location = new System.Drawing.Point(1, 256);
            lblDescription.Margin = new System.Windows.Forms.Padding(0);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(387, 88);
            lblDescription.TabIndex = 6;
            lblDescription.Text = "Товар не выбран";
            // 
            // lblDescriptionTitle
            // 
            lblDescriptionTitle.AutoSize = true;
            lblDescriptionTitle.BackColor = System.Drawing.Color.DarkGray;
            lblDescriptionTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDescriptionTitle.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lblDescriptionTitle.ForeColor = System.Drawing.Color.White;
            lblDescriptionTitle.Location = new System.Drawing.Point(1, 230);
            lblDescriptionTitle.Margin = new System.Windows.Forms.Padding(0);
            lblDescriptionTitle.Name = "lblDescriptionTitle";
            lblDescriptionTitle.Size = new System.Drawing.Size(387, 25);
            lblDescriptionTitle.TabIndex = 5;
            lblDescriptionTitle.Text = "Описание";
            lblDescriptionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblDescriptionTitle.Click += new System.EventHandler(lblDescriptionTitle_Click);
            // 
            // lblPrintNameTitle
            // 
            lblPrintNameTitle.AutoSize = true;
            lblPrintNameTitle.BackColor = System.Drawing.Color.DarkGray;
            lblPrintNameTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPrintNameTitle.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lblPrintNameTitle.ForeColor = System.Drawing.Color.White;
            lblPrintNameTitle.Location = new System.Drawing.Point(1, 1);
            lblPrintNameTitle.Margin = new System.Windows.Forms.Padding(0);
            lblPrintNameTitle.Name = "lblPrintNameTitle";
            lblPrintNameTitle.Size = new System.Drawing.Size(387, 25);
            lblPrintNameTitle.TabIndex = 0;
            lblPrintNameTitle.Text = "Наименование";
            lblPrintNameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblPrintNameTitle.Click += new System.EventHandler(lblPrintNameTitle_Click);
            // 
            // lblPrintName
            // 
            lblPrintName.AutoSize = true;
            lblPrintName.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPrintName.Font = new System.Drawing.Font("Century Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblPrintName.Location = new System.Drawing.Point(1, 27);
            lblPrintName.Margin = new System.Windows.Forms.Padding(0);
            lblPrintName.Name = "lblPrintName";
            lblPrintName.Size = new System.Drawing.Size(387, 100);
            lblPrintName.TabIndex = 1;
            lblPrintName.Text = "Товар не выбран";
            // 
            // pbGoodImage
            // 
            pbGoodImage.Dock = System.Windows.Forms.DockStyle.Fill;
            pbGoodImage.Location = new System.Drawing.Point(389, 1);
            pbGoodImage.Margin = new System.Windows.Forms.Padding(0);
            pbGoodImage.Name = "pbGoodImage";
            tlpGoodInfo.SetRowSpan(pbGoodImage, 6);
            pbGoodImage.Size = new System.Drawing.Size(388, 343);
            pbGoodImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pbGoodImage.TabIndex = 2;
            pbGoodImage.TabStop = false;
            pbGoodImage.Click += new System.EventHandler(pbGoodImage_Click);
            // 
            // tlpPrice
            // 
            tlpPrice.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tlpPrice.ColumnCount = 2;
            tlpPrice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpPrice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpPrice.Controls.Add(lblPriceDiscount, 1, 1);
            tlpPrice.Controls.Add(lblPrice, 0, 1);
            tlpPrice.Controls.Add(lblPriceDiscountTitle, 1, 0);
            tlpPrice.Controls.Add(lblPriceTitle, 0, 0);
            tlpPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpPrice.Location = new System.Drawing.Point(1, 128);
            tlpPrice.Margin = new System.Windows.Forms.Padding(0);
            tlpPrice.Name = "tlpPrice";
            tlpPrice.RowCount = 2;
            tlpGoodInfo.SetRowSpan(tlpPrice, 2);
            tlpPrice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpPrice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpPrice.Size = new System.Drawing.Size(387, 101);
            tlpPrice.TabIndex = 7;
            // 
            // lblPriceDiscount
            // 
            lblPriceDiscount.AutoSize = true;
            lblPriceDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPriceDiscount.Font = new System.Drawing.Font("Century Gothic", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lblPriceDiscount.Location = new System.Drawing.Point(194, 27);
            lblPriceDiscount.Margin = new System.Windows.Forms.Padding(0);
            lblPriceDiscount.Name = "lblPriceDiscount";
            lblPriceDiscount.Size = new System.Drawing.Size(192, 73);
            lblPriceDiscount.TabIndex = 6;
            lblPriceDiscount.Text = "0.00";
            lblPriceDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrice
            // 
            lblPrice.AutoSize = true;
            lblPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPrice.Font = new System.Drawing.Font("Century Gothic", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lblPrice.Location = new System.Drawing.Point(1, 27);
            lblPrice.Margin = new System.Windows.Forms.Padding(0);
            lblPrice.Name = "lblPrice";
            lblPrice.Size = new System.Drawing.Size(192, 73);
            lblPrice.TabIndex = 5;
            lblPrice.Text = "0.00";
            lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPriceDiscountTitle
            // 
            lblPriceDiscountTitle.AutoSize = true;
            lblPriceDiscountTitle.BackColor = System.Drawing.Color.DarkGray;
            lblPriceDiscountTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPriceDiscountTitle.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lblPriceDiscountTitle.ForeColor = System.Drawing.Color.White;
            lblPriceDiscountTitle.Location = new System.Drawing.Point(194, 1);
            lblPriceDiscountTitle.Margin = new System.Windows.Forms.Padding(0);
            lblPriceDiscountTitle.Name = "lblPriceDiscountTitle";
            lblPriceDiscountTitle.Size = new System.Drawing.Size(192, 25);
            lblPriceDiscountTitle.TabIndex = 4;
            lblPriceDiscountTitle.Text = " Цена со скидкой";
            lblPriceDiscountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPriceTitle
            // 
            lblPriceTitle.AutoSize = true;
            lblPriceTitle.BackColor = System.Drawing.Color.DarkGray;
            lblPriceTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPriceTitle.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lblPriceTitle.ForeColor = System.Drawing.Color.White;
            lblPriceTitle.Location = new System.Drawing.Point(1, 1);
            lblPriceTitle.Margin = new System.Windows.Forms.Padding(0);
            lblPriceTitle.Name = "lblPriceTitle";
            lblPriceTitle.Size = new System.Drawing.Size(192, 25);
            lblPriceTitle.TabIndex = 3;
            lblPriceTitle.Text = "Цена";
            lblPriceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblPriceTitle.Click += new System.EventHandler(lblPriceTitle_Click);
            // 
            // tAdvertising
            // 
            tAdvertising.Enabled = true;
            tAdvertising.Interval = 5000;
            tAdvertising.Tick += new System.EventHandler(tAdvertising_Tick);
            // 
            // pSpecial
            // 
            pSpecial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            pSpecial.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            pSpecial.Controls.Add(lblSpecial);
            pSpecial.Location = new System.Drawing.Point(0, 144);
            pSpecial.Name = "pSpecial";
            pSpecial.Size = new System.Drawing.Size(784, 417);
            pSpecial.TabIndex = 2;
            pSpecial.Visible = false;
            // 
            // lblSpecial
            // 
            lblSpecial.Dock = System.Windows.Forms.DockStyle.Fill;
            lblSpecial.Font = new System.Drawing.Font("Century Gothic", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblSpecial.ForeColor = System.Drawing.Color.White;
            lblSpecial.Location = new System.Drawing.Point(0, 0);
            lblSpecial.Name = "lblSpecial";
            lblSpecial.Size = new System.Drawing.Size(784, 417);
            lblSpecial.TabIndex = 0;
            lblSpecial.Text = "Выполняется обновление справочника товаров.";
            lblSpecial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FPriceChecker
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 561);
            Controls.Add(tlpMain);
            Controls.Add(pSpecial);
            Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FPriceChecker";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "TeltaRex: PriceChecker";
            TopMost = true;
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += new System.EventHandler(FPriceChecker_Load);
            tlpMain.ResumeLayout(false);
            pSearch.ResumeLayout(false);
            pSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbAdvertising).EndInit();
            tlpGoodInfo.ResumeLayout(false);
            tlpGoodInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbGoodImage).EndInit();
            tlpPrice.ResumeLayout(false);
            tlpPrice.PerformLayout();
            pSpecial.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
    }
}
