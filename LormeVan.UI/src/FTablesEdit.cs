/*
 * Edit dialog for one Table object. On Load each input is two-way bound to a Table property, so
 * typing writes straight into the object, and the saved window position and auto-code choice are
 * restored. Save checks the fields, then calls table.Add or table.Update depending on typeChange;
 * a failed check or call sets DialogResult.None so the dialog stays open. On closing, the position
 * and checkbox state are stored under the form's Name. A context menu on the location box writes
 * that location to the table's group, or with id 0, through table.UpdateLocation.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI 
{
    public sealed partial class FTablesEdit : ThemeForm
    {
        Table table = null;
        TypesChanges typeChange;
        /// <summary>
        /// Флаг для чтобы не падал обработчик события проверки данных на вводе если включена опция автогенерации кода при старте формы
        /// </summary>
        bool IsFirstStart = true;

        /// <summary>
        /// table must not be null, since Load binds every control to it; both fields are set before
        /// InitializeComponent, and the handlers that use them run only later.
        /// </summary>
        public FTablesEdit(Table table, TypesChanges typeChange)
        {
            this.table = table;
            this.typeChange = typeChange;
            InitializeComponent();
        }

        public bool isIncorrectData = true;

        #region Events

        private void FUsersEdit_Load(object sender, EventArgs e)
        {
            #region DataBindings

            // OnPropertyChanged pushes each keystroke into table at once, so Add/Update in Save
            // see the current text without any copy step.
            tbCode.DataBindings.Add("Text", table, "Code", false, DataSourceUpdateMode.OnPropertyChanged);
            // Mono sends a bound text back at once, and setting DisplayName also sets PrintName, so the
            // table's own print name is put back before its box is bound.
            string printName = table.PrintName;
            tbDisplayName.DataBindings.Add("Text", table, "DisplayName", false, DataSourceUpdateMode.OnPropertyChanged);
            lblHeader.DataBindings.Add("Text", table, "DisplayName", false, DataSourceUpdateMode.OnPropertyChanged);
            table.PrintName = printName;
            tbPrintName.DataBindings.Add("Text", table, "PrintName", false, DataSourceUpdateMode.OnPropertyChanged);
            tbLocation.DataBindings.Add("Text", table, "Location", false, DataSourceUpdateMode.OnPropertyChanged);
            tbNote.DataBindings.Add("Text", table, "Note", false, DataSourceUpdateMode.OnPropertyChanged);
            cbStatus.DataBindings.Add("SelectedIndex", table, "Status", false, DataSourceUpdateMode.OnPropertyChanged);
            nudPrice.DataBindings.Add("Value", table, "Price", false, DataSourceUpdateMode.OnPropertyChanged);
            nudGuests.DataBindings.Add("Value", table, "Guests", false, DataSourceUpdateMode.OnPropertyChanged);

            #endregion

            // In Change mode the code cannot be regenerated, so the checkbox and its frame stay
            // disabled for the whole session.
            chbAutoCode.Enabled = (typeChange != TypesChanges.Change);

            pCheck.Enabled = (typeChange != TypesChanges.Change);

            Text = string.Format("Стол: {0}", "" + tbDisplayName.Text);

            // Runs after the bindings so that restoring a checked auto-code box fills tbCode
            // through its binding and reaches table.Code.
            Deserializing();

            // Focus starts on the code box when it is empty, otherwise on the name box.
            if (string.IsNullOrWhiteSpace(tbCode.Text))
                tbCode.Select();
            else
                tbDisplayName.Select();
        }

        private void Save()
        {
            // On failure CheckDataSave has already tinted and focused the bad fields; returning
            // here leaves table unsaved.
            if (!CheckDataSave())
            {
                DialogResult = DialogResult.None;
                AppLogs.MessageLog("Данные заполнены не верно. Некорректные поля подсвечены красным цветом.", ELogStatus.Warning, true);
                return;
            }

            // Any typeChange other than the three listed skips Add/Update and still ends with OK.
            switch (typeChange)
            {
                case TypesChanges.Создание:
                case TypesChanges.AddForNew:
                    if (!table.Add())
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }
                    break;
                case TypesChanges.Change:
                    if (!table.Update())
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }
                    break;
            }

            DialogResult = DialogResult.OK;
        }
        
        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void chbAutoCode_CheckedChanged(object sender, EventArgs e)
        {
            // IsFirstStart is only changed in Deserializing, which sets it false for
            // Создание/AddForNew just before restoring the checkbox; while it is true a toggle
            // only moves focus.
            if (IsFirstStart)
            {
                tbCode.Select();
                return;
            }

            if (chbAutoCode.Checked)
            {
                // Setting Text already fires TextChanged, which runs CheckData on tbCode; the
                // explicit call repeats that check. A non-empty code then disables the checkbox
                // and its frame.
                tbCode.Text = table.GetMaxCode();
                CheckData(tbCode);

                tbDisplayName.Select();
            }
            else
            {
                // Clearing the code fires TextChanged, and CheckData re-enables the checkbox
                // outside Change mode.
                tbCode.Text = string.Empty;
                tbCode.Select();
            }
        }

        private void tbDisplayName_TextChanged(object sender, EventArgs e)
        {
            CheckData(sender as Control);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            
            // KeyPreview is on, so Esc and F9 reach the form even while a text box has focus.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
            else if (e.KeyCode == Keys.F9)
            {
                // Focus moves off the field being edited before Save runs, as it would when the
                // button is clicked.
                kbSave.Focus();
                Save();
            }

        }

        private void pbCheck_Click(object sender, EventArgs e)
        {
            chbAutoCode.Checked = !chbAutoCode.Checked;
        }

        private void CheckData(Control c)
        {
            // Controls are told apart by Name, so a control passed in with another name gets no
            // check.
            if (c.Name == tbCode.Name)
            {
                // Example in creation mode: typing "5" disables the auto-code box; deleting it
                // back to empty enables the box again and unchecks it.
                if (string.IsNullOrWhiteSpace(c.Text))
                {
                    pCheck.Enabled = (typeChange != TypesChanges.Change);
                    chbAutoCode.Enabled = (typeChange != TypesChanges.Change);
                    chbAutoCode.Checked = false;
                }
                else
                {
                    pCheck.Enabled = false;
                    chbAutoCode.Enabled = false;
                }
            }
            else if (c.Name == tbDisplayName.Name)
            {
                Text = "Стол: " + tbDisplayName.Text;

                if (string.IsNullOrWhiteSpace(c.Text))
                {
                    c.BackColor = Color.LightSalmon;
                    ttMainEdit.SetToolTip(c, "Имя не указано!");
                }
                else
                {
                    c.BackColor = Color.White;
                    ttMainEdit.SetToolTip(c, "");
                }
            }
        }

        private bool CheckDataSave()
        {
            bool b = true;

            // An empty code is filled from table.GetMaxCode before failing; only if that also
            // comes back blank is the field marked.
            if(string.IsNullOrWhiteSpace(tbCode.Text))
            {
                tbCode.Text = table.GetMaxCode();

                if(string.IsNullOrWhiteSpace(tbCode.Text))
                {
                    tbCode.BackColor = Color.LightSalmon;
                    ttMainEdit.SetToolTip(tbCode, "Код не указан!");
                    tbCode.Focus();
                    b = false;
                }
            }

            // Fields are checked in order code, display name, print name, and each failure calls
            // Focus, so the last bad field ends up focused while all bad fields stay tinted.
            if (string.IsNullOrWhiteSpace(tbDisplayName.Text))
            {
                tbDisplayName.BackColor = Color.LightSalmon;
                ttMainEdit.SetToolTip(tbDisplayName, "Имя не указано!");
                tbDisplayName.Focus();
                b = false;
            }

            if (string.IsNullOrWhiteSpace(tbPrintName.Text))
            {
                tbPrintName.BackColor = Color.LightSalmon;
                ttMainEdit.SetToolTip(tbPrintName, "Имя для печати не указано!");
                tbPrintName.Focus();
                b = false;
            }

            return b;
        }


        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            CheckData(sender as Control);
        }
        #endregion

        #region Сериализация/Десериализация

        private void FUsersEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            Serializing();
        }

        /// <summary>
        /// Сериализация
        /// </summary>
        private void Serializing()
        {
            try
            {
                SerializationData data = new SerializationData
                {
                    FormEdit = new FormEdit
                    {
                        AutoCode = chbAutoCode.Checked,
                        LocationX = Location.X,
                        LocationY = Location.Y
                    }
                };

                // Errors are only logged, so a failed write never blocks the form from closing.
                Serializing_v2.Save(Name, data, false);
            }
            catch (Exception ex)
            {
                BusinesLogic.AppLogs.MessageLog(ex, "Ошибка сериализация формы столы", ELogStatus.Critical, false, true);
            }
        }

        /// <summary>
        /// Десериализация
        /// </summary>
        private void Deserializing()
        {
            try
            {
                // With no stored data the method returns early, leaving the default location and
                // IsFirstStart true.
                if (!Serializing_v2.Load(Name, out SerializationData data))
                    return;

                #region Form

                Location = new Point(data.FormEdit.LocationX, data.FormEdit.LocationY);

                #endregion

                if (typeChange == TypesChanges.Создание || typeChange == TypesChanges.AddForNew)
                    IsFirstStart = false;
                else
                    IsFirstStart = true;

                // CheckedChanged fires only if the stored value differs from the current unchecked
                // state.
                chbAutoCode.Checked = data.FormEdit.AutoCode;
            }
            catch (Exception ex)
            {
                BusinesLogic.AppLogs.MessageLog(ex, "Ошибка десериализация формы столы", ELogStatus.Critical, false, true);
            }
        }

        #endregion

        private void UpdateData_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Данное изменение будет применено сразу же. Желаете продолжить?", "Внимание",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            #region Declaration

            // id stays 0 when the all-tables item was clicked; the group item replaces it with
            // table.GroupID.
            int id = 0;
            string DisplayName = string.Empty;
            string newValueText = string.Empty;

            #endregion

            #region CheckSource

            if ((sender as ToolStripMenuItem).Name == tsmiApplyForGroups.Name)
                id = table.GroupID;

            #endregion

            // SourceControl is the control the menu was opened on; only tbLocation leads to an
            // update, but both log lines below run in every case, with empty names when nothing
            // was updated.
            if (cmsAdvanced.SourceControl.Name == tbLocation.Name)
            {
                table.UpdateLocation(tbLocation.Text, id);
                DisplayName = lblLocation.Text;
                newValueText = tbLocation.Text;
            }

            AppLogs.MessageLog($"Массовое изменение для [{DisplayName}] выполнено. Для отображения изменений требуется обязательно перезапустить справочник.", ELogStatus.Critical, true);
            ApplicationLog.AddRecord($"Пользователь изменил [{DisplayName}] на [{newValueText}] для всех столов.", ELogStatus.Warning, "MiDays Commerce");
        }

        private void lblHeader_Click(object sender, EventArgs e)
        {
            // Clicking the header, which shows the bound display name, puts the cursor in the name
            // box.
            tbDisplayName.Select();
        }
    }
}
