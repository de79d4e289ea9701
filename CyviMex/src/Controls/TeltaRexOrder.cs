/*
 * Shows one order as a card: a status-colored header with the order number and table or delivery
 * label, a grid of up to five open positions, a footer with total quantity and time, and an action
 * button row shown only while this order is the selected one. The constructor subscribes to order
 * and operation-data events, and Load fills the labels and binds the grid through the shared items
 * source before setting color and height. Later events refresh the grid, recolor the card and
 * resize it. Some handlers read the order from Tag and others from the order field, so Tag must
 * hold an Order. Clicks copy that Order into the sender's Tag and raise ClickSpecial or
 * ClickLeftAction.
 */
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI;
using LormeVan.UI.Properties;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CyviMex.Controls
{
    public partial class TeltaRexOrder : UserControl
    {
        public Order order;

        private readonly OperationData opData;
        /// <summary>
        /// Filtered positions shown by dgvMain; Load and Order_RefreshOrder replace its DataSource,
        /// and its Count drives the height math.
        /// </summary>
        readonly BindingSource items = new BindingSource();

        public event EventHandler ClickSpecial;
        public event EventHandler ClickLeftAction;
        public event EventHandler ClickAction1;
        public event EventHandler ClickAction2;
        public event EventHandler ClickAction3;
        public event EventHandler ClickAction4;

        public TeltaRexOrder(Order order, OperationData opData)
        {
            this.order = order;
            this.opData = opData;

            opData.ChangeOrder -= OpData_ChangeOrder;
            opData.ChangeOrder += OpData_ChangeOrder;

            // GetOrder runs before the status and refresh handlers are attached.
            this.order.GetOrder();
            this.order.ChangeStatus -= Order_ChangeStatus;
            this.order.ChangeStatus += Order_ChangeStatus;

            opData.ChangeDateTime -= OpData_ChangeDateTime;
            opData.ChangeDateTime += OpData_ChangeDateTime;

            this.order.RefreshOrder -= Order_RefreshOrder;
            this.order.RefreshOrder += Order_RefreshOrder;

            InitializeComponent();

            dgvMain.AutoGenerateColumns = false;

            // Passing false keeps btnLeftAction visible and widens button column 3 to 112.
            ChangeVisibleButtons(false);

            // Selection colors match the normal colors, so the quantity cell looks the same
            // whether or not its row is selected.
            dgvMain.Columns["colQuantity"].DefaultCellStyle.BackColor = Color.YellowGreen;
            dgvMain.Columns["colQuantity"].DefaultCellStyle.ForeColor = Color.White;
            dgvMain.Columns["colQuantity"].DefaultCellStyle.SelectionBackColor = Color.YellowGreen;
            dgvMain.Columns["colQuantity"].DefaultCellStyle.SelectionForeColor = Color.White;
        }

        private void Order_RefreshOrder(object sender, EventArgs e)
        {
            try
            {
                var poss = ((Order)Tag).Positions.Where(x => x.Status != (int)EOrderItemStatus.Cancel && x.Status != (int)EOrderItemStatus.Issued).ToList();

                // The grid and labels are updated through BeginInvoke, so the change runs on the
                // control's UI thread.
                BeginInvoke(new Action(() =>
                {
                    // Cancelled and issued positions are dropped and at most five are shown, but
                    // lblCount below sums Quantity over all positions, including the dropped ones.
                    items.DataSource = ((Order)Tag).Positions.Where(x => x.Status != (int)EOrderItemStatus.Cancel && x.Status != (int)EOrderItemStatus.Issued).Take(5).ToList();
                    lblCount.Text = ((Order)Tag).Positions.Sum(o => o.Quantity).ToString();


                    int tlpButtonsheight = tlpButtons.Visible ? 56 : 1;
                    // Height is the header and footer rows (25 * 2), plus 22 per shown item, plus
                    // the button area (56 when visible, else 1); for example, 3 items without
                    // buttons give 50 + 66 + 1 = 117.
                    Height = Convert.ToInt32(tlpMain.RowStyles[0].Height) * 2 + items.Count * 22 + tlpButtonsheight;
                }));
            }
            catch (Exception ex)
            {
                // Catches failures raised before BeginInvoke, such as a Tag that is null or not an
                // Order, and logs them.
                AppLogs.MessageLog(ex);
            }
        }

        private void OpData_ChangeDateTime(object sender, EventArgs e)
        {
            // Replaces the creation time that Load wrote with the order's GameTime.
            lblDateTime.Text = order.GameTime;
        }

        private void Order_ChangeStatus(object sender, OrderEventArgs e)
        {
            // The status event may come from another thread, so the recolor is posted to the UI
            // thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ChangeColor));
                return;
            }
            ChangeColor();
        }

        private void OpData_ChangeOrder(object sender, OperationEventArgs e)
        {
            ChangeSizeForm();
        }

        private void TeltaRexOrder_Load(object sender, EventArgs e)
        {
            lblDocNumber.DataBindings.Add("Text", order, "SecondNumber");

            // A missing table or one with ID 0 means the order is not eaten in, so the label shows
            // delivery, or pickup when the address contains the pickup text.
            if (order.Table == null || order.Table.ID == 0)
            {
                lblTable.Text = Lang.Доставка;

                if (order.Address.Contains(Lang.Самовывоз))
                {
                    lblTable.Text = Lang.Самовывоз;
                }
                pbTable.Image = Resources.Delivery_White20;
            }
            else
            {
                lblTable.DataBindings.Add("Text", order.Table, "DisplayName");

                // Row 3 holds the action buttons; it stays collapsed until ChangeSizeForm shows it
                // for the selected order.
                tlpMain.RowStyles[3].Height = 0;
            }

            lblDateTime.Text = order.CreatedDateTime.ToString("HH:mm");

            items.DataSource = order.Positions.Where(x => x.Status != (int)EOrderItemStatus.Cancel && x.Status != (int)EOrderItemStatus.Issued).Take(5).ToList();

            lblCount.Text = order.Positions.Sum(o => o.Quantity).ToString();

            dgvMain.DataSource = items;

            // Color and size are set only after items is bound, because ChangeSizeForm reads
            // items.Count.
            ChangeColor();

            ChangeSizeForm();
        }

        private void ChangeVisibleButtons(bool isVisible)
        {
            if (!isVisible)
            {
                btnLeftAction.Visible = true;
                tlpButtons.ColumnStyles[3].Width = 30 + 82;
            }
            else
            {
                tlpButtons.ColumnStyles[3].Width = 0;
            }
        }

        private void ChangeSizeForm()
        {
            // Any card that is not the selected order collapses its button row; with 5 items that
            // gives 50 + 110 + 1 = 161.
            if (!GlobalCommon.CompareObjects(((Order)Tag), opData.Order))
            {
                tlpMain.RowStyles[3].Height = 0;
                Height = Convert.ToInt32(tlpMain.RowStyles[0].Height) * 2 + items.Count * 22 + 1;

                tlpButtons.Visible = false;
                ChangeVisibleButtons(false);
                return;
            }
            // The row is only expanded once; when already visible, height is left as is. With 5
            // items the height becomes 50 + 110 + 1 + 56 = 217.
            if (!tlpButtons.Visible)
            {
                tlpMain.RowStyles[3].Height = 56;
                Height = Convert.ToInt32(tlpMain.RowStyles[0].Height) * 2 + items.Count * 22 + 1 + 56;
                tlpButtons.Visible = true;
            }
        }

        private void ChangeColor()
        {
            var commonColor = Color.DarkOrange;

            // Close and any status not listed keep the DarkOrange default; the dark footer is
            // never recolored.
            switch ((EOrderStatus)order.Status)
            {
                case EOrderStatus.New:
                    commonColor = Color.DarkOrange;
                    break;
                case EOrderStatus.Preparing:
                    commonColor = Color.ForestGreen;
                    break;
                case EOrderStatus.PreparingEnd:
                    commonColor = Color.SeaGreen;
                    break;
                case EOrderStatus.Cancel:
                    commonColor = Color.Tomato;
                    break;
                case EOrderStatus.Хутор:
                    commonColor = Color.Firebrick;
                    break;
                case EOrderStatus.Кухня:
                    commonColor = Color.SteelBlue;
                    break;
                case EOrderStatus.Close:
                    break;
                default:
                    break;
            }

            lblDocNumber.BackColor = commonColor;
            pbTable.BackColor = commonColor;
            lblTable.BackColor = commonColor;
            lblSharp.BackColor = commonColor;
            btnLeftAction.BackColor = commonColor;

        }

        private void btnTeltaRex_Click(object sender, EventArgs e)
        {
            ((Control)sender).Tag = (Order)Tag;
            // Subscribers read the order from the sender's Tag set just above.
            ClickSpecial?.Invoke(sender, e);
        }

        public void Focused(object sender)
        {
            ((Control)sender).Tag = (Order)Tag;
            // Raises ClickSpecial for the given control without a real click, with fresh
            // EventArgs.
            ClickSpecial?.Invoke(sender, new EventArgs());
        }

        private void btnLeftAction_Click(object sender, EventArgs e)
        {
            ((Control)sender).Tag = (Order)Tag;
            ClickLeftAction?.Invoke(sender, e);
        }
    }
}
