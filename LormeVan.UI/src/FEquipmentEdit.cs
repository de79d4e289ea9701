/*
 * Edits one Equipment object in a tabbed dialog. The constructor fills the status and type lists,
 * Load binds the controls to the object's properties, and ChangeType reshapes labels, fields and
 * tabs for the chosen type. Owner, partner and linked item are picked through FDictionary dialogs,
 * which write only ID properties, so their display boxes are filled by hand. Because bindings
 * write on every change, edits reach the object as they are typed. Save then checks the model and
 * the serial number's uniqueness within the type, calls AddEdit and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using Krypton.Toolkit;
using LormeVan.Resources;
using Krypton.Navigator;

namespace LormeVan.UI
{
    public partial class FEquipmentEdit : Form
    {
        /// <summary>
        /// The instance every binding and handler writes into; CheckData and AddEdit read it rather
        /// than the controls.
        /// </summary>
        Equipment equipment;
        TypesChanges typeChange;
        public FEquipmentEdit(Equipment equipment, TypesChanges typeChange)
        {
            this.equipment = equipment;
            this.typeChange = typeChange;
            // The combo items must exist before Load binds SelectedIndex, so InitializeComponent
            // and then TranslateUI run here, ahead of Load.
            InitializeComponent();
            TranslateUI();
        }

        private void TranslateUI()
        {
            cbStatus.Items.Clear();
            // The binding's Parse casts the selected index to EDictionaryStatus, so this order
            // must follow that enum's numbering.
            cbStatus.Items.AddRange(new object[] { Lang.Скрытый,
                                                     Lang.Доступен});
            cbType.Items.Clear();
            // The type binding and ChangeType both treat the list index as the EEquipmentType
            // number, so the entries must stay in the enum's numeric order.
            cbType.Items.AddRange(new object[] { Translate_v2.Get(EEquipmentType.Other.ToString()),
                                                   Translate_v2.Get(EEquipmentType.KKT.ToString()),
                                                   Translate_v2.Get(EEquipmentType.FN.ToString()),
                                                   Translate_v2.Get(EEquipmentType.Soft.ToString()),
                                                   Translate_v2.Get(EEquipmentType.eSignature.ToString()),
                                                   Translate_v2.Get(EEquipmentType.EDI.ToString()) });
        }

        private void FEquipmentEdit_Load(object sender, EventArgs e)
        {
            // With OnPropertyChanged each keystroke or pick updates the equipment at once; nothing
            // is copied back at save time.
            tbSerialNumber.DataBindings.Add("Text", this.equipment, "SerialNumber", false, DataSourceUpdateMode.OnPropertyChanged);
            tbModel.DataBindings.Add("Text", this.equipment, "Model", false, DataSourceUpdateMode.OnPropertyChanged);
            tbLocation.DataBindings.Add("Text", this.equipment, "Location", false, DataSourceUpdateMode.OnPropertyChanged);
            dtpWarrantyDate.DataBindings.Add("Value", this.equipment, "WarrantyDate", false, DataSourceUpdateMode.OnPropertyChanged);
            dtpLicenseDate.DataBindings.Add("Value", this.equipment, "LicenseDate", false, DataSourceUpdateMode.OnPropertyChanged);
            tbFirmware.DataBindings.Add("Text", this.equipment, "Firmware", false, DataSourceUpdateMode.OnPropertyChanged);
            tbDescription.DataBindings.Add("Text", this.equipment, "Description", false, DataSourceUpdateMode.OnPropertyChanged);
            tbLogin.DataBindings.Add("Text", this.equipment, "Login", false, DataSourceUpdateMode.OnPropertyChanged);
            mtbPassword.DataBindings.Add("Text", this.equipment, "Password", false, DataSourceUpdateMode.OnPropertyChanged);
            dtpStartDate.DataBindings.Add("Value", this.equipment, "StartDate", false, DataSourceUpdateMode.OnPropertyChanged);
            dtpEndDate.DataBindings.Add("Value", this.equipment, "EndDate", false, DataSourceUpdateMode.OnPropertyChanged);
            nudQuantity.DataBindings.Add("Value", this.equipment, "Quantity", false, DataSourceUpdateMode.OnPropertyChanged);
            // Status is an enum: the list's index is turned into it before the binding writes it back.
            var status = new Binding("SelectedIndex", this.equipment, "Status", false, DataSourceUpdateMode.OnPropertyChanged);
            status.Parse += (s, a) => a.Value = (EDictionaryStatus)(int)a.Value;
            cbStatus.DataBindings.Add(status);
            // TypeID is an int, so the index is written back without a Parse step.
            cbType.DataBindings.Add("SelectedIndex", this.equipment, "TypeID", false, DataSourceUpdateMode.OnPropertyChanged);
            // Owner and partner are shown by name only; a null reference leaves the box empty, and
            // their IDs change only through the pick handlers.
            tbOwner.Text = equipment.Owner?.DisplayName;
            ktbPartner.Text = equipment.Partner?.DisplayName;
            // SelectionChangeCommitted fires only on user picks, not when the binding sets the
            // index, so the layout for the loaded type is applied here.
            ChangeType(equipment.TypeID);
            knMain.SelectedPage = kpMain;
        }

        private void tsbSaveApply_Click(object sender, EventArgs e)
        {
            // Order matters: validation first, then persistence, and the dialog closes only if
            // both succeed.
            if (!CheckData())
                return;

            // A failed AddEdit keeps the form open with the user's edits intact.
            if (!equipment.AddEdit())
                return;

            // Setting DialogResult on a modal form closes it and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private bool CheckData()
        {
            // Whitespace-only models count as missing.
            if (string.IsNullOrWhiteSpace(equipment.Model))
            {
                AppLogs.MessageLog("Модель не указана", ELogStatus.Critical, true);
                return false;
            }

            // string.Equals is ordinal and case-sensitive. Example: an item with ID 5, type 2 and
            // serial "A1" blocks saving ID 7 as type 2 with "A1"; re-saving ID 5 itself passes,
            // and "a1" would not match.
            if (TeltaRexData.Equipment.Any(e => e.SerialNumber.Equals(this.equipment.SerialNumber)
            && e.TypeID == this.equipment.TypeID
            && e.ID != this.equipment.ID))
            {
                AppLogs.MessageLog("Указанный серийный номер присутствует у другого оборудования данного типа.", ELogStatus.Critical, true);
                return false;
            }

            return true;
        }

        private void cbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The binding has already pushed the new index into TypeID; this only reshapes the
            // form.
            ChangeType(((ComboBox)sender).SelectedIndex);
        }

        private void ChangeType(int typeId)
        {
            // Everything is reset to visible and to default captions first, so switching from a
            // type that hides fields, such as FN, back to KKT restores them.
            lblLicenseDate.Visible = true;
            dtpLicenseDate.Visible = true;
            lblLogin.Visible = true;
            tbLogin.Visible = true;
            lblPassword.Visible = true;
            mtbPassword.Visible = true;
            kpPartner.Visible = true;
            lblFirmware.Text = "Прошивка";
            lblWarrantyDate.Text = "Гарантия до";
            lblLicenseDate.Text = "Лицензирован";
            lblQuantity.Visible = true;
            nudQuantity.Visible = true;
            kpEquipment.Visible = true;
            // The window title becomes the translated name of the type.
            this.Text = Translate_v2.Get(((EEquipmentType)typeId).ToString());
            // Each case only hides or renames on top of the reset; for example FN hides the
            // license date, login, password and linked-item tab and relabels firmware as a
            // version.
            switch ((EEquipmentType)typeId)
            {
                case EEquipmentType.KKT:
                    kpPartner.Text = "ОФД";
                    lblLicenseDate.Text = "Лицензия ККТ";
                    break;
                case EEquipmentType.FN:
                    kpPartner.Text = "Сроки";
                    lblLicenseDate.Visible = false;
                    dtpLicenseDate.Visible = false;
                    lblFirmware.Text = "Версия";
                    lblLogin.Visible = false;
                    tbLogin.Visible = false;
                    lblPassword.Visible = false;
                    mtbPassword.Visible = false;
                    kpEquipment.Visible = false;
                    break;
                case EEquipmentType.Soft:
                    kpPartner.Visible = false;
                    lblWarrantyDate.Text = "Действует до";
                    lblFirmware.Text = "Версия ПО";
                    lblLogin.Visible = false;
                    tbLogin.Visible = false;
                    lblPassword.Visible = false;
                    mtbPassword.Visible = false;
                    kpEquipment.Visible = false;
                    break;
                case EEquipmentType.eSignature:
                    kpPartner.Text = "ЭЦП";
                    lblPartner.Text = kpPartner.Text;
                    lblWarrantyDate.Text = "Действует до";
                    lblFirmware.Text = "Версия ПО";
                    kpEquipment.Visible = false;
                    break;
                case EEquipmentType.EDI:
                    kpPartner.Text = "ЭДО";
                    lblPartner.Text = kpPartner.Text;
                    lblWarrantyDate.Text = "Действует до";
                    lblFirmware.Text = "Версия ПО";
                    kpEquipment.Visible = false;
                    break;
                // This covers Other and any type value without its own case.
                default:
                    kpPartner.Visible = false;
                    lblLicenseDate.Text = "Доп. дата";
                    lblWarrantyDate.Text = "Гарантия";
                    lblFirmware.Text = "Версия";
                    kpEquipment.Visible = false;
                    break;
            }

            //зачитываем для подсказки при вводе модели.
            var custom = new AutoCompleteStringCollection();
            // Suggestions come only from models of the same type; OfType<string> drops null
            // models.
            custom.AddRange(TeltaRexData.Equipment.Where(e => e.TypeID == typeId).Select(e => e.Model).OfType<string>().ToArray());
            this.tbModel.AutoCompleteCustomSource = custom;
        }

        /// <summary>
        /// Returns false with partner null when the dialog is cancelled or nothing is chosen;
        /// partnerId preselects the current record.
        /// </summary>
        private bool SelectPartner(out Partner_v3 partner, int partnerId)
        {
            partner = null;
            //выбор партнера
            using (var f = new FDictionary("", "", false) { TypeData = (int)ECodeDataType.Partners, TypeChange = (int)TypesChanges.multiply, selectedRecordId = partnerId })
            {
                if (f.ShowDialog(this) != DialogResult.OK || f.selectedItems == null || f.selectedItems.Count == 0)
                    return false;

                // Only the first selected item is used, even though the dictionary opens in
                // multiply mode.
                partner = (Partner_v3)f.selectedItems[0];
                return true;
            }
        }

        private void bsaOpenOwner_Click(object sender, EventArgs e)
        {
            if (!SelectPartner(out Partner_v3 partner, equipment.OwnerID))
                return;

            this.equipment.OwnerID = partner.ID;
            tbOwner.Text = partner.DisplayName;
            // The partner address fills the location only when it is blank; setting Text goes
            // through the binding, so equipment.Location changes too.
            this.tbLocation.Text = string.IsNullOrWhiteSpace(this.tbLocation.Text) ? partner.Address : this.tbLocation.Text;
        }

        private void bsaOpenPartner_Click(object sender, EventArgs e)
        {
            if (!SelectPartner(out Partner_v3 partner, equipment.PartnerID))
                return;

            this.equipment.PartnerID = partner.ID;
            ktbPartner.Text = partner.DisplayName;
        }

        private void bsaClearPartner_Click(object sender, EventArgs e)
        {
            // Clears only the owner; the partner on the second tab has no clear handler wired in
            // this form.
            this.equipment.OwnerID = 0;
            this.tbOwner.Text = string.Empty;
        }

        private void knMain_Selected(object sender, KryptonPageEventArgs e)
        {
            // The linked item's name is looked up again each time the tab is shown; an unknown
            // EquipmentID gives empty text.
            if(e.Item == this.kpEquipment)
            ktbEquipment.Text = TeltaRexData.Equipment.FirstOrDefault(a=>a.ID == equipment.EquipmentID)?.Model;
        }

        private void bsqEquipmentClear_Click(object sender, EventArgs e)
        {
            ktbEquipment.Text = string.Empty;
            equipment.EquipmentID = 0;  
        }

        //Выбор вновь прикрепленного оборудования
        private void bsaOpenEquipment_Click(object sender, EventArgs e)
        {
            // The dictionary preselects this equipment's own ID, not the currently linked
            // EquipmentID.
            var f = new FDictionary("", "", false) { TypeData = (int)ECodeDataType.Equipment, TypeChange = (int)TypesChanges.multiply, selectedRecordId = equipment.ID };

            using (f)
            {
                if (f.ShowDialog(this) != DialogResult.OK || f.selectedItems == null || f.selectedItems.Count == 0)
                    return;


                // Linking an item to itself is refused.
                if (this.equipment.ID == f.selectedItems[0].ID)
                {
                    AppLogs.MessageLog("Оборудование не может привязываться само на себя.", ELogStatus.Warning, true);
                    return;
                }
                // Only items whose TypeID is FN can be linked.
                if (((Equipment)f.selectedItems[0]).TypeID != (int)EEquipmentType.FN)
                {
                    AppLogs.MessageLog("Привязать можно только ФН.", ELogStatus.Warning, true);
                    return;
                }

                // Only the ID is stored; the shown name is set separately because ktbEquipment has
                // no binding.
                equipment.EquipmentID = f.selectedItems[0].ID;
                this.ktbEquipment.Text = ((Equipment)f.selectedItems[0]).Model;
            }
        }
    }
}
