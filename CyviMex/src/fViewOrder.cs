/*
 * Shows one order's positions in a full-screen grid where a cook can step through the dishes, open
 * a recipe, and mark one dish or the whole order as done. The constructor binds the grid to a
 * binding list over the order's Positions. Each grid row index is also used as an index into that
 * list. RowPrePaint reads the order's CookDetails to strike out finished rows, and UpdateFoodDone
 * and btnOrderDone_Click write those statuses, persist them and send a kitchen-ready notification.
 * When every top-level detail is finished, both paths move the order to PreparingEnd and close the
 * form. Buttons and F8/F9/Escape lead to the same handlers.
 */
using LormeVan.BusinesLogic;
using LormeVan.UI;
using LormeVan.UI.Components;
using CyviMex.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CyviMex
{
	public class fViewOrder : Form
	{
		/// <summary>
		/// The order on screen; its Positions feed the grid, and its CookDetails hold the per-dish
		/// statuses that painting reads and the done actions change.
		/// </summary>
		Order ord;
		private IContainer components;
		private TableLayoutPanel tlpViewOrder;
		private TeltaRexDataGridView dgvOrder;
		private ButtonNotFocus btnDown;
		private ButtonNotFocus btnUp;
		private ButtonNotFocus btnFoodDone;
		private ButtonNotFocus btnViewRecipe;
		private Button btnOK;
		private Panel pnlInfoOrder;
		private Label lblOrderNumber;
		private Label lblTable;
		private PictureBox pbOrderNumber;
		private PictureBox pbTable;
		private ToolTip ttMain;
		private Panel pBottom;
		private TableLayoutPanel tlpTop;
		private ButtonNotFocus btnOrderDone;
		private TableLayoutPanel tlpRightButtons;
		private DataGridViewTextBoxColumn GoodID;
		private DataGridViewTextBoxColumn DisplayName;
		private DataGridViewTextBoxColumn Quantity;
		/// <summary>
		/// Both fonts are created once per form and handed to cells on each repaint, so RowPrePaint
		/// allocates no fonts itself.
		/// </summary>
		Font fontStrikeout = new Font("Times New Roman", 24, FontStyle.Strikeout);
		Font fontURegular = new Font("Times New Roman", 24, FontStyle.Regular);

		public fViewOrder(Order ord)
		{
			this.ord = ord;
			// InitializeComponent must run first because the lines below look up the designer
			// columns by name.
			InitializeComponent();
			// Only the three designer columns are shown: DisplayName binds NameWithNote and
			// Quantity binds Quantity.
			dgvOrder.AutoGenerateColumns = false;
			dgvOrder.DataSource = new TeltaRexBindingList<Operation>(ord.Positions);
			lblTable.Text = ord.TableSpecialName;
			lblOrderNumber.Text = $"Заказ № {ord.SecondNumber}";
			// KeyPreview lets F8, F9 and Escape reach the form even while the grid or a button has
			// focus.
			KeyPreview = true;

			// Wrapping together with AllCells row sizing lets long dish names grow row height
			// instead of being cut off.
			dgvOrder.Columns["DisplayName"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			dgvOrder.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			dgvOrder.Columns["DisplayName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			// When a cook-monitor goods-group filter is set (non-blank and not "0"), finishing the
			// whole order is disabled here and for F9 in fViewOrder_KeyDown; the two checks must
			// stay identical.
			if (!string.IsNullOrWhiteSpace(CurrentSettings_v2.GoodsGroupsCookMonitor) && CurrentSettings_v2.GoodsGroupsCookMonitor != "0")
			{
				btnOrderDone.Visible = false;
			}
		}

		private void fViewOrder_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// The designer sets ScrollBars to None, so these buttons are the on-screen way to move;
		/// setting CurrentCell also scrolls the grid to the new row.
		/// </summary>
		private void btnUp_Click(object sender, EventArgs e)
		{
			// The first row is the upper bound, so Up does nothing there.
			if (dgvOrder.CurrentRow.Index == 0) return;
			// Cells[1] is the DisplayName column; column 0 is the hidden GoodID, which cannot
			// become the current cell.
			dgvOrder.CurrentCell = dgvOrder.Rows[this.dgvOrder.CurrentRow.Index - 1].Cells[1];
			dgvOrder.CurrentCell.Selected = true;
		}

		private void btnDown_Click(object sender, EventArgs e)
		{
			// The last row is the lower bound, so Down does nothing there.
			if (dgvOrder.CurrentRow.Index == dgvOrder.Rows.Count - 1) { return; }
			dgvOrder.CurrentCell = dgvOrder.Rows[this.dgvOrder.CurrentRow.Index + 1].Cells[1];
			dgvOrder.CurrentCell.Selected = true;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnViewRecipe_Click(object sender, EventArgs e)
		{
			// The grid row index is used directly as the list index, so the grid order must match
			// the list order.
			IBindingList items = (IBindingList)dgvOrder.DataSource;
			Operation position = (Operation)items[dgvOrder.CurrentRow.Index];
			// Only goods with TypeID 4 open a recipe; other positions are ignored silently.
			if (position.Good.TypeID != (int)EGoodType.Recipe) return;
			fViewRecipe fViewRecipe = new fViewRecipe(position);
			// The form is the owner, so the recipe window stays on top of it while it is open.
			fViewRecipe.ShowDialog(this);
		}

		private void btnFoodDone_Click(object sender, EventArgs e)
		{
			UpdateFoodDone();
		}

		private void dgvOrder_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			// Exceptions are only logged, since a throw from a paint handler would otherwise
			// surface during every repaint.
			try
			{
				IBindingList items = (IBindingList)dgvOrder.DataSource;
				Operation row = (Operation)items[e.RowIndex];

				// Rows are matched to cook details by Operation.ID; with no details, or no match,
				// the row keeps whatever style it last had.
				if (ord.CookDetails == null || !ord.CookDetails.Any())
				{
					AppLogs.MessageLog("CookDetails не заполнен в выбранном заказе", ELogStatus.Special);
					return;
				}
				OrderDetails cook = ord.CookDetails.FirstOrDefault(x => x.ID == row.ID);
				if (cook == null)
				{
					AppLogs.MessageLog($"CookDetails не найден по row.ID [{row.ID}]", ELogStatus.Special);
					return;
				}

				// Statuses 5 and 6 are both drawn as finished: struck through and gray. Any other
				// status resets the cell to the regular black font, which matters because
				// DataGridView reuses cell styles across repaints.
				if (cook.Status == (int)EOrderItemStatus.Close || cook.Status == (int)EOrderItemStatus.Issued)
				{
					dgvOrder.Rows[e.RowIndex].Cells["DisplayName"].Style.Font = fontStrikeout;
					dgvOrder.Rows[e.RowIndex].Cells["Quantity"].Style.Font = fontStrikeout;
					dgvOrder.Rows[e.RowIndex].Cells["DisplayName"].Style.ForeColor = Color.Gray;
					dgvOrder.Rows[e.RowIndex].Cells["Quantity"].Style.ForeColor = Color.Gray;
				}
				else
				{
					dgvOrder.Rows[e.RowIndex].Cells["DisplayName"].Style.Font = fontURegular;
					dgvOrder.Rows[e.RowIndex].Cells["Quantity"].Style.Font = fontURegular;
					dgvOrder.Rows[e.RowIndex].Cells["DisplayName"].Style.ForeColor = Color.Black;
					dgvOrder.Rows[e.RowIndex].Cells["Quantity"].Style.ForeColor = Color.Black;
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "", ELogStatus.Special);
			}
		}

		private void pnlInfoOrder_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Handles both the Food Done button and F8. It sets the current row's detail to Close,
		/// saves it with UpdateStatus, notifies with that one dish name, and repaints so
		/// RowPrePaint strikes the row out.
		/// </summary>
		void UpdateFoodDone()
		{
			IBindingList items = (IBindingList)dgvOrder.DataSource;
			Operation row = (Operation)items[dgvOrder.CurrentRow.Index];
			Operation position = ord.Positions.FirstOrDefault(x => x == row);
			// The ?. operator turns a null CookDetails into a null result, so a row with no
			// matching detail leaves everything unchanged.
			OrderDetails cook = ord.CookDetails?.FirstOrDefault(x => x.ID == row.ID);
			if (cook == null)
				return;
			cook.Status = (int)EOrderItemStatus.Close;
			cook.UpdateStatus();

			// The display number falls back to DocNumber when SecondNumber is 0, and the object ID
			// to 0 when the order has no Object.
			KitchenReadyNotifier.Notify(ord.Object == null ? 0 : ord.Object.ID, ord.ID,
				ord.TableSpecialName,
				ord.SecondNumber != 0 ? ord.SecondNumber : ord.DocNumber,
				new List<string> { cook.DisplayName ?? string.Empty }, false);
			// Refresh triggers RowPrePaint for every visible row, and that is where the new status
			// becomes strikeout and gray.
			dgvOrder.Refresh();

			// The order is closed only when every top-level detail (ReferenceID 0) is in status 5
			// or 6; details with a non-zero ReferenceID never block closing. Marking the last open
			// dish therefore also sets the order to status 8 and closes the window.
			if (ord.CookDetails.Any(x => x.Status != (int)EOrderItemStatus.Close && x.Status != (int)EOrderItemStatus.Issued && x.ReferenceID == 0))
				return;
			if (ord.UpdateStatusOrder((int)EOrderStatus.PreparingEnd))
				Close();
		}

		/// <summary>
		/// Handles the Order Done button and F9. It closes every detail one by one and then sends
		/// one notification that lists all the top-level dish names.
		/// </summary>
		private void btnOrderDone_Click(object sender, EventArgs e)
		{
			List<string> goodNames = new List<string>();
			if (ord.CookDetails != null)
			{
				foreach (OrderDetails cook in ord.CookDetails)
				{
					cook.Status = (int)EOrderItemStatus.Close;
					cook.UpdateStatus();
					// Every detail is set to status 5, but only top-level ones with a non-blank
					// name are listed in the notification, trimmed.
					if (cook.ReferenceID == 0 && !string.IsNullOrWhiteSpace(cook.DisplayName))
						goodNames.Add(cook.DisplayName.Trim());
				}
			}
			// If CookDetails is null, the loop is skipped and the notification still goes out with
			// an empty name list.
			KitchenReadyNotifier.Notify(ord.Object == null ? 0 : ord.Object.ID, ord.ID,
				ord.TableSpecialName,
				ord.SecondNumber != 0 ? ord.SecondNumber : ord.DocNumber,
				goodNames, false);
			// The window stays open if UpdateStatusOrder(8) reports failure, so the cook can
			// retry.
			UpdateOrderStatus();
		}

		/// <summary>
		/// The window closes only after the order status update reports success.
		/// </summary>
		private void UpdateOrderStatus()
		{
			if (!ord.UpdateStatusOrder((int)EOrderStatus.PreparingEnd))
				return;
			Close();
		}
		private void btnOrderDone_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void fViewOrder_KeyDown(object sender, KeyEventArgs e)
		{
			// F9 and F8 are exclusive branches; Escape is checked on its own, so it closes the
			// form whichever branch ran.
			if (e.KeyCode == Keys.F9)
			{
				if (!string.IsNullOrWhiteSpace(CurrentSettings_v2.GoodsGroupsCookMonitor) && CurrentSettings_v2.GoodsGroupsCookMonitor != "0")
				{
					return;
				}
				// btnOrderDone_Click ignores its arguments, so passing the key event's sender and
				// args through does not matter.
				btnOrderDone_Click(sender, e);
			}
			else if (e.KeyCode == Keys.F8)
			{
				UpdateFoodDone();
			}
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the ToolTip created in InitializeComponent.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout: tlpViewOrder has three rows, a 101-pixel header (tlpTop with the table and order
		/// labels plus the two done buttons), a fill row with the grid across two columns and the
		/// Up/Down/Recipe column on the right, and a 70-pixel row holding the Close button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(fViewOrder));
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle quantityStyle = new DataGridViewCellStyle();
			this.tlpViewOrder = new TableLayoutPanel();
			this.pBottom = new Panel();
			this.btnOK = new Button();
			this.pnlInfoOrder = new Panel();
			this.tlpTop = new TableLayoutPanel();
			this.pbTable = new PictureBox();
			this.pbOrderNumber = new PictureBox();
			this.lblOrderNumber = new Label();
			this.lblTable = new Label();
			this.tlpRightButtons = new TableLayoutPanel();
			this.ttMain = new ToolTip(this.components);
			this.dgvOrder = new TeltaRexDataGridView();
			this.btnOrderDone = new ButtonNotFocus();
			this.btnFoodDone = new ButtonNotFocus();
			this.btnDown = new ButtonNotFocus();
			this.btnUp = new ButtonNotFocus();
			this.btnViewRecipe = new ButtonNotFocus();
			this.GoodID = new DataGridViewTextBoxColumn();
			this.DisplayName = new DataGridViewTextBoxColumn();
			this.Quantity = new DataGridViewTextBoxColumn();
			this.tlpViewOrder.SuspendLayout();
			this.pBottom.SuspendLayout();
			this.pnlInfoOrder.SuspendLayout();
			this.tlpTop.SuspendLayout();
			((ISupportInitialize)(this.pbTable)).BeginInit();
			((ISupportInitialize)(this.pbOrderNumber)).BeginInit();
			this.tlpRightButtons.SuspendLayout();
			((ISupportInitialize)(this.dgvOrder)).BeginInit();
			this.SuspendLayout();
			// 
			// tlpViewOrder
			// 
			this.tlpViewOrder.BackColor = Color.Transparent;
			this.tlpViewOrder.ColumnCount = 3;
			this.tlpViewOrder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tlpViewOrder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 107F));
			this.tlpViewOrder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 103F));
			this.tlpViewOrder.Controls.Add(this.pBottom, 0, 2);
			this.tlpViewOrder.Controls.Add(this.dgvOrder, 0, 1);
			this.tlpViewOrder.Controls.Add(this.pnlInfoOrder, 0, 0);
			this.tlpViewOrder.Controls.Add(this.tlpRightButtons, 2, 1);
			this.tlpViewOrder.Dock = DockStyle.Fill;
			this.tlpViewOrder.Location = new Point(0, 0);
			this.tlpViewOrder.Margin = new Padding(0);
			this.tlpViewOrder.Name = "tlpViewOrder";
			this.tlpViewOrder.RowCount = 3;
			this.tlpViewOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 101F));
			this.tlpViewOrder.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tlpViewOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
			this.tlpViewOrder.Size = new Size(854, 565);
			this.tlpViewOrder.TabIndex = 0;
			// 
			// pBottom
			// 
			this.pBottom.BackColor = Color.White;
			this.tlpViewOrder.SetColumnSpan(this.pBottom, 3);
			this.pBottom.Controls.Add(this.btnOK);
			this.pBottom.Dock = DockStyle.Fill;
			this.pBottom.Location = new Point(0, 495);
			this.pBottom.Margin = new Padding(0);
			this.pBottom.Name = "pBottom";
			this.pBottom.Size = new Size(854, 70);
			this.pBottom.TabIndex = 14;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = Color.Firebrick;
			this.btnOK.Cursor = Cursors.Hand;
			this.btnOK.Dock = DockStyle.Fill;
			this.btnOK.FlatAppearance.BorderColor = Color.White;
			this.btnOK.FlatStyle = FlatStyle.Flat;
			this.btnOK.Font = new Font("Century Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.btnOK.ForeColor = Color.White;
			this.btnOK.Image = ((Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnOK.Location = new Point(0, 0);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(854, 70);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "Закрыть";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// pnlInfoOrder
			// 
			this.pnlInfoOrder.BackColor = Color.Transparent;
			this.tlpViewOrder.SetColumnSpan(this.pnlInfoOrder, 3);
			this.pnlInfoOrder.Controls.Add(this.tlpTop);
			this.pnlInfoOrder.Dock = DockStyle.Fill;
			this.pnlInfoOrder.Location = new Point(0, 0);
			this.pnlInfoOrder.Margin = new Padding(0);
			this.pnlInfoOrder.Name = "pnlInfoOrder";
			this.pnlInfoOrder.Size = new Size(854, 101);
			this.pnlInfoOrder.TabIndex = 6;
			this.pnlInfoOrder.Paint += new PaintEventHandler(this.pnlInfoOrder_Paint);
			// 
			// tlpTop
			// 
			this.tlpTop.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			this.tlpTop.ColumnCount = 4;
			this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
			this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 103F));
			this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
			this.tlpTop.Controls.Add(this.btnOrderDone, 2, 0);
			this.tlpTop.Controls.Add(this.btnFoodDone, 3, 0);
			this.tlpTop.Controls.Add(this.pbTable, 0, 0);
			this.tlpTop.Controls.Add(this.pbOrderNumber, 0, 1);
			this.tlpTop.Controls.Add(this.lblOrderNumber, 1, 1);
			this.tlpTop.Controls.Add(this.lblTable, 1, 0);
			this.tlpTop.Dock = DockStyle.Fill;
			this.tlpTop.Location = new Point(0, 0);
			this.tlpTop.Name = "tlpTop";
			this.tlpTop.RowCount = 2;
			this.tlpTop.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tlpTop.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tlpTop.Size = new Size(854, 101);
			this.tlpTop.TabIndex = 6;
			// 
			// pbTable
			// 
			this.pbTable.Dock = DockStyle.Fill;
			this.pbTable.Image = ((Image)(resources.GetObject("pbTable.Image")));
			this.pbTable.Location = new Point(1, 1);
			this.pbTable.Margin = new Padding(0);
			this.pbTable.Name = "pbTable";
			this.pbTable.Size = new Size(50, 49);
			this.pbTable.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pbTable.TabIndex = 0;
			this.pbTable.TabStop = false;
			// 
			// pbOrderNumber
			// 
			this.pbOrderNumber.Dock = DockStyle.Fill;
			this.pbOrderNumber.Image = ((Image)(resources.GetObject("pbOrderNumber.Image")));
			this.pbOrderNumber.Location = new Point(1, 51);
			this.pbOrderNumber.Margin = new Padding(0);
			this.pbOrderNumber.Name = "pbOrderNumber";
			this.pbOrderNumber.Size = new Size(50, 49);
			this.pbOrderNumber.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pbOrderNumber.TabIndex = 1;
			this.pbOrderNumber.TabStop = false;
			// 
			// lblOrderNumber
			// 
			this.lblOrderNumber.AutoSize = true;
			this.lblOrderNumber.Dock = DockStyle.Fill;
			this.lblOrderNumber.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblOrderNumber.ForeColor = Color.White;
			this.lblOrderNumber.Location = new Point(55, 51);
			this.lblOrderNumber.Name = "lblOrderNumber";
			this.lblOrderNumber.Size = new Size(585, 49);
			this.lblOrderNumber.TabIndex = 3;
			this.lblOrderNumber.Text = "Заказ №";
			this.lblOrderNumber.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblTable
			// 
			this.lblTable.AutoSize = true;
			this.lblTable.Dock = DockStyle.Fill;
			this.lblTable.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblTable.ForeColor = Color.White;
			this.lblTable.Location = new Point(55, 1);
			this.lblTable.Name = "lblTable";
			this.lblTable.Size = new Size(585, 49);
			this.lblTable.TabIndex = 2;
			this.lblTable.Text = "Стол №";
			this.lblTable.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tlpRightButtons
			// 
			this.tlpRightButtons.ColumnCount = 1;
			this.tlpRightButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tlpRightButtons.Controls.Add(this.btnDown, 0, 1);
			this.tlpRightButtons.Controls.Add(this.btnUp, 0, 0);
			this.tlpRightButtons.Controls.Add(this.btnViewRecipe, 0, 2);
			this.tlpRightButtons.Dock = DockStyle.Fill;
			this.tlpRightButtons.Location = new Point(751, 101);
			this.tlpRightButtons.Margin = new Padding(0);
			this.tlpRightButtons.Name = "tlpRightButtons";
			this.tlpRightButtons.RowCount = 3;
			this.tlpRightButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tlpRightButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tlpRightButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 103F));
			this.tlpRightButtons.Size = new Size(103, 394);
			this.tlpRightButtons.TabIndex = 15;
			// 
			// dgvOrder
			// 
			this.dgvOrder.AllowUserToAddRows = false;
			this.dgvOrder.AllowUserToDeleteRows = false;
			this.dgvOrder.BackgroundColor = Color.DimGray;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			headerStyle.BackColor = Color.DimGray;
			headerStyle.Font = new Font("Century Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			headerStyle.ForeColor = Color.White;
			headerStyle.SelectionBackColor = Color.DimGray;
			headerStyle.SelectionForeColor = SystemColors.HighlightText;
			headerStyle.WrapMode = DataGridViewTriState.True;
			this.dgvOrder.ColumnHeadersDefaultCellStyle = headerStyle;
			this.dgvOrder.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvOrder.Columns.AddRange(new DataGridViewColumn[] {
				this.GoodID,
				this.DisplayName,
				this.Quantity});
			this.tlpViewOrder.SetColumnSpan(this.dgvOrder, 2);
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle.BackColor = Color.WhiteSmoke;
			cellStyle.Font = new Font("Century Gothic", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			cellStyle.ForeColor = SystemColors.ControlText;
			cellStyle.SelectionBackColor = Color.BurlyWood;
			cellStyle.SelectionForeColor = Color.Black;
			cellStyle.WrapMode = DataGridViewTriState.False;
			this.dgvOrder.DefaultCellStyle = cellStyle;
			this.dgvOrder.Dock = DockStyle.Fill;
			this.dgvOrder.Location = new Point(0, 101);
			this.dgvOrder.Margin = new Padding(0);
			this.dgvOrder.MultiSelect = false;
			this.dgvOrder.Name = "dgvOrder";
			this.dgvOrder.ReadOnly = true;
			this.dgvOrder.RowHeadersVisible = false;
			this.dgvOrder.RowHeadersWidth = 51;
			this.dgvOrder.RowTemplate.Height = 48;
			this.dgvOrder.ScrollBars = ScrollBars.None;
			this.dgvOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvOrder.Size = new Size(751, 394);
			this.dgvOrder.TabIndex = 0;
			this.dgvOrder.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgvOrder_RowPrePaint);
			// 
			// btnOrderDone
			// 
			this.btnOrderDone.BackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
			this.btnOrderDone.Cursor = Cursors.Hand;
			this.btnOrderDone.Dock = DockStyle.Fill;
			this.btnOrderDone.FlatAppearance.BorderColor = Color.White;
			this.btnOrderDone.FlatStyle = FlatStyle.Flat;
			this.btnOrderDone.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.btnOrderDone.ForeColor = Color.White;
			this.btnOrderDone.Image = ((Image)(resources.GetObject("btnOrderDone.Image")));
			this.btnOrderDone.Location = new Point(644, 1);
			this.btnOrderDone.Margin = new Padding(0);
			this.btnOrderDone.Name = "btnOrderDone";
			this.tlpTop.SetRowSpan(this.btnOrderDone, 2);
			this.btnOrderDone.Size = new Size(103, 99);
			this.btnOrderDone.TabIndex = 7;
			this.btnOrderDone.Text = "Заказ\r\nготов";
			this.btnOrderDone.TextAlign = ContentAlignment.BottomCenter;
			this.btnOrderDone.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnOrderDone.UseVisualStyleBackColor = false;
			this.btnOrderDone.Click += new EventHandler(this.btnOrderDone_Click);
			this.btnOrderDone.KeyDown += new KeyEventHandler(this.btnOrderDone_KeyDown);
			// 
			// btnFoodDone
			// 
			this.btnFoodDone.BackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
			this.btnFoodDone.Cursor = Cursors.Hand;
			this.btnFoodDone.Dock = DockStyle.Fill;
			this.btnFoodDone.FlatAppearance.BorderColor = Color.White;
			this.btnFoodDone.FlatStyle = FlatStyle.Flat;
			this.btnFoodDone.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.btnFoodDone.ForeColor = Color.White;
			this.btnFoodDone.Image = ((Image)(resources.GetObject("btnFoodDone.Image")));
			this.btnFoodDone.Location = new Point(749, 1);
			this.btnFoodDone.Margin = new Padding(1, 0, 0, 0);
			this.btnFoodDone.Name = "btnFoodDone";
			this.tlpTop.SetRowSpan(this.btnFoodDone, 2);
			this.btnFoodDone.Size = new Size(104, 99);
			this.btnFoodDone.TabIndex = 5;
			this.btnFoodDone.Text = "Блюдо готово";
			this.btnFoodDone.TextAlign = ContentAlignment.BottomCenter;
			this.btnFoodDone.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnFoodDone.UseVisualStyleBackColor = false;
			this.btnFoodDone.Click += new EventHandler(this.btnFoodDone_Click);
			// 
			// btnDown
			// 
			this.btnDown.BackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
			this.btnDown.Cursor = Cursors.Hand;
			this.btnDown.Dock = DockStyle.Fill;
			this.btnDown.FlatAppearance.BorderColor = Color.White;
			this.btnDown.FlatStyle = FlatStyle.Flat;
			this.btnDown.Image = Resources.btnDownOrange;
			this.btnDown.Location = new Point(0, 145);
			this.btnDown.Margin = new Padding(0, 0, 0, 1);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new Size(103, 144);
			this.btnDown.TabIndex = 2;
			this.btnDown.UseVisualStyleBackColor = false;
			this.btnDown.Click += new EventHandler(this.btnDown_Click);
			// 
			// btnUp
			// 
			this.btnUp.BackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
			this.btnUp.Cursor = Cursors.Hand;
			this.btnUp.Dock = DockStyle.Fill;
			this.btnUp.FlatAppearance.BorderColor = Color.White;
			this.btnUp.FlatStyle = FlatStyle.Flat;
			this.btnUp.Image = Resources.btnUpOrange;
			this.btnUp.Location = new Point(0, 1);
			this.btnUp.Margin = new Padding(0, 1, 0, 1);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new Size(103, 143);
			this.btnUp.TabIndex = 1;
			this.btnUp.UseVisualStyleBackColor = false;
			this.btnUp.Click += new EventHandler(this.btnUp_Click);
			// 
			// btnViewRecipe
			// 
			this.btnViewRecipe.BackColor = Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
			this.btnViewRecipe.Cursor = Cursors.Hand;
			this.btnViewRecipe.Dock = DockStyle.Fill;
			this.btnViewRecipe.FlatAppearance.BorderColor = Color.White;
			this.btnViewRecipe.FlatStyle = FlatStyle.Flat;
			this.btnViewRecipe.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.btnViewRecipe.ForeColor = Color.White;
			this.btnViewRecipe.Image = ((Image)(resources.GetObject("btnViewRecipe.Image")));
			this.btnViewRecipe.ImageAlign = ContentAlignment.TopCenter;
			this.btnViewRecipe.Location = new Point(0, 290);
			this.btnViewRecipe.Margin = new Padding(0, 0, 0, 1);
			this.btnViewRecipe.Name = "btnViewRecipe";
			this.btnViewRecipe.Size = new Size(103, 103);
			this.btnViewRecipe.TabIndex = 4;
			this.btnViewRecipe.Text = "Просмотр рецепта";
			this.btnViewRecipe.TextAlign = ContentAlignment.BottomCenter;
			this.btnViewRecipe.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnViewRecipe.UseVisualStyleBackColor = false;
			this.btnViewRecipe.Click += new EventHandler(this.btnViewRecipe_Click);
			// 
			// GoodID
			// 
			this.GoodID.HeaderText = "GoodID";
			this.GoodID.MinimumWidth = 6;
			this.GoodID.Name = "GoodID";
			this.GoodID.ReadOnly = true;
			this.GoodID.Visible = false;
			this.GoodID.Width = 125;
			// 
			// DisplayName
			// 
			this.DisplayName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.DisplayName.DataPropertyName = "NameWithNote";
			this.DisplayName.HeaderText = "Товар";
			this.DisplayName.MinimumWidth = 6;
			this.DisplayName.Name = "DisplayName";
			this.DisplayName.ReadOnly = true;
			// 
			// Quantity
			// 
			this.Quantity.DataPropertyName = "Quantity";
			quantityStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.Quantity.DefaultCellStyle = quantityStyle;
			this.Quantity.HeaderText = "Количество";
			this.Quantity.MinimumWidth = 6;
			this.Quantity.Name = "Quantity";
			this.Quantity.ReadOnly = true;
			this.Quantity.Width = 125;
			// 
			// fViewOrder
			// 
			this.AutoScaleDimensions = new SizeF(6F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.ClientSize = new Size(854, 565);
			this.Controls.Add(this.tlpViewOrder);
			this.Font = new Font("Century Gothic", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = FormBorderStyle.None;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fViewOrder";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Просмотр заказа";
			this.WindowState = FormWindowState.Maximized;
			this.Load += new EventHandler(this.fViewOrder_Load);
			this.KeyDown += new KeyEventHandler(this.fViewOrder_KeyDown);
			this.tlpViewOrder.ResumeLayout(false);
			this.pBottom.ResumeLayout(false);
			this.pnlInfoOrder.ResumeLayout(false);
			this.tlpTop.ResumeLayout(false);
			this.tlpTop.PerformLayout();
			((ISupportInitialize)(this.pbTable)).EndInit();
			((ISupportInitialize)(this.pbOrderNumber)).EndInit();
			this.tlpRightButtons.ResumeLayout(false);
			((ISupportInitialize)(this.dgvOrder)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
