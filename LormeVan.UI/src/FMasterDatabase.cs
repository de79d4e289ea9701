/*
 * Runs a database setup wizard. The constructor fills the country and language pickers, and Load
 * restores the server, login, password, database type, front mode and database name from stored
 * settings, then opens the start page. The test button builds a connection model from the
 * controls. On the select page it lists the server's databases, and on the create page it only
 * reports whether the connection works. Installer downloads pass through the shared url and file
 * fields: a chooser method sets both, Download starts an asynchronous WebClient transfer, progress
 * events update the labels, and the completion handler runs the downloaded file and calls FirstTab
 * or CreateDatabaseTab.
 */
using Krypton.Navigator;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.UI.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace LormeVan.UI
{

    public partial class FMasterDatabase : ThemeForm
    {
        #region Fields

        /// <summary>
        /// Each url field is paired with a file field that holds a path to be joined to
        /// Paths.PathDataApp. A chooser method copies one pair into url and file before it calls
        /// Download.
        /// </summary>
        readonly string urlUBackupSetup = "https://storage.example/app-archive/Other/TeltaRex_uBackup_Setup.exe";
        readonly string fileUBackupSetup = "DownLoad\\TeltaRex_uBackup_Setup.exe";


        /// <summary>
        /// The x86 variants are used when Environment.Is64BitOperatingSystem is false.
        /// </summary>
        readonly string urlSqlLocalDB = "http://updates.example/AutoUpdate/MS SQL/SqlLocalDB.msi";
        readonly string fileSqlLocalDB = "DownLoad\\SqlLocalDB.msi";

        readonly string urlSqlLocalDB_x86 = "http://updates.example/AutoUpdate/MS SQL/SqlLocalDB_x86.msi";
        readonly string fileSqlLocalDB_x86 = "DownLoad\\SqlLocalDB_x86.msi";


        readonly string urlTeltaRexSetup_MS_SQL_2014_x64 = "http://updates.example/AutoUpdate/MS SQL/TeltaRexSetup_MS SQL 2014 x64.exe";
        readonly string fileTeltaRexSetup_MS_SQL_2014_x64 = "DownLoad\\TeltaRexSetup_MS SQL 2014 x64.exe";

        readonly string urlTeltaRexSetup_MS_SQL_2014_x86 = "http://updates.example/AutoUpdate/MS SQL/TeltaRexSetup_MS SQL 2014 x86.exe";
        readonly string fileTeltaRexSetup_MS_SQL_2014_x86 = "DownLoad\\TeltaRexSetup_MS SQL 2014 x86.exe";

        /// <summary>
        /// btnTestDatabase_Click declares a local of the same name, so inside that handler the name
        /// refers to the instance returned by DatabaseManager.Get, not to this field.
        /// </summary>
        readonly DatabaseManager databaseManager = new DatabaseManager();
        /// <summary>
        /// Download replaces this with a new instance each time and attaches the handlers to it.
        /// The completion handler detaches them from whichever instance the field holds at that
        /// moment.
        /// </summary>
        WebClient webClient = new WebClient();
        /// <summary>
        /// Download starts it, and the progress handler divides the kilobytes received by its
        /// elapsed seconds to get the speed.
        /// </summary>
        Stopwatch sw = new Stopwatch();

        /// <summary>
        /// url and file are shared state. A chooser sets them, Download reads both, and the
        /// completion handler and StartSetup read file again to log it, run it and choose the next
        /// tab.
        /// </summary>
        string url = string.Empty;
        string file = string.Empty;
        /// <summary>
        /// Download sets this to true and the completion handler sets it back to false. While it is
        /// true, btnDownLoad_Click returns at once, so that button cannot start a second transfer.
        /// </summary>
        bool isDownLoad = false;
        Process mYproces;
        /// <summary>
        /// Filled from the DatabaseName setting on load and replaced after a successful
        /// CreateDataBase. btnOK_Click passes it to the model as DatabaseName.
        /// </summary>
        string dBName = string.Empty;

        /// <summary>
        /// Bound as data sources in the constructor. An item's ID becomes the combo's
        /// SelectedValue, which the save paths cast to int.
        /// </summary>
        readonly List<ItemSimple> countries = new List<ItemSimple>();
        readonly List<ItemSimple> languages = new List<ItemSimple>();

        /// <summary>
        /// Control fields created by InitializeComponent. Every method that touches them relies on
        /// the constructor having called it first.
        /// </summary>
        IContainer components;
        TableLayoutPanel tlpMain;
        TableLayoutPanel tlpDownload;
        Button btnDownLoad;
        Panel pnlDownLoad;
        TableLayoutPanel tlpProgressDownload;
        Label labelX3;
        Label labelX2;
        Label labelX1;
        ProgressBar progressBarX1;
        Label label1;
        TableLayoutPanel tlpConnection;
        Panel pBottom;
        TableLayoutPanel tlpCreateDB;
        Label lblInfo;
        KryptonButton krbOrganization;
        KryptonButton krbObjects;
        KryptonButton krbPartners;
        KryptonButton krbUser;
        KryptonButton btnTables;
        Button btnSQLAndFTP;
        KryptonButton kbCreateDatabase;
        KryptonButton kbSelectDatabase;
        KryptonButton kbFirstInstall;
        KryptonButton kbSqlBackup;
        Label lblProductName;
        ListBox lbDatabases;
        CheckBox chbOpenMasterDatabase;
        CheckBox chbAuthWindowUser;
        Button btnDownloadLocalDB;
        Button btnHelpBackup;
        Button btnHelpLocalDB;
        Button btnHelpMSSQL;
        KryptonComboBox kcbDatabaseType;
        KryptonGroupBox kgbConnection;
        KryptonGroupBox kgbDatabaseType;
        KryptonGroupBox kgbServer;
        KryptonTextBox ktbServer;
        KryptonGroupBox kgbUser;
        KryptonTextBox ktbUser;
        KryptonGroupBox kgbPassword;
        KryptonTextBox ktbPassword;
        KryptonButton kbTestDatabase;
        KryptonButton kbSave;
        KryptonButton kbBack;
        KryptonNavigator knMain;
        KryptonPage kpSelectDB;
        KryptonPage kpDownload;
        KryptonPage kpStart;
        KryptonPage kpCreateDB;
        KryptonGroupBox kgbSelectDB;
        KryptonGroupBox kgbDatabaseName;
        TableLayoutPanel tlpDatabaseName;
        KryptonTextBox ktbDatabaseName;
        KryptonButton kbCreate;
        KryptonButton kbCreateAndSetting;
        TableLayoutPanel tlpFirstSettings;
        KryptonGroupBox kgbFirstSettings;
        KryptonGroupBox kgbFrontMode;
        KryptonComboBox kcbInterface;
        KryptonGroupBox kgbLanguage;
        KryptonGroupBox kgbCountry;
        KryptonComboBox kcbCountry;
        KryptonComboBox kcbLanguage;

        #endregion

        #region Constructors

        public FMasterDatabase()
        {

            // TranslateUI must come after InitializeComponent, because it writes captions into
            // control fields that are null until then.
            this.InitializeComponent();
            this.TranslateUI();

            // Country captions come from the localized resources, while language captions use the
            // enum member names exactly as they are spelled.
            this.countries.Add(new ItemSimple((int)COUNTRY.Россия, Resources.Lang.Россия));
            this.countries.Add(new ItemSimple((int)COUNTRY.Беларусь, Resources.Lang.Беларусь));
            this.countries.Add(new ItemSimple((int)COUNTRY.Болгария, Resources.Lang.Болгария));
            this.countries.Add(new ItemSimple((int)COUNTRY.Грузия, Resources.Lang.Грузия));
            this.countries.Add(new ItemSimple((int)COUNTRY.Казахстан, Resources.Lang.Казахстан));

            this.languages.Add(new ItemSimple((int)LANGUAGE.Русский, LANGUAGE.Русский.ToString()));
            this.languages.Add(new ItemSimple((int)LANGUAGE.Белорусский, LANGUAGE.Белорусский.ToString()));
            this.languages.Add(new ItemSimple((int)LANGUAGE.English, LANGUAGE.English.ToString()));
            this.languages.Add(new ItemSimple((int)LANGUAGE.Казахский, LANGUAGE.Казахский.ToString()));

            // DataSource, ValueMember and DisplayMember are set before SelectedValue. The combo
            // can only match the stored setting against the ID column once that column is bound,
            // so this order matters.
            this.kcbCountry.DataSource = this.countries;
            this.kcbCountry.ValueMember = "ID";
            this.kcbCountry.DisplayMember = "Name";
            this.kcbCountry.SelectedValue = CurrentSettings_v2.Country;

            this.kcbLanguage.DataSource = this.languages;
            this.kcbLanguage.ValueMember = "ID";
            this.kcbLanguage.DisplayMember = "Name";
            this.kcbLanguage.SelectedValue = CurrentSettings_v2.Language;
        }
        #endregion

        #region Overrides



        /// <summary>
        /// The extended style named in the comment turns on composited painting for the window and
        /// its children. Windows then draws them double-buffered, which cuts flicker while pages
        /// and panels switch.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED  
                return cp;
            }
        }      
        #endregion

        #region Methods

        /// <summary>
        /// Sets every caption from the Lang resources. It is called once from the constructor, so
        /// captions reflect the resource culture at that moment.
        /// </summary>
        private void TranslateUI()
        {
            this.lblProductName.Text = Resources.Lang.МастерНастройкиБазыДанных;

            this.kgbPassword.Text = Resources.Lang.Password;
            this.kgbUser.Text = Resources.Lang.User;
            this.kgbServer.Text = Resources.Lang.Сервер;

            this.kbTestDatabase.Text = Resources.Lang.Тест;
            this.chbAuthWindowUser.Text = Resources.Lang.АккаунтWindows;
            this.kbSave.Text = Resources.Lang.Save;
            this.kbBack.Text = Resources.Lang.Закрыть;

            this.kbSqlBackup.Values.ExtraText = Resources.Lang.СкачиваниеИУстановкаУтилитыSQLBackupAndFTPДляРезервногоКопированияБазыДанных;
            this.kbSqlBackup.Values.Text = Resources.Lang.УстановкаАрхиватораБазДаных;

          

            this.kbCreateDatabase.Values.ExtraText = Resources.Lang.СозданиеНовойБазыДанныхИПервичнаяНастройка;
            this.kbCreateDatabase.Values.Text = Resources.Lang.СозданиеНовойБазыДанных;

            this.kbSelectDatabase.Values.ExtraText = Resources.Lang.НастройкаПодключенияКСуществующемуMSSQLServerИБазеДанных;
            this.kbSelectDatabase.Values.Text = Resources.Lang.ПодключениеКСуществующейБазеДанных;

            this.kbFirstInstall.Values.ExtraText = Resources.Lang.СкачиваниеИУстановкаMSSQLServerНастройкаПодключенияКСерверуИСозданиеБазыДанных;
            this.kbFirstInstall.Values.Text = Resources.Lang.ПерваяУстановкаСервераБазыДанных;

            this.btnDownloadLocalDB.Text = Resources.Lang.СкачатьИУстановитьMSSQLLocalDB2014НеДляРаботыПоСети;
            this.btnSQLAndFTP.Text = Resources.Lang.СкачатьИУстановитьАрхиваторБазДаныхSqlBackupAndFTP;
            this.btnDownLoad.Text = Resources.Lang.СкачатьИУстановитьMSSQLServer2014Express;

            this.labelX3.Text = Resources.Lang.Размер;
            this.labelX2.Text = Resources.Lang.Скорость;
            this.labelX1.Text = Resources.Lang.Прогресс;
            this.label1.Text = Resources.Lang.ПослеЗавершенияЗагрузкиУстановкаНачнетсяАвтоматически;

            this.kgbSelectDB.Text = Resources.Lang.ВыберитеБазуДанных;

            this.krbOrganization.Values.ExtraText = Resources.Lang.ИзменениеОрганизации;
            this.krbOrganization.Values.Text = Resources.Lang.Organization;

            this.krbObjects.Values.ExtraText = Resources.Lang.ИзменениеОбъекта;
            this.krbObjects.Values.Text = Resources.Lang.Object;

            this.krbPartners.Values.ExtraText = Resources.Lang.ИзменениеПартнёра;
            this.krbPartners.Values.Text = Resources.Lang.Partner;

            this.krbUser.Values.ExtraText = Resources.Lang.ИзменениеПользователя;
            this.krbUser.Values.Text = Resources.Lang.User;

            this.kgbDatabaseName.Text = Resources.Lang.ИмяБазыДанных;

            this.lblInfo.Text = Resources.Lang.ЗаполнитеПервоначальныеДанныеНижеВсеЭтиНастройкиВыСможетеСделатьПозднееИзИнтерфейсаПрограммы;
            this.btnTables.Values.ExtraText = Resources.Lang.ДобавлениеСтолов;
            this.btnTables.Values.Text = Resources.Lang.Tables;

            this.kbCreate.Text = Resources.Lang.Create;

            this.chbOpenMasterDatabase.Text = Resources.Lang.IsOpenMasterDatabase;


            this.Text = Resources.Lang.МастерНастройкиБазыДанных;
            kbSave.Text = Resources.Lang.Save;
            this.kbSave.Refresh();
            // The back button reads as close on the start page and as back on any other page,
            // judged by the page selected when this line runs.
            this.kbBack.Text = (this.knMain.SelectedPage == this.kpStart) ? Resources.Lang.Закрыть : Resources.Lang.Назад;
            this.kbBack.Refresh();

            this.kgbCountry.Text = Resources.Lang.Country;
            this.kbBack.Refresh();

            this.kgbLanguage.Text = Resources.Lang.Language;
            this.kgbLanguage.Refresh();

        }


        private void FMasterDataBase_Load(object sender, System.EventArgs e)
        {
            this.ktbServer.Text = CurrentSettings_v2.ToSetting("ServerName");
            this.ktbUser.Text = CurrentSettings_v2.ToSetting("DataBaseLogin");
            this.ktbPassword.Text = CurrentSettings_v2.ToSetting("DataBasePassword");

            bool useLocalDB = CurrentSettings_v2.ToSetting("UseLocalDB");
            this.chbAuthWindowUser.Checked = CurrentSettings_v2.ToSetting("IsAuthWindowUser");

            // Index 1 is the type that the OK, create and test handlers treat as UseLocalDB, so
            // the stored flag maps back to the same combo entry.
            this.kcbDatabaseType.SelectedIndex = (useLocalDB) ? 1 : 0;

            // Front modes are built as an in-memory DataTable with IDs 0 to 4. SelectedValue then
            // matches the stored FrontMode setting against the ID column.
            var frontModes = new System.Data.DataTable();
            frontModes.Columns.Add("ID", typeof(int));
            frontModes.Columns.Add("Name");
            frontModes.Rows.Add(0, "Фронт не здесь");
            frontModes.Rows.Add(1, Resources.Lang.Shop);
            frontModes.Rows.Add(2, Resources.Lang.OnDelivery);
            frontModes.Rows.Add(3, Resources.Lang.Restaurant);
            frontModes.Rows.Add(4, Resources.Lang.AtGame);
            this.kcbInterface.DataSource = frontModes;
            this.kcbInterface.ValueMember = "ID";
            this.kcbInterface.DisplayMember = "Name";
            this.kcbInterface.SelectedValue = CurrentSettings_v2.ToSetting("FrontMode");

            this.chbOpenMasterDatabase.Checked = CurrentSettings_v2.IsOpenMasterDatabase;

            this.dBName = CurrentSettings_v2.ToSetting("DatabaseName");

            // Rows 1 and 3 of the main layout are collapsed to zero height when the wizard opens
            // on the start page.
            this.tlpMain.RowStyles[1].Height = 0;
            this.tlpMain.RowStyles[3].Height = 0;
            this.knMain.SelectedPage = this.kpStart;

            // The selection handlers are called directly with null arguments so that the controls
            // depending on database type and front mode match the restored values. Those handlers
            // therefore have to tolerate a null sender and e.
            this.kcbDatabaseType_SelectionChangeCommitted(null, null);
            this.cbInterface_SelectionChangeCommitted(null, null);
        }

        private void btnTestDatabase_Click(object sender, System.EventArgs e)
        {
            // Builds the same model as the OK handler but without a DatabaseName.
            DatabaseManagerModel databaseManagerModel = new DatabaseManagerModel(this.kcbDatabaseType.SelectedIndex)
            {
                IsAuthWindowUser = this.chbAuthWindowUser.Checked,
                UseLocalDB = this.kcbDatabaseType.SelectedIndex == 1,
                DatabaseLogin = this.ktbUser.Text,
                DatabasePassword = this.ktbPassword.Text,
                ServerName = this.ktbServer.Text
            };

            IDatabaseManager databaseManager = DatabaseManager.Get(databaseManagerModel);

            // Which branch runs depends on the page open in the navigator. On any page other than
            // these two, the model is built but nothing is tested or reported.
            if (this.knMain.SelectedPage == this.kpSelectDB)
            {
                if (!databaseManager.Test())
                {
                    // The PostgreSQL type gets its own literal message, and every other type gets
                    // the MSSQL resource text. The create-page branch below repeats the same
                    // choice.
                    if (databaseManagerModel.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    {
                        AppLogs.MessageLog($"Нет соединения с сервером Postgres.", ELogStatus.Critical, true);
                    }
                    else
                    {
                        AppLogs.MessageLog(Resources.Lang.НетСоединенияССерверомMSSQL, ELogStatus.Critical, true);
                    }

                    return;
                }

                // If listing fails, the previous list stays in place, because Clear runs only
                // after GetDatabases succeeds.
                if (!databaseManager.GetDatabases(out List<ItemSimple> databases))
                {
                    return;
                }

                this.lbDatabases.Items.Clear();

                // Only the Name of each item is added, so the list box holds plain strings.
                foreach (ItemSimple itemBase in databases)
                {
                    this.lbDatabases.Items.Add(itemBase.Name);
                }
            }
            else if(this.knMain.SelectedPage == this.kpCreateDB)
            {
                if (!databaseManager.Test())
                {
                    if (databaseManagerModel.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    {
                        AppLogs.MessageLog($"Нет соединения с сервером Postgres.", ELogStatus.Critical, true);
                    }
                    else
                    {
                        AppLogs.MessageLog(Resources.Lang.НетСоединенияССерверомMSSQL, ELogStatus.Critical, true);
                    }
                    return;
                }


                // The create page only reports success here. Creating the database itself is done
                // by CreateDataBase.
                if (databaseManagerModel.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    AppLogs.MessageLog("Соединение с Postgres сервером установлено!", ELogStatus.Information, true);
                }
                else
                {
                    AppLogs.MessageLog(Resources.Lang.СоединениеСMSSQLServerУстановлено, ELogStatus.Information, true);
                }
            }
        }


        private void btnDownLoad_Click(object sender, System.EventArgs e)
        {
            if (this.isDownLoad)
            {
                return;
            }

            // The DownLoad folder is created first because WebClient cannot write a file into a
            // directory that does not exist.
            if (!Directory.Exists(Paths.PathDataApp + "\\DownLoad"))
            {
                Directory.CreateDirectory(Paths.PathDataApp + "\\DownLoad");
            }

            this.DownloadMSSQL();
        }

        #endregion

        #region Downloads

        /// <summary>
        /// WebClient raises this event through the synchronization context of the thread that
        /// started the transfer. Download runs from a click handler, so controls can be updated
        /// directly here.
        /// </summary>
        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // Speed is kilobytes received divided by stopwatch seconds. For example, 2,048,000
                // bytes after 4 seconds gives 2000 / 4 = 500.
                if (this.labelX1.Text != (Convert.ToDouble(e.BytesReceived) / 1024d / this.sw.Elapsed.TotalSeconds).ToString("0"))
                {
                    this.labelX2.Text = (Convert.ToDouble(e.BytesReceived) / 1024d / this.sw.Elapsed.TotalSeconds).ToString("0,00") + " КБ/с";
                    this.labelX2.Refresh();
                }

                // The bar and the percent label are written only when their value changes, which
                // avoids a repaint on every event.
                if (this.progressBarX1.Value != e.ProgressPercentage)
                {
                    this.progressBarX1.Value = e.ProgressPercentage;
                }
                if (this.labelX1.Text != e.ProgressPercentage.ToString() + "%")
                {
                    this.labelX1.Text = e.ProgressPercentage.ToString() + "%";
                    this.labelX1.Refresh();
                }

                // Sizes are shown in megabytes, meaning bytes divided by 1024 twice. For example,
                // 5,242,880 bytes shows as 5 MB.
                string newBytesReceived = (Convert.ToDouble(e.BytesReceived) / 1024d / 1024d).ToString("0,00");
                string millionBytesToReceive = (Convert.ToDouble(e.TotalBytesToReceive) / 1024d / 1024d).ToString("0,00");
                this.labelX3.Text = "Скачано " + newBytesReceived + " МБ из " + millionBytesToReceive + " МБ";
                this.labelX3.Refresh();
            }
            catch (Exception ex)
            {
                // Any exception from updating the labels is logged at Information level and does
                // not propagate out of the event handler.
                AppLogs.MessageLog(ex, MainStaticClass.NameLogMini, ELogStatus.Information, true, true);
            }
        }

        private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // The finish is logged even when the form is already disposed, because the log call
            // comes before that check.
            AppLogs.MessageLog(string.Format(Resources.Lang.ЗавершеноСкачиваниеФайла, this.file), ELogStatus.Information, true);

            // After disposal the controls below are gone, so touching them would throw.
            if (this.IsDisposed)
            {
                return;
            }

            this.progressBarX1.Value = 100;
            this.labelX1.Text = Resources.Lang.ЗагрузкаЗавершена;
            this.labelX1.Refresh();
            this.pnlDownLoad.Visible = false;
            // The flag is cleared and the handlers are detached before the error check. That way a
            // failed or cancelled download still leaves the wizard ready for another attempt.
            this.isDownLoad = false;
            this.webClient.DownloadProgressChanged -= new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
            this.webClient.DownloadFileCompleted -= new AsyncCompletedEventHandler(webClient_DownloadFileCompleted);

            // Only a transfer with no error and no cancellation goes on to run the installer.
            if (e.Error != null || e.Cancelled)
            {
                AppLogs.MessageLog(e.Error, "Не удалось скачать файл " + this.file, ELogStatus.Critical, true, false);
                return;
            }

            this.StartSetup();
        }

        /// <summary>
        /// Runs the downloaded file and blocks the calling thread until the installer exits.
        /// Because the completion handler runs on the UI thread, the form stops responding until
        /// then.
        /// </summary>
        private void StartSetup()
        {
            try
            {
                this.mYproces = new Process
                {
                    StartInfo =
                    {
                        FileName = this.file
                    }
                };
                this.mYproces.Start();
                this.mYproces.WaitForExit();


                // The file name decides the next step. The backup utility installer leads to
                // FirstTab, and any other installer leads to CreateDatabaseTab.
                if (this.file.Contains("TeltaRex_uBackup_Setup"))
                {
                    this.FirstTab();
                }
                else
                {
                    this.CreateDatabaseTab();
                 
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, Resources.Lang.ОшибкаВозниклаПриУстановкеСкачанногоФайла, ELogStatus.Critical, true, false);
            }
        }
        /// <summary>
        /// Choosers only set url and file. Download reads both, so they have to be assigned before
        /// it is called.
        /// </summary>
        private void DownLoadFileBackUpSetup()
        {
            this.url = this.urlUBackupSetup;
            this.file = Paths.PathDataApp + this.fileUBackupSetup;

            this.Download();
        }

        private void DownloadLocalDB()
        {

            // On a 64-bit operating system the x64 package is chosen, otherwise the x86 one.
            // DownloadMSSQL makes the same choice.
            if (Environment.Is64BitOperatingSystem)
            {
                this.url = this.urlSqlLocalDB;
                this.file = Paths.PathDataApp + this.fileSqlLocalDB;
            }
            else
            {
                this.url = this.urlSqlLocalDB_x86;
                this.file = Paths.PathDataApp + this.fileSqlLocalDB_x86;
            }
            this.Download();
        }

        private void DownloadMSSQL()
        {
            if (Environment.Is64BitOperatingSystem)
            {
                this.url = this.urlTeltaRexSetup_MS_SQL_2014_x64;
                this.file = Paths.PathDataApp + this.fileTeltaRexSetup_MS_SQL_2014_x64;
            }
            else
            {
                this.url = this.urlTeltaRexSetup_MS_SQL_2014_x86;
                this.file = Paths.PathDataApp + this.fileTeltaRexSetup_MS_SQL_2014_x86;
            }
            this.Download();
        }

        /// <summary>
        /// Marks the transfer as active, then starts DownloadFileAsync, which returns without
        /// waiting. The handlers are attached right after the call, and the stopwatch starts so
        /// that the speed is measured from this point.
        /// </summary>
        private void Download()
        {
            this.isDownLoad = true;
            Uri uri = new Uri(this.url);

            AppLogs.MessageLog(string.Format(Resources.Lang.НачатоСкачиваниеФайла, this.file), ELogStatus.Information, false);

            this.webClient = new WebClient();
            this.webClient.DownloadFileAsync(uri, this.file);

            this.webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.webClient_DownloadProgressChanged);
            this.webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.webClient_DownloadFileCompleted);
            this.sw.Start();
            // The progress panel is shown last. The completion handler hides it again, whether the
            // transfer succeeded or failed.
            this.pnlDownLoad.Visible = true;
        }
       
        #endregion

    }
}
