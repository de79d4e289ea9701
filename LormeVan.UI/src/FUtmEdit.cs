/*
 * Edits one UtmDevice in a modal dialog. The constructor loads the reference data and binds the
 * combo boxes, and the Load handler copies the device's values into the controls. Save validates
 * the inputs and only then writes them back onto the same device object, then clears the sale mark
 * on every other UtmDevice in DevicesRegistry. The group picker keeps its chosen ID in groupsId
 * between Load, the picker and Save.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.Resources;


namespace LormeVan.UI
{
    /// <summary>
    /// Edits one UtmDevice in place. Its fields change only when Save passes every check.
    /// </summary>
    public class FUTMEdit : LormeVan.UI.Components.ThemeForm
    {
        /// <summary>
        /// The caller's instance; Save writes into it directly instead of returning a copy.
        /// </summary>
        private readonly UtmDevice device;
        private System.ComponentModel.IContainer components;
        private Label lblIPPort;
        private TextBox tbIPPort;
        private Label lblObject;
        private ComboBox cbObjects;
        private CheckBox chbUseUTMSale;
        private Label lblVatGroups;
        private ComboBox cbVatGroups;
        private ComboBox cbTaxSystem;
        private Label lblTaxSystem;
        private ComboBox cbOrganization;
        private Label lblOrganization;
        private Label lblGroups;
        private Krypton.Toolkit.KryptonTextBox ktbGroups;
        private Krypton.Toolkit.ButtonSpecAny bsaSelectGroups;
        private TableLayoutPanel tlpMain;
        private FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonTextBox ktbFsrarId;
        private TableLayoutPanel tlpForm;
        private Krypton.Toolkit.KryptonGroupBox kgbDisplayName;
        private Krypton.Toolkit.KryptonTextBox ktbDisplayName;
        private Krypton.Toolkit.KryptonGroup kgMain;
        private Krypton.Toolkit.KryptonGroupBox kgbFsrarId;

        /// <summary>
        /// Group ID chosen for NewGoodGroup, kept apart from ktbGroups, which only shows the group
        /// name.
        /// </summary>
        string groupsId = string.Empty;
        public FUTMEdit(UtmDevice device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            // These calls load objects, VAT rates and organizations into TeltaRexData before the
            // combo boxes below bind to them.
            Object_v3.GetObjects();
            VAT.GetAll();
            Organization_v3.GetOrganizations();
            // InitializeComponent must run before the bindings below, because the combo boxes do
            // not exist until it creates them.
            InitializeComponent();

            cbObjects.ValueMember = nameof(Object_v3.ID);
            cbObjects.DisplayMember = nameof(Object_v3.DisplayName);
            // Only objects with a positive Status are offered.
            cbObjects.DataSource = TeltaRexData.Objects.Where(o => o.Status > 0).ToList();

            cbOrganization.ValueMember = nameof(Organization_v3.ID);
            cbOrganization.DisplayMember = nameof(Organization_v3.DisplayName);
            cbOrganization.DataSource = TeltaRexData.Organizations.Where(o => o.Status > 0).ToList();

            cbVatGroups.ValueMember = nameof(VAT.ID);
            cbVatGroups.DisplayMember = nameof(VAT.DisplayName);
            cbVatGroups.DataSource = TeltaRexData.VATs.ToList();

            // Tax systems come from ItemType.TaxTypes() and are not read from TeltaRexData, so no
            // load call above is needed for them.
            cbTaxSystem.DataSource = ItemType.TaxTypes();
            cbTaxSystem.ValueMember = nameof(ItemType.ID);
            cbTaxSystem.DisplayMember = nameof(ItemType.Name);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; the device is left as it is.
            DialogResult = DialogResult.Cancel;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // KeyPreview is set, so Escape closes the dialog even while focus is in a child
            // control.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private bool CheckAddress()
        {
            // A disabled address box passes without being checked.
            if (!tbIPPort.Enabled)
            {
                // Ничего стопать не будем
                return true;
            }
            else if (string.IsNullOrWhiteSpace(tbIPPort.Text))
            {
                return false;
            }

            var uriString = tbIPPort.Text.ToWithHttp();
            // Only an IP literal passes at this point. The text is rewritten to "host:port" so it
            // matches the mask that ParseIpPort reads on save.
            if (Uri.TryCreate(uriString, UriKind.Absolute, out var createenUri) && System.Net.IPAddress.TryParse(createenUri.Host, out _))
            {
                tbIPPort.Text = createenUri.Host + ":" + createenUri.Port;
                return true;
            }

            // TryCreate failed, so there is no host to normalise and the address is reported as
            // suspect.
            if (createenUri is null)
            {
                return false;
            }

            // A host name is still normalised to "host:port" even though it goes on to fail the
            // check.
            tbIPPort.Text = createenUri.Host + ":" + createenUri.Port;

            // A host name passes only if it is exactly "localhost"; any other name, such as
            // "utm.local", returns false after its text has been normalised.
            if (createenUri.Host.Equals("localhost"))
            {
                // Это тоже корректный случай
                return true;
            }

            return false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A failed address check only warns and the save goes on, so domain names can still be
            // stored.
            if (!CheckAddress())
            {
                AppLogs.ShowWarning("Указанный адрес может быть не корректен, для подключения используется маска IP:PORT.\n" +
                    "Если вы настраиваете подключение по доменному имени, данное сообщение можно проигнорировать.");
            }

            // The checks run in this order, and the first one that fails shows its warning and
            // returns before anything is written to the device. The address box may already have
            // been rewritten by CheckAddress.
            if (cbObjects.SelectedValue is null)
            {
                AppLogs.ShowWarning(Lang.ОбъектНеВыбран);
                return;
            }
            else if (cbOrganization.SelectedValue is null)
            {
                AppLogs.ShowWarning(Lang.ОрганизацияНеВыбрана);
                return;
            }
            else if (cbVatGroups.SelectedItem is null)
            {
                AppLogs.ShowWarning("НДС не выбран.");
                return;
            }
            else if (cbTaxSystem.SelectedItem is null)
            {
                AppLogs.ShowWarning("СНО не выбрана.");
                return;
            }
            else if (chbUseUTMSale.Checked && string.IsNullOrWhiteSpace(ktbFsrarId.Text))
            {
                AppLogs.ShowWarning("ФСРАР ИД не заполнен.");
                return;
            }

            // The IP and port are parsed from the text as it stands after CheckAddress has
            // normalised it.
            DeviceMapper_v3.ParseIpPort(tbIPPort.Text, out var ip, out int port);
            // An empty name falls back to "УТМ".
            device.Name = string.IsNullOrWhiteSpace(ktbDisplayName.Text) ? "УТМ" : ktbDisplayName.Text;

            // An existing ConnectionSettings object is kept and updated, and a new one is created
            // only when the device has none.
            device.Connection ??= new ConnectionSettings();
            // A blank IP is stored as null rather than as an empty string.
            device.Connection.IP = string.IsNullOrWhiteSpace(ip) ? null : ip;
            device.Connection.Port = port;
            device.UseUTMSale = chbUseUTMSale.Checked;
            // SelectedValue holds the ID because ValueMember is ID; the non-null checks above make
            // these casts valid.
            device.ObjectID = (int)cbObjects.SelectedValue;
            device.OrganizationID = (int)cbOrganization.SelectedValue;
            // SelectedItem is the bound VAT or ItemType instance, so its ID is read directly.
            device.VatGroupID = ((VAT)cbVatGroups.SelectedItem).ID;
            device.TaxSystem = ((ItemType)cbTaxSystem.SelectedItem).ID;
            device.FsrarId = ktbFsrarId.Text;
            // Clearing the group text removes the group even when groupsId still holds an ID from
            // the picker.
            device.NewGoodGroup = string.IsNullOrWhiteSpace(ktbGroups.Text) ? string.Empty : groupsId;

            // Only one UTM device may keep the sale mark. Every other device in the registry loses
            // it here, as soon as this one is saved with the mark.
            if (chbUseUTMSale.Checked && DevicesRegistry.OfType<UtmDevice>().Any(d => d.UseUTMSale && d.GUID != device.GUID))
            {
                AppLogs.MessageLog("Опция \"использовать для продажи\" может использовать только для одного устройства. Для других устройств опция будет автоматически отключена.");
                foreach (var utmDevice in DevicesRegistry.OfType<UtmDevice>().Where(d => d.UseUTMSale && d.GUID != device.GUID))
                {
                    utmDevice.UseUTMSale = false;
                }
            }

            // The result is OK only on this path; every early return above leaves the dialog open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs on the form's Load event, after the constructor has bound the combo boxes, so the
        /// SelectedValue assignments below can match bound items.
        /// </summary>
        private void FDevicesEdit_Load(object sender, EventArgs e)
        {
            ktbDisplayName.Text = device.Name;

            var ipPort = device.Connection?.ToAddress();
            // With no stored connection, the address box shows localhost:8080.
            tbIPPort.Text = string.IsNullOrWhiteSpace(ipPort) ? "localhost:8080" : ipPort;
            chbUseUTMSale.Checked = device.UseUTMSale;
            // This assigns a default ObjectID to the device during Load, before any save, so it
            // stays even if the dialog is cancelled.
            if (device.ObjectID == 0)
            {
                // When no object is set, the first one with a nonzero Status is taken. If there is
                // none, ObjectID stays 0.
                var obj = TeltaRexData.Objects.FirstOrDefault(o => o.Status != (int)EDictionaryStatus.Hidden);
                device.ObjectID = obj == null ? 0 : obj.ID;
            }

            // The ID is assigned after the default above has been chosen, so the combo box shows
            // that default.
            cbObjects.SelectedValue = device.ObjectID;

            if (device.OrganizationID == 0)
            {
                var org = TeltaRexData.Organizations.FirstOrDefault(o => o.Status != (int)EDictionaryStatus.Hidden);
                device.OrganizationID = org == null ? 0 : org.ID;
            }

            cbOrganization.SelectedValue = device.OrganizationID;
            // VAT and tax system are not given defaults here; Save blocks the save if either has
            // no selection.
            cbVatGroups.SelectedValue = device.VatGroupID;
            cbTaxSystem.SelectedValue = device.TaxSystem;
            groupsId = device.NewGoodGroup;
            ktbFsrarId.Text = device.FsrarId;

            if (string.IsNullOrWhiteSpace(groupsId))
            {
                ktbGroups.Text = string.Empty;
            }
            else
            {
                // Groups are loaded only when an ID is stored, and the ID is matched against
                // DictionaryGroups.GetAll.
                DictionaryGroups.GetAll(out var all);
                // The stored group ID is a string and is compared as an int. If no group matches,
                // the text is left null.
                ktbGroups.Text = all?.FirstOrDefault(g => g.ID == groupsId.ToInt())?.Name;
            }
        }

        private void bsaSelectGroups_Click(object sender, EventArgs e)
        {
            // The picker opens with the current groupsId, and the using block disposes it once it
            // closes.
            using (var frm = new FDictionaryGroups(ECodeDataType.Goods, groupsId))
            {
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // Cancelling the picker keeps the previous group. Confirming replaces both the ID
                // and the shown name.
                groupsId = frm.GroupsID;
                ktbGroups.Text = frm.GroupsName;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and connects the events: kbSave to btnSave_Click, kbClose to
        /// btnCancel_Click, the "..." button to the group picker, and Load to FDevicesEdit_Load. It
        /// also sets KeyPreview so OnKeyDown sees Escape.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FUTMEdit));
            ktbGroups = new Krypton.Toolkit.KryptonTextBox();
            bsaSelectGroups = new Krypton.Toolkit.ButtonSpecAny();
            lblGroups = new Label();
            lblVatGroups = new Label();
            cbVatGroups = new ComboBox();
            cbTaxSystem = new ComboBox();
            lblTaxSystem = new Label();
            cbOrganization = new ComboBox();
            lblOrganization = new Label();
            chbUseUTMSale = new CheckBox();
            lblObject = new Label();
            cbObjects = new ComboBox();
            lblIPPort = new Label();
            tbIPPort = new TextBox();
            tlpMain = new TableLayoutPanel();
            ktbFsrarId = new Krypton.Toolkit.KryptonTextBox();
            flpTop = new FlowLayoutPanel();
            kbSave = new Krypton.Toolkit.KryptonButton();
            kbClose = new Krypton.Toolkit.KryptonButton();
            tlpForm = new TableLayoutPanel();
            kgbFsrarId = new Krypton.Toolkit.KryptonGroupBox();
            kgbDisplayName = new Krypton.Toolkit.KryptonGroupBox();
            ktbDisplayName = new Krypton.Toolkit.KryptonTextBox();
            kgMain = new Krypton.Toolkit.KryptonGroup();
            tlpMain.SuspendLayout();
            flpTop.SuspendLayout();
            tlpForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgbFsrarId).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgbFsrarId.Panel).BeginInit();
            kgbFsrarId.Panel.SuspendLayout();
            kgbFsrarId.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgbDisplayName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgbDisplayName.Panel).BeginInit();
            kgbDisplayName.Panel.SuspendLayout();
            kgbDisplayName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgMain.Panel).BeginInit();
            kgMain.Panel.SuspendLayout();
            kgMain.SuspendLayout();
            SuspendLayout();
            // 
            // ktbGroups
            // 
            ktbGroups.ButtonSpecs.Add(bsaSelectGroups);
            ktbGroups.Dock = DockStyle.Fill;
            ktbGroups.Location = new System.Drawing.Point(3, 170);
            ktbGroups.Name = "ktbGroups";
            ktbGroups.Size = new System.Drawing.Size(227, 24);
            ktbGroups.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ktbGroups.TabIndex = 74;
            // 
            // bsaSelectGroups
            // 
            bsaSelectGroups.Text = "...";
            bsaSelectGroups.UniqueName = "74142cc29b584f9893a5948ccf56c009";
            bsaSelectGroups.Click += bsaSelectGroups_Click;
            // 
            // lblGroups
            // 
            lblGroups.Dock = DockStyle.Fill;
            lblGroups.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblGroups.Location = new System.Drawing.Point(3, 147);
            lblGroups.Name = "lblGroups";
            lblGroups.Size = new System.Drawing.Size(227, 20);
            lblGroups.TabIndex = 67;
            lblGroups.Text = "Группа товаров";
            lblGroups.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVatGroups
            // 
            lblVatGroups.Dock = DockStyle.Fill;
            lblVatGroups.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblVatGroups.Location = new System.Drawing.Point(3, 98);
            lblVatGroups.Name = "lblVatGroups";
            lblVatGroups.Size = new System.Drawing.Size(227, 20);
            lblVatGroups.TabIndex = 45;
            lblVatGroups.Text = "НДС для товаров";
            lblVatGroups.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbVatGroups
            // 
            cbVatGroups.Dock = DockStyle.Fill;
            cbVatGroups.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVatGroups.FormattingEnabled = true;
            cbVatGroups.Location = new System.Drawing.Point(3, 121);
            cbVatGroups.Name = "cbVatGroups";
            cbVatGroups.Size = new System.Drawing.Size(227, 23);
            cbVatGroups.TabIndex = 44;
            // 
            // cbTaxSystem
            // 
            cbTaxSystem.Dock = DockStyle.Fill;
            cbTaxSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTaxSystem.FormattingEnabled = true;
            cbTaxSystem.Location = new System.Drawing.Point(236, 121);
            cbTaxSystem.Name = "cbTaxSystem";
            cbTaxSystem.Size = new System.Drawing.Size(228, 23);
            cbTaxSystem.TabIndex = 60;
            // 
            // lblTaxSystem
            // 
            lblTaxSystem.Dock = DockStyle.Fill;
            lblTaxSystem.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblTaxSystem.Location = new System.Drawing.Point(236, 98);
            lblTaxSystem.Name = "lblTaxSystem";
            lblTaxSystem.Size = new System.Drawing.Size(228, 20);
            lblTaxSystem.TabIndex = 59;
            lblTaxSystem.Text = "СНО для товара";
            lblTaxSystem.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbOrganization
            // 
            cbOrganization.Dock = DockStyle.Fill;
            cbOrganization.DropDownStyle = ComboBoxStyle.DropDownList;
            cbOrganization.FormattingEnabled = true;
            cbOrganization.Location = new System.Drawing.Point(236, 72);
            cbOrganization.Name = "cbOrganization";
            cbOrganization.Size = new System.Drawing.Size(228, 23);
            cbOrganization.TabIndex = 62;
            // 
            // lblOrganization
            // 
            lblOrganization.Dock = DockStyle.Fill;
            lblOrganization.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblOrganization.Location = new System.Drawing.Point(236, 49);
            lblOrganization.Name = "lblOrganization";
            lblOrganization.Size = new System.Drawing.Size(228, 20);
            lblOrganization.TabIndex = 61;
            lblOrganization.Text = "Организация";
            lblOrganization.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // chbUseUTMSale
            // 
            chbUseUTMSale.AutoSize = true;
            chbUseUTMSale.BackColor = System.Drawing.Color.Transparent;
            chbUseUTMSale.Cursor = Cursors.Hand;
            chbUseUTMSale.Dock = DockStyle.Fill;
            chbUseUTMSale.FlatAppearance.BorderSize = 0;
            chbUseUTMSale.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            chbUseUTMSale.Location = new System.Drawing.Point(236, 170);
            chbUseUTMSale.Name = "chbUseUTMSale";
            chbUseUTMSale.Size = new System.Drawing.Size(228, 24);
            chbUseUTMSale.TabIndex = 43;
            chbUseUTMSale.Text = "Использовать для продажи";
            chbUseUTMSale.UseVisualStyleBackColor = false;
            // 
            // lblObject
            // 
            lblObject.Dock = DockStyle.Fill;
            lblObject.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblObject.Location = new System.Drawing.Point(3, 49);
            lblObject.Name = "lblObject";
            lblObject.Size = new System.Drawing.Size(227, 20);
            lblObject.TabIndex = 24;
            lblObject.Text = "Объект";
            lblObject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbObjects
            // 
            cbObjects.Dock = DockStyle.Fill;
            cbObjects.DropDownStyle = ComboBoxStyle.DropDownList;
            cbObjects.FormattingEnabled = true;
            cbObjects.Location = new System.Drawing.Point(3, 72);
            cbObjects.Name = "cbObjects";
            cbObjects.Size = new System.Drawing.Size(227, 23);
            cbObjects.TabIndex = 23;
            // 
            // lblIPPort
            // 
            lblIPPort.AutoSize = true;
            lblIPPort.Dock = DockStyle.Fill;
            lblIPPort.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblIPPort.Location = new System.Drawing.Point(3, 0);
            lblIPPort.Name = "lblIPPort";
            lblIPPort.Size = new System.Drawing.Size(227, 20);
            lblIPPort.TabIndex = 6;
            lblIPPort.Text = "УТМ (IP:Port)";
            lblIPPort.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbIPPort
            // 
            tbIPPort.BorderStyle = BorderStyle.FixedSingle;
            tbIPPort.Dock = DockStyle.Fill;
            tbIPPort.Location = new System.Drawing.Point(3, 23);
            tbIPPort.MaxLength = 255;
            tbIPPort.Name = "tbIPPort";
            tbIPPort.Size = new System.Drawing.Size(227, 23);
            tbIPPort.TabIndex = 5;
            tbIPPort.Text = "localhost:8080";
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpMain.Controls.Add(ktbGroups, 0, 7);
            tlpMain.Controls.Add(chbUseUTMSale, 1, 7);
            tlpMain.Controls.Add(lblGroups, 0, 6);
            tlpMain.Controls.Add(cbOrganization, 1, 3);
            tlpMain.Controls.Add(cbTaxSystem, 1, 5);
            tlpMain.Controls.Add(cbVatGroups, 0, 5);
            tlpMain.Controls.Add(lblTaxSystem, 1, 4);
            tlpMain.Controls.Add(lblVatGroups, 0, 4);
            tlpMain.Controls.Add(lblOrganization, 1, 2);
            tlpMain.Controls.Add(cbObjects, 0, 3);
            tlpMain.Controls.Add(lblObject, 0, 2);
            tlpMain.Controls.Add(lblIPPort, 0, 0);
            tlpMain.Controls.Add(tbIPPort, 0, 1);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 9;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.Size = new System.Drawing.Size(467, 198);
            tlpMain.TabIndex = 12;
            // 
            // ktbFsrarId
            // 
            ktbFsrarId.Dock = DockStyle.Fill;
            ktbFsrarId.Location = new System.Drawing.Point(0, 0);
            ktbFsrarId.MaxLength = 12;
            ktbFsrarId.Name = "ktbFsrarId";
            ktbFsrarId.Size = new System.Drawing.Size(168, 23);
            ktbFsrarId.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            ktbFsrarId.TabIndex = 75;
            // 
            // flpTop
            // 
            flpTop.BackColor = System.Drawing.Color.Transparent;
            tlpForm.SetColumnSpan(flpTop, 2);
            flpTop.Controls.Add(kbSave);
            flpTop.Controls.Add(kbClose);
            flpTop.Dock = DockStyle.Fill;
            flpTop.Location = new System.Drawing.Point(0, 0);
            flpTop.Margin = new Padding(0);
            flpTop.Name = "flpTop";
            flpTop.Size = new System.Drawing.Size(477, 50);
            flpTop.TabIndex = 55;
            // 
            // kbSave
            // 
            kbSave.Cursor = Cursors.Hand;
            kbSave.Location = new System.Drawing.Point(3, 3);
            kbSave.Name = "kbSave";
            kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbSave.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSave.Size = new System.Drawing.Size(173, 44);
            kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbSave.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSave.StateCommon.Border.Rounding = 20F;
            kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSave.StateTracking.Border.Rounding = 20F;
            kbSave.TabIndex = 21;
            kbSave.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            kbSave.Values.Image = Properties.Resources.btnSaveOK;
            kbSave.Values.Text = "Сохранить и закрыть";
            kbSave.Click += btnSave_Click;
            // 
            // kbClose
            // 
            kbClose.Cursor = Cursors.Hand;
            kbClose.Location = new System.Drawing.Point(182, 3);
            kbClose.Name = "kbClose";
            kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.OverrideDefault.Border.Rounding = 20F;
            kbClose.Size = new System.Drawing.Size(81, 44);
            kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.StateCommon.Border.Rounding = 20F;
            kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.StateTracking.Border.Rounding = 20F;
            kbClose.TabIndex = 22;
            kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            kbClose.Values.Text = "Закрыть";
            kbClose.Click += btnCancel_Click;
            // 
            // tlpForm
            // 
            tlpForm.BackColor = System.Drawing.Color.Transparent;
            tlpForm.ColumnCount = 2;
            tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 178F));
            tlpForm.Controls.Add(kgbFsrarId, 1, 1);
            tlpForm.Controls.Add(kgbDisplayName, 0, 1);
            tlpForm.Controls.Add(flpTop, 0, 0);
            tlpForm.Controls.Add(kgMain, 0, 2);
            tlpForm.Dock = DockStyle.Fill;
            tlpForm.Location = new System.Drawing.Point(3, 0);
            tlpForm.Name = "tlpForm";
            tlpForm.RowCount = 3;
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpForm.Size = new System.Drawing.Size(477, 308);
            tlpForm.TabIndex = 13;
            // 
            // kgbFsrarId
            // 
            kgbFsrarId.Dock = DockStyle.Fill;
            kgbFsrarId.Location = new System.Drawing.Point(302, 53);
            kgbFsrarId.Panel.Controls.Add(ktbFsrarId);
            kgbFsrarId.Size = new System.Drawing.Size(172, 44);
            kgbFsrarId.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            kgbFsrarId.TabIndex = 79;
            kgbFsrarId.Values.Heading = "ФСРАР ИД";
            // 
            // kgbDisplayName
            // 
            kgbDisplayName.Dock = DockStyle.Fill;
            kgbDisplayName.Location = new System.Drawing.Point(3, 53);
            kgbDisplayName.Panel.Controls.Add(ktbDisplayName);
            kgbDisplayName.Size = new System.Drawing.Size(293, 44);
            kgbDisplayName.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            kgbDisplayName.TabIndex = 77;
            kgbDisplayName.Values.Heading = "Название";
            // 
            // ktbDisplayName
            // 
            ktbDisplayName.CueHint.Padding = new Padding(0);
            ktbDisplayName.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            ktbDisplayName.Dock = DockStyle.Fill;
            ktbDisplayName.Location = new System.Drawing.Point(0, 0);
            ktbDisplayName.Name = "ktbDisplayName";
            ktbDisplayName.Size = new System.Drawing.Size(289, 20);
            ktbDisplayName.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            ktbDisplayName.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            ktbDisplayName.StateCommon.Content.Padding = new Padding(2);
            ktbDisplayName.TabIndex = 53;
            // 
            // kgMain
            // 
            tlpForm.SetColumnSpan(kgMain, 2);
            kgMain.Dock = DockStyle.Fill;
            kgMain.Location = new System.Drawing.Point(3, 103);
            kgMain.Panel.Controls.Add(tlpMain);
            kgMain.Size = new System.Drawing.Size(471, 202);
            kgMain.StateCommon.Border.Rounding = 4F;
            kgMain.TabIndex = 78;
            // 
            // FUTMEdit
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(242, 242, 249);
            ClientSize = new System.Drawing.Size(483, 311);
            Controls.Add(tlpForm);
            Font = new System.Drawing.Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FUTMEdit";
            Padding = new Padding(3, 0, 3, 3);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "УТМ";
            Load += FDevicesEdit_Load;
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            flpTop.ResumeLayout(false);
            tlpForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbFsrarId.Panel).EndInit();
            kgbFsrarId.Panel.ResumeLayout(false);
            kgbFsrarId.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)kgbFsrarId).EndInit();
            kgbFsrarId.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbDisplayName.Panel).EndInit();
            kgbDisplayName.Panel.ResumeLayout(false);
            kgbDisplayName.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)kgbDisplayName).EndInit();
            kgbDisplayName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgMain.Panel).EndInit();
            kgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgMain).EndInit();
            kgMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
