/*
 * Handles the clicks and selections on the master-database form. It opens edit dialogs for the
 * record with ID 1 in four reference lists and moves the knMain navigator between the start,
 * download, database-selection and database-creation pages, showing buttons and resizing table
 * rows to suit each page. The two download buttons and the closing handler share the isDownLoad
 * flag: the buttons use it to refuse a second download, and the closing handler uses it to log a
 * message. FirstTab undoes the layout changes made by the other page handlers, so btnBack always
 * returns to the same start page. Choosing a language sets the UI culture, rebuilds the country
 * list and then calls TranslateUI.
 */
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using Krypton.Toolkit;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace LormeVan.UI
{
    public partial class FMasterDatabase : Components.ThemeForm
    {
        /// <summary>
        /// Shared by four buttons whose Tag holds 1 to 4. The tag picks which list to reload and
        /// which form edits that list's record with ID 1. A null Tag converts to 0 and falls
        /// through to the default case.
        /// </summary>
        private void krb_Click(object sender, EventArgs e)
        {
            switch (Convert.ToInt32(((KryptonButton)sender).Tag))
            {

                case 1:
                    // The list is reloaded before the lookup so the dialog gets current data. If
                    // no record has ID 1, no dialog opens and the button text is left as it was.
                    Organization_v3.GetOrganizations();
                    dynamic currentOrganization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == 1);

                    if (currentOrganization != null) // Проверяем, что организация найдена
                    {
                        FOrganizationsEdit fOrganizationEdit = new FOrganizationsEdit(currentOrganization, TypesChanges.Change);

                        if (fOrganizationEdit.ShowDialog(this) != DialogResult.OK)
                        {
                            // Returning on any result other than OK skips the caption refresh
                            // below.
                            return;
                        }

                        // The record is looked up again after the dialog rather than reusing
                        // currentOrganization, so the button's extra text shows the display name
                        // now held in the list.
                        krbOrganization.Values.ExtraText = TeltaRexData.Organizations.FirstOrDefault(x => x.ID == 1).DisplayName;
                    }

                    break;

                case 2:
                    Object_v3.GetObjects();
                    dynamic currentObject = TeltaRexData.Objects.FirstOrDefault(o => o.ID == 1);

                    if (currentObject != null) // Проверяем, что объект найден
                    {
                        FObjectsEdit fObjectsEdit = new FObjectsEdit(currentObject, TypesChanges.Change);

                        if (fObjectsEdit.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }

                        krbObjects.Values.ExtraText = TeltaRexData.Objects.FirstOrDefault(x => x.ID == 1).DisplayName;
                    }

                    break;
                case 3:
                    // Partners reload through GetAll but follow the same lookup, edit and caption
                    // steps as the other cases.
                    Partner_v3.GetAll();
                    dynamic currentPartner = TeltaRexData.Partners.FirstOrDefault(o => o.ID == 1);

                    if (currentPartner != null) // Проверяем, что партнер найден
                    {
                        FPartnersEdit fPartnerEdit = new FPartnersEdit(currentPartner, TypesChanges.Change);

                        if (fPartnerEdit.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }

                        krbPartners.Values.ExtraText = TeltaRexData.Partners.FirstOrDefault(x => x.ID == 1).DisplayName;
                    }

                    break;
                case 4:

                    User_v3.GetUsers();
                    dynamic currentUser = TeltaRexData.Users.FirstOrDefault(o => o.ID == 1);

                    if (currentUser != null) // Проверяем, что пользователь найден
                    {
                        FUsersEdit fUserEdit = new FUsersEdit(currentUser, TypesChanges.Change);

                        if (fUserEdit.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }

                        krbUser.Values.ExtraText = TeltaRexData.Users.FirstOrDefault(x => x.ID == 1).DisplayName;
                    }

                    break;

                default:
                    break;
            }
        }

        private void btnTables_Click(object sender, EventArgs e)
        {
            // The dictionary form opens with two empty strings and false, and TypeData is set to
            // the Tables code through the initializer before the modal dialog is shown.
            new FDictionary("", "", false)
            {
                TypeData = (int)ECodeDataType.Tables,
            }.ShowDialog(this);
        }


        private void btnSQLAndFTP_Click(object sender, EventArgs e)
        {
            // While a download is running, a second click does nothing.
            if (isDownLoad) return;

            // The DownLoad folder under PathDataApp is made before DownLoadFileBackUpSetup runs,
            // so that call can rely on the folder being there.
            if (!Directory.Exists(Paths.PathDataApp + "\\DownLoad"))
            {
                Directory.CreateDirectory(Paths.PathDataApp + "\\DownLoad");
            }

            DownLoadFileBackUpSetup();
        }

        private void FMasterDataBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The form can close while isDownLoad is still set; the logged message tells the user
            // the download goes on in the background.
            if (isDownLoad)
            {
                AppLogs.MessageLog(Lang.СкачиваниеНеЗавершеноБудетПродолженоВФоновомРежиме, ELogStatus.Information, true);
            }
        }

        private void cbInterface_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectedValue is null when nothing is chosen, and the int casts below would fail on
            // it.
            if (kcbInterface.SelectedValue == null)
            {
                return;
            }

            // The Tables button shows only for interface values 3 and 4; for example, value 2
            // hides it.
            btnTables.Visible = ((int)kcbInterface.SelectedValue == 3 || ((int)kcbInterface.SelectedValue == 4));
        }

        private void kbFirstInstall_Click(object sender, EventArgs e)
        {
            // First install goes to the download page with the local DB and MSSQL buttons and
            // their help buttons.
            knMain.SelectedPage = kpDownload;

            // Показываем все необходимые элементы интерфейса
            btnDownLoad.Visible = true;
            btnDownloadLocalDB.Visible = true;
            btnHelpLocalDB.Visible = true;
            btnHelpMSSQL.Visible = true;

            // Row 2 of tlpDownload is collapsed to 0 here, and FirstTab restores it to 32.
            tlpDownload.RowStyles[2].Height = 0;

            // Изменяем текст кнопки "Назад"
            kbBack.Text = Lang.Назад;
        }

        private void kbSelectDatabase_Click(object sender, EventArgs e)
        {
            knMain.SelectedPage = kpSelectDB;
            // Rows 1 and 3 of tlpMain are opened to 83 and 20, the same sizes CreateDatabaseTab
            // uses; FirstTab sets both back to 0.
            tlpMain.RowStyles[1].Height = 83;
            tlpMain.RowStyles[3].Height = 20;
            kbBack.Text = Lang.Назад;
        }

        private void kbCreateDatabase_Click(object sender, EventArgs e)
        {
            CreateDatabaseTab();
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            // On the start page the back button is captioned Close and sets DialogResult to
            // Cancel, which ends a form shown modally. On any other page it returns to the start
            // page.
            if (knMain.SelectedPage.Name == "kpStart")
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                FirstTab();
            }
        }

        /// <summary>
        /// Создается страница создания базы данных
        /// </summary>
        private void CreateDatabaseTab()
        {
            knMain.SelectedPage = kpCreateDB;
            tlpMain.RowStyles[1].Height = 83;
            tlpMain.RowStyles[3].Height = 20;
            kbBack.Text = Lang.Назад;
        }

        /// <summary>
        /// Создание отображения первой страницы
        /// </summary>
        private void FirstTab()
        {
            // Hides every download and help button, collapses the tlpMain rows and sets all three
            // tlpDownload rows back to 32, reversing what kbFirstInstall_Click, kbSqlBackup_Click
            // and the select and create handlers change.
            tlpDownload.RowStyles[0].Height = 0;
            btnSQLAndFTP.Visible = false;
            btnDownLoad.Visible = false;
            btnDownloadLocalDB.Visible = false;
            btnHelpLocalDB.Visible = false;
            btnHelpMSSQL.Visible = false;
            btnHelpBackup.Visible = false;
            kbBack.Text = Lang.Закрыть; // надпись кнопки назад меняется на "Закрыть"
            kbSave.Visible = false;
            tlpMain.RowStyles[1].Height = 0;
            tlpMain.RowStyles[3].Height = 0;
            tlpDownload.RowStyles[0].Height = 32;
            tlpDownload.RowStyles[1].Height = 32;
            tlpDownload.RowStyles[2].Height = 32;
            // The database list is emptied so a later visit to the selection page starts with no
            // old names.
            lbDatabases.Items.Clear();

            knMain.SelectedPage = kpStart;
        }

        /// <summary>
        /// Действие при выборе базы данных
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbDatabases_SelectedValueChanged(object sender, EventArgs e)
        {
            // dBName becomes null when no item is selected, and the Save button is shown only for
            // a non-blank name.
            dBName = lbDatabases.SelectedItem?.ToString();
            kbSave.Visible = !string.IsNullOrWhiteSpace(dBName);
        }

        /// <summary>
        /// Действие при выборе утилиты SQLBackUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbSqlBackup_Click(object sender, EventArgs e)
        {
            // The backup-utility path uses the same download page but shows only the SQL backup
            // and its help button, with rows 0 and 1 collapsed.
            knMain.SelectedPage = kpDownload;
            btnSQLAndFTP.Visible = true;
            btnHelpBackup.Visible = true;
            tlpDownload.RowStyles[0].Height = 0;
            tlpDownload.RowStyles[1].Height = 0;
            kbBack.Text = Lang.Назад;
        }

        /// <summary>
        /// Действие при выборе галочки аутентификация windows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbAuthWindowUser_CheckedChanged(object sender, EventArgs e)
        {
            // Everything is enabled first so that each database type only has to turn off what it
            // does not use. Type 0 disables user and password when Windows authentication is
            // ticked; type 1 disables server, user and password; type 2 and any other index leave
            // all of them enabled.
            kgbServer.Enabled = true;
            chbAuthWindowUser.Enabled = true;
            kgbUser.Enabled = true;
            kgbPassword.Enabled = true;

            switch (kcbDatabaseType.SelectedIndex)
            {
                case 0:
                    kgbUser.Enabled = !chbAuthWindowUser.Checked;
                    kgbPassword.Enabled = !chbAuthWindowUser.Checked;
                    break;

                case 1:
                    kgbServer.Enabled = false;
                    kgbUser.Enabled = false;
                    kgbPassword.Enabled = false;
                    break;
                case 2:
                    break;
            }
        }

        private void btnHelpMSSQL_Click(object sender, EventArgs e)
        {
            // Each help button opens the same assistant form modally, passing a different Lang
            // text and this form's Name.
            var helpDialog = new FAssistent(LormeVan.Resources.Lang.ВозможностиMSSQLServer2014Express, this.Name, true);

            helpDialog.ShowDialog(this);
        }

        private void btnHelpLocalDB_Click(object sender, EventArgs e)
        {
            var helpDialog = new FAssistent(LormeVan.Resources.Lang.ВозможностиMSSQLLocalDB2014, this.Name, true);

            helpDialog.ShowDialog(this);
        }

        private void btnHelpBackup_Click(object sender, EventArgs e)
        {
            var helpDialog = new FAssistent(LormeVan.Resources.Lang.ВозможностиУтилитыSQLBackupAndFTP, this.Name, true);

            helpDialog.ShowDialog(this);
        }

        private void btnDownloadLocalDB_Click(object sender, EventArgs e)
        {
            // Uses the same isDownLoad guard as the backup download, so only one download of
            // either kind can start.
            if (isDownLoad)
            {
                return;
            }

            if (!Directory.Exists(Paths.PathDataApp + "\\DownLoad"))
            {
                Directory.CreateDirectory(Paths.PathDataApp + "\\DownLoad");
            }

            DownloadLocalDB();
        }

        private void cbSelectLanguage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The selected item's ID is cast to LANGUAGE. A value not listed keeps the current UI
            // culture. Only CurrentUICulture is changed, not CurrentCulture.
            switch ((LANGUAGE)((ItemSimple)kcbLanguage.SelectedItem).ID)
            {
                case LANGUAGE.Русский:
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru-RU");
                    break;
                case LANGUAGE.Български:
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("bg-BG");
                    break;
                case LANGUAGE.English:
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                    break;
                case LANGUAGE.ქართული:
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ka-GE");
                    break;
                default:
                    break;
            }

            // The country names are rebuilt from Lang after the culture change. The selected index
            // is saved first and set again after rebinding, so, for example, Bulgaria at index 2
            // stays selected.
            countries.Clear();
            var indexChoice = kcbCountry.SelectedIndex;
            // Setting DataSource to null first makes the combo box rebind the same countries list
            // object rather than keep its old items.
            kcbCountry.DataSource = null;
            countries.Add(new ItemSimple((int)COUNTRY.Россия, Lang.Россия));
            countries.Add(new ItemSimple((int)COUNTRY.Беларусь, Lang.Беларусь));
            countries.Add(new ItemSimple((int)COUNTRY.Болгария, Lang.Болгария));
            countries.Add(new ItemSimple((int)COUNTRY.Грузия, Lang.Грузия));
            countries.Add(new ItemSimple((int)COUNTRY.Казахстан, Lang.Казахстан));
            kcbCountry.DataSource = countries;
            kcbCountry.ValueMember = "ID";
            kcbCountry.DisplayMember = "Name";
            // If no country was selected before, indexChoice is -1 and the combo box stays with no
            // selection.
            kcbCountry.SelectedIndex = indexChoice;

            TranslateUI(); // Перевод элементов управления на выбранный язык
        }
    }
}
