/*
 * Shows one object's open kitchen orders as cards on a full-screen board. The constructor picks
 * the object and the timer interval, and Load draws the first list and starts the timer. After
 * that the timer, the button, F5 and a closed order dialog all call RefreshOrders, which disposes
 * every card and rebuilds the cards.
 */
using CyviMex.Controls;
using LormeVan.BusinesLogic;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CyviMex
{
	/// <summary>
	/// Монитор повара: открытые заказы кухни карточками TeltaRexOrder. Список обновляется по таймеру,
	/// нажатие на карточку открывает заказ (fViewOrder).
	/// </summary>
	public class fCookBoard : Form
	{
		private readonly OperationData opData = new OperationData();
		private FlowLayoutPanel flpOrders;
		private Panel pTop;
		private Label lblTitle;
		private Button btnRefresh;
		private Button btnClose;
		private Timer tmrRefresh;

		public fCookBoard()
		{
			InitializeComponent();

			// Объект монитора из настройки CookMonitorObject, иначе первый действующий.
			opData.Object = TeltaRexData.Objects.FirstOrDefault(o => o.ID == CurrentSettings_v2.CookMonitorObject)
							?? TeltaRexData.Objects.FirstOrDefault(o => o.Status != (int)EDictionaryStatus.Hidden);
			// If no object is found, the title ends after the colon and RefreshOrders never loads
			// anything.
			lblTitle.Text = $"Монитор повара: {opData.Object?.DisplayName}";

			// RefreshOrdersTimeout ("Время обновления для кухни") is in minutes; 0 means one minute,
			// as on the client display.
			tmrRefresh.Interval = CurrentSettings_v2.RefreshOrdersTimeout == 0 ? 60000 : CurrentSettings_v2.RefreshOrdersTimeout * 60000;
		}

		private void fCookBoard_Load(object sender, EventArgs e)
		{
			RefreshOrders();
			tmrRefresh.Start();
		}

		/// <summary>
		/// Статусы заказов по настройке CookMonitorShowStatusOrder; null - все открытые.
		/// </summary>
		private static string StatusFilter()
		{
			// The setting is cast to the enum. NewAndPreparing gives the two status codes joined
			// with a comma, and any other value falls through to null.
			switch ((ETypeCookMonitor_StatusOrder)CurrentSettings_v2.CookMonitorShowStatusOrder)
			{
				case ETypeCookMonitor_StatusOrder.Preparing:
					return ((int)EOrderStatus.Preparing).ToString();
				case ETypeCookMonitor_StatusOrder.NewAndPreparing:
					return (int)EOrderStatus.New + "," + (int)EOrderStatus.Preparing;
				default:
					return null;
			}
		}

		/// <summary>
		/// Перечитать заказы кухни и построить карточки заново.
		/// </summary>
		public void RefreshOrders()
		{
			if (opData.Object == null)
				return;

			var orders = Order.GetOrdersCookMonitor(opData, StatusFilter());

			flpOrders.SuspendLayout();
			// The list is copied first because disposing a card removes it from flpOrders.Controls
			// during the loop.
			foreach (Control card in flpOrders.Controls.Cast<Control>().ToList())
				card.Dispose();

			foreach (Order order in orders)
			{
				var card = new TeltaRexOrder(order, opData) { Tag = order };
				card.ClickSpecial += Card_Click;
				flpOrders.Controls.Add(card);
			}
			flpOrders.ResumeLayout();
		}

		private void Card_Click(object sender, EventArgs e)
		{
			// The timer is paused so that no tick rebuilds and disposes the cards while the order
			// dialog is open. Afterwards the list is reread to show changes made there.
			tmrRefresh.Stop();
			using (var fOrder = new fViewOrder((Order)((Control)sender).Tag))
			{
				fOrder.ShowDialog(this);
			}
			RefreshOrders();
			tmrRefresh.Start();
		}

		private void tmrRefresh_Tick(object sender, EventArgs e)
		{
			RefreshOrders();
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			RefreshOrders();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void fCookBoard_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
				RefreshOrders();
			else if (e.KeyCode == Keys.Escape)
				Close();
		}

		private void InitializeComponent()
		{
			this.flpOrders = new FlowLayoutPanel();
			this.pTop = new Panel();
			this.lblTitle = new Label();
			this.btnRefresh = new Button();
			this.btnClose = new Button();
			this.tmrRefresh = new Timer();
			this.pTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// flpOrders
			// 
			this.flpOrders.AutoScroll = true;
			this.flpOrders.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.flpOrders.Dock = DockStyle.Fill;
			this.flpOrders.Name = "flpOrders";
			this.flpOrders.Padding = new Padding(5);
			// 
			// pTop
			// 
			this.pTop.BackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
			this.pTop.Controls.Add(this.lblTitle);
			this.pTop.Controls.Add(this.btnRefresh);
			this.pTop.Controls.Add(this.btnClose);
			this.pTop.Dock = DockStyle.Top;
			this.pTop.Height = 60;
			this.pTop.Name = "pTop";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = DockStyle.Fill;
			this.lblTitle.Font = new Font("Century Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblTitle.ForeColor = Color.White;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Padding = new Padding(10, 0, 0, 0);
			this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// btnRefresh
			// 
			this.btnRefresh.BackColor = Color.DarkOrange;
			this.btnRefresh.Dock = DockStyle.Right;
			this.btnRefresh.FlatStyle = FlatStyle.Flat;
			this.btnRefresh.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.btnRefresh.ForeColor = Color.White;
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Text = "Обновить";
			this.btnRefresh.Width = 150;
			this.btnRefresh.UseVisualStyleBackColor = false;
			this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = Color.Firebrick;
			this.btnClose.Dock = DockStyle.Right;
			this.btnClose.FlatStyle = FlatStyle.Flat;
			this.btnClose.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.btnClose.ForeColor = Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Text = "Закрыть";
			this.btnClose.Width = 150;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// tmrRefresh
			// 
			this.tmrRefresh.Tick += new EventHandler(this.tmrRefresh_Tick);
			// 
			// fCookBoard
			// 
			this.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.ClientSize = new Size(1024, 700);
			this.Controls.Add(this.flpOrders);
			this.Controls.Add(this.pTop);
			this.Font = new Font("Century Gothic", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.KeyPreview = true;
			this.Name = "fCookBoard";
			this.Text = "Монитор повара";
			this.WindowState = FormWindowState.Maximized;
			this.Load += new EventHandler(this.fCookBoard_Load);
			this.KeyDown += new KeyEventHandler(this.fCookBoard_KeyDown);
			this.pTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The timer is disposed here directly because it is not placed in a components
				// container.
				tmrRefresh.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
