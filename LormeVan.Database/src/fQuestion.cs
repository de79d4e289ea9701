/*
 * Shows a version-update prompt with the current and supported database version numbers. Apply
 * sets DialogResult.Yes and Cancel sets DialogResult.Cancel, and either one ends a modal
 * ShowDialog call.
 */
namespace LormeVan.Database
{
    using System.Windows.Forms;
    using LormeVan.Resources;
    using LormeVan.BusinesLogic;

    public partial class fQuestion : Form
    {
        /// <summary>
        /// isInformation defaults to false. When it is true, the dialog only informs and offers a
        /// single Close button instead of a choice.
        /// </summary>
        public fQuestion(int supportVersionDB, int currentVersionDB, bool isInformation = false)
        {
            this.InitializeComponent();
            this.lblCurrentVersion.Text = currentVersionDB.ToString();
            this.lblNewVersion.Text = supportVersionDB.ToString();
            if (CurrentSettings_v2.IsReplication)
            {
                this.lblInfoUpdate.Visible = true;
                this.lblInfoUpdate.Text = Lang.ОбновлениеСтруктурыТребуетсяВыполнитьНаСервереИздетеле.MessageLog();
            }
            else
            {
                this.tlpMain.RowStyles[3].Height = 0;
                this.lblInfoUpdate.Text = Lang.ВниманиеОткатитьОбновлениеСтруктурыБазыДанныхНевозможно.MessageLog();
            }
            // This runs after the replication branch, so in information mode its text and layout
            // override whichever branch ran.
            if(isInformation)
            {
                this.tlpMain.RowStyles[3].Height = 0;
                this.lblInfoUpdate.Text = Lang.ТекущаяВерсияБазыДанныхСтаршеПоддерживаемойПрограммойВерсии.MessageLog(ELogStatus.Information);
                btnCancel.Visible = false;
                btnApply.Text = Lang.Закрыть;
                // Apply's width is set to the x position of Cancel's right edge while Cancel is
                // hidden, for example Left 120 plus Width 80 gives 200.
                btnApply.Width = btnCancel.Left + btnCancel.Width;
                btnMaster.Visible = false;
            }
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
