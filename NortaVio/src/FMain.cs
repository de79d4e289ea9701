/*
 * Manages four fixed Windows services from one form: it registers and deletes them through sc.exe,
 * starts and stops them through ServiceController, and writes each one's JSON settings file. The
 * constructor builds the service list, binds it to the grid, reads each service's live state and
 * existing settings file, and then lets a command-line argument override the connection string.
 * Every handler acts on bsServices.Current, the selected row. Changing the selection sets which
 * links and menu items are visible, which application the download link offers, and which embedded
 * pages filesname lists for OpenServicePage. Long operations disable tlpMain until they finish or
 * fail.
 */
using NortaVio.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace NortaVio
{
    public partial class FMain : Form
    {
        #region Переменные

        /// <summary>
        /// The selected grid row is this source's Current item, and every button and link handler
        /// reads it; Current is null only when the list is empty.
        /// </summary>
        private readonly BindingSource bsServices = new BindingSource();
        /// <summary>
        /// Read by llDownloadApp_LinkClicked: Other means a menu of applications is shown instead
        /// of opening FShowLink directly.
        /// </summary>
        private EnumApplication enumApplication;
        /// <summary>
        /// Base names of the embedded HTML resources that OpenServicePage may copy in as
        /// wwwroot\index.html for the selected service; BsServices_CurrentItemChanged replaces it
        /// on every selection.
        /// </summary>
        private string[] filesname = { "index" };

        #endregion;

        #region Конструктор

        public FMain(string[] args)
        {
            InitializeComponent();

            // Order matters: ReadFileOptions enumerates bsServices, so the list must be bound
            // first.
            GetServices();
            ReadFileOptions();

            // Checked after ReadFileOptions so a command-line connection string replaces whatever
            // the settings files put in the text box.
            if (args.Length > 0 && !string.IsNullOrWhiteSpace(args[0]))
            {
                tbConnectionString.Text = args[0];
            }
        }

        #endregion;

        #region Методы

        private void GetServices()
        {
            // Every entry starts as "Неизвестно"; ReadFileOptions replaces that only for services
            // that are registered, and replaces Port only when a settings file is read.
            List<ServiceModel> services = new List<ServiceModel>
            {
                new ServiceModel { Name = "TeltaRexOrdersMonitoring", PrintName = $"TeltaRex Orders Monitoring",
                                   Description = $"Web-сервис обеспечивает мониторинг клиентских заказов осуществлённых в программе TeltaRex Commerce",
                                   Status = "Неизвестно", PathConfig = $"{Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)}\\TeltaRex\\LormeVan\\Services\\OrdersMonitoring\\appsettings.json",
                                   PathExe = $"{Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)}\\TeltaRex\\LormeVan\\Services\\OrdersMonitoring\\TeltaRexOrdersMonitoring.exe", Port = 5000 },
                new ServiceModel { Name = "TelteViaAPI", PrintName = $"TeltaRex Price Checker", Description = $"Web-сервис обеспечивает получение информации о товаре по штрихкоду из базы TeltaRex Commerce",
                                   Status = "Неизвестно", PathConfig = $"{Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)}\\TeltaRex\\LormeVan\\Services\\PriceChecker\\appsettings.json",
                                   PathExe = $"{Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)}\\TeltaRex\\LormeVan\\Services\\PriceChecker\\TelteViaAPI.exe", Port = 5001 },
                new ServiceModel { Name = "TeltaRexGoReportsAPI", PrintName = $"TeltaRex GoReports", Description = $"Web-сервис обеспечивает работу с мобильным приложением TeltaRexGoReports",
                                   Status = "Неизвестно", PathConfig = $"{Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)}\\TeltaRex\\LormeVan\\Services\\GoReports\\appsettings.json",
                                   PathExe = $"{Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)}\\TeltaRex\\LormeVan\\Services\\GoReports\\TeltaRexGoReportsAPI.exe", Port = 5002 },
                new ServiceModel { Name = "ZalmeTro", PrintName = $"TeltaRex MultiService", Description = $"Web-сервис обеспечивает работу с различными мобильными приложениями TeltaRex",
                                   Status = "Неизвестно", PathConfig = $"{Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)}\\TeltaRex\\LormeVan\\Services\\MultiService\\appsettings.json",
                                   PathExe = $"{Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)}\\TeltaRex\\LormeVan\\Services\\MultiService\\ZalmeTro.exe", Port = 5003 }
            };

            // Attached before the list is bound, so the handler is already in place when the
            // binding picks its first current item.
            bsServices.CurrentItemChanged += BsServices_CurrentItemChanged;
            bsServices.DataSource = services;
            // Without this the grid would add a column for every public ServiceModel property;
            // only the four designer columns, bound by DataPropertyName, are wanted.
            dgvMain.AutoGenerateColumns = false;
            dgvMain.DataSource = bsServices;
        }

        private void BsServices_CurrentItemChanged(object sender, EventArgs e)
        {
            if (bsServices.Current == null)
                return;

            // Names are matched exactly; any service not matched by the three branches, here
            // TeltaRexOrdersMonitoring, falls through to the final block.
            if (((ServiceModel)bsServices.Current).Name == "TelteViaAPI")
            {
                llDownloadApp.Visible = true;
                // Other makes the download link show the application menu, and only the two
                // price-checker items are left visible in it.
                enumApplication = EnumApplication.Other;
                tsmiUOrder.Visible = false;
                tsmiUScan.Visible = false;
                tsmiUWaiter.Visible = false;
                tsmiPriceChecker.Visible = true;
                tsmiGoCheckIN.Visible = true;

                // Both names are listed so OpenServicePage asks which of the two pages to install
                // as the start page.
                filesname = new[] { "index", "index_gocheckin" };

                return;
            }

            if (((ServiceModel)bsServices.Current).Name == "TeltaRexGoReportsAPI")
            {
                llDownloadApp.Visible = true;
                // A specific application here makes the download link open FShowLink directly,
                // with no menu.
                enumApplication = EnumApplication.uReports;
                tsmiUOrder.Visible = false;
                tsmiUScan.Visible = false;
                tsmiUWaiter.Visible = false;
                tsmiPriceChecker.Visible = false;
                tsmiGoCheckIN.Visible = false;

                filesname = new[] { "index" };

                return;
            }

            if (((ServiceModel)bsServices.Current).Name == "ZalmeTro")
            {
                llDownloadApp.Visible = true;
                enumApplication = EnumApplication.Other;
                tsmiUOrder.Visible = true;
                tsmiUScan.Visible = true;
                tsmiUWaiter.Visible = true;
                tsmiPriceChecker.Visible = false;
                tsmiGoCheckIN.Visible = false;

                filesname = new[] { "index" };

                return;
            }

            // The download link is hidden here, so enumApplication keeps its previous value
            // unused; the two order pages make OpenServicePage ask between tiles and a table.
            llDownloadApp.Visible = false;
            tsmiUOrder.Visible = false;
            tsmiUScan.Visible = false;
            tsmiUWaiter.Visible = false;
            tsmiPriceChecker.Visible = false;
            tsmiGoCheckIN.Visible = false;

            filesname = new[] { "index_orders", "index_tables" };
        }

        /// <summary>
        /// Rebuilds the selected service's settings from the text box and its Port, then overwrites
        /// its settings file; called only when the service is about to be registered.
        /// </summary>
        private void CreateFileOptions()
        {
            try
            {
                ServiceModel serviceCurrent = (ServiceModel)bsServices.Current;
                // Null when there is no current item; the method then does nothing.
                if (serviceCurrent == null)
                    return;

                serviceCurrent.ServiceOptions.ConnectionStrings = new ConnectionStrings
                {
                    DefaultConnection = tbConnectionString.Text
                };
                serviceCurrent.ServiceOptions.Kestrel = new Kestrel();
                serviceCurrent.ServiceOptions.Kestrel.EndPoints = new EndPoints();
                serviceCurrent.ServiceOptions.Kestrel.EndPoints.Http = new Http();
                serviceCurrent.ServiceOptions.Kestrel.EndPoints.Http.Url = $"http://*:{serviceCurrent.Port}";
                serviceCurrent.ServiceOptions.Logging = new Logging();
                // Logging and LogLevel are replaced by new default objects, so their values from
                // an earlier file are not kept.
                serviceCurrent.ServiceOptions.Logging.LogLevel = new LogLevel();

                string json = JsonConvert.SerializeObject(serviceCurrent.ServiceOptions, Formatting.Indented);
                // Creates or overwrites the file; if the folder does not exist this throws, and
                // the message below is shown instead.
                File.WriteAllText(serviceCurrent.PathConfig, json);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Не удалось создать файл с настройками. Ошибка:\n{ex.Message}", "Ой, ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Called once from the constructor. For each service it resets the options, reads the live
        /// status when the service is registered, and loads its settings file if present.
        /// </summary>
        private void ReadFileOptions()
        {
            try
            {
                // Enumerating the BindingSource walks the bound List<ServiceModel> in order.
                foreach (ServiceModel serviceCurrent in bsServices)
                {
                    // A fresh object is set first so a service without a settings file still has
                    // non-null options for CreateFileOptions.
                    serviceCurrent.ServiceOptions = new ServiceOptions();

                    // When the service is not registered, Status keeps the value set in
                    // GetServices.
                    if (IsCreateService(out ServiceController service, serviceCurrent.Name))
                    {
                        switch (service.Status)
                        {
                            case ServiceControllerStatus.Stopped:
                                serviceCurrent.Status = "Остановлена";
                                break;
                            case ServiceControllerStatus.Running:
                                serviceCurrent.Status = "Запущена";
                                break;
                            // States such as StartPending or Paused are all shown as unknown.
                            default:
                                serviceCurrent.Status = "Неизвестно";
                                break;
                        }
                    }

                    FileInfo fileConfig = new FileInfo(serviceCurrent.PathConfig);
                    if (fileConfig.Exists)
                    {
                        string json = File.ReadAllText(serviceCurrent.PathConfig);

                        // A file that contains the JSON literal null deserializes to null, which
                        // is why the null check follows.
                        serviceCurrent.ServiceOptions = JsonConvert.DeserializeObject<ServiceOptions>(json);
                        if (serviceCurrent.ServiceOptions == null)
                        {
                            serviceCurrent.ServiceOptions = new ServiceOptions();
                        }
                        else
                        {
                            // The text box is shared by all services, so each settings file read
                            // overwrites it and the last service in list order that has a file
                            // wins. If a section is missing, the exception ends the whole loop, so
                            // later services keep their defaults.
                            tbConnectionString.Text = serviceCurrent.ServiceOptions.ConnectionStrings.DefaultConnection;
                            _ = int.TryParse(serviceCurrent.ServiceOptions.Kestrel.EndPoints.Http.Url.Split(':')[2], out int port);
                            serviceCurrent.Port = port;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Не удалось прочитать файл с настройками. Ошибка:\n{ex.Message}", "Ой, ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion;

        #region События

        /// <summary>
        /// The handler is async so the ten-second wait after registration does not freeze the
        /// window; tlpMain stays disabled for the whole time, and each return path enables it
        /// again.
        /// </summary>
        private async void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                tlpMain.Enabled = false;

                ServiceController service = null;

                // Both checks are plain ordinal substring tests on the connection string text,
                // with the same case as written here.
                if (tbConnectionString.Text.Contains("localdb"))
                {
                    MessageBox.Show($"Работа с API служба не возможна при работе с LocalDB. Используйте полноценно установленный MS SQL Server.", "Ой, ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tlpMain.Enabled = true;
                    return;
                }
                if (tbConnectionString.Text.Contains("Integrated Security"))
                {
                    MessageBox.Show($"Работа с API служба не возможна для Windows аутентификации с MS SQL Server. Используйте для подключения к базе данных логин и пароль.", "Ой, ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tlpMain.Enabled = true;
                    return;
                }

                if (!(bsServices.Current is ServiceModel serviceCurrent))
                {
                    tlpMain.Enabled = true;
                    return;
                }

                // The service is missing: write its settings file first so it exists before the
                // first start, then register the service with sc.
                if (!IsCreateService(out service, serviceCurrent.Name))
                {
                    CreateFileOptions();
                    if (!CreateService())
                    {
                        serviceCurrent.Status = "Не создана";
                        tlpMain.Enabled = true;
                        return;
                    }
                    // The result is discarded, so a failure to set the description does not stop
                    // the start.
                    _ = ChangeDescriptionService();

                    // This pause gives the new service time to appear before it is looked up again.
                    await Task.Delay(10000);

                    // Status is set only after the wait; the lookup below must still find the
                    // service before it can be started.
                    serviceCurrent.Status = "Создана";

                    // The first lookup returned null for a missing service, so the controller is
                    // fetched again after registration.
                    if (!IsCreateService(out service, serviceCurrent.Name))
                    {
                        MessageBox.Show("Не удалось получить состояние службы.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tlpMain.Enabled = true;
                        return;
                    }
                }

                // Status is the value read when IsCreateService listed the services, not a fresh
                // query.
                if (service.Status == ServiceControllerStatus.Running)
                {
                    serviceCurrent.Status = "Запущен";
                    tlpMain.Enabled = true;
                    return;
                }

                // Start throws InvalidOperationException when the service cannot be started;
                // WaitForStatus throws the ServiceProcess TimeoutException after 60 seconds. Both
                // are handled below.
                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(60));
                serviceCurrent.Status = "Запущен";
                tlpMain.Enabled = true;
            }
            catch (System.ServiceProcess.TimeoutException ex)
            {
                MessageBox.Show($"Не удалось получить состояние службы продолжительное время. Ошибка:\n{ex.Message}", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tlpMain.Enabled = true;
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show($"Не удалось запустить службу. Ошибка:\n{ex.Message}", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tlpMain.Enabled = true;
            }
        }

        /// <summary>
        /// Registers the selected service with automatic start; fails with a message when the
        /// executable is not at PathExe.
        /// </summary>
        private bool CreateService()
        {
            if (!(bsServices.Current is ServiceModel serviceCurrent))
                return false;

            if (!new FileInfo(serviceCurrent.PathExe).Exists)
            {
                MessageBox.Show($"Не найден файл службы:\n{serviceCurrent.PathExe}", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // sc requires a space after each "option=" token, which is why the command is written
            // as "binpath= <path> start= auto DisplayName= "<name>"".
            string commandCreate = $"create {serviceCurrent.Name} binpath= {serviceCurrent.PathExe} start= auto DisplayName= \"{serviceCurrent.PrintName}\"";

            return StartSC(commandCreate);
        }

        private bool ChangeDescriptionService()
        {
            if (!(bsServices.Current is ServiceModel serviceCurrent))
                return false;

            string command = $"description {serviceCurrent.Name} \"{serviceCurrent.Description}\"";

            return StartSC(command);
        }

        /// <summary>
        /// Runs sc.exe with the given arguments and blocks the UI thread until it exits; a process
        /// that cannot be launched is reported in a message box and counts as failure.
        /// </summary>
        private bool StartSC(string argument)
        {
            try
            {
                // With UseShellExecute set, output cannot be redirected; only the exit code is
                // read back.
                ProcessStartInfo myProccessInfo = new ProcessStartInfo
                {
                    FileName = "sc",
                    Arguments = argument,
                    CreateNoWindow = false,
                    UseShellExecute = true
                };
                Process proccess = new Process
                {
                    StartInfo = myProccessInfo
                };
                proccess.Start();
                proccess.WaitForExit();

                // This reports success only when sc exits with code zero.
                return proccess.ExitCode == 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Ошибка:\n{ex.Message}", "Ой, ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }
        }

        /// <summary>
        /// Removes the selected service's registration; btnRemove_Click stops the service first.
        /// </summary>
        private bool DeleteService()
        {
            if (!(bsServices.Current is ServiceModel serviceCurrent))
                return false;

            string command = $"delete {serviceCurrent.Name}";

            return StartSC(command);
        }

        /// <summary>
        /// Each call lists all installed services again, so the returned controller holds a status
        /// read at that moment; names are compared with ==, which is case-sensitive.
        /// </summary>
        private bool IsCreateService(out ServiceController service, string serviceName)
        {
            service = null;
            ServiceController[] servs;
            try
            {
                servs = ServiceController.GetServices();
            }
            catch (NotImplementedException)
            {
                // A host without the Windows service manager (Mono) has no services to list.
                return false;
            }

            service = servs.FirstOrDefault(s => s.ServiceName == serviceName);

            return service != null;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // This assumes a row is selected; with no current item the cast yields null and
                // the Name access throws, which no catch here handles.
                ServiceModel serviceCurrent = (ServiceModel)bsServices.Current;

                // Nothing to delete when the service is not registered; the row status is left
                // unchanged.
                if (!IsCreateService(out ServiceController service, serviceCurrent.Name))
                {
                    MessageBox.Show($"Служба не создана. Удаление не требуется.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The service is stopped first, waiting up to 60 seconds, so that sc delete runs
                // on a stopped service.
                if (service.Status != ServiceControllerStatus.Stopped)
                {
                    tlpMain.Enabled = false;
                    service.Stop();
                    service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(60));
                }
                tlpMain.Enabled = true;

                // On sc failure the method returns quietly; any message comes only from StartSC
                // when sc cannot be launched.
                if (!DeleteService())
                {
                    return;
                }

                serviceCurrent.Status = "Удалена";
                // Refresh repaints the grid so the new status text is shown.
                dgvMain.Refresh();
            }
            catch (System.ServiceProcess.TimeoutException ex)
            {
                MessageBox.Show($"Не удалось получить состояние службы. Ошибка:\n{ex.Message}", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tlpMain.Enabled = true;
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show($"Не удалось остановить службу. Ошибка:\n{ex.Message}", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tlpMain.Enabled = true;
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Same selection rule as btnRemove_Click: a null current item makes the Name
                // access below throw.
                ServiceModel serviceCurrent = (ServiceModel)bsServices.Current;

                if (!IsCreateService(out ServiceController service, serviceCurrent.Name))
                {
                    MessageBox.Show($"Служба не создана. Остановка не требуется.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Already stopped: only the shown status is corrected, and no wait is needed.
                if (service.Status == ServiceControllerStatus.Stopped)
                {
                    serviceCurrent.Status = "Остановлена";
                    return;
                }

                tlpMain.Enabled = false;

                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(60));
                serviceCurrent.Status = "Остановлена";

                tlpMain.Enabled = true;
            }
            catch (System.ServiceProcess.TimeoutException ex)
            {
                MessageBox.Show($"Не удалось получить состояние службы. Ошибка:\n{ex.Message}", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tlpMain.Enabled = true;
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show($"Не удалось остановить службу. Ошибка:\n{ex.Message}", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tlpMain.Enabled = true;
            }
        }

        /// <summary>
        /// ZalmeTro serves several pages, so a menu of them is shown at the cursor; any other
        /// service opens its root page.
        /// </summary>
        private void llService_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ServiceModel serviceCurrent = (ServiceModel)bsServices.Current;

            if (serviceCurrent == null)
                return;

            if (serviceCurrent.Name == "ZalmeTro")
            {
                cmsServicePages.Show(MousePosition);
                return;
            }

            OpenServicePage(string.Empty);
        }

        private void tsmiServicePage_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;

            if (menuItem == null)
                return;

            // A null or missing Tag becomes empty, which OpenServicePage treats as the root page;
            // tsmiServiceCheck has an empty Tag for that reason.
            string path = menuItem.Tag as string ?? string.Empty;

            OpenServicePage(path);
        }

        private void OpenServicePage(string path)
        {
            ServiceModel serviceCurrent = (ServiceModel)bsServices.Current;
            if (serviceCurrent == null)
                return;

            if (string.IsNullOrEmpty(path))
            {
                string filePath = Path.GetDirectoryName(serviceCurrent.PathExe);
                // An existing index.html is never overwritten; the choice dialogs below appear
                // only when the file is missing.
                if (!File.Exists(filePath + @"\wwwroot\index.html"))
                {
                    // Default for services whose filesname has neither choice, such as the single
                    // { "index" } list.
                    string resourceFile = "index";

                    Assembly assembly = Assembly.GetExecutingAssembly();

                    if (filesname.Contains("index_gocheckin"))
                    {
                        if (MessageBox.Show($"Вы хотите на главной странице сервиса просматривать клиентские бонусы?", "Выбор главной страницы",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            resourceFile = "index_gocheckin";
                        }
                    }
                    //Если список заказов, то спросим какую страницу сервиса отображать.
                    else if (filesname.Contains("index_orders"))
                    {
                        if (MessageBox.Show($"Вы хотите на главной странице сервиса просматривать список заказов виде плиток или в виде таблицы?\nДа - в виде плиток\nНет - в виде таблицы",
                                                        "Выбор стиля оформления", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            resourceFile = "index_orders";
                        }
                        else
                        {
                            resourceFile = "index_tables";
                        }
                    }

                    // Resource names follow NortaVio.Resources.<name>.html; when no such resource
                    // is embedded the stream is null, no file is written, and the browser is still
                    // opened.
                    using (Stream resourceIndex = assembly.GetManifestResourceStream($"NortaVio.Resources.{resourceFile}.html"))
                    {
                        if (resourceIndex != null)
                        {
                            // FileMode.Create makes or truncates the file, but the wwwroot folder
                            // must already exist or this throws.
                            using (FileStream fileIndex = new FileStream(filePath + @"\wwwroot\index.html", FileMode.Create))
                            {
                                resourceIndex.CopyTo(fileIndex);
                            }
                        }
                    }
                }
            }

            // Process.Start with a URL hands it to the shell, which opens the default browser.
            Process.Start($"http://localhost:{serviceCurrent.Port}{path}");
        }
        /// <summary>
        /// When the selected service has one known application, FShowLink opens for it; with Other
        /// the user first picks from the application menu.
        /// </summary>
        private void llDownloadApp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (enumApplication != EnumApplication.Other)
            {
                FShowLink fShowLink = new FShowLink(enumApplication);
                fShowLink.Show(this);
            }
            else
            {
                cmsSelectApp.Show(MousePosition);
            }
        }

        private void tsmiSelectApp_Click(object sender, EventArgs e)
        {
            if (((ToolStripMenuItem)sender).Tag == null)
                return;

            // Each menu Tag is parsed case-insensitively into an EnumApplication member; a Tag
            // with no matching member throws ArgumentException.
            enumApplication = (EnumApplication)Enum.Parse(typeof(EnumApplication), ((ToolStripMenuItem)sender).Tag.ToString(), true);
            FShowLink fShowLink = new FShowLink(enumApplication);
            fShowLink.Show(this);
            // Reset so the next download-link click shows the menu again instead of reusing this
            // choice.
            enumApplication = EnumApplication.Other;
        }

        #endregion;
    }
}
