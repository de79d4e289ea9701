/*
 * Lets the user pick a value for a rule condition and returns its ID. The constructor chooses the
 * source list by formMethod, falling back to operation types, and binds it to the list.
 * btnOK_Click, also fired by a double-click, stores the selected item's ID in OperType and closes
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Выбор значения условия правила: тип операции, тип оплаты, СНО или группа НДС
    /// </summary>
    public partial class FSelectOperType : ThemeForm
    {
        /// <summary>
        /// Выбранное значение
        /// </summary>
        public int OperType { get; private set; }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="formMethod">Что выбирается</param>
        public FSelectOperType(EFormMethod formMethod)
        {
            InitializeComponent();
            List<ItemSimple> items;
            if (formMethod == EFormMethod.PayType)
            {
                Text = Lang.ТипОплаты;
                PaymentsTypes.GetAll();
                items = PaymentsTypes.AllTypes.Select(t => new ItemSimple(t.ID, t.Name)).ToList();
            }
            else if (formMethod == EFormMethod.TaxSystem)
            {
                Text = Lang.СНО;
                items = ItemType.TaxTypes().Select(t => new ItemSimple(t.ID, t.Name)).ToList();
            }
            else if (formMethod == EFormMethod.VatGroup)
            {
                Text = Lang.НДС;
                items = TeltaRexData.VATs.Select(v => new ItemSimple(v.ID, v.DisplayName)).ToList();
            }
            else
            {
                Text = Lang.Операция;
                items = GetEnumItems(typeof(ECodeOperationType));
            }
            // The list shows each ItemSimple's Name, while the item itself, with its ID, stays the
            // SelectedItem that btnOK_Click reads.
            lbValues.DisplayMember = "Name";
            lbValues.DataSource = items;
        }

        /// <summary>
        /// Типы операций (без повторов) с переведёнными названиями
        /// </summary>
        private static List<ItemSimple> GetEnumItems(Type enumType)
        {
            // Values are converted to int, zero and negative ones are dropped, and duplicates are
            // removed so enum aliases give one entry. For example, values 0, 1, 1, 2 yield items 1
            // and 2, each named by Enum.GetName and then translated.
            return Enum.GetValues(enumType).Cast<object>()
                .Select(v => Convert.ToInt32(v))
                .Where(v => v > 0)
                .Distinct()
                .Select(v => new ItemSimple(v, Translate_v2.Get(Enum.GetName(enumType, v))))
                .ToList();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!(lbValues.SelectedItem is ItemSimple item))
            {
                // A null selection fails the pattern match, so the dialog stays open and OperType
                // keeps 0.
                return;
            }
            OperType = item.ID;
            DialogResult = DialogResult.OK;
        }
    }
}
