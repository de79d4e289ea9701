/*
 * Lets a DataGridView column hold dates that are edited with a date picker. The column installs
 * CalendarCell as its template. When a cell enters edit mode, the grid creates the control named
 * by the cell's EditType, and the cell loads its date and format into it. The control then marks
 * the cell dirty whenever its date changes, so the grid commits the new date.
 */
using System;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
    /// <summary>
    /// Колонка таблицы с выбором даты из календаря
    /// </summary>
    public class CalendarColumn : DataGridViewColumn
    {
        /// <summary>
        /// Every new row's cell is cloned from this CalendarCell template.
        /// </summary>
        public CalendarColumn() : base(new CalendarCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Null passes. Any other template fails with InvalidCastException unless a
                // CalendarCell could be assigned to its runtime type.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(CalendarCell)))
                {
                    throw new InvalidCastException("Must be a CalendarCell");
                }
                base.CellTemplate = value;
            }
        }
    }

    /// <summary>
    /// Ячейка с датой, редактируется через DateTimePicker
    /// </summary>
    public class CalendarCell : DataGridViewTextBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's text box cell puts a text box of its own in place of the calendar, so there it is skipped.
            if (Type.GetType("Mono.Runtime") == null)
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The grid builds the editing control from EditType, so here it is a
            // CalendarEditingControl.
            CalendarEditingControl ctl = DataGridView.EditingControl as CalendarEditingControl;
            // A negative row index gives no value, so the picker falls back to today.
            object value = rowIndex >= 0 ? Value : null;
            // The picker rejects dates outside MinDate and MaxDate, so such dates are shown as
            // today, as are null and DBNull.
            ctl.Value = value is DateTime date && date >= ctl.MinDate && date <= ctl.MaxDate ? date : DateTime.Today;
            // A column style format such as dd.MM.yyyy switches the picker to that custom pattern.
            // With no format, the picker keeps the short format set in its constructor.
            if (!string.IsNullOrEmpty(dataGridViewCellStyle.Format))
            {
                ctl.Format = DateTimePickerFormat.Custom;
                ctl.CustomFormat = dataGridViewCellStyle.Format;
            }
        }

        public override Type EditType => typeof(CalendarEditingControl);

        public override Type ValueType => typeof(DateTime);

        public override object DefaultNewRowValue => DateTime.Today;
    }

    /// <summary>
    /// Элемент редактирования ячейки даты
    /// </summary>
    internal class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private bool valueChanged;

        public CalendarEditingControl()
        {
            Format = DateTimePickerFormat.Short;
        }

        public object EditingControlFormattedValue
        {
            get => GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);
            set
            {
                // Text that is not a parsable date leaves the current date unchanged.
                if (value is string text && DateTime.TryParse(text, out DateTime date))
                {
                    Value = date;
                }
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // The context is ignored, and the grid always gets the short date string, which it
            // turns back into a DateTime through the cell's ValueType.
            return Value.ToShortDateString();
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            CalendarForeColor = dataGridViewCellStyle.ForeColor;
            CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Arrow, Home, End and paging keys always stay with the picker, so they move between
            // or change date parts. Any other key goes to the picker only when the grid does not
            // want it.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange => false;

        public DataGridView EditingControlDataGridView { get; set; }

        public bool EditingControlValueChanged
        {
            get => valueChanged;
            set => valueChanged = value;
        }

        public Cursor EditingPanelCursor => base.Cursor;

        protected override void OnValueChanged(EventArgs eventargs)
        {
            // The grid learns of the change so the new date is committed with the cell.
            valueChanged = true;
            // The null check covers a control not attached to a grid.
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
