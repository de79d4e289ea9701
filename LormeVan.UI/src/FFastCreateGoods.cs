/*
 * Collects barcodes that are scanned, typed or passed to the constructor, shows one editable
 * GoodFast row per barcode in the grid, and creates goods from those rows on save. Enter in the
 * search box or the search button goes through Search into AddDictionary. AddDictionary rejects
 * barcodes already in TeltaRexData, asks BarcodeService for a name, and appends the result, or a
 * placeholder row, to bsDictionary. The save button walks that same binding list, saves a Good_v3
 * for each named row and sends named goods to TeltaRexBarcode. Barcodes given to the constructor
 * are fed through AddDictionary when the form loads.
 */
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API;
using LormeVan.Resources;
using LormeVan.UI.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LormeVan.UI
{
    public partial class FFastCreateGoods : ThemeForm
    {
        /// <summary>
        /// Holds the GoodFast rows shown in dgvDictionary, and is the only list that
        /// btnCreate_Click reads when saving.
        /// </summary>
        private BindingSource bsDictionary;
        private int groupId;
        private List<string> barcodes;

        public FFastCreateGoods(int groupId, List<string> barcodes = null)
        {
            this.groupId = groupId;
            this.barcodes = barcodes;

            bsDictionary = new BindingSource();
            InitializeComponent();
            TranslateUI();

            KeyPreview                   = true;
            // With auto-generation off, only the four designer columns appear, and each is filled
            // by its DataPropertyName (Name, Measure, Barcode, Price).
            dgvDictionary.AutoGenerateColumns = false;
            dgvDictionary.DataSource          = bsDictionary;
        }

        private void TranslateUI()
        {
            kbClose.Text         = Lang.Закрыть;
            kbSave.Text          = "Создать и закрыть";
            kbSearch.Text        = Lang.Поиск;
            colDisplayName.HeaderText = Lang.Имя;
            colMeasure.HeaderText     = Lang.ЕдИзм;
            colBarcode.HeaderText     = Lang.Barcode;
            colPriceOut.HeaderText    = Lang.Price;
            Text                  = Lang.БыстроеСозданиеТоваров;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // KeyPreview, set in the constructor, lets Escape reach the form even while the search
            // box or the grid has focus.
            if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
        }

        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            Search(ktbSearch.Text);
        }

        private bool IsGoodExist(string textSearch)
        {
            // This is an exact string match, so the same barcode with extra spaces counts as new.
            if (TeltaRexData.Barcodes.FirstOrDefault(b => b.Barcode == textSearch) != null)
            {
                AppLogs.MessageLog(string.Format(Lang.ТоварСУказаннымШтрихкодомУжеСуществуетВБазе, textSearch), ELogStatus.Warning, activeMessage: true);

                return true;
            }

            return false;
        }

        private void Search(string text)
        {
            // The box is cleared and refocused before any lookup finishes, so the next scan can
            // start at once.
            text = text.Trim();

            AddDictionary(text);
            ktbSearch.Clear();
            ktbSearch.Focus();
        }

        private async void AddDictionary(string textSearch)
        {
            if (string.IsNullOrWhiteSpace(textSearch)) return;

            GoodFast good = null;
            // The length ignores spaces, but textSearch keeps them. For example, "4600 1234 5678
            // 9" counts as 13 characters and takes the barcode path with its spaces intact.
            var      length = textSearch.Replace(" ", "").Length;

            decimal PriceMRC = 0;

            if (length == 8
            ||  length == 13
            ||  length == 14
               )
            {
                if (IsGoodExist(textSearch)) return;

                good = await GetDataGood(textSearch);
            }
            else if (length > 14)
            {
                // Text longer than 14 characters is read as a marking code. The existence check
                // and the lookup use the decoded dmkCode, and the grid price comes from the code's
                // MRC.
                ItemMark im = MarkProduction.ToMarkType(textSearch, out var dmkCode);

                if (IsGoodExist(dmkCode.ToString())) return;

                good = await GetDataGood(dmkCode.ToString());
                PriceMRC = MarkProduction.GetMRC_v2(im.Value, im.MarkCodeType);
            }

            // The placeholder name must keep the text that btnCreate_Click tests with
            // Lang.ТоварБезИмени, or unnamed products are passed to TeltaRexBarcode.
            if (good == null)
                good = new GoodFast()
                {
                    Name      = String.Format(Lang.ТоварБезИмениШтрихкод, textSearch),
                    Barcode   = textSearch,
                    GroupID   = groupId,
                    Price     = PriceMRC
                };
            else
            {
                // A found good also takes PriceMRC, so barcodes of length 8, 13 or 14 start with
                // price 0.
                good.Price = PriceMRC;
                good.IsFind = true;
            }

            // The duplicate test compares each row's Barcode with the raw textSearch, not with the
            // decoded dmkCode.
            if (bsDictionary.List.OfType<GoodFast>().ToList().Find(f => f.Barcode == textSearch) == null)
                bsDictionary.Add(good);
        }

        private async Task<GoodFast> GetDataGood(string barcode)
        {
            try
            {
                // BarcodeService returns null both when it has no match and when it throws, and in
                // both cases AddDictionary builds the placeholder row.
                var result = await BarcodeService.GetAsync(barcode, false);

                if (result.IsResult)
                    return new GoodFast() { Name = result.Name, Barcode = barcode, GroupID = groupId };
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, Lang.НеУдаетсяПолучитьИнформацияОтВебСервиса, logStatus: ELogStatus.Critical);
            }

            return null;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search(ktbSearch.Text);
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // With no rows, nothing is logged or saved and the form stays open.
            if (bsDictionary.Count == 0) return;

            ApplicationLog.Add(Lang.НажатоСозданиеВ, Text);

            int code = 0;
            foreach (GoodFast item in bsDictionary)
            {
                // An empty name is possible because colDisplayName is editable. The row is skipped
                // with a log entry, and saving goes on.
                if (string.IsNullOrWhiteSpace(item.Name))
                {
                    AppLogs.MessageLog(string.Format(Lang.НеУдалосьСоздатьТоварСоШтрихкодомТакКакИмяНеБылоУказано, item.Barcode), ELogStatus.Critical, activeMessage: false);
                    continue;
                }

                var good = new Good_v3()
                {
                    DisplayName = item.Name,
                    PrintName   = item.Name,
                    Barcode     = item.Barcode,
                    MeasureMain = item.Measure,
                    GroupID     = item.GroupID
                };

                // GetMaxCode is read on the first saved item only, and later items count up
                // locally. For example, a maximum of 120 gives 121, then 122.
                code = code == 0 ? Convert.ToInt32(good.GetMaxCode()) : code;

                if (string.IsNullOrWhiteSpace(good.Code))
                    good.Code = (++code).ToString();

                if (item.Price > 0)
                {
                    // The entered price goes into the price entry whose PriceGroupID is 2. A price
                    // of 0 or less leaves the good's default prices as they are.
                    var price = good.Prices.FirstOrDefault(p => p.PriceGroupID == 2);
                    price.Price = item.Price;
                }

                // A failed add stops the loop without setting DialogResult. Goods saved earlier
                // stay saved, and the remaining rows stay in the grid.
                if (!good.Add(Text))
                {
                    AppLogs.MessageLog(string.Format(Lang.НеУдалосьСоздатьТоварСоШтрихкодомОперацияПрекращена, good.DisplayName, good.Barcode), ELogStatus.Critical, activeMessage: true);
                    return;
                }

                if (!good.DisplayName.Contains(Lang.ТоварБезИмени))
                    TeltaRexBarcode.AddAsync(good.Barcode, good.DisplayName, good.MeasureMain);
            }

            DialogResult = DialogResult.OK;
        }

        private void FFastCreateGoods_Load(object sender, EventArgs e)
        {
            ktbSearch.Select();
            ApplicationLog.Add(Lang.ОткрытоОкно, Text);

            if (barcodes != null)
            {
                // Each AddDictionary call is async void and not awaited. Rows can therefore appear
                // in the order their lookups finish rather than in list order.
                foreach (var barcode in barcodes)
                {
                    AddDictionary(barcode);
                }
            }
        }

        private void dgvDictionary_EditingControlShowing(object sender,
                                                           DataGridViewEditingControlShowingEventArgs e)
        {
            var column = dgvDictionary.CurrentCell.ColumnIndex;

            // The key filter is attached only when the column's value type is decimal.
            if (dgvDictionary.Columns[column].ValueType == typeof(decimal))
                e.Control.KeyPress += new KeyPressEventHandler(CheckKey);
        }

        private void CheckKey(object sender, KeyPressEventArgs e)
        {
            var column = dgvDictionary.CurrentCell.ColumnIndex;
            DataGridViewTextBoxEditingControl tb = sender as DataGridViewTextBoxEditingControl;

            if (dgvDictionary.Columns[column].ValueType == typeof(decimal))
            {
                if (tb != null &&
                    (e.KeyChar == '.' || e.KeyChar == ','))
                {
                    // A '.' or ',' is replaced by the first character of the configured separator,
                    // and a second separator in the cell is refused. Any other key that is not a
                    // digit or a control key is dropped.
                    e.KeyChar = CurrentSettings_v2.Separator[0];
                    e.Handled = tb.Text.Contains(e.KeyChar);
                }
                else
                    e.Handled = !char.IsControl(e.KeyChar)
                             && !char.IsDigit(e.KeyChar);
            }
        }

        private void FFastCreateGoods_FormClosing(object sender, FormClosingEventArgs e)
        {
            ApplicationLog.Add(Lang.ЗакрытоОкно, Text);
        }
    }
}
