/*
 * Shows the recipe for one order position on the cook's screen and closes on the button or on
 * Escape. The constructor fills the grid with the recipe components scaled to the position
 * quantity, then loads the cooking time and texts through RecipeInfo. KeyPreview lets the form see
 * Escape before its child controls do.
 */
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CyviMex
{
	/// <summary>
	/// Просмотр рецепта блюда на мониторе повара: состав, время и технология приготовления.
	/// </summary>
	public class fViewRecipe : Form
	{
		private TableLayoutPanel tlpMain;
		private Label lblName;
		private TeltaRexDataGridView dgvComponents;
		private TextBox tbPreparation;
		private Button btnOK;

		public fViewRecipe(Operation position)
		{
			InitializeComponent();

			// Components of the recipe with the dish quantity applied, as the cook needs them.
			dgvComponents.AutoGenerateColumns = false;
			// Recipe rows are matched on the good's ID, and each quantity is multiplied by the
			// position quantity, so 0.2 per dish for 3 dishes shows 0.6. The grid columns bind to
			// the anonymous type's property names.
			dgvComponents.DataSource = TeltaRexData.Recipes
				.Where(r => r.ID == position.Good.ID)
				.Select(r => new { r.DisplayName, Quantity = r.Quantity * position.Quantity, r.MeasureMain })
				.ToList();

			var info = new RecipeInfo { RecipeID = position.Good.ID };
			info.GetInfo();
			// The minutes are appended only when the cooking time is positive.
			lblName.Text = info.CookingTime > 0
				? $"{position.Good.DisplayName} ({info.CookingTime} мин.)"
				: position.Good.DisplayName;
			// Blank texts are dropped, so a blank line separates the description from the
			// preparation only when both exist. When both are blank the box stays empty.
			tbPreparation.Text = string.Join(Environment.NewLine + Environment.NewLine,
				new[] { info.Description, info.Preparation }.Where(t => !string.IsNullOrWhiteSpace(t)));
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void fViewRecipe_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		private void InitializeComponent()
		{
			this.tlpMain = new TableLayoutPanel();
			this.lblName = new Label();
			this.dgvComponents = new TeltaRexDataGridView();
			this.tbPreparation = new TextBox();
			this.btnOK = new Button();
			this.tlpMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvComponents)).BeginInit();
			this.SuspendLayout();
			// 
			// tlpMain
			// 
			this.tlpMain.ColumnCount = 1;
			this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tlpMain.Controls.Add(this.lblName, 0, 0);
			this.tlpMain.Controls.Add(this.dgvComponents, 0, 1);
			this.tlpMain.Controls.Add(this.tbPreparation, 0, 2);
			this.tlpMain.Controls.Add(this.btnOK, 0, 3);
			this.tlpMain.Dock = DockStyle.Fill;
			this.tlpMain.Margin = new Padding(0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 4;
			this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
			this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
			// 
			// lblName
			// 
			this.lblName.Dock = DockStyle.Fill;
			this.lblName.Font = new Font("Century Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblName.ForeColor = Color.White;
			this.lblName.Name = "lblName";
			this.lblName.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// dgvComponents
			// 
			this.dgvComponents.AllowUserToAddRows = false;
			this.dgvComponents.AllowUserToDeleteRows = false;
			this.dgvComponents.BackgroundColor = Color.DimGray;
			this.dgvComponents.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "DisplayName", HeaderText = "Компонент", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
			this.dgvComponents.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Quantity", HeaderText = "Количество", Width = 150 });
			this.dgvComponents.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "MeasureMain", HeaderText = "Ед. изм.", Width = 100 });
			this.dgvComponents.DefaultCellStyle.Font = new Font("Century Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.dgvComponents.Dock = DockStyle.Fill;
			this.dgvComponents.Margin = new Padding(0);
			this.dgvComponents.Name = "dgvComponents";
			this.dgvComponents.ReadOnly = true;
			this.dgvComponents.RowHeadersVisible = false;
			this.dgvComponents.RowTemplate.Height = 40;
			this.dgvComponents.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// 
			// tbPreparation
			// 
			this.tbPreparation.BackColor = Color.WhiteSmoke;
			this.tbPreparation.Dock = DockStyle.Fill;
			this.tbPreparation.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.tbPreparation.Multiline = true;
			this.tbPreparation.Name = "tbPreparation";
			this.tbPreparation.ReadOnly = true;
			this.tbPreparation.ScrollBars = ScrollBars.Vertical;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = Color.Firebrick;
			this.btnOK.Dock = DockStyle.Fill;
			this.btnOK.FlatStyle = FlatStyle.Flat;
			this.btnOK.Font = new Font("Century Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.btnOK.ForeColor = Color.White;
			this.btnOK.Margin = new Padding(0);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "Закрыть";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// fViewRecipe
			// 
			this.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.ClientSize = new Size(854, 565);
			this.Controls.Add(this.tlpMain);
			this.FormBorderStyle = FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "fViewRecipe";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Просмотр рецепта";
			this.KeyDown += new KeyEventHandler(this.fViewRecipe_KeyDown);
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvComponents)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
