/*
 * Edits a Currency in place: the constructor copies its fields into the controls, and the OK
 * handler checks the name, writes trimmed values back, then adds or updates the record, closing
 * only on success.
 */
using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Создание и редактирование валюты
    /// </summary>
    public partial class FCurrenciesEdit : ThemeForm
    {
        /// <summary>
        /// Тип изменения: NewRecord - новая валюта, иначе редактирование
        /// </summary>
        public TypesChanges TypesChanges { get; set; } = TypesChanges.Change;

        private readonly Currency currency;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="currency">Валюта</param>
        public FCurrenciesEdit(Currency currency)
        {
            InitializeComponent();
            this.currency = currency;
            tbName.Text = currency.DisplayName;
            tbCode.Text = currency.Code;
            tbCodeISO.Text = currency.CodeISO;
            nudValue.Value = currency.Value;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank name keeps the dialog open and focuses the name box; other fields are not
            // checked.
            if (string.IsNullOrWhiteSpace(tbName.Text))
            {
                tbName.Select();
                return;
            }
            currency.DisplayName = tbName.Text.Trim();
            currency.Code = tbCode.Text.Trim();
            // Example: " usd " becomes "USD".
            currency.CodeISO = tbCodeISO.Text.Trim().ToUpper();
            currency.Value = nudValue.Value;

            // TypesChanges defaults to Change, so the record is updated unless the caller sets
            // Создание.
            Currency result = TypesChanges == TypesChanges.Создание ? currency.AddCurrency() : currency.UpdateCurrency();
            // Null means saving failed; the form stays open.
            if (result == null)
            {
                AppLogs.MessageLog("Не удалось сохранить валюту", ELogStatus.Warning, true);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
