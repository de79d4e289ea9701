/*
 * Shows one beer tap as a clickable tile and keeps the tile in step with the tap. The constructor
 * builds the labels and the optional buttons, subscribes to the tap's mark, activity and quantity
 * events, and fills the labels once. Each later event repaints through RefreshTap on the UI thread
 * until Dispose unsubscribes. A click anywhere on the tile raises ClickSpecial, and the two
 * buttons raise ClickOpen and ClickClose, each with the tile as sender.
 */
using LormeVan.BusinesLogic;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
    /// <summary>
    /// Плитка пивного крана: название, товар, марка и остаток; кнопки подключения и снятия марки
    /// </summary>
    public class TeltaRexBeerTap : UserControl
    {
        /// <summary>
        /// Нажатие на плитку
        /// </summary>
        public event EventHandler ClickSpecial;
        /// <summary>
        /// Подключить марку
        /// </summary>
        public event EventHandler ClickOpen;
        /// <summary>
        /// Снять марку
        /// </summary>
        public event EventHandler ClickClose;

        private readonly BeerTap beerTap;
        private readonly Label lblName = new Label();
        private readonly Label lblGood = new Label();
        private readonly Label lblInfo = new Label();
        private readonly FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        /// <param name="beerTap">Кран</param>
        /// <param name="isMinimal">Только плитка, без кнопок подключения и снятия</param>
        public TeltaRexBeerTap(BeerTap beerTap, bool isMinimal)
        {
            this.beerTap = beerTap;
            // Handlers receive the tile as sender and can read the tap back from Tag.
            Tag = beerTap;
            // The extra 50 pixels hold the 44-pixel button panel.
            Size = new Size(220, isMinimal ? 110 : 160);
            BorderStyle = BorderStyle.FixedSingle;
            Cursor = Cursors.Hand;

            lblName.Dock = DockStyle.Top;
            lblName.Height = 30;
            lblName.Font = new Font(Font, FontStyle.Bold);
            lblGood.Dock = DockStyle.Top;
            lblGood.Height = 40;
            lblInfo.Dock = DockStyle.Fill;
            foreach (Label label in new[] { lblName, lblGood, lblInfo })
            {
                // The labels cover the tile, so their clicks would not reach OnClick and are
                // forwarded here.
                label.Click += (s, e) => ClickSpecial?.Invoke(this, e);
            }

            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.Height = 44;
            flpButtons.Visible = !isMinimal;
            flpButtons.Controls.Add(NewButton("Подключить марку", (s, e) => ClickOpen?.Invoke(this, e)));
            flpButtons.Controls.Add(NewButton(Resources.Lang.СнятьМарку, (s, e) => ClickClose?.Invoke(this, e)));

            // Docking runs from the last added control back, so lblName takes the top, lblGood
            // sits below it, the buttons take the bottom and lblInfo fills the rest.
            Controls.Add(lblInfo);
            Controls.Add(flpButtons);
            Controls.Add(lblGood);
            Controls.Add(lblName);

            // These handlers keep the tile reachable from the tap, which is why Dispose removes
            // them.
            beerTap.ChangeMark += BeerTap_Changed;
            beerTap.ChangeActive += BeerTap_Changed;
            beerTap.RefreshQuantity += BeerTap_Changed;
            RefreshTap();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ClickSpecial?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                beerTap.ChangeMark -= BeerTap_Changed;
                beerTap.ChangeActive -= BeerTap_Changed;
                beerTap.RefreshQuantity -= BeerTap_Changed;
            }
            base.Dispose(disposing);
        }

        private void BeerTap_Changed(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // The tap's events may fire off the UI thread, so BeginInvoke queues the repaint
                // there without blocking the caller.
                BeginInvoke(new Action(RefreshTap));
            }
            else
            {
                RefreshTap();
            }
        }

        private void RefreshTap()
        {
            lblName.Text = beerTap.DisplayName;
            lblGood.Text = beerTap.GoodName;
            // With no mark the quantity line is blank. Otherwise a total of 12.5 and a capacity of
            // 30 show as 12.5 / 30, with at most three decimals.
            lblInfo.Text = string.IsNullOrWhiteSpace(beerTap.Mark) ? string.Empty : $"{beerTap.TotalQuantity:0.###} / {beerTap.Capacity:0.###}";
            // An active tap is green even without a mark. An inactive tap is grey with no mark and
            // white with one.
            BackColor = beerTap.IsActive ? Color.PaleGreen : (string.IsNullOrWhiteSpace(beerTap.Mark) ? Color.Gainsboro : Color.White);
        }

        private static Button NewButton(string text, EventHandler click)
        {
            ButtonNotFocus button = new ButtonNotFocus { Text = text, Size = new Size(100, 36) };
            button.Click += click;
            return button;
        }
    }
}
