/*
 * Asks whether to create a new record or pick one from the dictionary, and the checkbox lets the
 * choice be stored as configuration flags. For typeData 3 both buttons just set isOpenDictionary
 * and close with OK, leaving the follow-up to the caller. For other types the dictionary button
 * opens FDictionary for goods and copies the chosen record's ID, display name and price group into
 * this form's properties. The caller sets typeOperation before showing the dialog.
 */
using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;

namespace LormeVan.UI
{
    public partial class FDialogQuestion : Components.ThemeForm
    {
        /// <summary>
        /// ID элемента списка
        /// </summary>
        public int recordID { get; set; }
        /// <summary>
        /// Отображаемое имя
        /// </summary>
        public string recordDisplayName { get; set; }
        /// <summary>
        /// Ценовая группа
        /// </summary>
        public int priceGroupID { get; set; }
        /// <summary>
        /// Тип данных (3 - Партнёр)
        /// </summary>
        private int typeData;
        /// <summary>
        /// Тип изменения
        /// </summary>
        public int typeChange;
        /// <summary>
        /// Тип операции
        /// </summary>
        public int typeOperation;
        /// <summary>
        /// Открыт ли справочник
        /// </summary>
        public bool isOpenDictionary;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="typeData">Тип данных</param>
        public FDialogQuestion(int typeData)
        {
            this.typeData = typeData;

            InitializeComponent();
            // KeyPreview makes the form see key presses before the focused button does, so
            // OnKeyDown catches Escape anywhere.
            KeyPreview = true;
        }

        /// <summary>
        /// Открытие справочника
        /// </summary>
        private void btnOpenDictionary_Click(object sender, EventArgs e)
        {
            var formDictionary = new FDictionary("", "", false);
            if (this.typeData == 3)
            {
                if (this.chbSaveSelected.Checked)
                {
                    // Both partner keys become "False" here, while the create button sets the
                    // create key to "True", so the create key tells the two remembered choices
                    // apart.
                    Configuration_v2.AddUpdate("DialogQuestionCreatePartner", "False");
                    Configuration_v2.AddUpdate("DialogQuestionPartner", "False");
                }

                // The caller reads isOpenDictionary after OK to learn which button was pressed.
                this.isOpenDictionary = true;
                // Setting DialogResult on a modal form closes it.
                this.DialogResult = DialogResult.OK;
                return;
            }
            else
            {
                if (this.chbSaveSelected.Checked)
                {
                    // The goods keys follow the same pattern as the partner keys, with the create
                    // key "False" for the dictionary choice.
                    Configuration_v2.AddUpdate("DialogQuestionCreateGood", "False");
                    Configuration_v2.AddUpdate("DialogQuestionGood", "False");
                }
            }
            formDictionary.TypeData = (int)ECodeDataType.Goods;
            formDictionary.TypeChange = (int)TypesChanges.multiply;
            // typeOperation is passed through unchanged, so it must be set before this handler
            // runs.
            formDictionary.TypeOperation = this.typeOperation;
            // If the dictionary is cancelled, this dialog stays open and recordID,
            // recordDisplayName and priceGroupID keep their previous values.
            if (formDictionary.ShowDialog() == DialogResult.OK)
            {
                this.recordID = formDictionary.RecordID;
                this.recordDisplayName = formDictionary.RecordDisplayName;
                this.priceGroupID = formDictionary.PriceGroupID;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Создание новой записи
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (this.typeData == 3)
            {
                if (this.chbSaveSelected.Checked)
                {
                    Configuration_v2.AddUpdate("DialogQuestionPartner", "False");
                    // The create choice stores "True" under the create key.
                    Configuration_v2.AddUpdate("DialogQuestionCreatePartner", "True");
                }

                this.isOpenDictionary = false;
                this.DialogResult = DialogResult.OK;
                return;
            }
            else
            {
                if (this.chbSaveSelected.Checked)
                {
                    Configuration_v2.AddUpdate("DialogQuestionGood", "False");
                    Configuration_v2.AddUpdate("DialogQuestionCreateGood", "True");
                }
            }
        }

        /// <summary>
        /// Обработка клавиатуры
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Закрытие
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes with Cancel, leaving the record fields untouched.
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
