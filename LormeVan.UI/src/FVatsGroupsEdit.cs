/*
 * Edits one VAT group, either a new one or the current row of a binding source passed in by the
 * caller, and writes the result through a VATGood object. In change mode, Load copies the current
 * row into vatGood and binds the text boxes to it. While the user types, the code and name boxes
 * are checked against the other rows. Save runs from the save button or F9: it parses the rate,
 * runs CheckDataSave, calls AddVAT or UpdateVAT, copies the values into the binding source row and
 * closes with OK. Escape or the close button cancels pending edits on the binding source.
 */
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI
{
    public partial class FVatsGroupsEdit : Components.ThemeForm
    {
        /// <summary>
        /// Shared with the caller. Its rows are the set every duplicate check scans, and its
        /// Current row is the one edited in change mode.
        /// </summary>
        BindingSource bsDSpecial;
        /// <summary>
        /// Holds the values sent by AddVAT or UpdateVAT. Its ID keeps the edited row out of the
        /// duplicate checks.
        /// </summary>
        VATGood vatGood;

        /// <summary>
        /// Chooses between create and change behaviour in Load and Save.
        /// </summary>
        public TypesChanges typesChanges;

        public FVatsGroupsEdit(BindingSource bs, TypesChanges typesChanges)
        {
            this.typesChanges = typesChanges;

            bsDSpecial = bs;
            vatGood = new VATGood();

            InitializeComponent();
        }

        /// <summary>
        /// Discards pending edits on the current item, including values the bound text boxes have
        /// pushed into it in change mode, then closes with Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            bsDSpecial.CancelEdit();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form whichever box has focus. Escape cancels
        /// like the close button, and F9 saves like the save button.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.Escape)
            {
                bsDSpecial.CancelEdit();
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            if (e.KeyCode == Keys.F9)
            {
                Save();
                return;
            }
        }

        private void Save()
        {
            vatGood.Code = tbCode.Text;
            vatGood.DisplayName = tbDisplayName.Text;

            decimal vatValue;
            // The rate is parsed with the current culture's number format; text such as "abc"
            // fails, marks the box red and keeps the form open.
            if (!decimal.TryParse(tbVatValue.Text, out vatValue))
            {
                tbVatValue.BackColor = Color.LightSalmon;
                // None keeps the modal form open so the user can correct the field.
                DialogResult = DialogResult.None;
                AppLogs.MessageLog(Lang.ДанныеЗаполненыНеВерноНекорректныеПоляПодсвеченыКраснымЦветом, ELogStatus.Warning, true);
                return;
            }
            tbVatValue.BackColor = Color.White;
            vatGood.VatValue = vatValue;

            if (!CheckDataSave())
            {
                DialogResult = DialogResult.None;
                AppLogs.MessageLog(Lang.ДанныеЗаполненыНеВерноНекорректныеПоляПодсвеченыКраснымЦветом, ELogStatus.Warning, true);
                return;
            }

            switch (typesChanges)
            {
                case TypesChanges.Создание:

                    // If the insert fails, Save returns before anything is added to the binding
                    // source.
                    if (!vatGood.AddVAT()) return;

                    // AddNew appends an empty row, and making it Current lets the writes below
                    // fill that row, including the ID that vatGood holds after AddVAT.
                    bsDSpecial.Position = bsDSpecial.IndexOf(bsDSpecial.AddNew());
                    ((DataRowView)bsDSpecial.Current)["ID"] = vatGood.ID;
                    ((DataRowView)bsDSpecial.Current)["Code"] = vatGood.Code;
                    ((DataRowView)bsDSpecial.Current)["DisplayName"] = vatGood.DisplayName;
                    ((DataRowView)bsDSpecial.Current)["VatValue"] = vatGood.VatValue;

                    ApplicationLog.AddRecord(string.Format("Создана новая группа НДС [{0}]", vatGood.DisplayName), ELogStatus.Information, "TeltaRex Commerce");

                    break;

                case TypesChanges.Change:

                    if (!vatGood.UpdateVAT()) return;

                    ((DataRowView)bsDSpecial.Current)["Code"] = vatGood.Code;
                    ((DataRowView)bsDSpecial.Current)["DisplayName"] = vatGood.DisplayName;
                    ((DataRowView)bsDSpecial.Current)["VatValue"] = vatGood.VatValue;

                    ApplicationLog.AddRecord(string.Format("Редакция группы НДС [{0}]", vatGood.DisplayName), ELogStatus.Information, "TeltaRex Commerce");

                    break;
            }

            // Commits the new or changed row to the underlying list before the form reports OK.
            bsDSpecial.EndEdit();
            DialogResult = DialogResult.OK;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Checking fills the code from GetMaxCode. The resulting TextChanged runs CheckData, which
        /// disables the check box again because the code is no longer blank. Unchecking clears the
        /// code, which enables it again through the same path.
        /// </summary>
        private void chbAutoCode_CheckedChanged(object sender, EventArgs e)
        {
            if (chbAutoCode.Checked)
            {
                vatGood.GetMaxCode();
                tbCode.Text = vatGood.Code;
                tbDisplayName.Select();
            }
            else
            {
                tbCode.Clear();
                tbCode.Select();
            }
        }

        /// <summary>
        /// The bordered panel around the check box toggles it, so a click anywhere in that cell
        /// counts.
        /// </summary>
        private void pbCheck_Click(object sender, EventArgs e)
        {
            chbAutoCode.Checked = !chbAutoCode.Checked;
        }

        /// <summary>
        /// In create mode the boxes keep their designer values. In change mode the ID is set before
        /// binding, because binding fills the boxes and fires CheckData, which must already skip
        /// this row when it looks for duplicates.
        /// </summary>
        private void FVatsGroupsEdit_Load(object sender, EventArgs e)
        {
            if (typesChanges != TypesChanges.Change)
                return;

            // An existing row keeps its code, so auto-numbering is switched off.
            chbAutoCode.Enabled = false;
            pCheck.Enabled = false;

            vatGood.ID = (int)((DataRowView)bsDSpecial.Current)["ID"];
            vatGood.Code = ((DataRowView)bsDSpecial.Current)["Code"].ToString();
            vatGood.DisplayName = ((DataRowView)bsDSpecial.Current)["DisplayName"].ToString();
            vatGood.VatValue = Convert.ToDecimal(((DataRowView)bsDSpecial.Current)["VatValue"]);

            tbCode.DataBindings.Add("Text", bsDSpecial.Current, "Code");
            tbDisplayName.DataBindings.Add("Text", bsDSpecial.Current, "DisplayName");
            tbVatValue.DataBindings.Add("Text", bsDSpecial.Current, "VatValue");
        }

        /// <summary>
        /// Validates one box as the user types. A code or name that is blank, or that equals
        /// another row's value, turns the box red with a tooltip. The loop stops at the first
        /// clash, and each row without a clash resets the colour, so a box with no clash ends
        /// white. With no rows in the binding source, the box's colour is left unchanged.
        /// </summary>
        private void CheckData(Control c)
        {
            // A blank code makes auto-numbering available again. If the box was checked, setting
            // Checked to false here also runs chbAutoCode_CheckedChanged, which clears and focuses
            // the code box.
            if (c.Name == "tbCode")
            {
                if (string.IsNullOrWhiteSpace(c.Text))
                {
                    pCheck.Enabled = true;
                    chbAutoCode.Enabled = true;
                    chbAutoCode.Checked = false;
                }
                else
                {
                    pCheck.Enabled = false;
                    chbAutoCode.Enabled = false;
                }

                foreach (DataRowView dataRow in bsDSpecial)
                    if ((vatGood.ID != (int)dataRow["ID"] && dataRow["Code"].ToString() == c.Text) || string.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttVatsGroupsEdit.SetToolTip(c, Lang.КодДублируетсяИлиНеУказан);
                        return;
                    }
                    else
                    {
                        c.BackColor = Color.White;
                        ttVatsGroupsEdit.SetToolTip(c, "");
                    }
            }
            else if (c.Name == "tbDisplayName")
            {
                foreach (DataRowView dataRow in bsDSpecial)
                {
                    if ((string.IsNullOrWhiteSpace(c.Text)))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttVatsGroupsEdit.SetToolTip(c, Lang.ИмяНеУказано);
                        return;
                    }
                    else if (vatGood.ID != (int)dataRow["ID"] && dataRow["DisplayName"].ToString() == c.Text && !string.IsNullOrWhiteSpace(c.Text))
                    {
                        c.BackColor = Color.LightSalmon;
                        ttVatsGroupsEdit.SetToolTip(c, Lang.ИмяДублируется);
                        return;
                    }
                    else
                    {
                        c.BackColor = Color.White;
                        ttVatsGroupsEdit.SetToolTip(c, "");
                    }
                }
            }
        }

        private void tbCode_TextChanged(object sender, EventArgs e)
        {
            CheckData(sender as Control);
        }

        private void tbDisplayName_TextChanged(object sender, EventArgs e)
        {
            CheckData(sender as Control);
        }

        /// <summary>
        /// Runs at save time over every row and may replace tbCode.Text. The result stays true only
        /// when no check fails.
        /// </summary>
        private bool CheckDataSave()
        {
            bool result = true;

            foreach (DataRowView dataRow in bsDSpecial)
            {
                // A duplicate or blank code is replaced by the code from GetMaxCode. The field
                // turns red only if that code also clashes with this same row. A code still blank
                // after the loop, and a blank name, are flagged once the loop has run, even with
                // no rows.
                if ((vatGood.ID != (int)dataRow["ID"] && dataRow["Code"].ToString() == tbCode.Text) || string.IsNullOrWhiteSpace(tbCode.Text))
                {
                    vatGood.GetMaxCode();

                    tbCode.Text = vatGood.Code;

                    if ((vatGood.ID != (int)dataRow["ID"] && dataRow["Code"].ToString() == tbCode.Text) || string.IsNullOrWhiteSpace(tbCode.Text))
                    {
                        tbCode.BackColor = Color.LightSalmon;
                        ttVatsGroupsEdit.SetToolTip(tbCode, Lang.КодДублируетсяИлиНеУказан);
                        tbCode.Focus();
                        result = false;
                    }
                }
            }

            // Focus goes to the last failing box, so when both the code and the name are bad, the
            // name box ends up focused.
            if (string.IsNullOrWhiteSpace(tbCode.Text))
            {
                tbCode.BackColor = Color.LightSalmon;
                ttVatsGroupsEdit.SetToolTip(tbCode, Lang.КодДублируетсяИлиНеУказан);
                tbCode.Focus();
                result = false;
            }

            if (string.IsNullOrWhiteSpace(tbDisplayName.Text))
            {
                tbDisplayName.BackColor = Color.LightSalmon;
                ttVatsGroupsEdit.SetToolTip(tbDisplayName, Lang.ИмяНеУказано);
                tbDisplayName.Focus();
                result = false;
            }

            return result;
        }
    }
}
