using System;
using System.Windows.Forms;
using LormeVan.UI.Components;

namespace LormeVan.UI.DialogForms
{
    /// <summary>
    /// Ввод числового значения
    /// </summary>
    public partial class FEnterQuantity : ThemeForm
    {
        /// <summary>
        /// Введённое значение
        /// </summary>
        public decimal Value { get; private set; }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="title">Заголовок окна</param>
        /// <param name="prompt">Подсказка</param>
        /// <param name="defaultValue">Значение по умолчанию</param>
        public FEnterQuantity(string title, string prompt, decimal defaultValue)
        {
            InitializeComponent();
            Text = title;
            lblPrompt.Text = prompt;
            nudValue.Value = defaultValue;
            Value = defaultValue;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Value = nudValue.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
