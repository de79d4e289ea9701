/*
 * A dialog for marking excise stamps as checked in a list the caller passes in, either by loading
 * a txt/csv file or by entering one stamp at a time in a search box. Both paths set IsCheck on
 * matching CheckExcise objects in that shared list, so the caller sees the changes after the
 * dialog closes. The grid shows the list through a BindingSource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using LormeVan.UI.Components;

namespace CylaRen
{
  public partial class FCheckExciseDocIN : ThemeForm
  {
    private TeltaRexBindingList<CheckExcise> listExcise = new TeltaRexBindingList<CheckExcise>();
    private BindingSource bsExcise = new BindingSource();

    public FCheckExciseDocIN(TeltaRexBindingList<CheckExcise> listExcise)
    {
      // The caller's list replaces the field's initial empty list before InitializeComponent and
      // binding, so the grid shows the caller's objects.
      this.listExcise = listExcise;
      this.InitializeComponent();

      // Each designer column is mapped to a CheckExcise property, and AutoGenerateColumns is off,
      // so only these columns appear.
      this.dgvExcises.Columns["colCheckExcise"].DataPropertyName = "IsCheck";
      this.dgvExcises.Columns["colRowNumber"].DataPropertyName = "RowNumber";
      this.dgvExcises.Columns["colGoodCode"].DataPropertyName = "GoodCode";
      this.dgvExcises.Columns["colGoodName"].DataPropertyName = "GoodName";
      this.dgvExcises.Columns["colExcise"].DataPropertyName = "Excise";
      
      this.dgvExcises.AutoGenerateColumns = false;
      this.bsExcise.DataSource = listExcise;
      this.dgvExcises.DataSource = this.bsExcise;
    }

    private void btnFromFile_Click(object sender, EventArgs e)
    {
      // This array first serves as the split separators and is then overwritten with the file's
      // lines.
      string[] strArray = new string[2]
      {
        "\r",
        "\n"
      };
      int errorCount = 0;
      StringBuilder errors = new StringBuilder();
      OpenFileDialog openFileDialog = new OpenFileDialog()
      {
        Filter = "txt файлы|*.txt|csv файлы|*.csv"
      };
      if (openFileDialog.ShowDialog() != DialogResult.OK)
        return;
      using (System.IO.StreamReader streamReader = new System.IO.StreamReader((System.IO.Stream)new System.IO.FileStream(openFileDialog.FileName, System.IO.FileMode.Open)))
      {
        // Splitting on \r and \n separately with RemoveEmptyEntries drops blank lines and the gap
        // inside CRLF. For example, "A\r\n\r\nB" gives ["A","B"].
        strArray = streamReader.ReadToEnd().Split(strArray, StringSplitOptions.RemoveEmptyEntries);
      }
      for (int index = 0; index < strArray.Length; ++index)
      {
        string line = strArray[index];
        // A line matches when it contains an item's Excise value, so surrounding text on the line
        // is tolerated. The first such item in list order wins.
        CheckExcise checkExcise = Enumerable.FirstOrDefault<CheckExcise>((IEnumerable<CheckExcise>) listExcise, (Func<CheckExcise, bool>) (x => line.Contains(x.Excise)));
        if (checkExcise == null)
        {
          errors.AppendLine("Товар с маркой [" + line + "] не найден или уже участвовал в операциях.");
          ++errorCount;
        }
        else
          checkExcise.IsCheck = true;
      }
      // Unmatched lines are collected and reported once at the end, in a warning and in the log.
      if (errorCount > 0)
      {
        MessageExtra.ShowWarning_ExpandText((IWin32Window) this, "Имеются ошибки при добавлении товаров.", "Не все товары из файла были добавлены в документ.", "", "", "Подробнее..", errors.ToString() ?? "", true);
        AppLogs.Warning("Подгрузка марок из файла. Не все товары из файла были добавлены в документ.\n" + errors.ToString());
      }
      this.dgvExcises.Refresh();
    }

    private void ktbSearch_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Return)
        return;
      this.Search();
    }

    private void Search()
    {
      try
      {
        // The converted text, not the raw box text, is what gets matched and shown in the warning.
        string excTmp = ConvertString.TranslateKey(this.ktbSearch.Text, false, false);
        CheckExcise checkExcise = Enumerable.FirstOrDefault<CheckExcise>((IEnumerable<CheckExcise>) this.listExcise, (Func<CheckExcise, bool>) (x => excTmp.Contains(x.Excise)));

        if (checkExcise == null)
        {
          AppLogs.ShowWarning("Считанная марка не была найдена в документе [" + excTmp + "]", new object[0]);
        }
        else
        {
          checkExcise.IsCheck = true;

          int rowIndex = -1;
          // The row is found by object reference to the matched item. If no row is bound to it,
          // selection and scrolling are skipped.
          DataGridViewRow row = Enumerable.Cast<DataGridViewRow>((IEnumerable) this.dgvExcises.Rows).FirstOrDefault<DataGridViewRow>((Func<DataGridViewRow, bool>) (r => r.DataBoundItem == checkExcise));
          if (row != null)
            rowIndex = row.Index;
          if (rowIndex >= 0)
          {
            this.dgvExcises.ClearSelection();
            this.dgvExcises.Rows[rowIndex].Selected = true;
            this.dgvExcises.FirstDisplayedScrollingRowIndex = rowIndex;
          }
          this.dgvExcises.Refresh();
        }
      }
      finally
      {
        // Runs even when nothing matched or an exception is thrown, so the next entry starts from
        // an empty box.
        this.ktbSearch.Clear();
      }
    }

    /// <summary>
    /// Setting DialogResult closes a modal form and reports OK to the caller.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e) => this.DialogResult = DialogResult.OK;

    private void bsaClear_Click(object sender, EventArgs e) => this.ktbSearch.Clear();

    private void bsaSearch_Click(object sender, EventArgs e) => this.Search();

    /// <summary>
    /// Disposes designer components when disposing is true, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }
  }
}
