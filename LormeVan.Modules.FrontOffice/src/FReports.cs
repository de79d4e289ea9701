/*
 * Shows one of two views, chosen by whether operation data was passed in. With no data, each
 * subfolder of the FrontReports folder becomes a button, and a click opens FReportFront on that
 * folder. With data, the button panel is replaced by two grids: the ordered goods on the left and,
 * for the selected good, its quantities by date on the right. The constructor sizes the form from
 * the open FShopStatic form, then calls both loaders; each checks opData, so exactly one of them
 * fills the form.
 */
using LormeVan.BusinesLogic;
using LormeVan.Modules.FrontOffice.Properties;
using LormeVan.UI.Components;
using LormeVan.UI.Reports;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LormeVan.Modules.FrontOffice {
  public partial class FReports : Form {
    /// <summary>
    /// Null selects the report-folder view; non-null selects the order-goods view and supplies the
    /// object ID and order date.
    /// </summary>
    private OperationData opData;
    /// <summary>
    /// These public fields are filled by BtnReport_Click just before the report viewer opens.
    /// </summary>
    public EAdvPanelAction eAdvPanelAction;
    public string pathReport;
    public string nameReport;
    public bool isPreviewReport;
    private int partnerID;

    #region Конструкторы

    public FReports(OperationData opData = null, int partnerID = 0) {

      this.opData = opData;
      this.partnerID = partnerID;

      string openFormName = "FShopStatic";
      // A form named FShopStatic must already be open, because its size and position are read
      // below without a null check.
      Form fPublic = Application.OpenForms[openFormName];

      #region Инициализация компонентов

      InitializeComponent();
      StartPosition = FormStartPosition.Manual;

      // With the setting on, the form sits 24 px below the shop form's top and uses its full
      // width. Otherwise it is inset; for example, a 1024x768 shop form at (0,0) gives a 1008x705
      // form at (8,55).
      if(CurrentSettings_v2.WindowStateShop) {
        Height = fPublic.Height - 24;
        Width = fPublic.Width;
        Location = new Point(fPublic.Location.X, fPublic.Location.Y + 24);
      }
      else {
        Height = fPublic.Height - 63;
        Width = fPublic.Width - 16;
        Location = new Point(fPublic.Location.X + 8, fPublic.Location.Y + 55);
      }
      #endregion

      LoadFrontReports();
      LoadSpecialReport();
    }

    #endregion


    /// <summary>
    /// The name is used later in a lookup by Controls["dgvInfo"], and it also picks the font:
    /// dgvInfo rows use 12.75 pt, while other grids reuse the 16.75 pt header font.
    /// </summary>
    private void CreateDataGrid(out DataGridView dgv, string name) {

      dgv = new DataGridView {
        Name = name,
        ReadOnly = true,
        Dock = DockStyle.Fill,
        AllowUserToResizeRows = false,
        AllowUserToResizeColumns = false,
        AllowUserToAddRows = false,
        RowHeadersVisible = false,
        Margin = new Padding(0),
        ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
        RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing,
        SelectionMode = DataGridViewSelectionMode.FullRowSelect
      };

      dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Century Gothic", 16.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
      dgv.ColumnHeadersHeight = 35;

      dgv.RowTemplate.DefaultCellStyle.Font = name.Equals("dgvInfo") ? new Font("Century Gothic", 12.75f, FontStyle.Regular, GraphicsUnit.Point, 204) : dgv.ColumnHeadersDefaultCellStyle.Font;
      dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.BurlyWood;
      dgv.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
      dgv.RowTemplate.Height = 35;
      // Only the explicitly added columns are shown, even if the data source has more.
      dgv.AutoGenerateColumns = false;
    }

    private void LoadSpecialReport() {

      if(opData == null) {
        return;
      }

      lblCaption.Text = string.Format("Товары к заказам. Доставка от: {0:dd.MM.yyyy}", opData.CurrentDateOrders);

      btnUp.Visible = true;
      btnDown.Visible = true;

      // Removing the flow panel frees cell (0,1). dgvMain then takes the stretching column 0, and
      // dgvInfo takes the fixed 224 px column 1.
      tlpMain.Controls.Remove(flpReports);


      CreateDataGrid(out DataGridView dgvMain, "dgvMain");

      DataGridViewTextBoxColumn colNameGoods = new DataGridViewTextBoxColumn {
        DataPropertyName = "DisplayName",
        HeaderText = "Наименование",
        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
      };

      dgvMain.Columns.Add(colNameGoods);

      DataGridViewTextBoxColumn colQty = new DataGridViewTextBoxColumn {
        DataPropertyName = "Quantity",
        HeaderText = "Кол-во",
        AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells
      };

      colQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

      dgvMain.Columns.Add(colQty);


      CreateDataGrid(out DataGridView dgvInfo, "dgvInfo");

      DataGridViewTextBoxColumn colDate = new DataGridViewTextBoxColumn {
        DataPropertyName = "ToDateTime",
        HeaderText = "Дата",
        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
      };

      colDate.DefaultCellStyle.Format = "dd.MM.yyyy";

      dgvInfo.Columns.Add(colDate);


      DataGridViewTextBoxColumn colQty2 = new DataGridViewTextBoxColumn {
        DataPropertyName = "Quantity",
        HeaderText = "Кол-во",
        AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells
      };

      colQty2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

      dgvInfo.Columns.Add(colQty2);

      tlpMain.Controls.Add(dgvMain, 0, 1);
      tlpMain.Controls.Add(dgvInfo, 1, 1);


      // The handler casts each item to DataRowView, so the goods list must yield data rows that
      // contain a GoodID column.
      BindingSource bsItems = new BindingSource {DataSource = Order.GetOrderGoods(opData.Object.ID, opData.CurrentDateOrders)};

      dgvMain.DataSource = bsItems;
      bsItems.CurrentItemChanged += new EventHandler(BsItems_CurrentItemChanged);
      // Calling the handler once by hand fills the info grid for the first good without waiting
      // for the user to change the selection.
      BsItems_CurrentItemChanged(bsItems, null);
    }

    private void BsItems_CurrentItemChanged(object sender, EventArgs e) {

      // Current is null when the goods list is empty; the info grid is then left unbound.
      object selectedRow = ((BindingSource)sender).Current;

      if(selectedRow == null) {
        return;
      }

      DataGridView dgv = (DataGridView)tlpMain.Controls["dgvInfo"];

      if(dgv == null) {
        return;
      }

      int goodID = ConvertString.ToInt(((DataRowView)selectedRow).Row["GoodID"].ToString(), false);

      dgv.DataSource = Order.GetOrderQuantityGroupByDate(opData.Object.ID, opData.CurrentDateOrders, goodID);
    }

    private void AddReport(string reportPath) {

      // count stays 1, so every button gets the name btnReport1; buttons are told apart only by
      // their Tag.
      int count = 1;

      var dir = new DirectoryInfo(reportPath);

      // The folder name becomes the caption, and the full path goes into Tag; BtnReport_Click
      // reads both back.
      var btn = new ButtonNotFocus {
        BackColor = Color.LightGray,
        Cursor = Cursors.Hand,
        Margin = new Padding(0),
        Name = string.Format("btnReport{0}", count),
        Size = new Size(96, 96),
        Text = dir.Name,
        Tag = dir.FullName
      };

      btn.FlatAppearance.BorderColor = Color.White;
      btn.FlatStyle = FlatStyle.Flat;
      btn.Click += BtnReport_Click;
      flpReports.Controls.Add(btn);
    }

    private void BtnReport_Click(object sender, EventArgs e) {

      var btn = (Button)sender;
      eAdvPanelAction = EAdvPanelAction.FrontReport;
      pathReport = btn.Tag.ToString();
      nameReport = btn.Text;

      // The viewer is shown modally over this form and disposed once it closes.
      using(FReportFront frm = new FReportFront(pathReport, partnerID)) {
        frm.ShowDialog(this);
      }
    }

    private void LoadFrontReports() {

      try {

        if(opData != null) {
          return;
        }

        flpReports.SuspendLayout();

        // Only the top-level subfolders of this folder become buttons. Any folder whose name
        // contains "BackUp" (case-sensitive) is skipped.
        string reportPath = AppDomain.CurrentDomain.BaseDirectory + "FrontReports\\";
        AppendFrontReportGroups(reportPath);

        flpReports.ResumeLayout();
      }
      catch(Exception ex) {
        // A failure is logged as a warning and the form still opens, keeping any buttons already
        // added.
        AppLogs.MessageLog(ex, "Метод [FPanelAdv.LoadFrontReports]", ELogStatus.Warning, false, true);
      }
    }

    private void AppendFrontReportGroups(string path) {

      DirectoryInfo dir = new DirectoryInfo(path);

      if(!dir.Exists) {
        return;
      }

      string[] dirs = Directory.GetDirectories(path);

      foreach(var groups in dirs) {

        DirectoryInfo d = new DirectoryInfo(groups);

        if(d.Name.Contains("BackUp")) {
          continue;
        }

        AddReport(groups);
      }
    }

    protected override CreateParams CreateParams {
      get {
        CreateParams createParams = base.CreateParams;
        // The WS_EX_COMPOSITED style double-buffers the painting of child controls, which reduces
        // flicker when many buttons or grids redraw.
        createParams.ExStyle = (createParams.ExStyle | 0x02000000);
        return createParams;
      }
    }

    //отправляем результат для Escape принудительно (при форме без рамок)
    protected override void OnKeyDown(KeyEventArgs e) {
      // KeyPreview is on, so the form sees Escape before the focused child control does; setting
      // DialogResult closes the modal form.
      base.OnKeyDown(e);

      if(e.KeyCode == Keys.Escape) {
        DialogResult = DialogResult.Cancel;
        return;
      }
    }

    private void btnCancel_Click(object sender, EventArgs e) => DialogResult = DialogResult.Cancel;
    private void btnAction_Click(object sender, EventArgs e) => DialogResult = DialogResult.OK;
    /// <summary>
    /// The arrow key goes to whichever control has focus, so a focused grid moves its current row;
    /// in dgvMain, that change refreshes dgvInfo.
    /// </summary>
    private void btnDown_Click(object sender, EventArgs e) => SendKeys.Send("{DOWN}");
    private void btnUp_Click(object sender, EventArgs e) => SendKeys.Send("{UP}");
  }
}
