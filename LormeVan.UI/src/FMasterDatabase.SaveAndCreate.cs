/*
 * These handlers let the user create a new database on a server or connect to one, then store the
 * connection for the program. btnCreate_Click runs CreateDataBase, which checks the name, tests
 * the server, creates and retests the database, then stores the connection and records the name in
 * dBName. It then loads users, partners, organizations and objects and shows the first-settings
 * controls. btnOK_Click builds a model from the same controls plus dBName, tests it and checks
 * whose database it is. It then saves the country, language and master flag, saves the model and
 * closes with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.Resources;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    public partial class FMasterDatabase : ThemeForm
    {
        void btnOK_Click(object sender, EventArgs e)
        {
            // Index 1 of the database type box turns on LocalDB. DatabaseName comes from dBName,
            // which CreateDataBase sets only after a successful creation.
            DatabaseManagerModel model = new DatabaseManagerModel(kcbDatabaseType.SelectedIndex)
            {

                IsAuthWindowUser = chbAuthWindowUser.Checked,
                UseLocalDB = kcbDatabaseType.SelectedIndex == 1,
                DatabaseLogin = ktbUser.Text,
                DatabasePassword = ktbPassword.Text,
                ServerName = ktbServer.Text,
                DatabaseName = dBName
            };

            // If the test fails, answering No keeps the form open for correction. Yes closes it
            // with Cancel without saving any settings.
            if (!DatabaseManager.Get(model).Test())
            {
                AppLogs.Warning(Lang.НетСоединенияССерверомMSSQL);

                if (MessageBox.Show(Lang.ПодключениеКБазеДанныхНеВыполненоВыТочноХотитеВыйтиИзМастера, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                DialogResult = DialogResult.Cancel;
                return;
            }

            // The connection is stored in the current settings even when the check below rejects
            // the database; in that case the form just stays open.
            CurrentSettings_v2.ConnectionString = model.ConnectionString;
            CurrentSettings_v2.DatabaseType = model.DatabaseType;

            if (!DatabaseManager.CheckWhoseDatabase(model))
            {
                AppLogs.MessageLog(Lang.ВыбраннаяБазаНеПринадлежитКПрограммнымПродуктамMiDays, ELogStatus.Critical, true);
                return;
            }

            // Both combo boxes must hold int values, or the cast throws.
            CurrentSettings_v2.Country = (int)kcbCountry.SelectedValue;
            CurrentSettings_v2.SetSetting("Country", CurrentSettings_v2.Country, false);

            CurrentSettings_v2.Language = (int)kcbLanguage.SelectedValue;
            CurrentSettings_v2.SetSetting("Language", CurrentSettings_v2.Language, false);

            // The checkbox is stored as the text "1" or "0".
            CurrentSettings_v2.SetSetting("IsOpenMasterDatabase", Convert.ToInt32(chbOpenMasterDatabase.Checked).ToString(), false);

            // A failed save leaves the form open with no result, and Init runs only after a
            // successful save.
            if (!DatabaseManager.Save(model))
            {
                return;
            }
            DatabaseManager.Init(model);
            DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// Returns true only when every step succeeds. Each failure logs a critical message and
        /// returns false, and the server and creation failures also hide kbSave.
        /// </summary>
        bool CreateDataBase()
        {
            if (string.IsNullOrWhiteSpace(ktbDatabaseName.Text))
            {
                AppLogs.MessageLog(Lang.НеВведеноИмяБазыДанныхПродолжениеНевозможно, ELogStatus.Critical, true);
                return false;
            }

            // The check above ensures there is at least one character, so index 0 is in range. For
            // example, "1Shop" is rejected, but " Shop" passes both checks.
            if (Char.IsDigit(ktbDatabaseName.Text[0]))
            {
                AppLogs.MessageLog(Lang.ПервыйСимволИмениБазыДанныхНеМожетБытьЧисломПродолжениеНевозможно, ELogStatus.Critical, true);
                return false;
            }

            // No DatabaseName is set here; the new name is passed to Create instead.
            DatabaseManagerModel model = new DatabaseManagerModel(kcbDatabaseType.SelectedIndex)
            {
                IsAuthWindowUser = chbAuthWindowUser.Checked,
                UseLocalDB = kcbDatabaseType.SelectedIndex == 1,
                DatabaseLogin = ktbUser.Text,
                DatabasePassword = ktbPassword.Text,
                ServerName = ktbServer.Text
            };

            var db = DatabaseManager.Get(model);

            if (!db.Test())
            {
                AppLogs.MessageLog(Lang.НетСоединенияССерверомMSSQL, ELogStatus.Critical, true);
                kbSave.Visible = false;
                return false;
            }

            // These values are set only in memory here; btnOK_Click also writes them with
            // SetSetting.
            CurrentSettings_v2.Country = (int)kcbCountry.SelectedValue;
            CurrentSettings_v2.Language = (int)kcbLanguage.SelectedValue;

            if (!db.Create(ktbDatabaseName.Text))
            {
                AppLogs.MessageLog(Lang.НеУспешноеСозданиеБазыДанныхОбратитесьКТехническомуСпециалисту, ELogStatus.Critical, true);
                kbSave.Visible = false;
                return false;
            }

            // A second test confirms the connection still works after the creation.
            if (!db.Test())
            {
                AppLogs.MessageLog(Lang.НеУспешноеСозданиеБазыДанныхОбратитесьКТехническомуСпециалисту, ELogStatus.Critical, true);
                kbSave.Visible = false;
                return false;
            }

            CurrentSettings_v2.ConnectionString = model.ConnectionString;
            CurrentSettings_v2.DatabaseType = model.DatabaseType;

            DatabaseManager.Init(model);

            db.BackupServices("");

            // btnOK_Click later connects to this name.
            dBName = ktbDatabaseName.Text;

            return true;
        }

        void btnCreate_Click(object sender, EventArgs e)
        {
            if (!CreateDataBase())
            {
                return;
            }
            AppLogs.ShowInfo(Lang.БазаДанныхУспешноСоздана, dBName);

            lblInfo.Visible = true;
            kgbFirstSettings.Visible = true;

            // These loads fill the TeltaRexData lists that are read below.
            User_v3.GetUsers();
            Partner_v3.GetAll();
            Organization_v3.GetOrganizations();
            Object_v3.GetObjects();
            // The cards opened below work as the first user, as after the step master.
            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.FirstOrDefault();

            // Each label shows the record with ID 1 from its list.
            krbObjects.Values.ExtraText = TeltaRexData.Objects.FirstOrDefault(x => x.ID == 1).DisplayName;
            krbUser.Values.ExtraText = TeltaRexData.Users.FirstOrDefault(x => x.ID == 1).DisplayName;
            krbOrganization.Values.ExtraText = TeltaRexData.Organizations.FirstOrDefault(x => x.ID == 1).DisplayName;
            krbPartners.Values.ExtraText = TeltaRexData.Partners.FirstOrDefault(x => x.ID == 1).DisplayName;

            // Save is shown only after a successful creation.
            kbSave.Visible = true;
        }
    }
}
