using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Условие правила по количеству товара в строке (записывается в переданное условие)
    /// </summary>
    public partial class FRuleValueEdit : ThemeForm
    {
        private readonly ConditionNode node;

        /// <summary>
        /// Операторы сравнения (условие попадает в сценарий правила как есть)
        /// </summary>
        private static readonly string[] comparisons = { "==", "!=", ">", ">=", "<", "<=" };

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="node">Условие</param>
        public FRuleValueEdit(ConditionNode node)
        {
            InitializeComponent();
            this.node = node;
            cbComparison.Items.AddRange(comparisons);
            cbComparison.SelectedItem = string.IsNullOrWhiteSpace(node.Comparison) ? ">=" : node.Comparison;
            nudValue.Value = Math.Min(nudValue.Maximum, Math.Max(0, node.ValueDecimal));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            node.Comparison = (string)cbComparison.SelectedItem;
            node.ValueDecimal = nudValue.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
