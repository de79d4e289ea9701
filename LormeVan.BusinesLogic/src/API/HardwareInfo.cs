/*
 * Builds a hardware fingerprint for this machine from WMI data on the CPU, BIOS, motherboard and
 * fixed non-USB disks. GetDeviceId gathers the four identifier strings and stores their combined
 * text in CurrentSettings_v2.DeviceInfo. It then keeps the uppercase hex MD5 of that text in the
 * static deviceId. The result is cached for the process; a failure stores ERROR_LICENSE_CODE
 * instead and is retried on the next call.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace LormeVan.BusinesLogic.API
{
    /// <summary>
    /// Методы для получения уникального кода устройства MD5
    /// </summary>
    public class HardwareInfo
    {
        /// <summary>
        /// Sentinel stored in deviceId when fingerprinting throws; the cache check treats it as
        /// "not yet computed".
        /// </summary>
        public const string ERROR_LICENSE_CODE = "0000000000000000000000000000000000000000";

        /// <summary>
        /// Shared process-wide cache of the fingerprint, public and writable, filled by
        /// GetDeviceId.
        /// </summary>
        public static string deviceId = string.Empty;
        public static bool GetDeviceId()
        {
            try
            {
                // Returns at once when a real id is cached, so WMI is queried only until one call
                // succeeds.
                if (!string.IsNullOrWhiteSpace(deviceId) && !deviceId.Equals(ERROR_LICENSE_CODE))
                    return true;

                // The order and labels of these four parts feed the hash. Reordering them, or
                // changing any property list below, changes the device id on every machine.
                GetIdentifierCPU("Win32_Processor", out var cpuId);
                GetIdentifierBIOS("Win32_BIOS", out var biosId);
                GetIdentifierMainBoard("Win32_BaseBoard", out var baseId);
                GetIdentifierHDD("Win32_DiskDrive", out var diskId);

                if (CurrentSettings_v2.IsDeviceInfo)
                {
                    AppLogs.MessageLog("Получение информации о CPU", ELogStatus.Information);
                    AppLogs.MessageLog(cpuId, ELogStatus.Information);

                    AppLogs.MessageLog("Получение информации о BIOS", ELogStatus.Information);
                    AppLogs.MessageLog(biosId, ELogStatus.Information);

                    AppLogs.MessageLog("Получение информации о системной плате", ELogStatus.Information);
                    AppLogs.MessageLog(baseId, ELogStatus.Information);

                    AppLogs.MessageLog("Получение информации о жёстком диске", ELogStatus.Information);
                    AppLogs.MessageLog(diskId, ELogStatus.Information);
                }

                // The newline-separated text is what gets hashed. Settings keep it readable for
                // diagnostics, while deviceId only holds the hash.
                CurrentSettings_v2.DeviceInfo = $"CPU [{cpuId}]\nBIOS [{biosId}]\nBASE [{baseId}]\nDISK [{diskId}]";
                deviceId = GetHash(CurrentSettings_v2.DeviceInfo);
                return true;
            }
            catch (Exception ex) 
            { 
                // Any exception here, including from WMI enumeration outside the per-object try
                // blocks, ends with the sentinel id and false.
                AppLogs.MessageLog("Не удалось получить идентификатор оборудования", ELogStatus.Critical); 
                deviceId = ERROR_LICENSE_CODE;
                AppLogs.MessageLog(ex);
                return false;
            }
        }
        /// <summary>
        /// MD5
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static string GetHash(string s)
        {
            // Text is encoded as ASCII, so any non-ASCII character in a WMI value (for example
            // Cyrillic) becomes '?' before hashing. Different values can therefore hash alike.
            MD5 sec = new MD5CryptoServiceProvider();
            ASCIIEncoding enc = new ASCIIEncoding();
            byte[] bt = enc.GetBytes(s);
            return GetHexString(sec.ComputeHash(bt));
        }
        /// <summary>
        /// Turns bytes into uppercase hex, high nibble first. For example 0xAF is 175: the high
        /// nibble 10 becomes 'A' and the low nibble 15 becomes 'F', giving "AF". A 16-byte MD5
        /// gives 32 characters.
        /// </summary>
        private static string GetHexString(byte[] bt)
        {
            string s = string.Empty;
            for (int i = 0; i < bt.Length; i++)
            {
                byte b = bt[i];
                int n, n1, n2;
                n = (int)b;
                n1 = n & 0x0F;
                n2 = (n >> 4) & 0x0F;
                if (n2 > 9)
                    s += ((char)(n2 - 10 + (int)'A')).ToString();
                else
                    s += n2.ToString();
                if (n1 > 9)
                    s += ((char)(n1 - 10 + (int)'A')).ToString();
                else
                    s += n1.ToString();
            }
            return s;
        }

        /// <summary>
        /// Concatenates Model, SerialNumber and FirmwareRevision for every disk. USB-attached or
        /// non-fixed media are skipped.
        /// </summary>
        private static void GetIdentifierHDD(String wmiClass, out String diskInfo)
        {
            diskInfo = string.Empty;
            // A null collection is logged and leaves the output empty, which still hashes, so the
            // id then simply lacks this part.
            ManagementObjectCollection moc = new ManagementClass(wmiClass).GetInstances();
            if (moc == null)
            {
                AppLogs.MessageLog("Не удалось получить значение для [" + wmiClass + "]", ELogStatus.Warning);
                return;
            }
            foreach (ManagementObject mo in moc)
            {
                // Each object has its own try, so one failing disk is logged and the loop goes on.
                // Whatever that disk had already added to retValue is lost, not written.
                try
                {
                    string retValue = string.Empty;

                    foreach (PropertyData property in mo.Properties)
                    {
                        // Null WMI values become the text "None", so a missing serial still adds a
                        // stable entry to the fingerprint.
                        var value = property.Value == null ? "None" : property.Value.ToString().Trim();

                        // On a USB interface or non-fixed media the disk is rejected: its
                        // collected text is cleared and no further properties are read.
                        if (property.Name == "InterfaceType" && value == "USB")
                        {
                            retValue = String.Empty;
                            break;
                        }
                        if (property.Name == "MediaType" && value != "Fixed hard disk media")
                        {
                            retValue = String.Empty;
                            break;
                        }

                        switch (property.Name)
                        {
                            case "Model":
                            case "SerialNumber":
                            case "FirmwareRevision":
                                retValue += property.Name + ": " + value + ";";
                                break;
                        }
                    }
                    // Accepted disks are appended one after another, so adding or removing a fixed
                    // drive changes the fingerprint.
                    diskInfo += retValue;
                }
                catch (Exception ex)
                {
                    AppLogs.MessageLog(ex, "Метод [GetIdentifierHDD]", ELogStatus.Critical, false, false);
                }
            }
        }
        /// <summary>
        /// Collects manufacturer, model, product, serial and version of each motherboard entry as
        /// "Name: value;" pairs.
        /// </summary>
        private static void GetIdentifierMainBoard(String wmiClass, out String identifier)
        {
            identifier = string.Empty;
            ManagementObjectCollection moc = new ManagementClass(wmiClass).GetInstances();
            if (moc == null)
            {
                AppLogs.MessageLog("Не удалось получить значение для [" + wmiClass + "]", ELogStatus.Warning);
                return;
            }
            foreach (ManagementObject mo in moc)
            {
                try
                {
                    foreach (PropertyData property in mo.Properties)
                    {
                        var value = property.Value == null ? "None" : property.Value.ToString().Trim();
                        switch (property.Name)
                        {
                            case "Manufacturer":
                            case "Model":
                            case "Product":
                            case "SerialNumber":
                            case "Version":
                                identifier += property.Name + ": " + value + ";";
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLogs.MessageLog(ex, "Метод [GetIdentifierMainBoard]", ELogStatus.Critical, false, false);
                }
            }
        }
        /// <summary>
        /// Same "Name: value;" scheme for BIOS entries. ReleaseDate and Version are included, so a
        /// BIOS update changes the device id.
        /// </summary>
        private static void GetIdentifierBIOS(String wmiClass, out String identifier)
        {
            identifier = string.Empty;
            ManagementObjectCollection moc = new ManagementClass(wmiClass).GetInstances();
            if (moc == null)
            {
                AppLogs.MessageLog("Не удалось получить значение для [" + wmiClass + "]", ELogStatus.Warning);
                return;
            }
            foreach (ManagementObject mo in moc)
            {
                try
                {
                    foreach (PropertyData property in mo.Properties)
                    {
                        var value = property.Value == null ? "None" : property.Value.ToString().Trim();
                        switch (property.Name)
                        {
                            case "Manufacturer":
                            case "SMBIOSBIOSVersion":
                            case "IdentificationCode":
                            case "SerialNumber":
                            case "ReleaseDate":
                            case "Version":
                                identifier += property.Name + ": " + value + ";";
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLogs.MessageLog(ex, "Метод [GetIdentifierBIOS]", ELogStatus.Critical, false, false);
                }
            }
        }
        private static void GetIdentifierCPU(String wmiClass, out String identifier)
        {
            identifier = string.Empty;
            ManagementObjectCollection moc = new ManagementClass(wmiClass).GetInstances();
            if (moc == null)
            {
                AppLogs.MessageLog("Не удалось получить значение для [" + wmiClass + "]", ELogStatus.Warning);
                return;
            }
            foreach (ManagementObject mo in moc)
            {
                try
                {
                    foreach (PropertyData property in mo.Properties)
                    {
                        // Unlike the other collectors, CPU values are not trimmed, so trailing
                        // spaces in the processor name stay in the fingerprint.
                        var value = property.Value == null ? "None" : property.Value.ToString();
                        switch (property.Name)
                        {
                            case "UniqueId":
                            case "ProcessorId":
                            case "Name":
                            case "Manufacturer":
                                identifier += property.Name + ": " + value + ";";
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLogs.MessageLog(ex, "Метод [GetIdentifierCPU]", ELogStatus.Critical, false, false);
                }
            }
        }
    }
}
