/*
 * Shows a dialog that checks the lines of a document against the marking service. The constructor
 * binds the caller's lines through bsGoods to the main grid, and Load turns on the request button
 * only when the service client has a token. Starting the check goes through every line that has
 * declared codes. For each one, GetAllExcise queries the codes, follows nested packages down to
 * single codes, stores them on the line, and updates its GTIN, price, marking type and quantity.
 * Changed lines are painted green, and a collapsible side panel lists the codes stored for the
 * current line.
 */
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API.ChestnyZnak;
using LormeVan.Resources;
using LormeVan.UI;
using LormeVan.UI.Components;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace CylaRen
{
    public class FGetEexcisesInfo : ThemeForm
    {
        List<string> list = new List<string>();
        /// <summary>
        /// Lines passed in by the caller. The check writes its results into these items, so the
        /// caller reads the updated values from the same objects.
        /// </summary>
        private TeltaRexBindingList<ViewDocModel> listDoc;
        /// <summary>
        /// Wraps listDoc for the main grid. Its Current item drives the side panel, and the check
        /// enumerates it to visit every line.
        /// </summary>
        BindingSource bsGoods = new BindingSource();
        /// <summary>
        /// Service client used for both the token test in Load and every code request in
        /// GetAllExcise.
        /// </summary>
        ChZMethods methods;

        public FGetEexcisesInfo( TeltaRexBindingList<ViewDocModel> listDoc)
        {
            
            this.listDoc = listDoc;
            methods = new ChZMethods();
                      
            // Must run before the bindings below, because the grids and their columns are created
            // here.
            InitializeComponent();

            // Only the designer columns are shown. Each one reads the model property named in its
            // DataPropertyName.
            dgvExcises.AutoGenerateColumns = false;
            bsGoods.DataSource = listDoc;
            // Attached after binding, so the side panel follows the selected line from then on.
            bsGoods.CurrentItemChanged += BsGoods_CurrentItemChanged;
            dgvExcises.DataSource = bsGoods;
            // Colours edited lines after each row is painted. The colour comes from IsEdit, which
            // GetAllExcise sets.
            dgvExcises.RowPostPaint += DgvExcises_RowPostPaint;
        }

        /// <summary>
        /// Fires whenever the current line changes. The marks panel is enabled only for marking
        /// goods while it is collapsed, so an open panel stays usable when moving between lines.
        /// </summary>
        private void BsGoods_CurrentItemChanged(object sender, EventArgs e)
        {
            var row = (ViewDocModel)bsGoods.Current;
            if (krhgExcises.Collapsed)
                krhgExcises.Enabled = row.isMarkingGoods;
            // Set before the new DataSource so the side grid keeps its designer columns instead of
            // generating its own from ExcisesInfo.
            dgvMarksTTN.AutoGenerateColumns = false;
            
            // Rebinds the side grid to the current line's codes; this list is null until a check
            // has been run for the line.
            dgvMarksTTN.DataSource = row.ListExcisesInfo;
        }


        /// <summary>
        /// Runs when the form loads. Assigning DialogResult on a modal form closes it, so a missing
        /// token ends the dialog before the user can act.
        /// </summary>
        private void fGetEexcisesInfo_Load(object sender, EventArgs e)
        {
            // Without a service token no request can be made, so the dialog closes right away with
            // Cancel.
            if (String.IsNullOrWhiteSpace(methods.tocken))
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            // The designer creates kbRequest disabled, and this is the only place it is enabled,
            // so the check can start only with a token.
            kbRequest.Enabled = true;
        }
        /// <summary>
        /// Runs the whole check on the UI thread while the wait window is shown, then closes the
        /// window and shows one summary message for all lines.
        /// </summary>
        private void bshgStartCheck_Click(object sender, EventArgs e)
        {
            WaitPlease.ShowWithDataAsync(Lang.ПожалуйстаЖдите, false);
            // Only lines with at least one declared code are sent to the service. Lines without
            // codes keep their values unchanged.
            foreach (ViewDocModel goodCC in bsGoods)
            {
                if(goodCC.ListExcise != null && goodCC.ListExcise.Any())
                {
                    // Makes sure the barcode list exists before GetAllExcise works on the line.
                    if (goodCC.ListOtherBarcodes == null)
                        goodCC.ListOtherBarcodes = new List<string>();
                    // Each call works on a single line. Entries are appended to whatever
                    // ListExcisesInfo already holds rather than replacing it.
                    GetAllExcise(goodCC.ListExcise, goodCC);
                    // Refreshing after each line repaints it, so a changed line turns green while
                    // the loop continues.
                    dgvExcises.Refresh();
                }
            }
            WaitPlease.Close();

            // Shown once, after every line has been processed.
            MessageExtra.Show(this,"Данные от ГИС МТ получены","Рекомендуется проверить полученные данные.", "", "\"На ГИС МТ надейся, но сам не плошай\" ;)");
        }

        /// <summary>
        /// Asks the service about the given codes. Codes that report children are collected, and
        /// the method calls itself with those child codes, so nested packages are followed down to
        /// codes with no children. Only codes without children are added to row.ListExcisesInfo.
        /// The product fields are then set from the last level fetched.
        /// </summary>
        private void GetAllExcise(List<string> excises, ViewDocModel row, JArray jsonArrayTmp = null)
        {
            // Sends the whole list in one request. The reply is expected to be a JSON array with
            // one entry per requested code.
            string result = methods.GetExciseInfo(excises);
            
            // An empty reply leaves the line as it is, including any entries added at earlier
            // levels.
            if (string.IsNullOrWhiteSpace(result))
                return;

            // The reply is parsed as a JSON array. Any parse error propagates to the caller.
            JArray jsonArray = JArray.Parse(result);
            List<string> childList = new List<string>();
            foreach (var item1 in jsonArray)
            {
                // Each entry is re-read as a dynamic object, so field names are resolved at run
                // time. A field missing from the JSON reads as null rather than throwing.
                dynamic codeInfo = JsonConvert.DeserializeObject(item1.ToString());

                if (codeInfo != null && codeInfo.cisInfo != null)
                {
                    // A code with a non-empty child array is a package. Its own data is not
                    // stored; only its children are queued for the next level.
                    if (codeInfo.cisInfo.child != null && codeInfo.cisInfo.child.Count > 0)
                    {
                        // Children from every package at this level are merged into one list, so
                        // the next level is fetched in a single request.
                        childList.AddRange(codeInfo.cisInfo.child.ToObject<string[]>());
                    }
                    else
                    {
                        // A code without children is a single item, and its details become one row
                        // in the side grid.
                        ExcisesInfo cisInfo = new ExcisesInfo();
                        cisInfo.Excise = (string)codeInfo.cisInfo?.requestedCis;
                        cisInfo.ExpirationDate = (string)codeInfo.cisInfo?.expirationDate;
                        cisInfo.MaxRetailPrice = (string)codeInfo.cisInfo?.maxRetailPrice;
                        cisInfo.Status = (string)codeInfo.cisInfo?.status;
                        // Only the first certificate document is read; when certDoc is absent, the
                        // four certificate fields stay null.
                        cisInfo.StatusGroup = (int?)codeInfo.cisInfo?.certDoc?[0].statusGroup;
                        cisInfo.DateDoc = (string)codeInfo.cisInfo?.certDoc?[0].date;
                        cisInfo.NumberDoc = (string)codeInfo.cisInfo?.certDoc?[0].number;
                        cisInfo.TypeDoc = (string)codeInfo.cisInfo?.certDoc?[0].type;

                        if (row.ListExcisesInfo == null)
                            row.ListExcisesInfo = new List<ExcisesInfo>();
                        // Rows keep the order of the reply. A reply that mixes single codes and
                        // packages stores the single codes at this level and the package contents
                        // at deeper levels.
                        row.ListExcisesInfo.Add(cisInfo);
                    }
                }

            }
            //Если член всех объявленных марок содередит запись в child необходимо запросить данные по каждой упакове child
            if (childList.Any())
            {
                // Example: one box holding 2 packs of 10 codes. The first call collects 2 pack
                // codes, the second collects 20 item codes, and the third stores 20 entries.
                // Returning here means the product update below runs only once, at the deepest
                // level.
                GetAllExcise(childList, row, jsonArray);
                return;
            }

            // Makes sure the side grid later binds to an empty list rather than null, even when no
            // entry at this level had cisInfo.
            if (row.ListExcisesInfo == null)
                row.ListExcisesInfo = new List<ExcisesInfo>();
            
            //Update product info
            {
                // The first entry of the reply stands for the whole line: its GTIN, price and
                // product group apply to every code.
                dynamic codeInfo = JsonConvert.DeserializeObject(jsonArray[0].ToString());
                // Taken from jsonArray[0], which at this point belongs to the deepest level
                // fetched, not to the codes declared on the line.
                row.GTIN = codeInfo?.cisInfo.gtin;
                // The service gives the price in kopecks, so 15000 becomes 150.
                row.MRC = codeInfo.cisInfo.maxRetailPrice == null ? 0 : (codeInfo.cisInfo.maxRetailPrice / 100);

                string str = codeInfo.cisInfo.productGroup;
                // Without a product group the line keeps its marking type, after GTIN and MRC have
                // already been updated.
                if (String.IsNullOrWhiteSpace(str))
                    return;
                // Parsing ignores case. A group name that matches no member of EnumTypeGood goes
                // to the else branch.
                if (Enum.TryParse(str,true,out EnumTypeGood enumTypeGood))
                {
                   
                    switch (enumTypeGood)
                    {
                        // Medicines get marking type 111 and the excise flag set.
                        case EnumTypeGood.medicines:
                            {                                
                                // IsEdit is checked against the old value before the new one is
                                // assigned; swapping these steps would stop changed lines from
                                // being highlighted.
                                if (row.edoset.TypeMark != 111)
                                    row.IsEdit = true;
                                row.edoset.TypeMark = 111;
                                if (!row.boolFPType)
                                    row.IsEdit = true;
                                row.boolFPType = true;
                            }
                            return;
                        // Beer gets marking type 1520 and the excise flag. Both checks here read
                        // the old values before either assignment, so the result is the same as in
                        // the medicines case.
                        case EnumTypeGood.beer:
                            {
                                
                                if (row.edoset.TypeMark != 1520)
                                    row.IsEdit = true;
                                if (!row.boolFPType)
                                    row.IsEdit = true;
                                row.edoset.TypeMark = 1520;
                                row.boolFPType = true;
                            }
                            return;
                        case EnumTypeGood.shoes:
                        case EnumTypeGood.tires:
                        case EnumTypeGood.perfumery:
                            {
                                // For these groups each code is one unit, so the quantity is set
                                // to the number of codes. The ratio keeps the line total: a total
                                // of 1000 over 2 units is 500 each, over 10 codes it is 100 each,
                                // so Ratio = 500 / 100 = 5.
                                if (row.Quantity!= row.ListExcisesInfo.Count)
                                {
                                    // The old unit price is taken before Quantity changes.
                                    // Computing it afterwards would give a ratio of 1.
                                    var ratio = row.SumPriceInNDS / row.Quantity;
                                    row.Quantity = row.ListExcisesInfo.Count;
                                    var ratioNew = row.SumPriceInNDS / row.Quantity;
                                    row.Ratio = ratio/ratioNew;
                                    row.IsEdit = true;                                    
                                }
                                // Type 5 and the excise flag are applied whether or not the
                                // quantity changed.
                                if (row.edoset.TypeMark != 5)
                                    row.IsEdit = true;
                                row.edoset.TypeMark = 5;
                                if (!row.boolFPType)
                                    row.IsEdit = true;
                                row.boolFPType = true;
                            }
                            return;
                        // Any other known group gets marking type 3 and keeps its excise flag.
                        default:
                            {                                
                                // Marks the line edited only when its type actually changes, so
                                // repeated checks do not repaint unchanged lines.
                                if (row.edoset.TypeMark != 3)
                                    row.IsEdit = true;
                                row.edoset.TypeMark = 3;
                            }
                            return;
                    }
                }
                else
                {
                    // For an unknown group the marking type is left as it is. The line is only
                    // flagged as edited when that type is not 3.
                    if (row.edoset.TypeMark != 3)
                        row.IsEdit = true;
                }
                
                
            }
        }

        /// <summary>
        /// Change color row if changed in previw datagridview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvExcises_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The row index is mapped through the bound list, so it matches the grid only while
            // the grid shows bsGoods unsorted and unfiltered.
            var dataGridView = (IBindingList)dgvExcises.DataSource;
            // e.RowIndex is used directly as a position in the bound list.
            var viewDocModel = (ViewDocModel)dataGridView[e.RowIndex];
            // The colour is only ever set, never reset; once a line is marked edited it stays
            // green.
            if (viewDocModel.IsEdit)            
                dgvExcises.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
        }
                
        /// <summary>
        /// Turns marking codes into GTIN strings. Parentheses are removed. If the code starts with
        /// "01" or "02" and is at least 16 characters long, that prefix is dropped and the next 14
        /// digits are taken. Other codes of 16 or more characters give their first 14 characters.
        /// Parsing to long drops leading zeros: "(01)04601234567890..." gives "4601234567890".
        /// Entries that do not parse, or parse to zero, are left out.
        /// </summary>
        private List<string> GetGTIN(List<string> childList)
        {
            List<string> newList = new List<string>();
            // Example: "(01)04601234567890(21)abc" loses its parentheses, starts with "01" and is
            // longer than 16 characters, so 14 characters after the prefix are kept:
            // "04601234567890".
            foreach (var item in childList)
            {
                var str = item.Replace(")", "").Replace("(", "");
                if ((str.StartsWith("01")|| str.StartsWith("02")) && str.Length >= 16)
                {
                    // The length check above makes sure both Substring calls stay within the
                    // string: 2 prefix characters plus 14 digits needs at least 16.
                    str = str.Substring(2).Substring(0, 14);
                }
                else if (str.Length >= 16)
                {
                    str = str.Substring(0, 14);
                }
                // A failed parse leaves numGTIN at 0, so the check below drops both unparsable
                // entries and zeros.
                long.TryParse(str, out long numGTIN);
                if (numGTIN > 0)
                {
                    newList.Add(numGTIN.ToString());
                }
            }

            return newList;
        }

        /// <summary>
        /// Toggles the side panel between open and collapsed. SuspendLayout and ResumeLayout apply
        /// the width and collapse changes in one layout pass.
        /// </summary>
        private void krhgExcises_Click(object sender, EventArgs e)
        {

            tlpMain.SuspendLayout();
            var currentRow = (ViewDocModel)bsGoods.Current;
            if (krhgExcises.Collapsed)
            {
                // Rebinds the side grid on opening, because the selected line may have changed
                // while the panel was collapsed.
                dgvMarksTTN.DataSource = currentRow.ListExcisesInfo;
                krhgExcises.Collapsed = false;
                // 500 is the open width of the second layout column; 36 below matches its
                // collapsed width in the designer.
                tlpMain.ColumnStyles[1].Width = 500;                
                // A null list means no check has been run for this line yet, so the column
                // visibility is left as it is.
                if (currentRow.ListExcisesInfo != null)
                {
                    // The expiry column is hidden if any code lacks a date. Nothing here shows it
                    // again, so it stays hidden for later lines too.
                    if (currentRow.ListExcisesInfo.Any(x => String.IsNullOrWhiteSpace(x.ExpirationDate)))
                    {
                        dgvMarksTTN.Columns["colExpirationDate"].Visible = false;
                    }
                }

                if (currentRow.ListExcisesInfo != null)
                {
                    // Same rule as for the expiry column: one missing price hides the price
                    // column, and nothing here shows it again.
                    if (currentRow.ListExcisesInfo.Any(x => String.IsNullOrWhiteSpace(x.MaxRetailPrice)))
                    {
                        dgvMarksTTN.Columns["colMaxRetailPrice"].Visible = false;
                    }
                }
            }
            else
            {
                // Collapsing leaves the side grid bound to the last line shown. It is rebound when
                // the panel opens or the current line changes.
                krhgExcises.Collapsed = true;
                tlpMain.ColumnStyles[1].Width = 36;
                // Restores the rule from BsGoods_CurrentItemChanged: a collapsed panel is enabled
                // only for marking goods.
                krhgExcises.Enabled = currentRow.isMarkingGoods;
            }
            tlpMain.ResumeLayout();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The caller sees OK here, unlike the Cancel set on load when there is no token.
            DialogResult = DialogResult.OK;
        }
        
        private void dgvMarksTTN_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        /// <summary>
        /// Runs for every cell the side grid formats, but only one column is acted on.
        /// </summary>
        private void dgvMarksTTN_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the status group cell is coloured, using the colour each ExcisesInfo reports
            // for its status.
            if (dgvMarksTTN.Columns[e.ColumnIndex].Name == "colStatusGrouptext")
            {
                // The as cast yields null for a row without a bound ExcisesInfo, and that row
                // keeps its default colour.
                var row = dgvMarksTTN.Rows[e.RowIndex].DataBoundItem as ExcisesInfo;
                if(row != null)
                {
                    e.CellStyle.BackColor = row.StatusColor;
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds components created by the designer so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The side column starts at 36 wide with krhgExcises collapsed, which
        /// matches the sizes krhgExcises_Click switches between. Here kbRequest starts disabled and
        /// the button, panel and grid events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGetEexcisesInfo));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbRequest = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.krhgExcises = new Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dgvMarksTTN = new System.Windows.Forms.DataGridView();
            this.colExcise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaxRetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExpirationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatusGrouptext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.khgExcises = new Krypton.Toolkit.KryptonHeaderGroup();
            this.tlpDataInfo = new System.Windows.Forms.TableLayoutPanel();
            this.dgvExcises = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.NumStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsAkciz = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colGoodType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRatio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMRC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOtherBarcodes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpMain.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.krhgExcises)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.krhgExcises.Panel)).BeginInit();
            this.krhgExcises.Panel.SuspendLayout();
            this.krhgExcises.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMarksTTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgExcises)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgExcises.Panel)).BeginInit();
            this.khgExcises.Panel.SuspendLayout();
            this.khgExcises.SuspendLayout();
            this.tlpDataInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcises)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.krhgExcises, 1, 1);
            this.tlpMain.Controls.Add(this.khgExcises, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(3, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(594, 363);
            this.tlpMain.TabIndex = 1;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.SetColumnSpan(this.flpTop, 2);
            this.flpTop.Controls.Add(this.kbRequest);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(594, 50);
            this.flpTop.TabIndex = 62;
            // 
            // kbRequest
            // 
            this.kbRequest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbRequest.Enabled = false;
            this.kbRequest.Location = new System.Drawing.Point(3, 3);
            this.kbRequest.Name = "kbRequest";
            this.kbRequest.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbRequest.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbRequest.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbRequest.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRequest.Size = new System.Drawing.Size(200, 44);
            this.kbRequest.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbRequest.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbRequest.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbRequest.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRequest.StateCommon.Border.Rounding = 20F;
            this.kbRequest.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbRequest.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbRequest.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbRequest.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbRequest.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbRequest.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRequest.StateTracking.Border.Rounding = 20F;
            this.kbRequest.TabIndex = 21;
            this.kbRequest.ToolTipValues.Description = "";
            this.kbRequest.ToolTipValues.EnableToolTips = true;
            this.kbRequest.ToolTipValues.Heading = "Запрос кодов маркировки";
            this.kbRequest.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbRequest.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbRequest.Values.Image")));
            this.kbRequest.Values.Text = "Запустить проверку";
            this.kbRequest.Click += new System.EventHandler(this.bshgStartCheck_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbClose.Location = new System.Drawing.Point(209, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 23;
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // krhgExcises
            // 
            this.krhgExcises.AutoCollapseArrow = false;
            this.krhgExcises.ButtonSpecs.Add(this.buttonSpecHeaderGroup1);
            this.krhgExcises.Collapsed = true;
            this.krhgExcises.Dock = System.Windows.Forms.DockStyle.Fill;
            this.krhgExcises.HeaderPositionPrimary = Krypton.Toolkit.VisualOrientation.Right;
            this.krhgExcises.Location = new System.Drawing.Point(558, 50);
            this.krhgExcises.Margin = new System.Windows.Forms.Padding(0);
            // 
            // krhgExcises.Panel
            // 
            this.krhgExcises.Panel.Controls.Add(this.dgvMarksTTN);
            this.krhgExcises.Size = new System.Drawing.Size(36, 313);
            this.krhgExcises.StateCommon.Border.Rounding = 4F;
            this.krhgExcises.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.krhgExcises.StateCommon.OverlayHeaders = Krypton.Toolkit.InheritBool.False;
            this.krhgExcises.TabIndex = 26;
            this.krhgExcises.ValuesPrimary.Heading = "Просмотреть марки";
            this.krhgExcises.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("krhgExcises.ValuesPrimary.Image")));
            this.krhgExcises.ValuesSecondary.Heading = "";
            this.krhgExcises.Click += new System.EventHandler(this.krhgExcises_Click);
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.buttonSpecHeaderGroup1.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            this.buttonSpecHeaderGroup1.UniqueName = "05d282ca398a47b0af2d1c203c2ee817";
            // 
            // dgvMarksTTN
            // 
            this.dgvMarksTTN.AllowUserToAddRows = false;
            this.dgvMarksTTN.AllowUserToDeleteRows = false;
            this.dgvMarksTTN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMarksTTN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMarksTTN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colExcise,
            this.colMaxRetailPrice,
            this.colExpirationDate,
            this.colStatus,
            this.colStatusGrouptext});
            this.dgvMarksTTN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMarksTTN.Location = new System.Drawing.Point(0, 0);
            this.dgvMarksTTN.Margin = new System.Windows.Forms.Padding(0);
            this.dgvMarksTTN.Name = "dgvMarksTTN";
            this.dgvMarksTTN.ReadOnly = true;
            this.dgvMarksTTN.RowHeadersVisible = false;
            this.dgvMarksTTN.RowHeadersWidth = 51;
            this.dgvMarksTTN.RowTemplate.Height = 24;
            this.dgvMarksTTN.Size = new System.Drawing.Size(0, 307);
            this.dgvMarksTTN.TabIndex = 6;
            this.dgvMarksTTN.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvMarksTTN_CellFormatting);
            this.dgvMarksTTN.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvMarksTTN_RowPrePaint);
            // 
            // colExcise
            // 
            this.colExcise.DataPropertyName = "Excise";
            this.colExcise.HeaderText = "Марка";
            this.colExcise.MinimumWidth = 6;
            this.colExcise.Name = "colExcise";
            this.colExcise.ReadOnly = true;
            this.colExcise.Width = 6;
            // 
            // colMaxRetailPrice
            // 
            this.colMaxRetailPrice.DataPropertyName = "MaxRetailPrice";
            this.colMaxRetailPrice.HeaderText = "МРЦ";
            this.colMaxRetailPrice.MinimumWidth = 6;
            this.colMaxRetailPrice.Name = "colMaxRetailPrice";
            this.colMaxRetailPrice.ReadOnly = true;
            this.colMaxRetailPrice.Width = 125;
            // 
            // colExpirationDate
            // 
            this.colExpirationDate.DataPropertyName = "ExpirationDate";
            this.colExpirationDate.HeaderText = "Срок годности";
            this.colExpirationDate.MinimumWidth = 6;
            this.colExpirationDate.Name = "colExpirationDate";
            this.colExpirationDate.ReadOnly = true;
            this.colExpirationDate.Width = 125;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "Статус";
            this.colStatus.MinimumWidth = 6;
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 125;
            // 
            // colStatusGrouptext
            // 
            this.colStatusGrouptext.DataPropertyName = "StatusGroupText";
            this.colStatusGrouptext.HeaderText = "Группа статуса РД";
            this.colStatusGrouptext.MinimumWidth = 6;
            this.colStatusGrouptext.Name = "colStatusGrouptext";
            this.colStatusGrouptext.ReadOnly = true;
            this.colStatusGrouptext.Width = 125;
            // 
            // khgExcises
            // 
            this.khgExcises.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgExcises.HeaderVisibleSecondary = false;
            this.khgExcises.Location = new System.Drawing.Point(0, 50);
            this.khgExcises.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            // 
            // khgExcises.Panel
            // 
            this.khgExcises.Panel.Controls.Add(this.tlpDataInfo);
            this.khgExcises.Size = new System.Drawing.Size(555, 313);
            this.khgExcises.StateCommon.Border.Rounding = 4F;
            this.khgExcises.StateCommon.HeaderPrimary.ButtonPadding = new System.Windows.Forms.Padding(-1, 0, -1, 0);
            this.khgExcises.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgExcises.StateCommon.OverlayHeaders = Krypton.Toolkit.InheritBool.False;
            this.khgExcises.TabIndex = 9;
            this.khgExcises.ValuesPrimary.Heading = "Проверка марок";
            this.khgExcises.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("khgExcises.ValuesPrimary.Image")));
            this.khgExcises.ValuesSecondary.Heading = "Токен не получен";
            // 
            // tlpDataInfo
            // 
            this.tlpDataInfo.ColumnCount = 4;
            this.tlpDataInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpDataInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpDataInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpDataInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpDataInfo.Controls.Add(this.dgvExcises, 0, 0);
            this.tlpDataInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDataInfo.Location = new System.Drawing.Point(0, 0);
            this.tlpDataInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tlpDataInfo.Name = "tlpDataInfo";
            this.tlpDataInfo.RowCount = 1;
            this.tlpDataInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpDataInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpDataInfo.Size = new System.Drawing.Size(551, 274);
            this.tlpDataInfo.TabIndex = 0;
            // 
            // dgvExcises
            // 
            this.dgvExcises.AllowUserToAddRows = false;
            this.dgvExcises.AllowUserToDeleteRows = false;
            this.dgvExcises.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Wheat;
            this.dgvExcises.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvExcises.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvExcises.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvExcises.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExcises.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NumStr,
            this.colIsAkciz,
            this.colGoodType,
            this.colDisplayName,
            this.colQuantity,
            this.colRatio,
            this.colMRC,
            this.colOtherBarcodes});
            this.tlpDataInfo.SetColumnSpan(this.dgvExcises, 4);
            this.dgvExcises.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvExcises.Location = new System.Drawing.Point(0, 0);
            this.dgvExcises.Margin = new System.Windows.Forms.Padding(0);
            this.dgvExcises.MultiSelect = false;
            this.dgvExcises.Name = "dgvExcises";
            this.dgvExcises.RowHeadersVisible = false;
            this.dgvExcises.RowHeadersWidth = 51;
            this.dgvExcises.RowTemplate.Height = 24;
            this.dgvExcises.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvExcises.Size = new System.Drawing.Size(551, 274);
            this.dgvExcises.TabIndex = 25;
            // 
            // NumStr
            // 
            this.NumStr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.NumStr.DataPropertyName = "NumStr";
            this.NumStr.HeaderText = "#";
            this.NumStr.MinimumWidth = 6;
            this.NumStr.Name = "NumStr";
            this.NumStr.Width = 39;
            // 
            // colIsAkciz
            // 
            this.colIsAkciz.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colIsAkciz.DataPropertyName = "boolFPType";
            this.colIsAkciz.HeaderText = "Подакциз";
            this.colIsAkciz.MinimumWidth = 6;
            this.colIsAkciz.Name = "colIsAkciz";
            this.colIsAkciz.ToolTipText = "Подакциз";
            this.colIsAkciz.Width = 66;
            // 
            // colGoodType
            // 
            this.colGoodType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colGoodType.DataPropertyName = "GoodType";
            this.colGoodType.HeaderText = "Тип маркировки";
            this.colGoodType.MinimumWidth = 6;
            this.colGoodType.Name = "colGoodType";
            this.colGoodType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colGoodType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGoodType.Width = 94;
            // 
            // colDisplayName
            // 
            this.colDisplayName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDisplayName.DataPropertyName = "DisplayName";
            this.colDisplayName.HeaderText = "Наименование";
            this.colDisplayName.MinimumWidth = 30;
            this.colDisplayName.Name = "colDisplayName";
            // 
            // colQuantity
            // 
            this.colQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colQuantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N3";
            this.colQuantity.DefaultCellStyle = dataGridViewCellStyle2;
            this.colQuantity.HeaderText = "Кол-во";
            this.colQuantity.MinimumWidth = 6;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Width = 71;
            // 
            // colRatio
            // 
            this.colRatio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colRatio.DataPropertyName = "Ratio";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "N0";
            this.colRatio.DefaultCellStyle = dataGridViewCellStyle3;
            this.colRatio.HeaderText = "Коэффициент";
            this.colRatio.MinimumWidth = 6;
            this.colRatio.Name = "colRatio";
            this.colRatio.Visible = false;
            // 
            // colMRC
            // 
            this.colMRC.DataPropertyName = "MRC";
            this.colMRC.HeaderText = "МРЦ";
            this.colMRC.MinimumWidth = 6;
            this.colMRC.Name = "colMRC";
            this.colMRC.Width = 125;
            // 
            // colOtherBarcodes
            // 
            this.colOtherBarcodes.DataPropertyName = "OtherBrcodes";
            this.colOtherBarcodes.HeaderText = "Доп. штрихкода";
            this.colOtherBarcodes.MinimumWidth = 6;
            this.colOtherBarcodes.Name = "colOtherBarcodes";
            this.colOtherBarcodes.Visible = false;
            this.colOtherBarcodes.Width = 125;
            // 
            // FGetEexcisesInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 366);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FGetEexcisesInfo";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Text = "Проверка марок";
            this.Load += new System.EventHandler(this.fGetEexcisesInfo_Load);
            this.tlpMain.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.krhgExcises.Panel)).EndInit();
            this.krhgExcises.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.krhgExcises)).EndInit();
            this.krhgExcises.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMarksTTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgExcises.Panel)).EndInit();
            this.khgExcises.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgExcises)).EndInit();
            this.khgExcises.ResumeLayout(false);
            this.tlpDataInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcises)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Krypton.Toolkit.KryptonHeaderGroup khgExcises;
        private System.Windows.Forms.TableLayoutPanel tlpDataInfo;
        /// <summary>
        /// Collapsible side panel that holds dgvMarksTTN. Its Collapsed state decides whether
        /// BsGoods_CurrentItemChanged may change its Enabled value.
        /// </summary>
        private Krypton.Toolkit.KryptonHeaderGroup krhgExcises;
        private Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        /// <summary>
        /// Side grid listing the ExcisesInfo entries of the current line. Its columns can be hidden
        /// by krhgExcises_Click.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvMarksTTN;
        /// <summary>
        /// Main grid of document lines, bound to bsGoods and coloured in DgvExcises_RowPostPaint.
        /// </summary>
        private LormeVan.UI.Components.TeltaRexDataGridView dgvExcises;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumStr;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsAkciz;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRatio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMRC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOtherBarcodes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExcise;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxRetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExpirationDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatusGrouptext;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbRequest;
        private Krypton.Toolkit.KryptonButton kbClose;
    }
}
