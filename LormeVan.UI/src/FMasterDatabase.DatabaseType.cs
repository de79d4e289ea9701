/*
 * Handles two events of the master-database form and its disposal: creating a database and then
 * loading users, partners, organizations and objects before running the step-master dialog, and
 * switching which connection fields can be edited for the chosen database type.
 */
using FastReport;
using ZalvaLio;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using LormeVan.UI.Components;
using Label = Krypton.Toolkit.KryptonLabel;


namespace LormeVan.UI
{
    public partial class FMasterDatabase : ThemeForm
    {
        #region Event Dialog, BackgroundWorker

        private void btnCreateDBAndStepMaster_Click(object sender, EventArgs e)
        {
            // When creation fails, the handler stops here, so no data is loaded and no dialog
            // opens.
            if (!CreateDataBase())
            { return; }

            User_v3.GetUsers();

            Partner_v3.GetAll();
            Organization_v3.GetOrganizations();
            Object_v3.GetObjects();
            // FirstOrDefault makes the active user null when TeltaRexData.Users is empty.
            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.FirstOrDefault();

            UI.DialogForms.MasterDatabase.FStepMaster masterDBDialog = new DialogForms.MasterDatabase.FStepMaster();
            // ShowDialog blocks, so the success log and the OK handler run only after the dialog
            // closes.
            masterDBDialog.ShowDialog();

            AppLogs.MessageLog(string.Format(Lang.БазаДанныхУспешноСоздана, dBName), ELogStatus.Information, true);

            btnOK_Click(null, null);
        }

        private void kcbDatabaseType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Every field is re-enabled first so each case starts from the same state; an index
            // outside 0 to 2 leaves all fields enabled and the user name unchanged.
            kgbServer.Enabled = true;
            chbAuthWindowUser.Enabled = true;
            kgbUser.Enabled = true;
            kgbPassword.Enabled = true;

            switch (kcbDatabaseType.SelectedIndex)
            {
                case 0: // Собственный
                    // User and password stay editable only while Windows authentication is
                    // unchecked.
                    kgbUser.Enabled = !chbAuthWindowUser.Checked;
                    kgbPassword.Enabled = !chbAuthWindowUser.Checked;
                    ktbUser.Text = "sa";
                    break;

                case 1: // Облако
                    chbAuthWindowUser.Checked = true;
                    chbAuthWindowUser.Enabled = false;
                    kgbServer.Enabled = false;
                    kgbUser.Enabled = false;
                    kgbPassword.Enabled = false;
                    ktbUser.Text = "sa";
                    break;

                case 2: // Postgres
                    // Windows authentication is forced off, but server, user and password remain
                    // editable.
                    chbAuthWindowUser.Checked = false;
                    chbAuthWindowUser.Enabled = false;
                    ktbUser.Text = "postgres";
                    break;
            }
        }
        #endregion

        #region Designer code


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is null when the designer created no components, hence the
            // check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
