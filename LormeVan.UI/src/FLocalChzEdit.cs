/*
 * Edits the LocalChzDevice passed to the constructor. Load fills the controls from the device,
 * filling in defaults for empty values, and ApplyUiToDevice writes the controls back into that
 * same object. The Save, Init and Status buttons all call ApplyUiToDevice, so Init and Status work
 * with what is on screen and change the caller's device even if the dialog is later closed with
 * Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.Resources;
using LormeVan.UI.Components;
using LormeVan.UI.Properties;

namespace LormeVan.UI
{
    public partial class FLocalChzEdit : ThemeForm
    {
        private readonly LocalChzDevice device;

        /// <summary>
        /// A null device throws before any controls are created.
        /// </summary>
        public FLocalChzEdit(LocalChzDevice device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            InitializeComponent();
        }

        private void FLocalChzEdit_Load(object sender, EventArgs e)
        {
            tbName.Text = device.Name;
            
            string curAddress = device.Connection?.ToAddress();
            // A missing Connection or an empty address shows the default local address.
            tbIpPort.Text = string.IsNullOrWhiteSpace(curAddress) ? "127.0.0.1:5995" : curAddress;
            
            tbLoginApi.Text = string.IsNullOrWhiteSpace(device.Connection?.Login) ? "admin" : device.Connection.Login;
            tbPasswordApi.Text = device.Connection?.Password;
            
            // VersionType 0 or 1 selects the matching combo item, and any value above 1 falls back
            // to index 0; for example, 2 shows "1.5.X".
            kcbVersion.SelectedIndex = device.VersionType > 1 ? 0 : device.VersionType;

            // OrganizationID 0 means no organization is linked. The organization box stays empty
            // with a null Tag, and an empty device token falls back to the global ChZ key.
            if (device.OrganizationID == 0)
            {
                tbApiKey.Text = string.IsNullOrWhiteSpace(device.Token) ? CurrentSettings_v2.ChZ_AuthKey : device.Token;
                return;
            }

            Organization_v3 org = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == device.OrganizationID);

            // If the linked organization is not in the loaded list, the stored token is shown as
            // is and the organization box stays empty.
            if (org == null)
            {
                tbApiKey.Text = device.Token;
                return;
            }

            ktbOrganization.Text = org.DisplayName;
            ktbOrganization.Tag  = org.ID;

            // A token saved on the device takes precedence over the organization's token.
            tbApiKey.Text = string.IsNullOrWhiteSpace(device.Token) ? org.Token : device.Token;
        }

        /// <summary>
        /// Creates Connection if it is missing. A blank IP is stored as null, and the port is taken
        /// from ParseIpPort as it returns it.
        /// </summary>
        private void ApplyUiToDevice()
        {
            DeviceMapper_v3.ParseIpPort(tbIpPort.Text, out string ip, out int port);

            if (device.Connection == null)
            {
                device.Connection = new ConnectionSettings();
            }

            device.Name = string.IsNullOrWhiteSpace(tbName.Text) ? "ЛМ ЧЗ" : tbName.Text;
            device.Connection.IP       = string.IsNullOrWhiteSpace(ip) ? null : ip;
            device.Connection.Port     = port;
            device.Connection.Login    = tbLoginApi.Text;
            device.Connection.Password = tbPasswordApi.Text;

            device.Token          = tbApiKey.Text;
            // The ID comes from the Tag set in Load or by the organization picker, not from the
            // box text.
            device.OrganizationID = ktbOrganization.Tag.ToInt();
            device.VersionType    = kcbVersion.SelectedIndex;
            device.Driver         = DriverEnum.LMChz;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string checkAddress = tbIpPort.Text;

            // A failed address check only logs a warning. Saving continues, and ApplyUiToDevice
            // parses the text box again.
            if (!Validations.IsCheckAddress(ref checkAddress))
            {
                AppLogs.MessageLog(
                    Lang.УказанныйАдресМожетБытьНеКорректенДляПодключенияИспользуетсяМаскаIPПортЕслиВыНастраиваетеПодключениеПоДоменномуИмениДанноеСообщениеМожноПроигнорировать,
                    ELogStatus.Warning, true);
            }

            ApplyUiToDevice();

            // Setting DialogResult closes the modal dialog with OK for the caller.
            DialogResult = DialogResult.OK;
        }

        private void ApplyBeforeAction()
        {
            ApplyUiToDevice();
        }

        private void bshgInit_Click(object sender, EventArgs e)
        {
            DialogResult dg = MessageExtra.ShowQuestion(
                this,
                windowTitle: "Инициализация",
                mainInstruction: "Выполнить инициализацию?",
                yesButtonText: "Инициализировать",
                noButtonText: "",
                cancelButtonText: "Не выполнять",
                content: "Обязательно выполнять при первой настройке ЛМ. Повторная инициализация очищает базу ЛМ.");

            // Only the Init button continues; Cancel or closing the question box aborts.
            if (dg != DialogResult.Yes) return;

            ApplyBeforeAction();

            if (!LmChzHelper.Init(device, out UniversalResponse response))
            {
                MessageExtra.ShowWarning(this,
                    windowTitle: device.Name,
                    mainInstruction: response.Header,
                    content: response.Description,
                    footerText: response.Note);
                return;
            }

            MessageExtra.Show(this,
                windowTitle: device.Name,
                mainInstruction: response.Header);
        }

        private void bshgStatus_Click(object sender, EventArgs e)
        {
            ApplyBeforeAction();

            // If the status request fails, the warning is shown here as well.
            if (!LmChzHelper.GetStatus(device, out UniversalResponse response, showError: true))
            {
                MessageExtra.ShowWarning(this,
                    windowTitle: device.Name,
                    mainInstruction: response.Header,
                    content: response.Description,
                    footerText: response.Note);
                return;
            }

            MessageExtra.Show(this,
                windowTitle: device.Name,
                mainInstruction: response.Header,
                content: response.Description);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void bsaSelectOrganization_Click(object sender, EventArgs e)
        {
            FDictionary frm = new FDictionary("", "", false)
            {
                TypeData   = (int)TypeOfData.Organization_v3,
                TypeChange = (int)TypeOfData.Organization_v3
            };

            // Cancelling the picker or selecting nothing keeps the current organization and key.
            if (frm.ShowDialog(this) != DialogResult.OK
                || frm.selectedItems == null
                || frm.selectedItems.Count == 0)
            {
                return;
            }

            ktbOrganization.Text       = frm.selectedItems[0].DisplayName;
            ktbOrganization.Tag        = frm.selectedItems[0].ID;
            // Picking an organization replaces the read-only API key with that organization's
            // token.
            tbApiKey.Text              = ((Organization_v3)(object)frm.selectedItems[0]).Token;
        }
    }
}
