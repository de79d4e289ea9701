/*
 * Drives FastReport templates (*.frx) for the application's printing. It loads a template from
 * disk or from an embedded resource, binds data sets, lists or parameters under fixed source
 * names, and then opens the designer, previews, prepares or prints the report. Document paths are
 * either resolved through Paths or rewritten from a relative ".\Documents\" prefix to the
 * application base folder, and a missing template is logged and skipped rather than thrown. Some
 * methods take a Report owned by the caller and only load and prepare it, leaving display to the
 * caller; the rest create and dispose their own Report. Automatic labels go from
 * TryPrintLabelAfterSelectGood to PrintPackingLabel, and both use IsWeightGoodForLabel to decide
 * weighing, price and barcode.
 */
using FastReport;
using LormeVan.Resources;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Holds no state of its own; everything shared comes from CurrentSettings_v2, TeltaRexData and
    /// Paths, so results depend on those being loaded first. Most public methods catch their own
    /// errors and pass them to AppLogs, so callers see a false result or nothing.
    /// </summary>
    public static class Reporting
    {
        /// <summary>
        /// Получение параметров документа
        /// </summary>
        /// <param name="path">Путь к файлу документа</param>
        /// <param name="resultInfo">Результат: Наименование, Описание, Автор</param>
        /// <returns></returns>
        public static bool ReadInfoDocument(string path, ref string[] resultInfo)
        {
            try
            {
                // resultInfo must already have at least three slots and is filled in place: 0
                // name, 1 description, 2 author. A shorter array throws inside the try, so the
                // method logs and returns false.
                using (Report rpt = new Report())
                {
                    rpt.Load(path);
                    resultInfo[0] = rpt.ReportInfo.Name;
                    resultInfo[1] = rpt.ReportInfo.Description;
                    resultInfo[2] = rpt.ReportInfo.Author;
                    // Clear empties the loaded template before the using block disposes the
                    // report; the strings read from it are already in the array.
                    rpt.Clear();
                    return true;
                }
            }
            catch (Exception err)
            {
                // Logged at Information level, so an unreadable or missing file only shows up to
                // the caller as false.
                AppLogs.MessageLog(err, "Method [Reporting.ReadInfoDocument]", ELogStatus.Information, false, true);
                return false;
            }
        }
        /// <summary>
        /// Loads a template into a report the caller created and keeps; on failure the error is
        /// logged, false is returned and the caller still owns the report.
        /// </summary>
        public static bool ReadInfoDocument(string Path, Report refRpt)
        {
            try
            {
                refRpt.Load(Path);
                return true;
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "", ELogStatus.Information, false, true);
                return false;
            }
        }
        /// <summary>
        /// Открывает рабочую область для редактирования
        /// </summary>
        /// <param name="Path">Путь к файлу документа *.frx</param>
        public static void EditDoc(string Path)
        {
            try
            {
                // The report exists only for the designer call and is disposed once Design
                // returns.
                using (Report rpt = new Report())
                {
                    rpt.Load(Path);
                    rpt.Design();
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "", ELogStatus.Information, false, true);
            }
        }
        /// <summary>
        /// Возвращает результат печати
        /// </summary>
        /// <param name="path">путь к документу</param>
        /// <param name="ds">входные данные</param>
        /// <param name="IsDesigner">для редактирования</param>
        /// <returns>true - успешно</returns>
        public static bool ShowReport(string path, DataSet ds, Report rpt, bool IsDesigner = false)
        {
            try
            {
                    // The template path goes through Paths.ResolveReportFrx, and the resolved path
                    // is what is both checked and loaded.
                    string docPath = Paths.ResolveReportFrx(path);
                    if (!new FileInfo(docPath).Exists)
                    {
                        // A missing file produces two log entries: a generic warning about the
                        // report and an Information entry carrying the resolved path.
                        AppLogs.MessageLog(Lang.НеУдаетсяСформироватьОтчётПожалуйстаОбратитесьКСпециалисту, ELogStatus.Warning, true);
                        AppLogs.MessageLog(string.Format(Lang.ФайлНеНайден, docPath), ELogStatus.Information, false);
                        return false;
                    }
                    rpt.Load(docPath);
                    // The whole DataSet is registered under the fixed name "dsGlobalData", which
                    // templates must reference; the third argument enables its tables.
                    rpt.RegisterData(ds, "dsGlobalData", true);
                    if (!IsDesigner)// Режим дизайнера(false)  или отправки печати на принтер(true) 
                    {
                        // Prepare runs only outside design mode; the caller then shows or prints
                        // the prepared pages from the same report, or opens the designer on the
                        // unprepared one.
                        rpt.Prepare();
                    }
                    return true;
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, Lang.НеУдаетсяСформироватьОтчётПожалуйстаОбратитесьКСпециалисту, ELogStatus.Critical, true, true);
                return false;
            }
        }
        /// <summary>
        /// Owns its own report. Unlike the overload above it does not check that the file exists,
        /// so a missing template surfaces as an exception from Load and is logged as Critical.
        /// </summary>
        public static void ShowReport(string path, DataSet ds, bool IsDesigner = false)
        {
            try
            {
                using (Report rpt = new Report())
                {
                    rpt.Load(Paths.ResolveReportFrx(path));
                    rpt.RegisterData(ds, "dsGlobalData", true);
                    if (IsDesigner)
                    {
                        rpt.Design();
                    }
                    else
                    {
                        rpt.Show();
                    }
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, Lang.НеУдаетсяСформироватьОтчётПожалуйстаОбратитесьКСпециалисту, ELogStatus.Critical, true, true);
            }
        }

        public static void PreviewDocumens_v2(BindingSource bsPrintManager, PrintData printData)
        {
            // Uses the BindingSource rows, column DocFilePath, as the list of templates. With one
            // row it loads and shows that template directly; with several it prepares each into
            // the same report with Prepare(true), so pages accumulate into one combined preview
            // shown by ShowPrepared.
            try
            {
                if (!printData.IsPrint) return;
                if (bsPrintManager.Count == 0) return;

                // Контроль наличия файла шаблона печати
                string pathDoc = ((DataRowView)bsPrintManager.Current).Row["DocFilePath"].ToString();
                // Example: ".\Documents\ru_Invoice.frx" becomes the base folder plus
                // "Documents\ru_Invoice.frx"; paths without that prefix are used unchanged.
                pathDoc = pathDoc.Replace(@".\Documents\", AppDomain.CurrentDomain.BaseDirectory + "Documents\\");
                // This check uses the current row even when several rows exist, so a missing
                // current template stops the whole batch before any other row is tried.
                if (!new FileInfo(pathDoc).Exists)
                {
                    AppLogs.MessageLog(string.Format(Lang.НеНайденШаблонДляПечатиДокумента, pathDoc), ELogStatus.Warning, false);
                    return;
                }
                
                // The SMTP host, port, login, password and SSL flag come from CurrentSettings_v2,
                // and the login also serves as the sender address.
                var settings = new EnvironmentSettings();
                settings.PreviewSettings.ShowInTaskbar = true;
                settings.UseRibbonUI = true;

                using (Report rpt = new Report())
                {
                    settings.EmailSettings.AllowUI = true;
                    settings.EmailSettings.Host = CurrentSettings_v2.SmtpHost;
                    settings.EmailSettings.Port = CurrentSettings_v2.SmtpPort;
                    settings.EmailSettings.UserName = CurrentSettings_v2.SmtpLogin;
                    settings.EmailSettings.Password = CurrentSettings_v2.SmtpPassword;
                    settings.EmailSettings.EnableSSL = CurrentSettings_v2.SmtpEnableSSL;
                    settings.EmailSettings.Address = CurrentSettings_v2.SmtpLogin;

                    if (bsPrintManager.Count == 1)
                    {
                        // The service act template is skipped when the operation has no service
                        // goods; in the single-row case that means nothing is shown at all.
                        if (!printData.IsExistServiceGoods && pathDoc.Contains("ru_ActService.frx"))
                        {
                            return;
                        }
                        rpt.Load(pathDoc);
                        rpt.SetParameterValue("InventoryPrice", CurrentSettings_v2.InventoryPrice);
                        // Data sources are registered under fixed names the templates refer to,
                        // and PreparingFastReport then applies its shared setup to the loaded
                        // report.
                        rpt.RegisterData(printData.opData, "opData");
                        rpt.RegisterData(printData.Operations, "Operations");
                        rpt.RegisterData(printData.Organizations, "Organizations_v2");
                        rpt.RegisterData(printData.Users, "Users_v2");
                        rpt.RegisterData(printData.Objects, "Objects_v2");
                        rpt.RegisterData(printData.Partners, "Partners_v2");
                        rpt.RegisterData(printData.Goods, "Goods_v2");
                        PrintData.PreparingFastReport(rpt);
                        // Email is split on commas into the recipient list; a null Email leaves
                        // Recipients null.
                        rpt.EmailSettings.Recipients = printData.Email?.Split(',');
                        rpt.EmailSettings.Subject = Lang.ОтправкаДокумента;
                        rpt.EmailSettings.Message = Lang.ЗдравствуйтеФайлВоВложении;
                        if (printData.IsDesign)
                        {
                            rpt.Design();
                        }
                        else
                        {
                            rpt.Show();
                        }
                    }
                    else
                    {
                        foreach (DataRowView row in bsPrintManager)
                        {
                            // Each row's path is read again here, replacing the one checked above.
                            // The service act filter runs before the prefix rewrite, and Contains
                            // matches either form.
                            pathDoc = row["DocFilePath"].ToString();
                            if (!printData.IsExistServiceGoods && pathDoc.Contains("ru_ActService.frx"))
                            {
                                continue;
                            }
                            pathDoc = pathDoc.Replace(@".\Documents\", AppDomain.CurrentDomain.BaseDirectory + "Documents\\");
                            if (!new FileInfo(pathDoc).Exists)
                            {
                                AppLogs.MessageLog(string.Format(Lang.НеНайденШаблонДляПечатиДокумента, pathDoc), ELogStatus.Warning, false);
                                continue;
                            }
                            // Load replaces the template in the same report, but Prepare(true)
                            // keeps the pages prepared earlier, so each document is appended after
                            // the previous ones.
                            rpt.Load(pathDoc);
                            rpt.SetParameterValue("InventoryPrice", CurrentSettings_v2.InventoryPrice);
                            rpt.RegisterData(printData.opData, "opData");
                            rpt.RegisterData(printData.Operations, "Operations");
                            rpt.RegisterData(printData.Organizations, "Organizations_v2");
                            rpt.RegisterData(printData.Users, "Users_v2");
                            rpt.RegisterData(printData.Objects, "Objects_v2");
                            rpt.RegisterData(printData.Partners, "Partners_v2");
                            rpt.RegisterData(printData.Goods, "Goods_v2");
                            PrintData.PreparingFastReport(rpt);
                            rpt.Prepare(true);
                            rpt.EmailSettings.Recipients = printData.Email?.Split(',');
                            rpt.EmailSettings.Subject = Lang.ОтправкаДокумента;
                            rpt.EmailSettings.Message = Lang.ЗдравствуйтеФайлВоВложении;
                        }
                        if (printData.IsDesign)
                        {
                            // In design mode the designer opens on the last template loaded, not
                            // on the combined pages.
                            rpt.Design();
                        }
                        else
                        {
                            rpt.ShowPrepared();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Метод [Reporting.PreviewDocumens_v2]", ELogStatus.Critical, false, false);
            }
        }

        /// <summary>
        /// Отображение документа
        /// </summary>
        /// <param name="listDocuments">Пакет документов</param>
        /// <param name="printData">Данные для печати</param>
        public static void PreviewDocumens_v3(System.Collections.Generic.List<PrintManager_v2> listDocuments, PrintData printData, Report rpt)
        {
            try
            {
                // The caller owns rpt and displays it afterwards. This method only loads each
                // listed template into it and, outside design mode, appends its prepared pages
                // with Prepare(true); IsPrint false or an empty list returns with rpt untouched.
                if (!printData.IsPrint) return;
                if (listDocuments.Count() == 0) return;

                var settings = new EnvironmentSettings();
                settings.PreviewSettings.ShowInTaskbar = true;
                settings.UseRibbonUI = true;

                settings.EmailSettings.AllowUI = true;
                settings.EmailSettings.Host = CurrentSettings_v2.SmtpHost;
                settings.EmailSettings.Port = CurrentSettings_v2.SmtpPort;
                settings.EmailSettings.UserName = CurrentSettings_v2.SmtpLogin;
                settings.EmailSettings.Password = CurrentSettings_v2.SmtpPassword;
                settings.EmailSettings.EnableSSL = CurrentSettings_v2.SmtpEnableSSL;
                settings.EmailSettings.Address = CurrentSettings_v2.SmtpLogin;

                foreach (var readDocument in listDocuments)
                {
                    // Uses the same service act filter and ".\Documents\" rewrite as
                    // PreviewDocumens_v2; a missing file is logged and the next document is tried.
                    var pathDoc = readDocument.DocFilePath;
                    if (!printData.IsExistServiceGoods && pathDoc.Contains("ru_ActService.frx"))
                    {
                        continue;
                    }
                    pathDoc = pathDoc.Replace(@".\Documents\", AppDomain.CurrentDomain.BaseDirectory + "Documents\\");
                    if (!new FileInfo(pathDoc).Exists)
                    {
                        AppLogs.MessageLog(string.Format(Lang.НеНайденШаблонДляПечатиДокумента, pathDoc), ELogStatus.Warning, false);
                        continue;
                    }
                    // Properties and contacts of every partner and organization are reloaded
                    // before each listed template, not once per call.
                    foreach (var partner in printData.Partners)
                    {
                        PartnerProperty.GetAll(partner);
                        PartnerContact.GetAll(partner);
                    }
                    foreach (var organization in printData.Organizations)
                    {
                        OrganizationProperty.GetAll(organization);
                        OrganizationContact.GetAll(organization);
                    }
                    rpt.Load(pathDoc);
                    if (CurrentSettings_v2.IsSelectPropertyPartner)
                    {
                        // Picks the first partner's property whose ID equals the first opData
                        // row's DocInNote converted to int, and takes its Name, which holds JSON
                        // text. A missing partner, property or row yields null and skips the
                        // block.
                        string properties = printData.Partners.FirstOrDefault()?.Properties?.FirstOrDefault(x => x.ID == ConvertString.ToInt(printData.opData.FirstOrDefault()?.DocInNote))?.Name;
                        // Example: a Name of {"Contract":"5","Term":"30"} sets parameters Contract
                        // = "5" and Term = "30". A nested value becomes its JSON text, and text
                        // that is not a JSON object throws and ends the whole batch through the
                        // catch.
                        if (!string.IsNullOrWhiteSpace(properties))
                        {
                            // Получить JObject из строки
                            JObject jObject = JObject.Parse(properties);
                            // Перебрать все элементы и их свойства
                            foreach (JProperty prop in jObject.Properties())
                            {
                                // Имя свойства и его значение
                                rpt.SetParameterValue(prop.Name, prop.Value.ToString());
                            }
                        }
                    }
                    rpt.SetParameterValue("InventoryPrice", CurrentSettings_v2.InventoryPrice);
                    // ToArray copies each list, so the report binds to a snapshot taken at this
                    // point rather than to the live collections; Goods is passed as is.
                    rpt.RegisterData(printData.Operations.ToArray().ToList(), "Operations");
                    rpt.RegisterData(printData.opData.ToArray().ToList(), "opData");
                    rpt.RegisterData(printData.Organizations.ToArray(), "Organizations_v2");
                    rpt.RegisterData(printData.Users.ToArray(), "Users_v2");
                    rpt.RegisterData(printData.Objects.ToArray(), "Objects_v2");
                    rpt.RegisterData(printData.ObjectsTransferIn.ToArray(), "ObjectsTransferIn");
                    rpt.RegisterData(printData.ObjectsTransferOut.ToArray(), "ObjectsTransferOut");
                    rpt.RegisterData(printData.Partners.ToArray(), "Partners_v2");
                    rpt.RegisterData(printData.Goods, "Goods_v2");
                    // The active user goes into a parameter named "Текущий пользователь", which
                    // templates must declare under exactly that name.
                    rpt.SetParameterValue("Текущий пользователь", CurrentSettings_v2.ActiveUser);
                    PrintData.PreparingFastReport(rpt);
                    if (!printData.IsDesign)
                    {
                        // In design mode nothing is prepared, so the caller's designer sees only
                        // the last loaded template.
                        rpt.Prepare(true);
                    }
                }
                // Email settings are applied once, after the loop, to the caller's report.
                rpt.EmailSettings.Recipients = printData.Email?.Split(',');
                rpt.EmailSettings.Subject = Lang.ОтправкаДокумента;
                rpt.EmailSettings.Message = Lang.ЗдравствуйтеФайлВоВложении;
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Метод [Reporting.PreviewDocumens_v3]", ELogStatus.Critical, false, false);
            }
        }

        /// <summary>
        /// Отображение отчета
        /// </summary>
        /// <param name="ds">данные</param>
        /// <param name="Text">текст шаблона</param>
        /// <param name="isLandScape">альбомная/книжная</param>
        public static void PreviewReports(DataSet ds, string Text, ref bool isLandScape, string param = "", bool isDesigne = false, string columnWidths = "")
        {
            try
            {
                // The template comes from an embedded resource, not from disk. Text, param and
                // columnWidths go into the parameters Parametr, variableParametr and ColumnWidths,
                // and a null columnWidths becomes an empty string.
                var settings = new EnvironmentSettings();
                settings.PreviewSettings.ShowInTaskbar = true;
                settings.UseRibbonUI = true;
                using (Report rpt = new Report())
                {
                    settings.EmailSettings.AllowUI = true;
                    settings.EmailSettings.Host = CurrentSettings_v2.SmtpHost;
                    settings.EmailSettings.Port = CurrentSettings_v2.SmtpPort;
                    settings.EmailSettings.UserName = CurrentSettings_v2.SmtpLogin;
                    settings.EmailSettings.Password = CurrentSettings_v2.SmtpPassword;
                    settings.EmailSettings.EnableSSL = CurrentSettings_v2.SmtpEnableSSL;
                    settings.EmailSettings.Address = CurrentSettings_v2.SmtpLogin;
                    var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    using (var resFilestream = assembly.GetManifestResourceStream("ZalvaLio.PrintForm.ReportPrint.frx"))
                    {
                        rpt.Load(resFilestream);
                        rpt.SetParameterValue("Parametr", Text);
                        rpt.SetParameterValue("InventoryPrice", CurrentSettings_v2.InventoryPrice);
                        rpt.SetParameterValue("variableParametr", param);
                        rpt.SetParameterValue("ColumnWidths", columnWidths ?? string.Empty);
                        rpt.RegisterData(ds, "dsGlobalData", true);
                        // Only the first page's orientation is set from isLandScape, and it is
                        // read back after the window closes so the user's change reaches the
                        // caller. For example, passing false and switching to landscape in the
                        // designer returns true.
                        ReportPage page = rpt.Pages[0] as ReportPage;
                        if (page != null)
                        {
                            page.Landscape = isLandScape;
                        }
                        if (isDesigne)
                        {
                            rpt.Design();
                        }
                        else
                        {
                            rpt.Show();
                        }
                        if (page != null)
                        {
                            isLandScape = page.Landscape;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // A missing resource or a load failure ends here and is logged as Critical;
                // isLandScape keeps the value it came in with.
                AppLogs.MessageLog(exc, "Ошибка при передаче в FastReport", ELogStatus.Critical, false);
            }
        }

        /// <summary>
        /// Возвращает пусть к документу по умолчанию
        /// </summary>
        /// <param name="NameLabel">Параметр документа из доп. настроек</param> 
        /// <param name="AttributeID">ID атрибута</param>
        /// <returns></returns>
        public static string GetPathDefaultLabel(string NameLabel, int AttributeID = 0)
        {
            // The template folder is joined to the file name by plain concatenation, so it must
            // already end in a separator. Attribute labels and plain labels are resolved
            // separately below.
            string pathDoc = Paths.GetPathTemplateLabel;
            // For second-hand mode any attribute ID forces the fixed TelraTix template, and the
            // name passed in is ignored.
            if (CurrentSettings_v2.IsSecondHand && AttributeID > 0)
            {
                pathDoc = pathDoc + @"TelraTixLabelDefault.frx";
                return pathDoc;
            }
            else if (AttributeID > 0)
            {
                // With an attribute ID, the placeholders "#PriceTagDefault" and "#LabelDefault"
                // map to the attribute-specific defaults; any other name is appended unchanged.
                if (NameLabel == "#PriceTagDefault")
                {
                    NameLabel = CurrentSettings_v2.AttributePriceTagDefault;
                }
                else if (NameLabel == "#LabelDefault")
                {
                    NameLabel = CurrentSettings_v2.AttributeLabelDefault;
                }
                pathDoc = pathDoc + NameLabel;
                return pathDoc;
            }
            // Without an attribute ID the same placeholders map to the plain defaults. For
            // example, "#LabelDefault" yields the folder plus CurrentSettings_v2.LabelDefault, and
            // "Box.frx" yields the folder plus "Box.frx".
            if (NameLabel == "#PriceTagDefault")
            {
                NameLabel = CurrentSettings_v2.PriceTagDefault;
            }
            else if (NameLabel == "#LabelDefault")
            {
                NameLabel = CurrentSettings_v2.LabelDefault;
            }
            pathDoc = pathDoc + NameLabel;
            return pathDoc;
        }
        /// <summary>
        /// Печать документа по умолчанию(на прямую) с учетом доп параметров программы
        /// </summary>
        /// <param name="printData">Данные с которыми собираем отчет печати</param>
        /// <param name="nameLabel">Параметр документа из доп. настроек</param> 
        /// <param name="IsPrint">чтобы отобразить то True, чтоб распечатать - False</param>
        /// <param name="attributeId">ID атрибута</param>
        public static void PrintCurrentLabel(PrintData printData, string nameLabel, bool IsPrint = true, int attributeId = 0)
        {
            try
            {
                // IsPrint true prints directly without a dialog; false sets the dialog flag and
                // opens a preview window instead of printing.
                string pathDoc = GetPathDefaultLabel(nameLabel, attributeId);
                FileInfo fileInfo = new FileInfo(pathDoc);
                if (!fileInfo.Exists)
                {
                    // The warning shows the full path and adds a hint on where the default label
                    // can be set.
                    AppLogs.MessageLog(string.Format(Lang.НеНайденШаблонДляПечатиПоСледующемуПутиВозможноШаблонБылУдалён, fileInfo.FullName) + Lang.ЗадатьШаблонПоУмолчаниюМожноВМодулеПечатиЭтикеток, ELogStatus.Warning, true);
                    return;
                }
                // добавим организацию в список для печатных форм и будем орг. печатать ту, в которой выбрали товар.
                if (printData.Organizations.Count == 0)
                {
                    // When the print data has no organization, the global list is loaded if it is
                    // empty and its first entry is added, so the label gets an Organizations_v2
                    // row.
                    if (TeltaRexData.Organizations.Count == 0)
                    {
                        Organization_v3.GetOrganizations();
                    }
                    printData.Organizations.Add(TeltaRexData.Organizations.FirstOrDefault());
                }

                using (Report rpt = new Report())
                {
                    rpt.Load(pathDoc);
                    rpt.RegisterData(printData.Goods, "Goods_v2");
                    rpt.RegisterData(printData.Organizations, "Organizations_v2");
                    PrintData.PreparingFastReport(rpt);
                    rpt.PrintSettings.ShowDialog = !IsPrint;
                    // If the configured label printer text contains the localized caption for the
                    // Windows default printer, Printer is left unset; otherwise the configured
                    // name is used.
                    if (!CurrentSettings_v2.DefaultLabelPrinter.Contains(Lang.ПринтерВWindowsПоУмолчанию))
                    {
                        rpt.PrintSettings.Printer = CurrentSettings_v2.DefaultLabelPrinter;
                    }
                    if (IsPrint)
                    {
                        rpt.Print();
                    }
                    else
                    {
                        // Sets the global FastReport preview option so the preview window gets a
                        // taskbar button.
                        FastReport.Utils.Config.PreviewSettings.ShowInTaskbar = true;
                        rpt.Show();
                    }
                }
            }
            catch (Exception err)
            {
                // Errors whose message contains "(Parameter)" are reported as missing template
                // data at Information level; all others are logged as Critical.
                if (err.Message.Contains("(Parameter)"))
                {
                    AppLogs.MessageLog(err, Lang.ДляДаннойЭтикеткиНетВсехНеобходимыхДанныхИлиЭтикеткаСодержитОшибкиПечатьНеВозможнаВыМожетеОтредактироватьЭтикетуЧерезДизайнер, ELogStatus.Information, true, false);
                }
                else
                {
                    AppLogs.MessageLog(err, Lang.ПечатьЭтикеткиНеВозможноЗавершитьУспешноОбратитесьПожалуйстаКСпециалисту, ELogStatus.Critical, true, true);
                }
            }
        }

        public static void PrintGoodCard(int orgID, string nameLabel, Good_v3 good, bool IsPrint, bool isDesigne)
        {
            try
            {
                // The existence check resolves nameLabel against the application base folder,
                // while Load further down receives nameLabel exactly as given.
                FileInfo fileInfo = new FileInfo(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nameLabel)));
                if (!fileInfo.Exists)
                {
                    AppLogs.MessageLog(string.Format(Lang.НеНайденШаблонДляПечатиПоСледующемуПутиВозможноШаблонБылУдалён, fileInfo.FullName), ELogStatus.Warning, true);
                    return;
                }
                // Organizations are reloaded on every call before filtering. Only the available
                // organization with ID orgID and all available users are bound, with the single
                // good as Goods_v2.
                Organization_v3.GetOrganizations(); // загрузка запросом ИД-шек
                PrintData printData = new PrintData();
                printData.Organizations.AddRange(TeltaRexData.Organizations.Where(o => o.Status == (int)EDictionaryStatus.Available && o.ID == orgID));
                printData.Users.AddRange(TeltaRexData.Users.Where(o => o.Status == (int)EDictionaryStatus.Available));
                printData.Goods.Add(good);
                using (Report rpt = new Report())
                {
                    rpt.Load(nameLabel);
                    rpt.RegisterData(printData.Goods, "Goods_v2");
                    rpt.RegisterData(printData.Organizations, "Organizations_v2");
                    rpt.RegisterData(printData.Users, "Users_v2");
                    // The parameter name comes from Lang.ТекущийПользователь, so templates must
                    // declare it under that localized name.
                    rpt.SetParameterValue(Lang.ТекущийПользователь, CurrentSettings_v2.ActiveUser);
                    PrintData.PreparingFastReport(rpt);
                    if (!CurrentSettings_v2.DefaultLabelPrinter.Contains(Lang.ПринтерВWindowsПоУмолчанию))
                    {
                        rpt.PrintSettings.Printer = CurrentSettings_v2.DefaultLabelPrinter;
                    }
                    // The print dialog is always shown here, and isDesigne takes precedence over
                    // IsPrint.
                    rpt.PrintSettings.ShowDialog = true;
                    if (isDesigne)
                    {
                        rpt.Design();
                    }
                    else
                    {
                        if (IsPrint)
                        {
                            rpt.Print();
                        }
                        else
                        {
                            rpt.Show();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                if (err.Message.Contains("(Parameter)"))
                {
                    AppLogs.MessageLog(err, Lang.ДляДанногоДокументаНетВсехНеобходимыхДанныхИлиДокументСодержитОшибкиПечатьНеВозможнаВыМожетеОтредактироватьДокументЧерезДизайнер, ELogStatus.Information, true, false);
                }
                else
                {
                    AppLogs.MessageLog(err, Lang.ПечатьДокументаНеВозможноЗавершитьУспешноОбратитесьПожалуйстаКСпециалисту, ELogStatus.Critical, true, true);
                }
            }
        }

        /// <summary>
        /// Follows the same flow as PrintGoodCard but binds only the caller's goods and
        /// organizations, and names the user parameter with the literal "Текущий пользователь".
        /// </summary>
        public static void PrintPriceList(PrintData printData, string nameLabel, bool isPrint, bool isDesigne)
        {
            try
            {
                FileInfo fileInfo02 = new FileInfo(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nameLabel)));
                if (!fileInfo02.Exists)
                {
                    AppLogs.MessageLog(string.Format(Lang.НеНайденШаблонДляПечатиПоСледующемуПутиВозможноШаблонБылУдалён, fileInfo02.FullName), ELogStatus.Warning, true);
                    return;
                }
                using (Report rpt2 = new Report())
                {
                    rpt2.Load(nameLabel);
                    rpt2.RegisterData(printData.Goods, "Goods_v2");
                    rpt2.RegisterData(printData.Organizations, "Organizations_v2");
                    rpt2.SetParameterValue("Текущий пользователь", CurrentSettings_v2.ActiveUser);
                    PrintData.PreparingFastReport(rpt2);
                    if (!CurrentSettings_v2.DefaultLabelPrinter.Contains(Lang.ПринтерВWindowsПоУмолчанию))
                    {
                        rpt2.PrintSettings.Printer = CurrentSettings_v2.DefaultLabelPrinter;
                    }
                    rpt2.PrintSettings.ShowDialog = true;
                    if (isDesigne)
                    {
                        rpt2.Design();
                    }
                    else
                    {
                        if (isPrint)
                        {
                            rpt2.Print();
                        }
                        else
                        {
                            rpt2.Show();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Errors are split the same way as in the other print methods: template data
                // problems at Information level, everything else Critical.
                if (err.Message.Contains("(Parameter)"))
                {
                    AppLogs.MessageLog(err, Lang.ДляДанногоДокументаНетВсехНеобходимыхДанныхИлиДокументСодержитОшибкиПечатьНеВозможнаВыМожетеОтредактироватьДокументЧерезДизайнер, ELogStatus.Information, true, false);
                }
                else
                {
                    AppLogs.MessageLog(err, Lang.ПечатьДокументаНеВозможноЗавершитьУспешноОбратитесьПожалуйстаКСпециалисту, ELogStatus.Critical, true, true);
                }
            }
        }
        /// <summary>
        /// Returns true when the setting, the good and its type allow a packing label right after a
        /// good is selected. True means the print was attempted, because PrintPackingLabel logs its
        /// own failures without reporting them back.
        /// </summary>
        public static bool TryPrintLabelAfterSelectGood(Good_v3 good, decimal quantity, decimal priceOut)
        {
            if (CurrentSettings_v2.PrintLabelAfterSelectGood == (int)EPrintLabelAfterSelectGood.Disabled)
            {
                return false;
            }

            // A null good, one with ID 0, or a quantity of zero or less never prints.
            if (good == null || good.ID == 0 || quantity <= 0)
            {
                return false;
            }

            // Only the four listed good types qualify; any other type returns false.
            if (good.TypeID != (int)EGoodType.GoodBase && good.TypeID != (int)EGoodType.GoodWithAttributes && good.TypeID != (int)EGoodType.Recipe && good.TypeID != (int)EGoodType.Set)
            {
                return false;
            }

            bool isWeightGood = IsWeightGoodForLabel(good);

            // Example: WeightOnly rejects a piece good, PieceOnly rejects a weighed good, All
            // accepts both, and an unrecognised setting value returns false.
            switch ((EPrintLabelAfterSelectGood)CurrentSettings_v2.PrintLabelAfterSelectGood)
            {
                case EPrintLabelAfterSelectGood.WeightOnly:
                    if (!isWeightGood)
                    {
                        return false;
                    }
                    break;
                case EPrintLabelAfterSelectGood.PieceOnly:
                    if (isWeightGood)
                    {
                        return false;
                    }
                    break;
                case EPrintLabelAfterSelectGood.All:
                    break;
                default:
                    return false;
            }

            // Called with design off, no mark and error dialogs enabled.
            PrintPackingLabel(good, quantity, priceOut, false, null, true);
            return true;
        }
        public static void PrintPackingLabel(Good_v3 good, decimal quantity, decimal priceOut, bool isDesign = false, string mark = null, bool showErrorDialog = true)
        {
            // Prints one packing label directly, without a dialog. A non-blank mark switches to
            // the mark template and adds a one-row "Marka" data source.
            if (good == null || good.ID == 0) return;
            try
            {
                // The broader weight test decides here whether the price is multiplied by the weight.
                // The IsWeight flag alone is enough.
                bool isWeightGood = IsWeightGoodForLabel(good);
                // For weighed goods the barcode embeds the quantity. The ?? guarantees NewBarcode
                // receives a non-null string.
                string newBarcode = BuildPackingBarcode(good, quantity, isWeightGood) ?? string.Empty;
                string labelName = string.IsNullOrWhiteSpace(mark) ? "LabelPackingDefault.frx" : "LabelMarkPackingDefault.frx";
                string pathDoc = Paths.GetPathTemplateLabel + labelName;
                FileInfo fileInfo = new FileInfo(pathDoc);
                if (!fileInfo.Exists)
                {
                    AppLogs.MessageLog(string.Format(Lang.НеНайденШаблонДляПечатиПоСледующемуПутиВозможноШаблонБылУдалён, fileInfo.FullName), ELogStatus.Warning, showErrorDialog);
                    return;
                }
                PrintData printData = new PrintData();
                printData.Goods.Add(good);

                using (Report rpt = new Report())
                {
                    rpt.Load(pathDoc);
                    if (!string.IsNullOrWhiteSpace(mark))
                    {
                        var marks = new System.Collections.Generic.List<PackingMarkData>
                        {
                            new PackingMarkData { Mark = mark }
                        };
                        rpt.RegisterData(marks, "Marka");
                    }
                    rpt.RegisterData(printData.Goods, "Goods_v2");
                    // Commas in the barcode are turned into dots before it reaches the template.
                    rpt.SetParameterValue("NewBarcode", newBarcode.Replace(',', '.'));
                    // По умолчанию цена для этикетки приходит в поле priceOut. Если товар весовой, то поле priceOut содержит цену за ед. измерения.
                    // В этом случае, нужно перемножить priceOut на количество, тем самым получим стоимость при заданном весе.
                    decimal calculatedPriceOut = isWeightGood ? (priceOut * quantity) : priceOut;
                    // Example: priceOut 250 per unit and quantity 1.5 give 375.00, while a piece
                    // good keeps priceOut. Math.Round uses banker's rounding by default, so 0.125
                    // becomes 0.12; ToString then applies the current culture.
                    calculatedPriceOut = Math.Round(calculatedPriceOut, 2);
                    rpt.SetParameterValue("Newprice", calculatedPriceOut.ToString());
                    // Weight is always written with three decimals, for example 1.5 becomes
                    // "1.500", using the current culture's separator.
                    rpt.SetParameterValue("Weight", string.Format("{0:0.000}", quantity));
                    rpt.PrintSettings.ShowDialog = false;
                    PrintData.PreparingFastReport(rpt);
                    if (!CurrentSettings_v2.DefaultLabelPrinter.Contains(Lang.ПринтерВWindowsПоУмолчанию))
                    {
                        rpt.PrintSettings.Printer = CurrentSettings_v2.DefaultLabelPrinter;
                    }
                    if (isDesign)
                    {
                        rpt.Design();
                    }
                    else
                    {
                        rpt.Print();
                    }
                }
            }
            catch (Exception err)
            {
                // showErrorDialog is passed through so automatic printing can control whether
                // these errors are shown.
                if (err.Message.Contains("(Parameter)"))
                {
                    AppLogs.MessageLog(err, Lang.ДляДаннойЭтикеткиНетВсехНеобходимыхДанныхИлиЭтикеткаСодержитОшибкиПечатьНеВозможнаВыМожетеОтредактироватьЭтикетуЧерезДизайнер, ELogStatus.Information, showErrorDialog, false);
                }
                else
                {
                    AppLogs.MessageLog(err, Lang.ПечатьЭтикеткиНеВозможноЗавершитьУспешноОбратитесьПожалуйстаКСпециалисту, ELogStatus.Critical, showErrorDialog, true);
                }
            }
        }

        /// <summary>
        /// This is the broader weight test, used to decide whether a label is printed
        /// automatically. Any one of these is enough: the IsWeight flag, a weight prefix on either
        /// barcode, or a mask with "c". PrintPackingLabel uses the same test to choose price and
        /// barcode.
        /// </summary>
        private static bool IsWeightGoodForLabel(Good_v3 good)
        {
            // The checks stop at the first match, and a null good counts as not weighed.
            if (good == null)
            {
                return false;
            }

            if (good.IsWeight)
            {
                return true;
            }

            // Validations.IsWeightPrefix is consulted only for barcodes that are not blank.
            if (!string.IsNullOrWhiteSpace(good.Barcode) && Validations.IsWeightPrefix(good.Barcode))
            {
                return true;
            }

            if (!string.IsNullOrWhiteSpace(good.BarcodeWeight) && Validations.IsWeightPrefix(good.BarcodeWeight))
            {
                return true;
            }

            return HasWeightBarcodeMask(good);
        }

        /// <summary>
        /// Treats a lowercase "c" anywhere in either barcode as a weight mask. Contains is
        /// case-sensitive, so an uppercase "C" does not count.
        /// </summary>
        private static bool HasWeightBarcodeMask(Good_v3 good)
        {
            if (good == null)
            {
                return false;
            }

            // Главный сценарий весовых штрихкодов: в Barcode уже прописана маска с 'www.www' / 'c', она информирует что товар взвешенный.
            return (!string.IsNullOrWhiteSpace(good.Barcode) && good.Barcode.Contains("c"))
                || (!string.IsNullOrWhiteSpace(good.BarcodeWeight) && good.BarcodeWeight.Contains("c"));
        }

        /// <summary>
        /// Piece goods get Barcode unchanged, or an empty string if it is null. Weighed goods
        /// prefer BarcodeWeight over Barcode, and blank in both gives an empty string.
        /// </summary>
        private static string BuildPackingBarcode(Good_v3 good, decimal quantity, bool isWeightGood)
        {
            if (!isWeightGood)
            {
                return good.Barcode ?? string.Empty;
            }

            string barcode = string.IsNullOrWhiteSpace(good.BarcodeWeight) ? good.Barcode : good.BarcodeWeight;
            if (string.IsNullOrWhiteSpace(barcode))
            {
                return string.Empty;
            }

            // Example: "2212345ww.wwwc" with quantity 1.5. "{0:00.000}" gives "01.500" or
            // "01,500"; removing both separators gives "01500", so the result is "221234501500c".
            barcode = barcode.Replace("ww.www", string.Format("{0:00.000}", quantity).Replace(".", "").Replace(",", ""));
            // When at least 12 characters and a "c" remain, the check digit is computed from the
            // first 12 characters and replaces every "c". In the example, "221234501500" feeds the
            // calculation and the digit ends a 13-character code; quantities of 100 or more give
            // six digits and lengthen the code.
            if (barcode.Length >= 12 && barcode.Contains("c"))
            {
                int checkDigit = GeneratedBarcode.CalculateCheckSumDigit(barcode.Substring(0, 12));
                barcode = barcode.Replace("c", checkDigit.ToString());
            }

            return barcode;
        }
    }

    /// <summary>
    /// Row type for the one-row "Marka" data source, exposing the marking code to the template as
    /// column Mark.
    /// </summary>
    public class PackingMarkData
    {
        public string Mark { get; set; }
    }
}
