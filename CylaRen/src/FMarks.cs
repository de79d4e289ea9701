/*
 * A modal dialog that takes one scanned mark code for a good, checks it, and hands the result back
 * through the public fields mark, markCodeType and itemMark when it closes with DialogResult OK.
 * Apply does the checks and is reached from the OK button and from Enter or F9 in OnKeyDown.
 * btnOK.Tag holds a two-step state: "0" is normal, and "1" means the code was already used and the
 * next Apply only confirms it. Any edit of the search text returns the state to "0". A separate
 * button closes the dialog with OK and no mark, and it is shown only for one good subtype.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Resources;

namespace CylaRen {
    public partial class FMarks : Form {
        /// <summary>
        /// Set when a code is accepted or is waiting for confirmation, and reset to an empty string
        /// when the text is edited during confirmation.
        /// </summary>
        public string mark;
        public EMarkCodeType markCodeType;
        public ItemMark itemMark;

        private Good_v3 good;

        public FMarks(Good_v3 good) {
            this.good = good;
            InitializeComponent();
            // With KeyPreview on, OnKeyDown sees Enter, F9 and Escape even while the search box
            // has focus, so a scanner that ends its input with Enter submits the code at once.
            KeyPreview = true;
            // Checked only once, when the dialog opens, to warn in advance, because Apply rejects
            // any input read while Caps Lock is on.
            if (IsKeyLocked(Keys.Capital))
                lblCapsLock.Visible = true;
            btnNotMark.Visible = good.Property.GoodSubType == EGoodSubType.ExciseStampCacheBox;
        }

        private void FAttributes_Load(object sender, EventArgs e) {
            ktbSearch.Focus();
        }

        private void Apply() {
            // Tag "1" means an earlier Apply found the code already used. The mark and type stored
            // on that pass are returned as they are, with no new check.
            if ((string)btnOK.Tag == "1") {
                DialogResult = DialogResult.OK;
                return;
            }

            // Reset before validation so that a failed attempt cannot leave the type from an
            // earlier code.
            markCodeType = EMarkCodeType.None;

            if (string.IsNullOrWhiteSpace(ktbSearch.Text)) {
                lblMessage.Text = AppLogs.MessageLog("Марка не считана, повторите попытку", ELogStatus.Critical, false);
                ktbSearch.Focus();
                return;
            }

            if (IsKeyLocked(Keys.Capital)) {
                lblMessage.Text = AppLogs.MessageLog("Нажата клавиша CAPS LOCK. Считанная марка не корректна.", ELogStatus.Critical, false);
                lblMessage.Font = new Font("Verdana", 12, FontStyle.Bold, GraphicsUnit.Point, 204);
                lblMessage.ForeColor = Color.Red;
                lblCapsLock.Visible = true;
                // Clearing raises TextChanged, but that handler does nothing while Tag is "0",
                // which it always is on this path.
                ktbSearch.Clear();
                ktbSearch.Focus();
                return;
            }

            lblCapsLock.Visible = false;

            // ToMarkType classifies the raw text. A type of None means it is neither an excise
            // barcode nor a mark, and the code is rejected.
            itemMark = MarkProduction.ToMarkType(ktbSearch.Text, out _);
            if (itemMark.MarkCodeType == EMarkCodeType.None) {
                lblMessage.Text = AppLogs.MessageLog(
                    $"Считанный код [{itemMark.Value}] не является акцизным штрихкодом или маркой", ELogStatus.Critical, false);
                lblMessage.Font = new Font("Verdana", 12, FontStyle.Bold, GraphicsUnit.Point, 204);
                lblMessage.ForeColor = Color.Red;
                ktbSearch.Clear();
                ktbSearch.Focus();
                return;
            }

            // An already-used code does not close the dialog. The fields are filled and Tag
            // becomes "1", so the next OK, Enter or F9 closes the dialog with these values through
            // the branch at the top.
            if (Excises.CheckExcise(itemMark.Value)) {
                lblMessage.Text = AppLogs.MessageLog($"Товар с таким кодом [{itemMark.Value}] уже участвовал в операциях.", ELogStatus.Warning, false)
                                  + "Для операции возврата нажмите подтвердить.";
                lblMessage.Font = new Font("Verdana", 12, FontStyle.Bold, GraphicsUnit.Point, 204);
                lblMessage.ForeColor = Color.Red;
                btnOK.Text = "Подтвердить (F9)";
                btnOK.Tag = "1";
                mark = itemMark.Value;
                markCodeType = itemMark.MarkCodeType;
                return;
            }

            mark = itemMark.Value;
            markCodeType = itemMark.MarkCodeType;
            DialogResult = DialogResult.OK;
        }

        private void btnOK_Click(object sender, EventArgs e) {
            Apply();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);

            // Enter and F9 run the same Apply as the OK button, so keyboard and button behave the
            // same in both Tag states.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.F9) {
                Apply();
            } else if (e.KeyCode == Keys.Escape) {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// A new scan or any edit after the warning cancels the pending confirmation, so a
        /// different code must pass full validation again.
        /// </summary>
        private void TbSearch_TextChanged(object sender, EventArgs e) {
            if ((string)btnOK.Tag == "1") {
                lblMessage.Text =
                    AppLogs.MessageLog(
                        Lang.ДействиеНеБылоПодтвержденоПриВозникновенииПроблемыСМаркойЗдесьОтобразитсяДополнительнаяИнформация,
                        ELogStatus.Critical, false);
                lblMessage.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
                lblMessage.ForeColor = SystemColors.ControlText;
                btnOK.Text = "OK (F9)";
                btnOK.Tag = "0";
                mark = string.Empty;
            }
        }

        /// <summary>
        /// Returns OK with itemMark set to null, and that null is what marks this result. The mark
        /// and markCodeType fields are left unchanged.
        /// </summary>
        private void btnNotMark_Click(object sender, EventArgs e) {
            ApplicationLog.Add("Товар [{0}] добавлен без указания марки.", good.DisplayName);
            itemMark = null;
            DialogResult = DialogResult.OK;
        }
    }
}
