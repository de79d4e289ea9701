using LormeVan.UI.Components;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviMex.Controls
{
    partial class TeltaRexOrder
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle quantityCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TeltaRexOrder));
            this.tlpMain = new TableLayoutPanel();
            this.lblDocNumber = new Label();
            this.lblTable = new Label();
            this.dgvMain = new MiDaysGridNotFocus();
            this.colQuantity = new DataGridViewTextBoxColumn();
            this.colName = new DataGridViewTextBoxColumn();
            this.pbTotal = new PictureBox();
            this.pbTable = new PictureBox();
            this.lblDateTime = new Label();
            this.lblCount = new Label();
            this.lblSharp = new Label();
            this.tlpButtons = new TableLayoutPanel();
            this.btnLeftAction = new ButtonNotFocus();
            this.ttMain = new ToolTip(this.components);
            this.tlpMain.SuspendLayout();
            ((ISupportInitialize)(this.dgvMain)).BeginInit();
            ((ISupportInitialize)(this.pbTotal)).BeginInit();
            ((ISupportInitialize)(this.pbTable)).BeginInit();
            this.tlpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.lblDocNumber, 1, 0);
            this.tlpMain.Controls.Add(this.lblTable, 3, 0);
            this.tlpMain.Controls.Add(this.dgvMain, 0, 1);
            this.tlpMain.Controls.Add(this.pbTotal, 0, 2);
            this.tlpMain.Controls.Add(this.pbTable, 2, 0);
            this.tlpMain.Controls.Add(this.lblDateTime, 2, 2);
            this.tlpMain.Controls.Add(this.lblCount, 1, 2);
            this.tlpMain.Controls.Add(this.lblSharp, 0, 0);
            this.tlpMain.Controls.Add(this.tlpButtons, 0, 3);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Margin = new Padding(4);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 69F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.Size = new Size(287, 390);
            this.tlpMain.TabIndex = 0;
            this.tlpMain.Click += new System.EventHandler(this.btnTeltaRex_Click);
            // 
            // lblDocNumber
            // 
            this.lblDocNumber.BackColor = Color.DarkOrange;
            this.lblDocNumber.Cursor = Cursors.Hand;
            this.lblDocNumber.Dock = DockStyle.Fill;
            this.lblDocNumber.Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblDocNumber.ForeColor = Color.White;
            this.lblDocNumber.Location = new Point(27, 0);
            this.lblDocNumber.Margin = new Padding(0);
            this.lblDocNumber.Name = "lblDocNumber";
            this.lblDocNumber.Size = new Size(116, 25);
            this.lblDocNumber.TabIndex = 1;
            this.lblDocNumber.Text = "Заказ";
            this.lblDocNumber.TextAlign = ContentAlignment.MiddleLeft;
            this.lblDocNumber.Click += new System.EventHandler(this.btnTeltaRex_Click);
            // 
            // lblTable
            // 
            this.lblTable.BackColor = Color.DarkOrange;
            this.lblTable.Cursor = Cursors.Hand;
            this.lblTable.Dock = DockStyle.Fill;
            this.lblTable.Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblTable.ForeColor = Color.White;
            this.lblTable.Location = new Point(170, 0);
            this.lblTable.Margin = new Padding(0);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new Size(117, 25);
            this.lblTable.TabIndex = 2;
            this.lblTable.Text = "Стол";
            this.lblTable.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTable.Click += new System.EventHandler(this.btnTeltaRex_Click);
            // 
            // dgvMain
            // 
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.AllowUserToResizeColumns = false;
            this.dgvMain.AllowUserToResizeRows = false;
            this.dgvMain.BackgroundColor = Color.WhiteSmoke;
            this.dgvMain.BorderStyle = BorderStyle.None;
            this.dgvMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMain.ColumnHeadersVisible = false;
            this.dgvMain.Columns.AddRange(new DataGridViewColumn[] {
            this.colQuantity,
            this.colName});
            this.tlpMain.SetColumnSpan(this.dgvMain, 4);
            this.dgvMain.Cursor = Cursors.Hand;
            gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridCellStyle.BackColor = Color.White;
            gridCellStyle.Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            gridCellStyle.ForeColor = SystemColors.ControlText;
            gridCellStyle.SelectionBackColor = Color.White;
            gridCellStyle.SelectionForeColor = Color.Black;
            gridCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvMain.DefaultCellStyle = gridCellStyle;
            this.dgvMain.Dock = DockStyle.Fill;
            this.dgvMain.EnableHeadersVisualStyles = false;
            this.dgvMain.Location = new Point(0, 25);
            this.dgvMain.Margin = new Padding(0);
            this.dgvMain.MultiSelect = false;
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.ReadOnly = true;
            this.dgvMain.RowHeadersVisible = false;
            this.dgvMain.RowHeadersWidth = 51;
            this.dgvMain.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.dgvMain.ScrollBars = ScrollBars.None;
            this.dgvMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMain.ShowCellErrors = false;
            this.dgvMain.ShowCellToolTips = false;
            this.dgvMain.ShowEditingIcon = false;
            this.dgvMain.ShowRowErrors = false;
            this.dgvMain.Size = new Size(287, 271);
            this.dgvMain.TabIndex = 3;
            this.dgvMain.Click += new System.EventHandler(this.btnTeltaRex_Click);
            // 
            // colQuantity
            // 
            this.colQuantity.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colQuantity.DataPropertyName = "Quantity";
            quantityCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            quantityCellStyle.Font = new Font("Century Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            quantityCellStyle.Format = "N0";
            quantityCellStyle.NullValue = null;
            this.colQuantity.DefaultCellStyle = quantityCellStyle;
            this.colQuantity.HeaderText = "Кол-во";
            this.colQuantity.MinimumWidth = 6;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            this.colQuantity.Width = 6;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = "DisplayName";
            this.colName.HeaderText = "Наименование";
            this.colName.MinimumWidth = 6;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // pbTotal
            // 
            this.pbTotal.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pbTotal.Cursor = Cursors.Hand;
            this.pbTotal.Dock = DockStyle.Fill;
            this.pbTotal.Image = ((Image)(resources.GetObject("pbTotal.Image")));
            this.pbTotal.Location = new Point(0, 296);
            this.pbTotal.Margin = new Padding(0);
            this.pbTotal.Name = "pbTotal";
            this.pbTotal.Size = new Size(27, 25);
            this.pbTotal.TabIndex = 5;
            this.pbTotal.TabStop = false;
            this.pbTotal.Click += new System.EventHandler(this.btnTeltaRex_Click);
            // 
            // pbTable
            // 
            this.pbTable.BackColor = Color.DarkOrange;
            this.pbTable.Cursor = Cursors.Hand;
            this.pbTable.Dock = DockStyle.Fill;
            this.pbTable.Image = ((Image)(resources.GetObject("pbTable.Image")));
            this.pbTable.Location = new Point(143, 0);
            this.pbTable.Margin = new Padding(0);
            this.pbTable.Name = "pbTable";
            this.pbTable.Size = new Size(27, 25);
            this.pbTable.TabIndex = 6;
            this.pbTable.TabStop = false;
            this.pbTable.Click += new System.EventHandler(this.btnTeltaRex_Click);
            // 
            // lblDateTime
            // 
            this.lblDateTime.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpMain.SetColumnSpan(this.lblDateTime, 2);
            this.lblDateTime.Cursor = Cursors.Hand;
            this.lblDateTime.Dock = DockStyle.Fill;
            this.lblDateTime.Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblDateTime.ForeColor = Color.White;
            this.lblDateTime.Location = new Point(143, 296);
            this.lblDateTime.Margin = new Padding(0);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new Size(144, 25);
            this.lblDateTime.TabIndex = 8;
            this.lblDateTime.Text = "Время";
            this.lblDateTime.TextAlign = ContentAlignment.MiddleRight;
            this.lblDateTime.Click += new System.EventHandler(this.btnTeltaRex_Click);
            // 
            // lblCount
            // 
            this.lblCount.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCount.Cursor = Cursors.Hand;
            this.lblCount.Dock = DockStyle.Fill;
            this.lblCount.Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblCount.ForeColor = Color.White;
            this.lblCount.Location = new Point(27, 296);
            this.lblCount.Margin = new Padding(0);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(116, 25);
            this.lblCount.TabIndex = 9;
            this.lblCount.Text = "0";
            this.lblCount.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCount.Click += new System.EventHandler(this.btnTeltaRex_Click);
            // 
            // lblSharp
            // 
            this.lblSharp.BackColor = Color.DarkOrange;
            this.lblSharp.Dock = DockStyle.Fill;
            this.lblSharp.Font = new Font("Century Gothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lblSharp.ForeColor = Color.White;
            this.lblSharp.Location = new Point(0, 0);
            this.lblSharp.Margin = new Padding(0);
            this.lblSharp.Name = "lblSharp";
            this.lblSharp.Size = new Size(27, 25);
            this.lblSharp.TabIndex = 10;
            this.lblSharp.Text = "№";
            this.lblSharp.TextAlign = ContentAlignment.MiddleLeft;
            this.lblSharp.Click += new System.EventHandler(this.btnTeltaRex_Click);
            // 
            // tlpButtons
            // 
            this.tlpButtons.ColumnCount = 2;
            this.tlpMain.SetColumnSpan(this.tlpButtons, 4);
            this.tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpButtons.Controls.Add(this.btnLeftAction, 0, 0);
            this.tlpButtons.Dock = DockStyle.Fill;
            this.tlpButtons.Location = new Point(0, 321);
            this.tlpButtons.Margin = new Padding(0);
            this.tlpButtons.Name = "tlpButtons";
            this.tlpButtons.RowCount = 1;
            this.tlpButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpButtons.Size = new Size(287, 69);
            this.tlpButtons.TabIndex = 13;
            this.tlpButtons.Visible = false;
            // 
            // btnLeftAction
            // 
            this.btnLeftAction.BackColor = Color.DarkOrange;
            this.tlpButtons.SetColumnSpan(this.btnLeftAction, 2);
            this.btnLeftAction.Cursor = Cursors.Hand;
            this.btnLeftAction.Dock = DockStyle.Fill;
            this.btnLeftAction.FlatAppearance.BorderColor = Color.White;
            this.btnLeftAction.FlatStyle = FlatStyle.Flat;
            this.btnLeftAction.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnLeftAction.ForeColor = Color.White;
            this.btnLeftAction.Image = ((Image)(resources.GetObject("btnLeftAction.Image")));
            this.btnLeftAction.Location = new Point(0, 0);
            this.btnLeftAction.Margin = new Padding(0);
            this.btnLeftAction.Name = "btnLeftAction";
            this.btnLeftAction.Size = new Size(287, 69);
            this.btnLeftAction.TabIndex = 11;
            this.ttMain.SetToolTip(this.btnLeftAction, "Просмотр заказа");
            this.btnLeftAction.UseVisualStyleBackColor = false;
            this.btnLeftAction.Click += new System.EventHandler(this.btnLeftAction_Click);
            // 
            // TeltaRexOrder
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.tlpMain);
            this.DoubleBuffered = true;
            this.Margin = new Padding(3, 0, 3, 2);
            this.Name = "TeltaRexOrder";
            this.Size = new Size(287, 390);
            this.Load += new System.EventHandler(this.TeltaRexOrder_Load);
            this.tlpMain.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvMain)).EndInit();
            ((ISupportInitialize)(this.pbTotal)).EndInit();
            ((ISupportInitialize)(this.pbTable)).EndInit();
            this.tlpButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private TableLayoutPanel tlpMain;
        private Label lblDocNumber;
        private Label lblTable;
        private Label lblCount;
        private ToolTip ttMain;
        private MiDaysGridNotFocus dgvMain;
        private DataGridViewTextBoxColumn colQuantity;
        private DataGridViewTextBoxColumn colName;
        private PictureBox pbTotal;
        private PictureBox pbTable;
        private Label lblDateTime;
        private Label lblSharp;
        private TableLayoutPanel tlpButtons;
        private ButtonNotFocus btnLeftAction;
    }
}
