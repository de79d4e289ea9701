/*
 * Edits a printer or fiscal device and the receipt templates assigned to it. Form controls are
 * read in two ways: GetPrinterDevice builds a separate PrinterDevice snapshot for test queries and
 * test prints, while ApplyUiToDevice writes the same values into the shared device field before
 * the template editor opens. Both use TryChosenTaxSystem to decide the tax system. Template
 * actions add, replace or remove entries in assignedTemplates by type and then call
 * PreparingTemplates. Partner, object and organization dictionaries are loaded at most once per
 * form, guarded by the shared isLoadData flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.Resources;
using LormeVan.UI.Dictionaries.DevicesEdit;
using Krypton.Toolkit;
using Newtonsoft.Json;

namespace LormeVan.UI
{
    public partial class FDevicesEdit_v3 : Components.ThemeForm
    {
        #region Private

        /// <summary>
        /// Builds a new PrinterDevice from the current form values without touching the device
        /// field, so a test can use unsaved settings. Fields with no control (GroupID) and a tax
        /// system left unchosen fall back to the stored device values.
        /// </summary>
        private PrinterDevice GetPrinterDevice()
        {
            // An empty display name falls back to the driver combo's text. A null code page or pay
            // type selection becomes DeviceUiCatalog.DefaultCodePage or 0. AskPrint and Driver are
            // cast directly, so those combos must have a selected value.
            var current = new PrinterDevice
            {
                GroupID = device.GroupID,
                Name = string.IsNullOrWhiteSpace(ktbDisplayName.Text) ? kcbTypeDevice.Text : ktbDisplayName.Text,
                PrintType = cbPrintType.SelectedIndex,
                IsUnloadDriver = bshgIsUnloadDriver.Checked == ButtonCheckState.Checked,
                Driver = (int)kcbTypeDevice.SelectedValue,
                SerialNumber = ktbSerialNumber.Text,
                IsNotFiscalPrint = chbNotFiscalPrint.Checked,
                TaxSystem = TryChosenTaxSystem(out var result) ? result : device.TaxSystem,
                Priority = Convert.ToInt32(knudPriority.Value),
                DepartmentPOS = Convert.ToInt32(nudDepartmentPOS.Value),
                CashierName = tbUserName.Text,
                CashierInn = tbUniqueCode.Text,
                IsElectronicReceipt = chbElectronicReceipt.Checked,
                AskPrint = (int)cbAskPrint.SelectedValue,
                PosTerminalID = tbPosTerminalID.Text,
                VersionFFD = cbVersionFFD.Text,
                WidthPaper = ConvertString.ToInt(cbWidthPaper.Text),
                LeftMargin = ConvertString.ToInt(nudLeftMargin.Value),
                RightMargin = ConvertString.ToInt(nudRightMargin.Value),
                LinkedGUID = (string)cbLinkedDevice.SelectedValue,
                CodePage = cbCodePage.SelectedValue == null
                    ? DeviceUiCatalog.DefaultCodePage
                    : (int)cbCodePage.SelectedValue,
                PayType = cbPayType.SelectedValue == null ? 0 : (int)cbPayType.SelectedValue,
                IsPrintReport = chbIsPrintReports.Checked,
                IsCut = chbIsCut.Checked,
                OrganizationID = ConvertString.ToInt(ktbOrganization.Tag)
            };
            // ParseIpPort turns the connection panel's IPPort text into ip and port. A blank ip is
            // stored as null, as is a blank COM name.
            DeviceMapper_v3.ParseIpPort(connectionUi.IPPort, out var ip, out var port);
            // Creates connection settings when the new device has none, so the assignments below
            // have an object to write into.
            if (current.Connection == null)
            {
                current.Connection = new ConnectionSettings();
            }
            current.Connection.ConnectType = connectionUi.ConnectType;
            current.Connection.COM = string.IsNullOrWhiteSpace(connectionUi.COM) ? null : connectionUi.COM;
            current.Connection.BaudRate = connectionUi.BaudRate;
            current.Connection.IP = string.IsNullOrWhiteSpace(ip) ? null : ip;
            current.Connection.Port = port;
            current.Connection.Login = connectionUi.Login;
            current.Connection.Password = connectionUi.Password;
            current.Connection.TimeOut = connectionUi.TimeOut;
            // When the form was opened without a deviceId, the ID comes from the connection
            // panel's DeviceID. Otherwise the form's deviceId wins.
            current.ID = string.IsNullOrWhiteSpace(deviceId) ? connectionUi.DeviceID : deviceId;
            current.ID = string.IsNullOrWhiteSpace(deviceId) ? current.ID : deviceId;
            return current;
        }

        /// <summary>
        /// Returns true with a usable tax system, or false when the caller should keep its existing
        /// value. If the combo is hidden, the stored device.TaxSystem is returned as a valid
        /// choice. For example, a stored value of 2 yields 2 and true. A null or 0 selection yields
        /// 0 and false.
        /// </summary>
        private bool TryChosenTaxSystem(out int taxSystem)
        {
            if (!cbTaxSystem.Visible)
            {
                taxSystem = device.TaxSystem;
                return true;
            }
            if (cbTaxSystem.SelectedValue == null || (int)cbTaxSystem.SelectedValue == 0)
            {
                taxSystem = 0;
                return false;
            }

            taxSystem = (int)cbTaxSystem.SelectedValue;
            return true;
        }

        /// <summary>
        /// Copies the form into the shared device field, mirroring GetPrinterDevice field by field.
        /// Any change to one should be made to the other.
        /// </summary>
        private void ApplyUiToDevice()
        {
            device.Name = string.IsNullOrWhiteSpace(ktbDisplayName.Text) ? kcbTypeDevice.Text : ktbDisplayName.Text;
            device.PrintType = cbPrintType.SelectedIndex;
            device.IsUnloadDriver = bshgIsUnloadDriver.Checked == ButtonCheckState.Checked;
            device.Driver = (int)kcbTypeDevice.SelectedValue;
            device.SerialNumber = ktbSerialNumber.Text;
            device.IsNotFiscalPrint = chbNotFiscalPrint.Checked;
            // The tax system is only overwritten on a real choice, so an empty combo keeps the
            // device's current value.
            if (TryChosenTaxSystem(out var taxSystem))
                device.TaxSystem = taxSystem;
            device.Priority = Convert.ToInt32(knudPriority.Value);
            device.DepartmentPOS = Convert.ToInt32(nudDepartmentPOS.Value);
            device.CashierName = tbUserName.Text;
            device.CashierInn = tbUniqueCode.Text;
            device.IsElectronicReceipt = chbElectronicReceipt.Checked;
            device.AskPrint = (int)cbAskPrint.SelectedValue;
            device.PosTerminalID = tbPosTerminalID.Text;
            device.VersionFFD = cbVersionFFD.Text;
            device.WidthPaper = ConvertString.ToInt(cbWidthPaper.Text);
            device.LeftMargin = ConvertString.ToInt(nudLeftMargin.Value);
            device.RightMargin = ConvertString.ToInt(nudRightMargin.Value);
            device.LinkedGUID = (string)cbLinkedDevice.SelectedValue;
            device.CodePage = cbCodePage.SelectedValue == null
                ? DeviceUiCatalog.DefaultCodePage
                : (int)cbCodePage.SelectedValue;
            device.PayType = cbPayType.SelectedValue == null ? 0 : (int)cbPayType.SelectedValue;
            device.IsPrintReport = chbIsPrintReports.Checked;
            device.IsCut = chbIsCut.Checked;
            device.OrganizationID = ConvertString.ToInt(ktbOrganization.Tag);
            // Connection values are applied after the plain fields. The ID override follows so
            // that a known deviceId is kept.
            ApplyConnectionUiToDevice();
            // A blank deviceId leaves the device's own ID as it is.
            device.ID = string.IsNullOrWhiteSpace(deviceId) ? device.ID : deviceId;
        }

        /// <summary>
        /// Queries the device built from the unsaved form, using an empty DataTemplate, and reports
        /// what it returns.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            DataTemplate template = new DataTemplate();
            var selectedDevice = GetPrinterDevice();
            var fiscalInfo = PrinterService.GetInfo(selectedDevice, template);
            // A null result is treated as no connection. A result marked unsupported shows its own
            // message, titled with the device name.
            if (fiscalInfo == null)
            {
                AppLogs.ShowWarning(Lang.НетСвязиСУстройством);
                return;
            }

            if (fiscalInfo.IsSupported == false)
            {
                AppLogs.ShowWarning(fiscalInfo.Message, selectedDevice.Name);
                return;
            }

            // The serial number box is filled from the device only when the user left it empty, so
            // typed values are never replaced.
            ktbSerialNumber.Text = string.IsNullOrWhiteSpace(ktbSerialNumber.Text) ? fiscalInfo?.SerialNumber : ktbSerialNumber.Text;

            var fiscalInfoText = string.Format(Lang.МодельПрошивкаФФДККТ, fiscalInfo?.ModelName, fiscalInfo?.VersionFirmware, fiscalInfo?.VersionFfd);
            // Extra fiscal storage details are appended only for the country value checked here.
            if (CurrentSettings_v2.Country == (int)COUNTRY.Россия)
            {
                fiscalInfoText += fiscalInfo.IsInfoValidityFn
                    ? $"Срок действия ФН: {fiscalInfo.ValidityDaysFn}"
                    : "Срок действия ФН: Нет данных";
                fiscalInfoText += $"\nНе отправленных документов в ОФД: {fiscalInfo.NotSentDocsCount}";
                // A date with a year of 2000 or earlier counts as no pending document. For
                // example, a default DateTime (year 1) prints the "all sent" text instead of a
                // date.
                fiscalInfoText += fiscalInfo.FirstNotSentDoc.Year > 2000
                    ? $"\nПервый не отправленный документ в ОФД: {fiscalInfo.FirstNotSentDoc}"
                    : "\nПервый не отправленный документ в ОФД: Все отправлены";
            }
            AppLogs.ShowInfo(fiscalInfoText);
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            // Opens the receipt template folder with the shell's default handler.
            Process.Start(Paths.GetPathTemplateReceipt);
        }

        /// <summary>
        /// Prints the selected template on the device built from the form, using fixed sample data.
        /// Being async void, it catches and logs every exception itself.
        /// </summary>
        private async void bshgTestTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                var template = (TemplateReceipt)bsTemplates.Current;
                if (template == null)
                    return;

                // The dictionaries are fetched only on the first test or edit. The isLoadData flag
                // is shared with the template edit column handler.
                if (!isLoadData)
                {
                    Partner_v3.GetAll();
                    Object_v3.GetObjects();
                    Organization_v3.GetOrganizations();
                    isLoadData = true;
                }

                var selectedDevice = GetPrinterDevice();
                // Uses the first visible client partner, the first available organization and the
                // first available object. Each falls back to an inline placeholder, so printing
                // works with empty dictionaries.
                var partner =
                    TeltaRexData.Partners.FirstOrDefault(p => p.Status != (int)EDictionaryStatus.Hidden && p.TypeID == (int)EPartnerType.Client) ??
                    new Partner_v3 { Code = "111", DisplayName = "Покупатель", PrintName = "Покупатель" };
                var organization =
                    TeltaRexData.Organizations.FirstOrDefault(o => o.Status == (int)EDictionaryStatus.Available) ??
                    new Organization_v3 { Code = "222", DisplayName = "TeltaRex", PrintName = "TeltaRex" };
                var obj = TeltaRexData.Objects.FirstOrDefault(o => o.Status == (int)EDictionaryStatus.Available) ??
                          new Object_v3 { Code = "333", DisplayName = "Магазин", PrintName = "Магазин" };

                DataTemplate templateData = new DataTemplate
                {
                    opData = new OperationData
                    {
                        Object = obj,
                        Partner = partner,
                        Organization = organization
                    }
                };

                // Two sample goods: one with a fractional quantity (1.235 at 299) and one whole
                // unit at 20. The fractional quantity exercises quantity formatting.
                var good1 = new Good_v3 { Code = "1", DisplayName = "Миелофон", PrintName = "Миелофон" };
                var good2 = new Good_v3 { Code = "2", DisplayName = "Пакет с пакетами", PrintName = "Пакет с пакетами" };
                var oper1 = new Operation
                {
                    Good = good1,
                    Quantity = 1.235m,
                    PriceOut = 299,
                    PriceOutNotEdit = 299
                };
                var oper2 = new Operation
                {
                    Good = good2,
                    Quantity = 1,
                    PriceOut = 20,
                    PriceOutNotEdit = 20
                };
                var item1 = new ReceiptPrintItem(oper1)
                {
                    PrintName = oper1.Good.PrintName,
                    PriceOut = oper1.PriceOut,
                    Quantity = oper1.Quantity
                };
                var item2 = new ReceiptPrintItem(oper2)
                {
                    PrintName = oper2.Good.PrintName,
                    PriceOut = oper2.PriceOut,
                    Quantity = oper2.Quantity
                };

                // PrintItems is cleared before the two sample lines are added, so only these two
                // lines are printed.
                templateData.opData.PrintItems.Clear();

                templateData.opData.PrintItems.Add(item1);
                templateData.opData.PrintItems.Add(item2);

                // Two payments are added, 5 by card and 10 in cash, so the print shows more than
                // one payment type.
                templateData.opData.Payments = new List<Payment_v2>();
                templateData.opData.Payments.Add(new Payment_v2((int)ECodeTypePay.CreditCard) { PaySum = 5, SumDefault = 5 });
                templateData.opData.Payments.Add(new Payment_v2((int)ECodeTypePay.Cash) { PaySum = 10, SumDefault = 10 });
                // This sets the type on the selected bound template object itself, not on a copy,
                // before it is passed to the print service.
                template.Type = EReceiptTemplateType.GoodReceipt;

                await PrinterService.PrintServiceDocAsync(selectedDevice, templateData, template);
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [FDevicesEdit_v3.bshgTestTemplate_Click]");
            }
        }

        private void bshgDownloadDriver_Click(object sender, EventArgs e)
        {
            // Opens whatever the clicked button's Tag holds. Each download button's Tag must be
            // set to a non-null value.
            Process.Start(((ButtonSpecHeaderGroup)sender).Tag.ToString());
        }

        private void bsaHelpSerialNumberPos_Click(object sender, EventArgs e)
        {
            // Explains the POS terminal serial number field in a modal message box.
            MessageBox.Show
            (
                Lang.ПозволяетСопоставитьФРСБанковскимТерминаломУкажитеСерийныйНомерНастроенногоТерминалаДляСвязи,
                "Для чего?",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk
            );
        }

        private void cbPrinterName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Copies the chosen printer name into the connection panel's IPPort. GetPrinterDevice
            // later passes that value to ParseIpPort.
            connectionUi.IPPort = cbPrinterName.Text;
        }

        #endregion

        #region Events

        /// <summary>
        /// Shows a help text describing each receipt template type in an FAssistent dialog owned by
        /// this form.
        /// </summary>
        private void bshgHelp_Click(object sender, EventArgs e)
        {
            var message = "Есть возможность указывать различные типы шаблона чека для устройств.\r\r\n" +
                "\t• Общий\r\n" +
                "\tЭтот шаблон используется для аппаратов в группе \"фискальные регистраторы\" или \"принтеры\" для печати обычных чеков продажи или возврата\r\n" +
                "\t• Нефискальный\r\n" +
                "\tЭтот шаблон используется для печати нефискальных чеков, для аппаратов в группе \"фискальные регистраторы\" с типом \"Служебный только для нефискальной печати\".\r\n" +
                "\t• Служебный\r\n" +
                "\tЭтот шаблон используется для печати служебных чеков  на аппаратах в группе \"принтеры\" (кнопка \"служебный чек\" в интерфейсе \"ресторан\" или \"доставка\")\r\n" +
                "\t• Фиксация (кухня)\r\n" +
                "\tЭтот шаблон используется для печати чеков фиксации на аппаратах в группе \"принтеры\" (кнопка \"фиксация\" в интерфейсе \"ресторан\" или \"доставка\" или при автоматической фиксации, в зависимости от выбранных настроек)\r\n" +
                "\t• Товарный чек\r\n" +
                "\tЭтот шаблон используется для товарных чеков  на аппаратах в группе \"фискальные регистраторы\". \r\n" +
                "\t\r\n" +
                "\tОбратите внимание одному аппарату можно указать 2 и более шаблонов.\r\n" +
                "Например, на одном и том же аппарате можно печатать служебный чек и чек фиксации с разными шаблонами.\n\n";

            var dialog = new FAssistent(message, Name, true);
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// Lets the user pick organizations from the dictionary dialog. Even in multiple-selection
        /// mode, only the first selected item is used.
        /// </summary>
        private void bsaSelectOrganization_Click(object sender, EventArgs e)
        {
            var dialogOrganizations = new FDictionary(string.Empty, string.Empty, false)
            {
                TypeData = (int)ECodeDataType.Organizations,
                TypeChange = (int)TypesChanges.multiply
            };
            if (dialogOrganizations.ShowDialog(this) != DialogResult.OK)
                return;

            if (dialogOrganizations.selectedItems == null || dialogOrganizations.selectedItems.Count == 0)
                return;

            // The display name is shown, and the ID is kept in Tag. Both device builders convert
            // that Tag into OrganizationID.
            ktbOrganization.Text = dialogOrganizations.selectedItems[0].DisplayName;
            ktbOrganization.Tag = dialogOrganizations.selectedItems[0].ID;
        }

        /// <summary>
        /// Handles the template grid's button columns. Apply assigns the current template to the
        /// type selected in bsTemplateStatus. Edit opens the template editor and saves the result
        /// to disk.
        /// </summary>
        private void dgvTemplates_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var template = (TemplateReceipt)bsTemplates.Current;
                if (template == null)
                    return;

                if (e.ColumnIndex == colApply.Index)
                {
                    var selectedType = (TemplateReceipt)bsTemplateStatus.Current;
                    if (selectedType == null)
                        return;

                    // The assignment is a new TemplateReceipt holding the chosen template's Guid
                    // and name under the selected type, not the grid's own object.
                    var newTemplate = new TemplateReceipt(template.Guid, selectedType.Type)
                    {
                        Name = template.Name
                    };

                    // Each type can hold only one assigned template, so an existing entry of the
                    // same type is removed before the new one is added.
                    var oldTemplate = assignedTemplates.FirstOrDefault(t => t.Type == selectedType.Type);
                    if (oldTemplate != null)
                    {
                        assignedTemplates.Remove(oldTemplate);
                    }

                    assignedTemplates.Add(newTemplate);
                }

                else if (e.ColumnIndex == colEdit.Index)
                {
                    if (!isLoadData)
                    {
                        Partner_v3.GetAll();
                        Object_v3.GetObjects();
                        Organization_v3.GetOrganizations();
                        isLoadData = true;
                    }
                    // The form is applied to the device first, so the editor sees the current,
                    // unsaved settings.
                    ApplyUiToDevice();
                    using (FReceiptTemplateEdit dialog = new FReceiptTemplateEdit(device, template))
                    {
                        if (dialog.ShowDialog(this) != DialogResult.OK)
                            return;
                        // Saves only after the dialog returns OK. The file name is the template
                        // name followed by .json, appended directly to the template folder path,
                        // so renaming a template writes a new file.
                        string templateData = JsonConvert.SerializeObject(template, Formatting.Indented);
                        File.WriteAllText(Paths.GetPathTemplateReceipt + template.Name + ".json", templateData);
                        AppLogs.Info("Шаблон {0} изменён", template.Name);
                    }
                }

                // Runs after either column action, and for clicks in any other column that reach
                // this point.
                PreparingTemplates();
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [FDevicesEdit_v3.dgvTemplates_CellContentClick]");
            }
        }

        private void bsaClearOrganization_Click(object sender, EventArgs e)
        {
            // Clearing resets the Tag to 0 along with the text. The device builders read the Tag
            // as the OrganizationID.
            ktbOrganization.Tag = 0;
            ktbOrganization.Text = string.Empty;
        }

        /// <summary>
        /// Removes the template assigned to the type selected in bsTemplateStatus, if there is one,
        /// then refreshes.
        /// </summary>
        private void tsmiRemove_Click(object sender, EventArgs e)
        {
            var selectedType = (TemplateReceipt)bsTemplateStatus.Current;
            if (selectedType == null)
                return;

            var template = assignedTemplates.FirstOrDefault(t => t.Type == selectedType.Type);
            if (template == null)
                return;

            assignedTemplates.Remove(template);
            PreparingTemplates();
        }

        /// <summary>
        /// Release all resources used by the application.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
