/*
 * Edits one DmdkDevice's display name and its single IP:Port address in a modal dialog. Load fills
 * the boxes from the device. Save checks the address, warns without blocking, and writes the name,
 * IP and port back into the same instance given to the constructor. The status button builds a
 * separate copy from the current boxes and queries it, so the original changes only on Save.
 */
using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.API.DmDk;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI.Components;
namespace LormeVan.UI
{
    public partial class FDMDKEdit : ThemeForm
    {
        /// <summary>
        /// Mutated in place by btnSave_Click, so the caller sees the edits through its own
        /// reference.
        /// </summary>
        private readonly DmdkDevice device;

        public FDMDKEdit(DmdkDevice device)
        {
            // Load dereferences device without a check, so a null must be rejected here.
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private bool CheckAddress()
        {
            // A disabled address box skips validation.
            if (!tbIPPort.Enabled)
            {
                return true;
            }

            if (string.IsNullOrWhiteSpace(tbIPPort.Text))
            {
                return false;
            }

            if (Uri.TryCreate(ConvertString.ToWithHttp(tbIPPort.Text, false), UriKind.Absolute, out Uri result) &&
                System.Net.IPAddress.TryParse(result.Host, out System.Net.IPAddress _))
            {
                tbIPPort.Text = result.Host + ":" + result.Port;
                return true;
            }

            // A null result means Uri.TryCreate failed.
            if (result == null)
            {
                return false;
            }

            // Host names are still normalised to Host:Port, but only "localhost" counts as valid.
            tbIPPort.Text = result.Host + ":" + result.Port;
            if (result.Host.Equals("localhost"))
            {
                return true;
            }

            return false;
        }

        private DmdkDevice BuildDeviceFromUi()
        {
            DeviceMapper_v3.ParseIpPort(tbIPPort.Text, out string ipOnly, out int portOnly);

            // Identity fields are copied from the original, but the address and name come from the
            // boxes, so the status check tests unsaved input without touching device.
            return new DmdkDevice
            {
                GUID = device.GUID,
                Status = device.Status,
                Priority = device.Priority,
                Driver = device.Driver,
                Name = string.IsNullOrWhiteSpace(tbDisplayName.Text) ? "ТМ ДМДК" : tbDisplayName.Text,
                Connection = new ConnectionSettings
                {
                    IP = string.IsNullOrWhiteSpace(ipOnly) ? null : ipOnly,
                    Port = portOnly
                }
            };
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A failed check only logs a warning, and saving continues.
            if (!CheckAddress())
            {
                AppLogs.MessageLog("Указанный адрес может быть не корректен, для подключения используется маска IP:PORT.\nЕсли вы настраиваете подключение по доменному имени, данное сообщение можно проигнорировать.",
                    LormeVan.BusinesLogic.ELogStatus.Warning, true);
            }

            // Parsed after CheckAddress, so it reads the normalised text.
            DeviceMapper_v3.ParseIpPort(tbIPPort.Text, out string ipOnly, out int portOnly);

            device.Name = string.IsNullOrWhiteSpace(tbDisplayName.Text) ? "ТМ ДМДК" : tbDisplayName.Text;
            if (device.Connection == null)
                device.Connection = new ConnectionSettings();

            device.Connection.IP = string.IsNullOrWhiteSpace(ipOnly) ? null : ipOnly;
            device.Connection.Port = portOnly;

            DialogResult = DialogResult.OK;
        }

        private void FDevicesEdit_Load(object sender, EventArgs e)
        {
            tbDisplayName.Text = device.Name;

            // В диалоге используем один адрес вида IP:Port, чтобы не плодить эвристики по "адреса".
            string addr = device.Connection?.ToAddress();
            // An empty or missing address falls back to localhost:8080.
            tbIPPort.Text = string.IsNullOrWhiteSpace(addr) ? "localhost:8080" : addr;
        }

        private void bshgStatus_Click(object sender, EventArgs e)
        {
            DmdkDevice tempDevice = BuildDeviceFromUi();

            if (!TransportModuleDmDk.GetStatus(tempDevice, out var answer))
            {
                // A failed status query shows a warning that includes the answer's note.
                MessageExtra.ShowWarning(this, tempDevice.Name, answer.Header, answer.Description, answer.Note);
                return;
            }

            MessageExtra.Show(this, tempDevice.Name, answer.Header, answer.Description, "");
        }
    }
}
