/*
 * Edits one Object_v3 record in a two-tab dialog, with a save mode that is either create, copy or
 * change. The load handler binds each editor two-way to the record, fills the organization and
 * price group lists, and then restores the saved window position and auto-code choice. Each
 * keystroke runs CheckData, which tints a field salmon when it is blank or clashes with another
 * entry in TeltaRexData.Objects. Saving runs CheckDataSave over the same list and then calls Add
 * or Update. Closing stores the auto-code choice and location, and the next load reads them back.
 */
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using System;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI
{
    public partial class FObjectsEdit : ThemeForm
    {
        /// <summary>
        /// The record being edited. Every binding writes into this instance, so it holds the user's
        /// input even when the dialog is cancelled.
        /// </summary>
        Object_v3 objectDict;
        /// <summary>
        /// Selects the save path. Create and copy call Add, and change calls Update. It also
        /// decides whether auto-code can be used.
        /// </summary>
        TypesChanges typeChange;
        /// <summary>
        /// Only Deserializing sets this. When true, the auto-code handler only focuses tbCode, so
        /// restoring the saved checkbox state cannot overwrite an existing record's code.
        /// </summary>
        bool IsFirstStart = false;

        public FObjectsEdit(Object_v3 objectDict, TypesChanges typeChange)
        {
            this.objectDict = objectDict;
            this.typeChange = typeChange;

            InitializeComponent();

            // Replaces the designer caption with a translated one chosen by the country in
            // CurrentSettings_v2.
            lblTaxNumber.Text = Translate.GetString("strTaxNumber", (COUNTRY)CurrentSettings_v2.Country);
        }

        private void FObjectsEdit_Load(object sender, EventArgs e)
        {
            // ValueMember and DisplayMember are set before DataSource. SelectedValue then yields
            // the ID that the OrganizationID binding below expects.
            cbOrganization.ValueMember = "ID";
            cbOrganization.DisplayMember = "DisplayName";
            Organization_v3.GetOrganizations();
            // The list is refreshed first, then bound as a new list built by ToList from
            // TeltaRexData.Organizations.
            cbOrganization.DataSource = TeltaRexData.Organizations.ToList();

            PriceGroup.GetAll();
            cbPriceGroup.ValueMember = "ID";
            cbPriceGroup.DisplayMember = "Name";
            cbPriceGroup.DataSource = TeltaRexData.PriceGroups;

            // OnPropertyChanged pushes every keystroke into objectDict at once, not only when
            // focus leaves the box. The validators can then read the bound values while the user
            // types.
            tbCode.DataBindings.Add("Text", objectDict, "Code", false, DataSourceUpdateMode.OnPropertyChanged);
            tbDisplayName.DataBindings.Add("Text", objectDict, "DisplayName", false, DataSourceUpdateMode.OnPropertyChanged);
            tbPrintName.DataBindings.Add("Text", objectDict, "PrintName", false, DataSourceUpdateMode.OnPropertyChanged);

            tbAddressCode.DataBindings.Add("Text", objectDict, "AddressCode", false, DataSourceUpdateMode.OnPropertyChanged);
            tbAddress.DataBindings.Add("Text", objectDict, "Address", false, DataSourceUpdateMode.OnPropertyChanged);
            tbTaxNumber.DataBindings.Add("Text", objectDict, "TaxNumber", false, DataSourceUpdateMode.OnPropertyChanged);
            tbUniqueCode.DataBindings.Add("Text", objectDict, "UniqueCode", false, DataSourceUpdateMode.OnPropertyChanged);

            tbDocPrefix.DataBindings.Add("Text", objectDict, "DocPrefix", false, DataSourceUpdateMode.OnPropertyChanged);

            tbNote.DataBindings.Add("Text", objectDict, "Note", false, DataSourceUpdateMode.OnPropertyChanged);

            cbOrganization.DataBindings.Add("SelectedValue", objectDict, "OrganizationID", false, DataSourceUpdateMode.OnPropertyChanged);
            cbPriceGroup.DataBindings.Add("SelectedValue", objectDict, "PriceGroupID", false, DataSourceUpdateMode.OnPropertyChanged);
            // Status is bound to the item index, so 0 picks the first of the two designer items
            // and 1 picks the second.
            cbStatus.DataBindings.Add("SelectedIndex", objectDict, "Status", false, DataSourceUpdateMode.OnPropertyChanged);

            // The auto-code picture and checkbox are enabled only when the mode is not Change, so
            // an existing record keeps its code.
            pbCheck.Enabled = typeChange != TypesChanges.Change ? true : false;
            chbAutoCode.Enabled = typeChange != TypesChanges.Change ? true : false;
            chbAutoCode.Enabled = typeChange != TypesChanges.Change ? true : false;

            // The prefix box is locked only when IsUsingPrefix reports true and the record already
            // has a positive ID. A zero ID, or a false result, leaves it editable.
            if (objectDict.IsUsingPrefix("") && objectDict.ID == 0)
                tbDocPrefix.Enabled = true;
            else if (objectDict.IsUsingPrefix("") && objectDict.ID > 0)
                tbDocPrefix.Enabled = false;
            else
                tbDocPrefix.Enabled = true;

            tbCode.Focus();

            Text = $"Объект: {tbDisplayName.Text}";

            // This runs after the bindings on purpose. Restoring AutoCode can raise
            // CheckedChanged, which writes tbCode and so needs the binding to be in place.
            Deserializing();
        }
        private void Save()
        {
            // On failure DialogResult is reset to None, which keeps the modal dialog open so the
            // user can correct the fields shown in salmon.
            if (CheckDataSave() == false)
            {
                AppLogs.MessageLog("Данные заполнены не верно. Некорректные поля подсвечены красным цветом.", ELogStatus.Information, true);
                DialogResult = DialogResult.None;
                return;
            }

            // A typeChange that matches none of these cases leaves DialogResult unchanged and
            // saves nothing.
            switch (typeChange)
            {
                case TypesChanges.Создание:
                case TypesChanges.Копирование:
                    // A false result from Add or Update keeps the dialog open. OK is set only
                    // after the store call succeeds.
                    if (objectDict.Add() == false)
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }

                    DialogResult = DialogResult.OK;
                    break;

                case TypesChanges.Change:
                    if (objectDict.Update() == false)
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }

                    DialogResult = DialogResult.OK;
                    break;
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void chbAutoCode_CheckedChanged(object sender, EventArgs e)
        {
            // With IsFirstStart true, a toggle only moves focus back to the code box and generates
            // nothing.
            if (IsFirstStart == true)
            {
                tbCode.Focus();
                return;
            }

            if (chbAutoCode.Checked == true)
            {
                // Assigning Text raises tbCode_TextChanged, which already runs CheckData. When the
                // generated code is not blank, that pass disables the checkbox and picture, and
                // they stay disabled until the code is cleared.
                tbCode.Text = objectDict.GetMaxCode();
                CheckData(tbCode);

                if (string.IsNullOrWhiteSpace(tbDocPrefix.Text))
                {
                    // Takes at most the first two characters of the code. For example, "7" stays
                    // "7" and "123" becomes "12".
                    string code = tbCode.Text.Length < 2 ? tbCode.Text : tbCode.Text.Substring(0, 2);

                    // A prefix is built only when none was typed. It is the first letter of the
                    // display name, or "К" when the name is empty, followed by the code text.
                    // Because code is a string, the d2 format has no effect. For example, name
                    // "Склад" with code "123" gives "С12".
                    tbDocPrefix.Text = $"{(tbDisplayName.Text == string.Empty ? "К" : tbDisplayName.Text.Substring(0, 1))}{code:d2}";
                }

                tbDisplayName.Focus();
            }
            else
            {
                // Unchecking clears the code, and that Text change runs CheckData again, which
                // marks the empty box in salmon.
                tbCode.Clear();
                tbCode.Focus();
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// The designer turns on KeyPreview, so these keys reach the form whichever control has
        /// focus.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
            else if (e.KeyCode == Keys.F9)
            {
                // Focus moves to the save button first, then the same Save path that the click
                // handler uses runs.
                kbSave.Focus();
                Save();
            }
        }
        private void pbCheck_Click(object sender, EventArgs e)
        {
            // The picture works as a larger click target. It toggles the checkbox, so all its
            // effects go through chbAutoCode_CheckedChanged.
            chbAutoCode.Checked = !chbAutoCode.Checked;
        }

        /// <summary>
        /// Validates one control, chosen by its Name. Each branch scans TeltaRexData.Objects. The
        /// first clash tints the control salmon with a tooltip and returns. Otherwise every item
        /// resets it to white, so an empty list leaves the colour as it was.
        /// </summary>
        private void CheckData(Control c)
        {
            if (c.Name == nameof(tbCode))
            {
                // A blank code unlocks auto-code again, except in Change mode, and unchecks it.
                // Any typed code locks both controls.
                if (string.IsNullOrWhiteSpace(c.Text))
                {
                    pbCheck.Enabled = typeChange != TypesChanges.Change;
                    chbAutoCode.Enabled = typeChange != TypesChanges.Change;
                    chbAutoCode.Checked = false;
                }
                else
                {
                    pbCheck.Enabled = false;
                    chbAutoCode.Enabled = false;
                }

                foreach (Object_v3 item in TeltaRexData.Objects)
                {
                    // && binds tighter than ||, so this reads as "another object already has this
                    // code, or the code is blank". With an empty code, the very first item
                    // triggers the salmon state.
                    if (objectDict.ID != item.ID && item.Code == c.Text || string.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = System.Drawing.Color.LightSalmon;
                        ttObjectsEdit.SetToolTip(c, "Код дублируется или не указан!");
                        return;
                    }
                    else
                    {
                        c.BackColor = System.Drawing.Color.White;
                        ttObjectsEdit.SetToolTip(c, "");
                    }
                }
            }

            else if (c.Name == nameof(tbDisplayName))
            {
                // The caption follows the display name as it is typed.
                Text = $"Объект: {tbDisplayName.Text}";

                foreach (Object_v3 item in TeltaRexData.Objects)
                {
                    if (string.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = System.Drawing.Color.LightSalmon;
                        ttObjectsEdit.SetToolTip(c, "Имя не указано!");
                        return;
                    }
                    else if (objectDict.ID != item.ID && item.DisplayName.ToUpper() == c.Text.ToUpper() && string.IsNullOrWhiteSpace(c.Text) == false)
                    {
                        c.BackColor = System.Drawing.Color.LightSalmon;
                        ttObjectsEdit.SetToolTip(c, "Имя дублируется");
                        return;
                    }
                    else
                    {
                        c.BackColor = System.Drawing.Color.White;
                        ttObjectsEdit.SetToolTip(c, "");
                    }
                }
            }

            else if (c.Name == nameof(tbPrintName))
            {
                foreach (Object_v3 item in TeltaRexData.Objects)
                {
                    if (string.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = System.Drawing.Color.LightSalmon;
                        ttObjectsEdit.SetToolTip(c, "Имя для печати не указано!");
                        return;
                    }
                    else if (objectDict.ID != item.ID && item.PrintName.ToUpper() == c.Text.ToUpper() && string.IsNullOrWhiteSpace(c.Text) == false)
                    {
                        c.BackColor = System.Drawing.Color.LightSalmon;
                        ttObjectsEdit.SetToolTip(c, "Имя для печати дублируется");
                        return;
                    }
                    else
                    {
                        c.BackColor = System.Drawing.Color.White;
                        ttObjectsEdit.SetToolTip(c, "");
                    }
                }
            }

            else if (c.Name == nameof(tbTaxNumber))
            {
                foreach (Object_v3 item in TeltaRexData.Objects)
                {
                    // Tax number and unique code use an exact, case-sensitive match, and a blank
                    // value is never flagged.
                    if (objectDict.ID != item.ID && item.TaxNumber == c.Text && string.IsNullOrWhiteSpace(c.Text) == false)
                    {
                        c.BackColor = System.Drawing.Color.LightSalmon;
                        ttObjectsEdit.SetToolTip(c, "КПП дублируется!");
                        return;
                    }
                    else
                    {
                        c.BackColor = System.Drawing.Color.White;
                        ttObjectsEdit.SetToolTip(c, "");
                    }
                }
            }

            else if (c.Name == nameof(tbUniqueCode))
            {
                foreach (Object_v3 item in TeltaRexData.Objects)
                {
                    if (objectDict.ID != item.ID && item.UniqueCode == c.Text && string.IsNullOrWhiteSpace(c.Text) == false)
                    {
                        c.BackColor = System.Drawing.Color.LightSalmon;
                        ttObjectsEdit.SetToolTip(c, "Уникальный код дублируется!");
                        return;
                    }
                    else
                    {
                        c.BackColor = System.Drawing.Color.White;
                        ttObjectsEdit.SetToolTip(c, "");
                    }
                }
            }

            else if (c.Name == nameof(tbDocPrefix))
            {
                foreach (Object_v3 item in TeltaRexData.Objects)
                {
                    // The prefix compare ignores case, and a blank prefix passes here.
                    // CheckDataSave is what rejects a blank prefix at save time.
                    if (objectDict.ID != item.ID && item.DocPrefix.ToUpper() == c.Text.ToUpper() && string.IsNullOrWhiteSpace(c.Text) == false)
                    {
                        c.BackColor = System.Drawing.Color.LightSalmon;
                        ttObjectsEdit.SetToolTip(c, "Префикс дублируется!");
                        return;
                    }
                    else
                    {
                        c.BackColor = System.Drawing.Color.White;
                        ttObjectsEdit.SetToolTip(c, "");
                    }
                }
            }
        }
        /// <summary>
        /// Shared TextChanged handler for several text boxes. The sender decides which branch of
        /// CheckData runs.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            CheckData(sender as Control);
        }
        private bool CheckDataSave()
        {
            bool flag = true;

            // Every check runs once per existing object, and any failure clears flag. If
            // TeltaRexData.Objects is empty the body never runs and this returns true, even with a
            // blank code, name or prefix. Focus and tab go to whichever failing field was checked
            // last.
            foreach (Object_v3 item in TeltaRexData.Objects)
            {
                // On a clash or a blank value, the code is replaced by GetMaxCode and tested again
                // against the same item only. This replacement can happen in any mode, including
                // Change.
                if (objectDict.ID != item.ID && item.Code == tbCode.Text || string.IsNullOrWhiteSpace(tbCode.Text) == true)
                {
                    tbCode.Text = objectDict.GetMaxCode();

                    if (objectDict.ID != item.ID && item.Code == tbCode.Text || string.IsNullOrWhiteSpace(tbCode.Text) == true)
                    {
                        tbCode.BackColor = System.Drawing.Color.LightSalmon;
                        ttObjectsEdit.SetToolTip(tbCode, "Код дублируется или не указан!");
                        tcMain.SelectedTab = tpGeneral;
                        tbCode.Focus();
                        flag = false;
                    }
                }

                if (string.IsNullOrWhiteSpace(tbDisplayName.Text) == true)
                {
                    tbDisplayName.BackColor = System.Drawing.Color.LightSalmon;
                    ttObjectsEdit.SetToolTip(tbDisplayName, "Имя не указано!");
                    tcMain.SelectedTab = tpGeneral;
                    tbDisplayName.Focus();
                    flag = false;
                }
                else if (objectDict.ID != item.ID && item.DisplayName.ToUpper() == tbDisplayName.Text.ToUpper() && string.IsNullOrWhiteSpace(tbDisplayName.Text) == false)
                {
                    tbDisplayName.BackColor = System.Drawing.Color.LightSalmon;
                    ttObjectsEdit.SetToolTip(tbDisplayName, "Имя дублируется!");
                    tcMain.SelectedTab = tpGeneral;
                    tbDisplayName.Focus();
                }

                if (string.IsNullOrWhiteSpace(tbPrintName.Text) == true)
                {
                    tbPrintName.BackColor = System.Drawing.Color.LightSalmon;
                    ttObjectsEdit.SetToolTip(tbPrintName, "Имя для печати не указано!");
                    tcMain.SelectedTab = tpGeneral;
                    tbPrintName.Focus();
                    flag = false;
                }
                else if (objectDict.ID != item.ID && item.PrintName.ToUpper() == tbPrintName.Text.ToUpper() && string.IsNullOrWhiteSpace(tbPrintName.Text) == false)
                {
                    tbPrintName.BackColor = System.Drawing.Color.LightSalmon;
                    ttObjectsEdit.SetToolTip(tbPrintName, "Имя для печати дублируется!");
                    tcMain.SelectedTab = tpGeneral;
                    tbPrintName.Focus();
                }

                if (objectDict.ID != item.ID && item.TaxNumber == tbTaxNumber.Text && string.IsNullOrWhiteSpace(tbTaxNumber.Text) == false)
                {
                    tbTaxNumber.BackColor = System.Drawing.Color.LightSalmon;
                    ttObjectsEdit.SetToolTip(tbTaxNumber, "КПП дублируется!");
                    tcMain.SelectedTab = tpGeneral;
                    tbTaxNumber.Focus();
                    flag = false;
                }

                if (objectDict.ID != item.ID && item.UniqueCode == tbUniqueCode.Text && string.IsNullOrWhiteSpace(tbUniqueCode.Text) == false)
                {
                    tbUniqueCode.BackColor = System.Drawing.Color.LightSalmon;
                    ttObjectsEdit.SetToolTip(tbUniqueCode, "Уникальный код дублируется!");
                    tcMain.SelectedTab = tpGeneral;
                    tbUniqueCode.Focus();
                    flag = false;
                }

                if (string.IsNullOrWhiteSpace(tbDocPrefix.Text) == true)
                {
                    tbDocPrefix.BackColor = System.Drawing.Color.LightSalmon;
                    ttObjectsEdit.SetToolTip(tbDocPrefix, "Префикс не указан!");
                    tcMain.SelectedTab = tpGeneral;
                    tbDocPrefix.Focus();
                    flag = false;
                }
                else if (objectDict.ID != item.ID && item.DocPrefix.ToUpper() == tbDocPrefix.Text.ToUpper() && string.IsNullOrWhiteSpace(tbDocPrefix.Text) == false)
                {
                    tbDocPrefix.BackColor = System.Drawing.Color.LightSalmon;
                    ttObjectsEdit.SetToolTip(tbDocPrefix, "Префикс дублируется!");
                    tcMain.SelectedTab = tpGeneral;
                    tbDocPrefix.Focus();
                    flag = false;
                }

                // Flags a prefix that IsUsingPrefix reports as in use. This applies only while the
                // box is editable, and only on items whose ID differs from the record's.
                if (objectDict.ID != item.ID && objectDict.IsUsingPrefix(tbDocPrefix.Text) == true && tbDocPrefix.Enabled == true)
                {
                    tbDocPrefix.BackColor = System.Drawing.Color.LightSalmon;
                    ttObjectsEdit.SetToolTip(tbDocPrefix, "Данный префикс уже участвует в операциях!");
                    tcMain.SelectedTab = tpGeneral;
                    tbDocPrefix.Focus();
                    flag = false;
                }
            }

            return flag;
        }

        private void tbCode_TextChanged(object sender, EventArgs e)
        {
            CheckData(sender as Control);
        }

        private void Serializing()
        {
            try
            {
                // Only the auto-code state and the window position are stored.
                SerializationData serializationData = new SerializationData()
                {
                    FormEdit = new FormEdit()
                    {
                        AutoCode = chbAutoCode.Checked,
                        LocationX = Location.X,
                        LocationY = Location.Y
                    }
                };

                // Stored under the form's Name, which is the same key Deserializing reads.
                Serializing_v2.Save(Name, serializationData, false);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a failed write does not stop the
                // form from closing.
                AppLogs.MessageLog(ex, "Ошибка сериализация формы Организации.", ELogStatus.Critical, false, true);
            }
        }
        private void Deserializing()
        {
            try
            {
                // With nothing stored, the method returns early. The default position stays, and
                // IsFirstStart stays false.
                if (Serializing_v2.Load(Name, out SerializationData serializationData) == false) return;

                Location = new System.Drawing.Point(serializationData.FormEdit.LocationX, serializationData.FormEdit.LocationY);

                switch (typeChange)
                {
                    case TypesChanges.Создание:
                    case TypesChanges.Копирование:
                        IsFirstStart = false;
                        break;

                    // Change mode, and any other mode, sets IsFirstStart so that the next line
                    // cannot regenerate the code.
                    default:
                        IsFirstStart = true;
                        break;
                }

                // This raises CheckedChanged only when the value differs from the current state.
                // In create or copy mode with a stored true value, it generates a code and
                // possibly a prefix straight away.
                chbAutoCode.Checked = serializationData.FormEdit.AutoCode;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Ошибка десериализация формы объекта", ELogStatus.Critical, false, true);
            }
        }

        private void FObjectsEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether the dialog was saved, cancelled or escaped.
            Serializing();
        }
    }
}
