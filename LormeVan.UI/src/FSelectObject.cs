/*
 * Offers one drop-down choice in three modes, picked by the constructor: an object (default), an
 * operation type (int constructor) or a database (string constructor). Load preselects the current
 * value, and Apply checks the choice, stores it in settings or in a property and sets DialogResult
 * to OK. The Save button and F9 both go through Apply, while Close and Escape cancel. Load and
 * Apply first test for a non-blank databaseName, then for OperType equal to None, to tell the
 * modes apart.
 */
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.Resources;
using System;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI
{
    public partial class FSelectObject : Components.ThemeForm
    {
        public int selectValue = 0;
        public string selectText;
         ///<summary> Объект на который будут записыватся операции </summary>
        public int ObjectID { get; set; } = 0;
        ///<summary> Тип операции который будет применен в форме </summary>
        public int OperType { get; set; }
        /// <summary>
        /// Set only by the database constructor; when non-blank it switches Load, Apply and the
        /// selection handler into database mode.
        /// </summary>
        string databaseName = null;
        public FSelectObject()
        {
            // None marks object mode for Load and Apply.
            OperType = (int)ECodeOperationType.None;
            InitializeComponent();
            cbData.ValueMember = "ID";
            cbData.DisplayMember = "DisplayName";
            // DisplayMember and ValueMember are set before binding, so SelectedValue yields the ID
            // that Apply casts to int.
            cbData.DataSource = TeltaRexData.Objects.ToList();
        }
        public FSelectObject(int operType) {
            //Такие операции нельзя создать
            OperType = operType == (int)ECodeOperationType.Оприходование ? (int)ECodeOperationType.Сделка : operType;
            InitializeComponent();
            kbSave.Values.Text = "Принять";
            kbSave.Values.Image = UI.Properties.Resources.OK24;
            kbClose.Values.Text = "Отмена";
            cbData.DataSource = OperationType.All
                .Where(o => o.ID != (int)ECodeOperationType.Оплата 
                    && o.ID != (int)ECodeOperationType.Отгрузка
                    && o.ID != (int)ECodeOperationType.ВОткрытыйПериод
                    && o.ID != (int)ECodeOperationType.ВЗакрытыйПериод
                    && o.ID != (int)ECodeOperationType.ВОбработку).ToList();
            cbData.DisplayMember = "Name";            
            cbData.ValueMember = "ID";
            Text = Lang.ВыберитеТипОперации;
            lblDescription.Text = Lang.ВыберитеТипОперацииСКоторойБудетСозданаНоваяОперацияНаОсновеВыбранной;
            kgbObject.Values.Heading = Lang.Операция;
        }

        public FSelectObject(string databaseName)
        {
            this.databaseName = databaseName;
            InitializeComponent();           
            Text = Lang.ВыберитеБазуДанных;
            kgbObject.Values.Heading = Lang.БазаДанных;
            lblDescription.Text = Lang.ПослеСменыБазыДанныхПотребуетсяПерезапускПрограммы;
            // If listing fails, the combo stays empty; items are plain name strings, so database
            // mode compares cbData.Text rather than SelectedValue.
            if(!DatabaseManager.Get(new DatabaseManagerModel()).GetDatabases(out var list)) return;
            foreach (var item in list)            
                cbData.Items.Add(item.Name);            
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Apply();
        }

        private void Apply()
        {
            // Choosing the active database or one failing CheckWhoseDatabase shows a message and
            // keeps the dialog open; only a different, accepted name is stored.
            if(!string.IsNullOrWhiteSpace(databaseName))
            {
                if(cbData.Text == databaseName)
                {
                    AppLogs.MessageLog(Lang.АктивнаяБазаСовпадаетСВыбранной, ELogStatus.Information, true);
                    return;
                }
                if(!DatabaseManager.CheckWhoseDatabase(cbData.Text))
                {
                    AppLogs.MessageLog(Lang.ВыбраннаяБазаНеПринадлежитКПрограммнымПродуктамMiDays, ELogStatus.Critical, true);
                    return;
                }
                CurrentSettings_v2.SetSetting("DataBaseName", cbData.Text);

                DialogResult = DialogResult.OK;
                return;
            }
            // In object mode a failed settings write returns early, leaving ObjectID unchanged; in
            // operation mode the chosen ID replaces OperType for the caller to read.
            if (OperType == (int)ECodeOperationType.None)
            {
                if (!CurrentSettings_v2.SetSetting("ObjectFrontDefault", ((int)cbData.SelectedValue).ToString()))
                    return;
                ObjectID = (int)cbData.SelectedValue;
            }
            else
                OperType = (int)cbData.SelectedValue;
            DialogResult = DialogResult.OK;
        }

        private void FSelectObject_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(databaseName))
            {
                cbData.Text = databaseName;
                // Save starts disabled because the active database is preselected; the selection
                // handler enables it once another name is committed.
                kbSave.Enabled = false;
                return;
            }
            // An ObjectID of 0 falls back to the item with ID 1, so 0 selects 1 and 7 selects 7.
            if (OperType == (int)ECodeOperationType.None)
                cbData.SelectedValue = ObjectID == 0 ? 1 : ObjectID;
            else
                cbData.SelectedValue = OperType;
            cbData.Select();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview is on, so F9 and Escape reach the form even while the combo has focus.
            base.OnKeyDown(e);
            if(e.KeyCode == Keys.F9)
            {
                Apply();
                return;
            }
            if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel; 
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void cbData_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only database mode reacts, enabling Save just when the chosen name differs from the
            // active one.
            if (string.IsNullOrWhiteSpace(databaseName))
                return;
            if(cbData.Text == databaseName) {
                lblDescription.Text = Lang.АктивнаяБазаСовпадаетСВыбранной;
                kbSave.Enabled = false;
                return;
            }
            lblDescription.Text = Lang.ПослеСменыБазыДанныхПотребуетсяПерезапускПрограммы;
            kbSave.Enabled = true;
        }
    }
}
