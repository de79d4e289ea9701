/*
 * Builds or views a document in one of two modes chosen by operType: 1000 keeps WriteBeer rows in
 * listWrite, which are filled through the mark dialog or from DocsChZ.SelectExcise, and 1001 keeps
 * Product rows in dravalTurnover.Products, which are entered in the text box. The constructor
 * picks the grid columns and data source for the mode. Saving serializes the active collection to
 * XML, stores it as UTF-8 bytes in a new DocumentChZ and calls Add. If the caller sets doc before
 * the form loads, Load restores that document's rows instead, disables the editing buttons, and
 * the save button then only closes the form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LormeVan.DeviceManager.BarcodeInput_v2;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API.ChestnyZnak;
using LormeVan.UI;
using LormeVan.UI.Components;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Serialization;


namespace CylaRen
{
    public partial class fWriteOffExcise : Form
    {
        /// <summary>
        /// Grid source in mode 1000. Auto-fill and Load replace this object, so each of them
        /// rebinds dgvExcises.DataSource to the new list.
        /// </summary>
        public TeltaRexBindingList<WriteBeer> listWrite = new TeltaRexBindingList<WriteBeer>();
        private ChZMethods methods;
        /// <summary>
        /// Mode 1001 data: its Products list is the grid source, and the whole object is what gets
        /// serialized and what the document-data dialog receives.
        /// </summary>
        public WithDravalTurnoverDocument dravalTurnover = new WithDravalTurnoverDocument();

        /// <summary>
        /// Only 1000 and 1001 are handled. Any other value leaves the grid with no columns or
        /// source, and saving then produces an empty string, so nothing is stored.
        /// </summary>
        public int operType;
        public int objectID = 1;
        /// <summary>
        /// Must be assigned before the form is shown, because Load reads it to switch into view
        /// mode. After a successful save it holds the newly added document.
        /// </summary>
        public DocumentChZ doc;
        /// <summary>
        /// Set only by Load when doc was given. While true, the save button closes with Cancel
        /// instead of creating a document.
        /// </summary>
        private bool isRedact;

        /// <summary>
        /// Column objects for the mode 1000 layout. The mode 1001 layout builds its own local
        /// column.
        /// </summary>
        private DataGridViewTextBoxColumn colCis = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colConnectDate = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colExpirationDate = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colStatusChZ = new DataGridViewTextBoxColumn();

        /// <summary>
        /// The arguments are stored before InitializeComponent, and grid styling runs after it
        /// because dgvExcises only exists once that call has run.
        /// </summary>
        public fWriteOffExcise(ChZMethods methods, int objectID, int opertype)
        {
            this.methods = methods;
            this.objectID = objectID;
            this.operType = opertype;
            InitializeComponent();
            dgvExcises.RowHeadersDefaultCellStyle.BackColor = Color.DimGray;
            dgvExcises.RowHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvExcises.AdvancedRowHeadersBorderStyle.All = DataGridViewAdvancedCellBorderStyle.Single;
            dgvExcises.EnableHeadersVisualStyles = false;
            // With auto-generation off, only the columns added by the layout methods appear,
            // whatever properties the bound items have.
            dgvExcises.AutoGenerateColumns = false;
            switch (operType)
            {
                case 1000:
                    khgMain.ValuesPrimary.Heading = "Подключение кеги к оборудованию для розлива";
                    bshgAutoFill.Visible = true;
                    bshgAddMark.Visible = true;
                    bshgDocData.Visible = false;
                    ktbExcise.Visible = false;
                    // Columns are added before the DataSource is set, so the binding maps onto
                    // them.
                    DgvExcisesBeerTap_Designe();
                    dgvExcises.DataSource = listWrite;
                    break;
                case 1001:
                    khgMain.ValuesPrimary.Heading = "Вывод из оборота";
                    bshgAutoFill.Visible = false;
                    bshgAddMark.Visible = false;
                    bshgDocData.Visible = true;
                    ktbExcise.Visible = true;
                    DgvExcisesTurnover_Designe();
                    // A fresh list gives the grid a non-null source before any mark is typed.
                    dravalTurnover.Products = new TeltaRexBindingList<Product>();
                    dgvExcises.DataSource = dravalTurnover.Products;
                    break;
            }
            TeltaRexData.LoadGoods(2);
        }
        /// <summary>
        /// Устанавливает свойства отображения данных документа
        /// </summary>
        private void DgvExcisesBeerTap_Designe()
        {
            // Row numbering is hooked up only in mode 1000.
            dgvExcises.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dgvExcises_RowPostPaint);

            this.colCis.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colCis.DataPropertyName = "cis";
            this.colCis.HeaderText = "Марка";
            this.colCis.MinimumWidth = 6;
            this.colCis.Name = "colCis";
            this.colCis.ReadOnly = true;

            // This is the only editable column in mode 1000, and dgvExcises_CellValidating checks
            // its format.
            this.colConnectDate.DataPropertyName = "connectDate";
            this.colConnectDate.HeaderText = "Дата постановки на кран";
            this.colConnectDate.MinimumWidth = 6;
            this.colConnectDate.Name = "colConnectDate";
            this.colConnectDate.ToolTipText = "Введите дату в формате ГГГГ-ММ-ДД";
            this.colConnectDate.Width = 125;

            this.colExpirationDate.DataPropertyName = "expirationDate";
            this.colExpirationDate.HeaderText = "Срок годности";
            this.colExpirationDate.MinimumWidth = 6;
            this.colExpirationDate.Name = "colExpirationDate";
            this.colExpirationDate.ReadOnly = true;
            this.colExpirationDate.Width = 125;

            this.colStatusChZ.DataPropertyName = "statusChZ";
            this.colStatusChZ.HeaderText = "Статус";
            this.colStatusChZ.MinimumWidth = 6;
            this.colStatusChZ.Name = "colStatusChZ";
            this.colStatusChZ.ReadOnly = true;
            this.colStatusChZ.Width = 125;

            this.dgvExcises.Columns.Add(colCis);
            this.dgvExcises.Columns.Add(colConnectDate);
            this.dgvExcises.Columns.Add(colExpirationDate);
            this.dgvExcises.Columns.Add(colStatusChZ);
        }

        /// <summary>
        /// Mode 1001 shows a single read-only column bound to Product.Cis.
        /// </summary>
        private void DgvExcisesTurnover_Designe()
        {
            DataGridViewTextBoxColumn colCis = new DataGridViewTextBoxColumn();
            colCis.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colCis.DataPropertyName = "Cis";
            colCis.HeaderText = "Марка";
            colCis.MinimumWidth = 6;
            colCis.Name = "colCis";
            colCis.ReadOnly = true;

            this.dgvExcises.Columns.Add(colCis);
        }
        //Нумерация строк таблицы
        private void dgvExcises_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the 1-based row number centred in the row header. For row index 0 the text is
            // "1"; with RowHeadersWidth 51 and a measured width of 9, x = (51 - 9) / 2 = 21. The
            // width is measured with the form's font but drawn with the grid's font. Math.Max
            // clamps x to 0 when the number is wider than the header.
            DataGridView grid = sender as DataGridView;
            string rowIndex = (e.RowIndex + 1).ToString();
            //Высчитываем размеры строки
            SizeF size = e.Graphics.MeasureString(rowIndex, this.Font);
            //Делаем отступ шириной в половину ( /2 )
            float headerWidth = (float)Math.Max(0, (grid.RowHeadersWidth - size.Width) / 2);
            //Отступ высотой
            float textTop = ((e.RowBounds.Top + (e.RowBounds.Height - size.Height) / 2));
            using (SolidBrush textBrush = new SolidBrush(Color.White))
            {
                e.Graphics.DrawString(rowIndex, grid.Font, textBrush, headerWidth, textTop);
            }
        }

        /// <summary>
        /// Opens the mark dialog with a fresh BeerTap and ItemMark, which it fills. The barcode
        /// delivery scope is disposed before the mark is processed. The mark is then checked for
        /// duplicates and, through DocsChZ.GetMaxStatusExcise, for its stored status before a row
        /// is added.
        /// </summary>
        private void btnAddExcise_Click(object sender, EventArgs e)
        {
            BeerTap beerTap = new BeerTap();
            ItemMark itemMark = new ItemMark();

            using (FBeerTapOpenClose fBeerTapOpenClose = new FBeerTapOpenClose(beerTap, itemMark))
            {
                using (BarcodeInput_v2.EnterDeliveryScope(fBeerTapOpenClose))
                {
                    if (fBeerTapOpenClose.ShowDialog(this) != DialogResult.OK)
                        return;
                }
                // The 0x1D group separator is stripped before comparing, because stored Cis values
                // are kept without it. The same mark scanned with or without separators counts as
                // a duplicate.
                if (listWrite.Any(x => x.Cis == beerTap.Mark.Replace("\x1D", string.Empty)))
                {
                    AppLogs.MessageLog("Данная марка уже добавлена в документ, повторное добавление не требуется", ELogStatus.Information, true);
                    return;
                }

                switch ((EStatusExcise)DocsChZ.GetMaxStatusExcise(beerTap.Mark))
                {
                    // A mark still on a tap needs the user's confirmation. The choice is logged,
                    // then goto default adds the row as usual.
                    case EStatusExcise.ConnectTap:
                        if (MessageBox.Show("Данная марка еще на кране, вы действительно хотите её добавить в документ?",
                                            "Внимание", MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                        AppLogs.MessageLog(
                            $"Пользователь добавил марку [{beerTap.Mark}] в статусе [На кране] в документ списания",
                             ELogStatus.Information, false);
                        goto default;
                    // A mark with this status is refused and no row is added.
                    case EStatusExcise.WriteBeerTap:
                        AppLogs.MessageLog("Данная марка уже была отправлена в ГИС МТ, продолжение невозможно", ELogStatus.Information, true);
                        return;
                    case EStatusExcise.New://0
                    case EStatusExcise.Google://12
                    default:
                        ItemMark mark = itemMark;
                        string str = beerTap.Mark.Replace("\x1D", string.Empty);
                        mark.Value = str;
                        TeltaRexBindingList<WriteBeer> list = listWrite;
                        WriteBeer writeBeer = new WriteBeer();
                        writeBeer.GoodID = beerTap.GoodID;
                        writeBeer.Cis = mark.Value;
                        DateTime now = DateTime.Now;
                        // The connection date defaults to the day before the current local date
                        // and can be edited in the grid.
                        now = now.AddDays(-1.0);
                        writeBeer.ConnectDate = now.ToString("yyyy-MM-dd");
                        // The expiration date comes from the dialog's BeerTap and is formatted
                        // like the connect date.
                        now = beerTap.ExpirationDate;
                        writeBeer.ExpirationDate = now.ToString("yyyy-MM-dd");
                        writeBeer.StatusChZ = string.Empty;
                        list.Add(writeBeer);
                        break;
                }
            }
        }

        /// <summary>
        /// Checks only the connect-date column. An empty value is accepted. Any other text must
        /// parse exactly as yyyy-MM-dd in the invariant culture, so a one-digit month or a slash
        /// separator fails, and e.Cancel keeps the user in the cell.
        /// </summary>
        private void dgvExcises_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dgvExcises.Columns[e.ColumnIndex].Name != "colConnectDate")
                return;

            if (!string.IsNullOrEmpty(e.FormattedValue?.ToString()))
            {
                if (!DateTime.TryParseExact(e.FormattedValue.ToString(), "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _))
                {
                    MessageBox.Show("Введите дату в формате 'ГГГГ-ММ-ДД'.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dgvExcises.Rows[e.RowIndex].ErrorText = "Некорректный формат даты";
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Replaces the whole list with the rows from DocsChZ.SelectExcise for objectID, so rows
        /// added by hand are dropped. The grid is rebound because the list object changes.
        /// </summary>
        private void btnAutoFill_Click(object sender, EventArgs e)
        {
            listWrite = DocsChZ.SelectExcise(objectID);
            dgvExcises.DataSource = listWrite;
        }

        /// <summary>
        /// Walks listWrite only and queries each mark through methods.GetExciseInfo. The response
        /// is parsed as a JSON array and only its first element is used. A response that is not an
        /// array, or an empty array, throws and ends the loop.
        /// </summary>
        private void btnCheckExcise_Click(object sender, EventArgs e)
        {
            foreach (WriteBeer marka in listWrite)
            {
                string response = methods.GetExciseInfo(marka.Cis);
                if (string.IsNullOrWhiteSpace(response))
                    continue;

                var parsedJsan = JArray.Parse(response)[0].ToString();
                dynamic jsan = JsonConvert.DeserializeObject(parsedJsan);
                if (jsan == null)
                    continue;

                // The status field takes cisInfo.status when it is present, otherwise
                // errorMessage. The raw response is kept on the row in either case.
                if (jsan.cisInfo != null && jsan.cisInfo.status != null)
                {
                    marka.StatusChZ = jsan.cisInfo.status;
                }
                else
                {
                    marka.StatusChZ = jsan.errorMessage;
                }
                marka.jsonResponse = response;
            }
            // Repaints the grid so the statuses just assigned show up.
            dgvExcises.Refresh();
        }

        /// <summary>
        /// In view mode this only closes the form. Otherwise it serializes the active collection,
        /// builds a DocumentChZ and closes with OK only if Add succeeds.
        /// </summary>
        private void btnCreateDoc_Click(object sender, EventArgs e)
        {
            if (isRedact)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            string obj = string.Empty;
            switch (operType)
            {
                case 1000:
                    obj = BeerTapXML();
                    break;
                case 1001:
                    obj = WithDravalXML();
                    break;
            }

            if (string.IsNullOrWhiteSpace(obj))
                return;

            // DateWithStatus joins the current time, 0 and the current time with underscores, and
            // the time is formatted in the current culture.
            doc = new DocumentChZ()
            {
                OperType = operType,
                ObjectID = objectID,
                FileData = Encoding.UTF8.GetBytes(obj),
                DateWithStatus = string.Format("{0}_{1}_{2}", DateTime.Now, 0, DateTime.Now),
                Response = string.Empty
            };

            // If Add fails the form stays open, but doc still holds the object that was built.
            if (!doc.Add())
                return;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Serializes the whole listWrite to an XML string, which btnCreateDoc_Click then encodes
        /// as UTF-8 bytes.
        /// </summary>
        private string BeerTapXML()
        {
            XmlSerializer xsSubmit = new XmlSerializer(typeof(TeltaRexBindingList<WriteBeer>));
            using (StringWriter sww = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(sww, new XmlWriterSettings { Encoding = Encoding.UTF8 }))
                {
                    xsSubmit.Serialize(writer, listWrite);
                }
                return sww.ToString();
            }
        }

        /// <summary>
        /// Serializes the whole dravalTurnover object, including Products and the fields edited in
        /// its parameters dialog.
        /// </summary>
        private string WithDravalXML()
        {
            XmlSerializer xsSubmit = new XmlSerializer(typeof(WithDravalTurnoverDocument));
            using (StringWriter sww = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(sww, new XmlWriterSettings { Encoding = Encoding.UTF8 }))
                {
                    xsSubmit.Serialize(writer, dravalTurnover);
                }
                return sww.ToString();
            }
        }
        
        /// <summary>
        /// Without doc this does nothing and the form stays editable. With doc it decodes FileData
        /// as UTF-8 and deserializes it with the type that matches operType, so FileData must have
        /// been written by the same mode. Malformed XML throws here.
        /// </summary>
        private void fWriteOffExcise_Load(object sender, EventArgs e)
        {
            if (doc == null)
                return;

            string fileString = Encoding.UTF8.GetString(doc.FileData);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(fileString);

            switch (operType)
            {
                case 1000:
                    using (XmlReader reader = XmlReader.Create(new StringReader(xmlDoc.InnerXml)))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(TeltaRexBindingList<WriteBeer>));
                        listWrite = (TeltaRexBindingList<WriteBeer>)serializer.Deserialize(reader);
                    }
                    dgvExcises.DataSource = listWrite;
                    dgvExcises.Refresh();
                    break;
                case 1001:
                    using (XmlReader reader = XmlReader.Create(new StringReader(xmlDoc.InnerXml)))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(WithDravalTurnoverDocument));
                        dravalTurnover = (WithDravalTurnoverDocument)serializer.Deserialize(reader);
                    }
                    // The grid is rebound because deserialization produces new objects.
                    dgvExcises.DataSource = dravalTurnover.Products;
                    dgvExcises.Refresh();
                    break;
            }

            // The title shows the document number, and the editing buttons are disabled.
            // bshgDocData stays enabled.
            Text = $"Просмотр документа {doc.DocNumber}";
            bshgAddMark.Enabled = ButtonEnabled.False;
            bshgAutoFill.Enabled = ButtonEnabled.False;
            bshgCheckMarks.Enabled = ButtonEnabled.False;
            isRedact = true;
        }

        /// <summary>
        /// Handles Enter only. Input shorter than 24 characters is rejected and cleared. Otherwise
        /// the text is wrapped in ItemMark, checked for duplicates after the 0x1D separators are
        /// stripped, and added as a Product.
        /// </summary>
        private void ktbExcise_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;

            // Recreates Products if it is null, so the duplicate check and the Add below have a
            // list to work on.
            if (dravalTurnover.Products == null)
                dravalTurnover.Products = new TeltaRexBindingList<Product>();

            if (ktbExcise.TextLength < 24)
            {
                MessageBox.Show("Длина марки не должна быть меньше 24 символов!", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ktbExcise.Clear();
                return;
            }

            var itemMark = new ItemMark(ktbExcise.Text);
            if (dravalTurnover.Products.Any(x => x.Cis == itemMark.Value.Replace("\u001D", string.Empty)))
            {
                MessageBox.Show("Данная марка уже была добавлена в список", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ktbExcise.Clear();
                return;
            }

            dravalTurnover.Products.Add(new Product()
            {
                Cis = itemMark.Value.Replace("\u001D", string.Empty),
                ExciseShort = itemMark.SafeMarkKI
            });
            // The box is cleared after each mark so the next scan starts empty.
            ktbExcise.Clear();
        }

        /// <summary>
        /// Shows the parameters dialog modally on the same dravalTurnover object. Its dialog result
        /// is not used.
        /// </summary>
        private void bshgDocData_Click(object sender, EventArgs e)
        {
            var form = new FParametrsWithDravalTurnover(dravalTurnover);
            form.ShowDialog();
        }
    }
}
