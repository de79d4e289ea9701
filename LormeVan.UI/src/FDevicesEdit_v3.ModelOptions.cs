/*
 * Sets up the device edit form for the selected fiscal printer model and handles its
 * driver-settings, X report and Z report buttons. LoadDeviceOptions_v2 first puts the shared
 * controls into a baseline state and collapses option rows for linked-group devices. It then sets,
 * per model, the logo, the download link, the connection type and default connection values on
 * connectionUi, calling ConnectionCotrolsChange along the way. btnOpenProperty_Click reads the
 * model from GetPrinterDevice, opens either a driver's own properties dialog or the generic
 * FConnectionDevice dialog over the same connectionUi, and stores the id it gets in deviceId. The
 * report handlers build a DataTemplate from the user fields, pass it to PrinterService.PrintReport
 * and create a Receipt only when that call succeeds.
 */
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.Resources;
using LormeVan.UI.Components;
using LormeVan.UI.Dictionaries.DevicesEdit;
using LormeVan.UI.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI
{
    public partial class FDevicesEdit_v3
    {
        #region Настройки ККТ

        /// <summary>
        /// Rebuilds the model-specific part of the form on each run. Every control that a case may
        /// change is reset here first, so switching from one model to another leaves no visibility,
        /// caption or colour from the previous model. Defaults are written only into blank or zero
        /// fields of connectionUi, so values already entered for the device survive a reload.
        /// </summary>
        private void LoadDeviceOptions_v2()
        {
            // Baseline: the linked device panel, the unload-driver button and the code page
            // controls start hidden; only the cases that need them show them again.
            pLinkedDevice.Visible = false;
            bshgConnection.Visible = true;
            bshgConnection.Text = Lang.Настроить;
            bshgIsUnloadDriver.Visible = false;
            bshgIsUnloadDriver.Text = Lang.ВыгружатьДрайвер;

            // Both print-type items are removed before the switch and added back only by the
            // models that support them. Removing first keeps repeated calls from stacking
            // duplicate entries, and Remove on an item that is not in the list leaves the list
            // unchanged.
            cbPrintType.Items.Remove(Lang.ФискальнаяСумма);
            cbPrintType.Items.Remove(Lang.БезПередачиИмениТовара);

            lblCodePage.Visible = false;
            cbCodePage.Visible = false;

            // Empty Tag and Text are the baseline for models that have no link. Cases with a link
            // overwrite both, putting the address in Tag and the caption in Text.
            bshgDownloadDriver.Tag = string.Empty;
            bshgDownloadDriver.Text = string.Empty;
            bshgIsUnloadDriver.Visible = false;

            // The secondary header and the test button start visible; several cases below switch
            // them off again.
            khgConnection.HeaderVisibleSecondary = true;
            bshgTest.Visible = true;

            // Устройства 4 группы уберуть общие настройки. Устройства не требуют особых настроек кроме тестового печатания.
            pbLogoDevice.BackColor = Color.Transparent;
            // Linked-group devices are reduced to a test print. Their general options are hidden,
            // and rows 0, 2 and 4 of tlpOptions are set to zero height. The print type is forced
            // to PerItem before its combo is hidden, so the combo still holds a defined value
            // although the user cannot see it.
            if (device.GroupID == EDeviceType.Linked)
            {
                tlpOptions.RowStyles[0].Height = 0;
                lblPrintType.Visible = false;
                cbPrintType.SelectedValue = (int?)EPrintType.PerItem;
                cbPrintType.Visible = false;

                lblTaxSystem.Visible = false;
                cbTaxSystem.Visible = false;

                lblOrganization.Visible = false;
                ktbOrganization.Visible = false;
                tlpOptions.RowStyles[2].Height = 0;

                chbNotFiscalPrint.Visible = false;

                kpReport.Hide();
                kpOthers.Hide();
                tlpOptions.RowStyles[4].Height = 0;
                chbElectronicReceipt.Visible = false;
                bshgPosOptions.Visible = false;
            }

            // Unboxes the selected item as EModelDevice, so kcbTypeDevice must hold a model value;
            // a null selection throws here. Models without a case of their own fall to default and
            // keep only the baseline set above.
            switch ((EModelDevice)kcbTypeDevice.SelectedValue)
            {
                default:
                    break;
                // Typical network case: Http, then ConnectionCotrolsChange, then a default address
                // only if IPPort is blank. An empty IPPort becomes the literal below, while an
                // address the user entered is kept. This model also gets the extra print-type item
                // and the linked device panel.
                case EModelDevice.PostOnline:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.OnlineKassa4ek_logo;
                        bshgDownloadDriver.Tag = "https://www.4ek.by";
                        bshgDownloadDriver.Text = Lang.Сайт + " www.4ek.by";
                        connectionUi.ConnectType = e_ConnectType.Http;
                        ConnectionCotrolsChange();
                        connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort) ? "localhost:8080" : connectionUi.IPPort;
                        cbPrintType.Items.Add(Lang.БезПередачиИмениТовара);
                        pLinkedDevice.Visible = true;
                        break;
                    }

                // Same as the previous case except for the default address.
                case EModelDevice.PostOnline10Inter:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.OnlineKassa4ek_logo;
                        bshgDownloadDriver.Tag = "https://www.4ek.by";
                        bshgDownloadDriver.Text = Lang.Сайт + " www.4ek.by";
                        connectionUi.ConnectType = e_ConnectType.Http;
                        ConnectionCotrolsChange();
                        connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort) ? "localhost:18081" : connectionUi.IPPort;
                        cbPrintType.Items.Add(Lang.БезПередачиИмениТовара);
                        pLinkedDevice.Visible = true;
                        break;
                    }
                // Two models share this branch: a serial connection and a site link instead of a
                // driver download.
                case EModelDevice.FprnM45:
                case EModelDevice.TTk0144:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.multisoft_logo;
                        bshgDownloadDriver.Tag = "https://multisoft.ru";
                        bshgDownloadDriver.Text = Lang.Сайт + " multisoft.ru";
                        connectionUi.ConnectType = e_ConnectType.Serial;
                        ConnectionCotrolsChange();
                        break;
                    }

                // Driver-configured model: IsDriver is passed as true, and bshgConnection gets a
                // literal caption instead of a Lang resource.
                case EModelDevice.NEVA:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.mertrade_logo;
                        bshgDownloadDriver.Tag = "https://docs.kkt-neva.ru/releases/index.html";
                        bshgDownloadDriver.Text = Lang.СкачатьДрайвера;
                        connectionUi.ConnectType = e_ConnectType.Serial;
                        ConnectionCotrolsChange(IsDriver: true);
                        bshgConnection.Text = "Открыть утилиту";
                        break;
                    }

                // This case and the next are identical: same logo, link, serial type and
                // driver-properties caption.
                case EModelDevice.ATOLDTO10:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.atol_logo;
                        bshgDownloadDriver.Tag = "http://fs.atol.ru";
                        bshgDownloadDriver.Text = Lang.СкачатьДрайвера;
                        connectionUi.ConnectType = e_ConnectType.Serial;
                        ConnectionCotrolsChange(IsDriver: true);
                        bshgConnection.Text = Lang.СвойстваДрайвера;
                        break;
                    }
                case EModelDevice.ATOLDTO8:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.atol_logo;
                        bshgDownloadDriver.Tag = "http://fs.atol.ru";
                        bshgDownloadDriver.Text = Lang.СкачатьДрайвера;
                        connectionUi.ConnectType = e_ConnectType.Serial;
                        ConnectionCotrolsChange(IsDriver: true);
                        bshgConnection.Text = Lang.СвойстваДрайвера;
                        break;
                    }

                // Http model whose timeout and address are defaulted only when unset: a TimeOut of
                // 0 becomes 1000, and any other value is kept. The defaults are written before
                // ConnectionCotrolsChange, which touches no connectionUi value, so the order has
                // no effect here.
                case EModelDevice.ATOLClientDrv:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.atol_logo;
                        bshgDownloadDriver.Tag = "http://fs.atol.ru";
                        bshgDownloadDriver.Text = Lang.СкачатьДрайвера;
                        connectionUi.ConnectType = e_ConnectType.Http;
                        connectionUi.TimeOut = connectionUi.TimeOut == 0 ? 1000 : connectionUi.TimeOut;
                        connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort) ? "127.0.0.1:16732" : connectionUi.IPPort;
                        ConnectionCotrolsChange();
                        break;
                    }

                // No logo, link or test button, and the secondary header is hidden. A TimeOut of 0
                // is replaced by 500.
                case EModelDevice.ScriptRuby:
                    pbLogoDevice.BackgroundImage = null;
                    connectionUi.ConnectType = e_ConnectType.Http;
                    ConnectionCotrolsChange();
                    connectionUi.TimeOut = connectionUi.TimeOut == 0 ? 500 : connectionUi.TimeOut;
                    bshgTest.Visible = false;
                    khgConnection.HeaderVisibleSecondary = false;
                    break;

                // Three models share these driver-based settings. They also show
                // bshgIsUnloadDriver, which the baseline hides.
                case EModelDevice.ShtrihM:
                case EModelDevice.ShtrihSmartposF:
                case EModelDevice.ShtrihSmartposPro:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.shtrihm_logo;
                        bshgDownloadDriver.Tag = "https://doc.shtrih-m.ru/";
                        bshgDownloadDriver.Text = Lang.СкачатьДрайвера;
                        connectionUi.ConnectType = e_ConnectType.Serial;
                        ConnectionCotrolsChange(IsDriver: true);
                        bshgIsUnloadDriver.Visible = true;
                        bshgConnection.Text = Lang.СвойстваДрайвера;
                        break;
                    }
                case EModelDevice.R2Electro:
                    {
                        // Only this case darkens the logo background. The Transparent reset before
                        // the Linked check restores it for every other model.
                        pbLogoDevice.BackColor = Color.DimGray;
                        pbLogoDevice.BackgroundImage = Properties.Resources.rrElectro_logo;
                        bshgDownloadDriver.Tag = "https://knowledge-base.rr-electro.com/";
                        bshgDownloadDriver.Text = Lang.СкачатьДрайвера;
                        connectionUi.ConnectType = e_ConnectType.Serial;
                        ConnectionCotrolsChange(IsDriver: true);
                        bshgIsUnloadDriver.Visible = true;
                        bshgConnection.Text = Lang.СвойстваДрайвера;
                        break;
                    }
                // No ConnectType is assigned here, so connectionUi keeps the type it already had;
                // only the address gets a default when it is blank.
                case EModelDevice.Port:
                case EModelDevice.PortLight:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.port_logo;
                        bshgDownloadDriver.Tag = "https://kkmport.ru/";
                        bshgDownloadDriver.Text = Lang.Cайт + " kkmport.ru";
                        ConnectionCotrolsChange();
                        bshgIsUnloadDriver.Visible = true;
                        connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort) ? "192.168.0.1:3999" : connectionUi.IPPort;
                        break;
                    }

                // Address, login and password are each defaulted separately, only when blank or
                // whitespace. For example, a saved login with an empty password keeps the login
                // and fills only the password. ConnectType is not assigned.
                case EModelDevice.IncotexMarket:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.incotex_logo;
                        bshgDownloadDriver.Tag = "https://incotexkkm.ru";
                        bshgDownloadDriver.Text = Lang.Cайт + " incotexkkm.ru";
                        connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort) ? "127.0.0.1:49152" : connectionUi.IPPort;
                        connectionUi.Login = string.IsNullOrWhiteSpace(connectionUi.Login) ? "admin" : connectionUi.Login;
                        connectionUi.Password = string.IsNullOrWhiteSpace(connectionUi.Password) ? "22" : connectionUi.Password;
                        ConnectionCotrolsChange();
                        break;
                    }
                case EModelDevice.IncotexFireFox:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.incotex_logo;
                        bshgDownloadDriver.Tag = "https://incotexkkm.ru";
                        bshgDownloadDriver.Text = Lang.Cайт + " incotexkkm.ru";
                        connectionUi.ConnectType = e_ConnectType.Serial;
                        ConnectionCotrolsChange();
                        break;
                    }

                // Printer-driven models: ConnectionCotrolsChange hides lblPrinterName and
                // cbPrinterName, so the call must come before they are shown again below. IPPort
                // holds the printer name for these models; a name not found among the items of
                // cbPrinterName is replaced by Lang.ПринтерНеВыбран.
                case EModelDevice.Astra10:
                case EModelDevice.Alpha:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.NoImage;
                        ConnectionCotrolsChange(IsDriver: true);
                        lblPrinterName.Visible = true;
                        cbPrinterName.Visible = true;
                        connectionUi.IPPort = cbPrinterName.Items.Contains(connectionUi.IPPort)
                            ? connectionUi.IPPort : Lang.ПринтерНеВыбран;
                        // The connection button, the secondary header and the test button are all
                        // hidden for these models.
                        bshgConnection.Visible = false;
                        khgConnection.HeaderVisibleSecondary = false;
                        bshgTest.Visible = false;
                        break;
                    }
                // Re-adds the other print-type item that the baseline removed. The address is
                // defaulted only when blank, and the test controls are hidden.
                case EModelDevice.SpriteServer:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.NoImage;
                        connectionUi.ConnectType = e_ConnectType.Http;
                        ConnectionCotrolsChange();
                        connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort) ? "localhost" : connectionUi.IPPort;
                        cbPrintType.Items.Add(Lang.ФискальнаяСумма);
                        bshgTest.Visible = false;
                        khgConnection.HeaderVisibleSecondary = false;
                        break;
                    }

                // This pair of cases and the next pair differ only in the default address. Both
                // add the print-type item, show the linked device panel and hide the test
                // controls.
                case EModelDevice.IKassa2:
                case EModelDevice.PostIKassaHttpClient:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.ikassa_logo;
                        connectionUi.ConnectType = e_ConnectType.Http;
                        ConnectionCotrolsChange();
                        connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort) ? "localhost:1828" : connectionUi.IPPort;
                        cbPrintType.Items.Add(Lang.БезПередачиИмениТовара);
                        pLinkedDevice.Visible = true;
                        bshgTest.Visible = false;
                        khgConnection.HeaderVisibleSecondary = false;
                        break;
                    }
                case EModelDevice.IKassaOnline2:
                case EModelDevice.PostIKassaOnlineHttpClient:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.ikassa_logo;
                        connectionUi.ConnectType = e_ConnectType.Http;
                        ConnectionCotrolsChange();
                        connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort) ? "192.168.1.2:37015" : connectionUi.IPPort;
                        cbPrintType.Items.Add(Lang.БезПередачиИмениТовара);
                        pLinkedDevice.Visible = true;
                        bshgTest.Visible = false;
                        khgConnection.HeaderVisibleSecondary = false;
                        break;
                    }

                // Serial model with a larger default timeout: 0 becomes 5000. The test button is
                // hidden, but the header stays as in the baseline.
                case EModelDevice.SchetmashSignal:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.schetmash_logo;
                        bshgDownloadDriver.Tag = "https://schetmash.com";
                        bshgDownloadDriver.Text = Lang.Cайт + " schetmash.com";
                        connectionUi.ConnectType = e_ConnectType.Serial;
                        ConnectionCotrolsChange();
                        connectionUi.TimeOut = connectionUi.TimeOut == 0 ? 5000 : connectionUi.TimeOut;
                        bshgTest.Visible = false;
                        break;
                    }

                case EModelDevice.DreamkasF:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.dreamkas_logo;
                        bshgDownloadDriver.Tag = "https://dreamkas.ru";
                        bshgDownloadDriver.Text = Lang.Cайт + " Dreamkas.ru";
                        connectionUi.ConnectType = e_ConnectType.Serial;
                        ConnectionCotrolsChange();
                        break;
                    }
                // The only case that shows the code page controls the baseline hid. ConnectType is
                // not assigned, and the address is defaulted only when blank.
                case EModelDevice.POSNET:
                    {
                        pbLogoDevice.BackgroundImage = null;
                        ConnectionCotrolsChange();
                        bshgIsUnloadDriver.Visible = true;
                        lblCodePage.Visible = true;
                        cbCodePage.Visible = true;
                        connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort) ? "192.168.0.1:9000" : connectionUi.IPPort;
                        khgConnection.HeaderVisibleSecondary = false;
                        bshgTest.Visible = false;
                        break;
                    }
                // Emulator: bshgIsUnloadDriver gets the emulator caption and bshgConnection is
                // hidden. The next case keeps bshgConnection visible, and btnOpenProperty_Click
                // opens Paths.GetPathPrintReceipt for it.
                case EModelDevice.TestEmulator:
                    {
                        pbLogoDevice.BackgroundImage = null;
                        ConnectionCotrolsChange(IsDriver: true);
                        bshgIsUnloadDriver.Visible = true;
                        bshgIsUnloadDriver.Text = Lang.ЭмуляторФР;
                        pLinkedDevice.Visible = true;
                        bshgConnection.Visible = false;
                        bshgTest.Visible = false;
                        break;
                    }
                case EModelDevice.TestEmulatorPlus:
                    {
                        pbLogoDevice.BackgroundImage = null;
                        ConnectionCotrolsChange(IsDriver: true);
                        bshgIsUnloadDriver.Visible = true;
                        bshgIsUnloadDriver.Text = Lang.ЭмуляторФР;
                        pLinkedDevice.Visible = true;
                        bshgConnection.Text = "Папка с чеками";
                        bshgTest.Visible = false;
                        khgConnection.HeaderVisibleSecondary = false;
                        break;
                    }
                case EModelDevice.DreamkasNotF:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.dreamkas_logo;
                        bshgDownloadDriver.Tag = "https://dreamkas.ru/vikidriver-updates/";
                        bshgDownloadDriver.Text = Lang.СкачатьДрайвера;
                        connectionUi.ConnectType = e_ConnectType.Http;
                        connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort) ? "127.0.0.1:8088" : connectionUi.IPPort;
                        ConnectionCotrolsChange();
                        break;
                    }
                // Sets bshgTest visible again, matching the baseline. The default for IPPort is
                // the full literal below, applied only when the field is blank.
                case EModelDevice.IKassaOnline:
                    {
                        pbLogoDevice.BackgroundImage = Properties.Resources.ikassa_logo;
                        connectionUi.ConnectType = e_ConnectType.Http;
                        ConnectionCotrolsChange();
                        connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort)
                            ? "https://accounts.dev.imlab.by" : connectionUi.IPPort;
                        pLinkedDevice.Visible = true;
                        bshgTest.Visible = true;
                        khgConnection.HeaderVisibleSecondary = false;
                        break;
                    }
                // No logo, link or address default; only the serial type is set.
                case EModelDevice.INCOTEXM:
                    {
                        connectionUi.ConnectType = e_ConnectType.Serial;
                        ConnectionCotrolsChange();
                        break;
                    }
                // The address default comes before ConnectionCotrolsChange; that method changes no
                // connectionUi value, so the order does not matter.
                case EModelDevice.EPOS:
                    pbLogoDevice.BackgroundImage = Properties.Resources.epos_logo;
                    bshgDownloadDriver.Tag = "https://epos.uz";
                    bshgDownloadDriver.Text = Lang.Cайт + " epos.uz";
                    pLinkedDevice.Visible = true;
                    connectionUi.ConnectType = e_ConnectType.Http;
                    connectionUi.IPPort = string.IsNullOrWhiteSpace(connectionUi.IPPort) ? "localhost:8347" : connectionUi.IPPort;
                    ConnectionCotrolsChange();
                    break;
            }
        }

        /// <summary>
        /// Изменение вида состояния контролов для вариантов соединения
        /// </summary>
        /// <param name="IsDriver">настройки задаются через свойства драйвера</param>
        private void ConnectionCotrolsChange(bool IsDriver = false)
        {
            // This method can only disable cbPrintType, and only while chbNotFiscalPrint is
            // checked; it never enables it.
            if (chbNotFiscalPrint.Checked) { cbPrintType.Enabled = false; }

            // Hides the printer-name controls for every caller. The printer-driven case shows them
            // again after calling this.
            lblPrinterName.Visible = false;
            cbPrinterName.Visible = false;
        }

        /// <summary>
        /// Opens the settings UI for the printer's driver and stores the returned device id in
        /// deviceId. The model comes from printer.Driver of GetPrinterDevice, not from
        /// kcbTypeDevice. Any exception, including one from GetPrinterDevice, is logged as Critical
        /// instead of propagating.
        /// </summary>
        private void btnOpenProperty_Click(object sender, EventArgs e)
        {
            try
            {
                var printer = GetPrinterDevice();
                var typeDevice = (EModelDevice)printer.Driver;
                switch (typeDevice)
                {
                    case EModelDevice.NEVA:
                        {
                            // Each driver-specific branch assigns its call's return value to
                            // deviceId.
                            deviceId = NEVA.ShowProperties(printer);
                            break;
                        }

                    case EModelDevice.ATOLDTO10:
                        {
                            deviceId = ATOLDTO10.ShowProperties(printer, this);
                            break;
                        }
                    case EModelDevice.ATOLDTO8:
                        {
                            deviceId = ATOLDTO8.ShowProperties();
                            break;
                        }

                    case EModelDevice.ShtrihM:
                    case EModelDevice.ShtrihSmartposF:
                        {
                            // A warning is logged first. The driver object is then built around a
                            // FiscalPrinterContext for this printer and disposed as soon as
                            // ShowProperties returns.
                            AppLogs.MessageLog(Lang.ДляЗаписиНастроекМожетПотребоватьсяЗапускПрограммыИлиДрайвераШтрихаОтИмениАдминистратораДрайверИспользуетЗаписьНастроекЛогическихУстройствВРеестр, BusinesLogic.ELogStatus.Warning, true);
                            using (ShtrihM shtrihM = new ShtrihM(new FiscalPrinterContext(printer: printer)))
                            {
                                deviceId = shtrihM.ShowProperties();
                            }
                            break;
                        }
                    // Same pattern as the branch above, with a different driver class for this
                    // model.
                    case EModelDevice.ShtrihSmartposPro:
                        {
                            AppLogs.MessageLog(Lang.ДляЗаписиНастроекМожетПотребоватьсяЗапускПрограммыИлиДрайвераШтрихаОтИмениАдминистратораДрайверИспользуетЗаписьНастроекЛогическихУстройствВРеестр, BusinesLogic.ELogStatus.Warning, true);
                            using (ShtrihSmartpos shtrihSmartpos = new ShtrihSmartpos(new FiscalPrinterContext(printer: printer)))
                            {
                                deviceId = shtrihSmartpos.ShowProperties();
                            }
                            break;
                        }
                    // Same warning-then-dialog pattern, disposing the driver object after its
                    // dialog.
                    case EModelDevice.R2Electro:
                        {
                            AppLogs.MessageLog(Lang.ДляЗаписиНастроекМожетПотребоватьсяЗапускПрограммыИлиДрайвераШтрихаОтИмениАдминистратораДрайверИспользуетЗаписьНастроекЛогическихУстройствВРеестр, BusinesLogic.ELogStatus.Warning, true);
                            using (R2Electro rrElectro = new R2Electro(new FiscalPrinterContext(printer: printer)))
                            {
                                deviceId = rrElectro.ShowProperties();
                            }
                            break;
                        }
                    case EModelDevice.TestEmulatorPlus:
                        {
                            // Starts the path from Paths.GetPathPrintReceipt through the shell;
                            // deviceId is not changed.
                            System.Diagnostics.Process.Start(Paths.GetPathPrintReceipt);
                            break;
                        }
                    default:
                        {
                            // The generic dialog edits connectionUi in place. Its second argument
                            // is true only for the model that gets the 1000 timeout default in
                            // LoadDeviceOptions_v2.
                            using (var form = new FConnectionDevice(connectionUi, printer.Driver == (int)EModelDevice.ATOLClientDrv))
                            {
                                // Cancel returns without changing deviceId. On OK the id is read
                                // back from connectionUi, the object the dialog was given.
                                if (form.ShowDialog(this) != DialogResult.OK) { return; }
                                else { deviceId = connectionUi.DeviceID; }
                            }
                            break;
                        }
                }
            }
            catch (Exception exc)
            {
                // Logged as Critical; an assignment to deviceId that had not yet run does not
                // happen.
                BusinesLogic.AppLogs.MessageLog(exc, "Не удаётся открыть свойства драйвера", BusinesLogic.ELogStatus.Critical, true);
            }
        }

        #endregion

        /// <summary>
        /// Prints an X report using the name and code from the form. A box that is blank or
        /// whitespace falls back to the active user's value; for example, a tbUserName of two
        /// spaces prints CurrentSettings_v2.ActiveUser.PrintName. ReportCashSum starts at 0.
        /// </summary>
        private void btnXReport_Click(object sender, EventArgs e)
        {
            DataTemplate data = new DataTemplate()
            {
                opData = new OperationData(),
                User = string.IsNullOrWhiteSpace(tbUserName.Text) ? BusinesLogic.CurrentSettings_v2.ActiveUser.PrintName : tbUserName.Text,
                UserUCode = string.IsNullOrWhiteSpace(tbUniqueCode.Text) ? BusinesLogic.CurrentSettings_v2.ActiveUser.UniqueCode : tbUniqueCode.Text,
                ReportCashSum = 0
            };
            // The report gets empty Object_v3 and Organization_v3 instances rather than any object
            // or organization from the form.
            data.opData.Object = new Object_v3();
            data.opData.Organization = new Organization_v3();

            var printerDevice = GetPrinterDevice();

            // If PrintReport returns false, nothing is recorded. On success, a Receipt is created
            // from ReportCashSum and ReceiptNumber as they stand in data after the print call.
            if (!PrinterService.PrintReport(printerDevice, data, BusinesLogic.EReceiptType.ReportX)) return;

            new Receipt(data.ReportCashSum, printerDevice.Name).ReportX(data.ReceiptNumber);
        }

        /// <summary>
        /// Same flow as btnXReport_Click for the Z report, except that ReportCashSum is not set in
        /// the initializer.
        /// </summary>
        private void btnReportZ_Click(object sender, EventArgs e)
        {
            DataTemplate data = new DataTemplate()
            {
                opData = new OperationData(),
                User = string.IsNullOrWhiteSpace(tbUserName.Text) ? BusinesLogic.CurrentSettings_v2.ActiveUser.PrintName : tbUserName.Text,
                UserUCode = string.IsNullOrWhiteSpace(tbUniqueCode.Text) ? BusinesLogic.CurrentSettings_v2.ActiveUser.UniqueCode : tbUniqueCode.Text,
            };
            data.opData.Object = new Object_v3();
            data.opData.Organization = new Organization_v3();

            var printerDevice = GetPrinterDevice();

            // A failed print stops here, so ReportZ is called only after a successful print.
            if (!PrinterService.PrintReport(printerDevice, data, BusinesLogic.EReceiptType.ReportZ)) return;

            new Receipt(data.ReportCashSum, printerDevice.Name).ReportZ(data.ReceiptNumber);

        }
    }
}
