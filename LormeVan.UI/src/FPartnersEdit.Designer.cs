namespace LormeVan.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using LormeVan;
    using LormeVan.BusinesLogic;
    using LormeVan.Resources;
    using Krypton.Navigator;
    using Krypton.Toolkit;
    using UI.Components;
    using System.Linq;
    using Krypton.Docking;

    partial class FPartnersEdit
    {
        private void BsContacts_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.NewIndex >= ((BindingSource)sender).Count)
                return;

            var contact = (PartnerContact)((BindingSource)sender)[e.NewIndex];
            if (contact.ChangedType != null)
                return;
            if (contact.IsNullOrWhiteSpace)
                return;

            if (contact.ID == 0)
            {
                contact.ChangedType = ListChangedType.ItemAdded;
                partner.Contacts.Add(contact);
            }
            else if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                partner.Contacts.FirstOrDefault(c => c.ID == contact.ID).ChangedType = e.ListChangedType;
            }
        }

        private void dgvContacts_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            var contact = (PartnerContact)bsContacts[e.Row.Index];
            if (contact != null && contact.ID == 0)
                partner.Contacts.Remove(contact);
            if (contact == null || contact.ID == 0)
                return;
            partner.Contacts.FirstOrDefault(c => c.ID == contact.ID).ChangedType = ListChangedType.ItemDeleted;
        }

        private void btnGetPartnersDoc_Click(object sender, EventArgs e)
        {
            DateTime dateStart = new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, dtpStart.Value.Day);
            DateTime dateEnd = new DateTime(dtpEnd.Value.Year, dtpEnd.Value.Month, dtpEnd.Value.Day, 23, 59, 59);

            var selectDocuments = partner.GetPartnerDoc(dateStart, dateEnd, dtpStart.Checked, dtpEnd.Checked);
            if (selectDocuments == null || selectDocuments.Count == 0)
            {
                dgvPartnerDocs.DataSource = null;
                return;
            }

            var bindSourse = new BindingSource();
            bindSourse.DataSource = selectDocuments;
            dgvPartnerDocs.DataSource = bindSourse;

            dgvPartnerDocs.Columns["DateDoc"].HeaderText = "Срок документа";
            dgvPartnerDocs.Columns["DocTypeText"].HeaderText = "Вид документа";
            dgvPartnerDocs.Columns["StatusDoc"].HeaderText = "Статус документа";
            dgvPartnerDocs.Columns["DateDoc"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            dgvPartnerDocs.Columns["DTStart"].Visible = false;
            dgvPartnerDocs.Columns["DTEnd"].Visible = false;
            dgvPartnerDocs.Columns["DocType"].Visible = false;
            dgvPartnerDocs.Columns["DocNumber"].Visible = false;

            dgvPartnerDocs.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvPartnerDocs.Columns["DocTypeText"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void btnCreateNewDoc_Click(object sender, EventArgs e)
        {
            Save();
            CurrentSettings_v2.StartAction(partner);
        }

        private void btnGenerateCardNumber_Click(object sender, EventArgs e)
        {
            GenerateCardNumber();
        }

        private void nudDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar);
        }

        private void tsbSaveApply_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void knCommon_Selected(object sender, KryptonPageEventArgs e)
        {
            if (e.Item == kpOtherContacts)
            {
                PartnerContact.GetAll(partner);
                this.bsContacts = new BindingSource();
                this.bsContacts.DataSource = partner.Contacts.ToList();
                this.dgvContacts.DataSource = this.bsContacts;
                this.bsContacts.ListChanged += BsContacts_ListChanged;
            }
        }

        private void GetInfoPartner()
        {
            if (partner.ID == 0)
                return;

            lblDolg.Text = string.Format("{0:C2}", partner.GetKredit());
            lblOborotAll.Text = string.Format("{0:C2}", partner.GetTurnover(0));
            lblOborotMonth.Text = string.Format("{0:C2}", partner.GetTurnover(1));
            lblLastSale.Text = partner.GetLastSale();
            Bonuses.GetBonuseSum(partner.ID, out decimal damask);
            lblBonuses.Text = string.Format("{0:C2}", damask);

            var balance = Prepayment.GetSum(partner.ID);
            tbBalance.Text = string.Format("{0:C2}", balance);
        }

        private void knSummary_Selected(object sender, KryptonPageEventArgs e)
        {
            if (e.Item == kpSummaryData)
            {
                GetInfoPartner();
                return;
            }

            if (e.Item == kpEquipment)
            {
                if (this.dgvEquipment.DataSource != null)
                    return;

                if (!Equipment.GetEquipmentOwnedByPartner(out System.Collections.Generic.List<Equipment> collection, partner.ID))
                    return;

                this.dgvEquipment.AutoGenerateColumns = false;
                this.dgvEquipment.DataSource = collection;
            }
        }

        private void knMain_Selected(object sender, KryptonPageEventArgs e)
        {
            this.kbAddProperty.Visible = false;
            if (e.Item == kpProperty)
            {
                this.kbAddProperty.Visible = true;
                PartnerProperty.GetAll(partner);
                partner.BeginEditProperties();
                this.bsProperties = new BindingSource
                {
                    DataSource = partner.Properties
                };
                this.dgvPropery.DataSource = bsProperties;
            }
        }

        private void chbBlacklisted_Click(object sender, EventArgs e)
        {
            this.ktbDisplayNameTop.StateCommon.Content.Color1 = partner.Blacklisted ? System.Drawing.Color.Firebrick : System.Drawing.Color.White;
        }

        private void UpdateGlobalData_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Lang.ДанноеИзменениеБудетПримененоСразуЖеЖелаетеПродолжить, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                != DialogResult.Yes)
                return;

            var item = (ToolStripMenuItem)sender;
            string field = string.Empty, value = string.Empty;
            var id = item.Name.Equals(this.tsmiApplyForGroups.Name) ? this.partner.GroupID : 0;
            var result = false;

            switch (this.cmsCommon.SourceControl.Name)
            {
                case "knudDiscount":
                    result = partner.UpdateDiscount(this.knudDiscount.Value, id);
                    field = this.kgbDiscount.Values.Heading;
                    value = this.knudDiscount.Value.ToString();
                    break;
                case "kcbType":
                    result = partner.UpdateType((int)this.kcbType.SelectedValue, id);
                    field = this.kgbType.Values.Heading;
                    value = this.kcbType.Text;
                    break;
                default:
                    break;
            }
            if (!result)
                return;

            AppLogs.ShowInfo(Lang.МассовоеИзменениеДляВыполненоДляОтображенияИзмененийТребуетсяОбязательноПерезапуститьСправочник, field);
            ApplicationLog.AddWarning(Lang.ПользовательИзменил0На1ДляВсехПартнёров, field, value);
        }

        private void lblName_Click(object sender, EventArgs e)
        {
            this.knMain.SelectedPage = this.kpMain;
            this.knCommon.SelectedPage = this.kpCommon;
            this.ktbDisplayName.Select();
        }

        private void tsbAddProperty_Click(object sender, EventArgs e)
        {
            this.AddEditProperty();
        }

        private void AddEditProperty(PartnerProperty property = null)
        {
            int typeID = property == null ? 1 : property.TypeID;

            if (property == null)
            {
                using (var f = new FSelectValue(new System.Collections.Generic.List<ItemSimple>
                {
                    new ItemSimple(1, "Автомобиль"),
                    new ItemSimple(2, LormeVan.Resources.Lang.Оборудование),
                    new ItemSimple(3, LormeVan.Resources.Lang.Другое),
                }))
                {
                    if (f.ShowDialog(this) != DialogResult.OK)
                        return;
                    typeID = f.selectedItem;
                }
            }

            switch (typeID)
            {
                case 1:
                    this.AddPropertyAuto(property);
                    break;
                case 2:
                    this.AddPropertyDevice(property);
                    break;
                case 3:
                    this.AddPropertyOther(property);
                    break;
            }

            this.dgvPropery.Refresh();
        }

        private void AddPropertyAuto(PartnerProperty property)
        {
            bool flag = property != null;
            property = property ?? new PartnerProperty
            {
                TypeID = 1
            };

            using (var f = new FPartnerPropertyAutoEdit(property))
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;

                if (flag)
                {
                    property.ChangedType = ListChangedType.ItemChanged;
                }
                else
                {
                    property.ChangedType = ListChangedType.ItemAdded;
                    this.bsProperties.Add(property);
                }
            }
        }

        private void AddPropertyDevice(PartnerProperty property)
        {
            bool flag = property != null;
            property = property ?? new PartnerProperty
            {
                TypeID = 2
            };

            using (var f = new FPartnerPropertyDeviceEdit(property))
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;

                if (flag)
                {
                    property.ChangedType = ListChangedType.ItemChanged;
                }
                else
                {
                    property.ChangedType = ListChangedType.ItemAdded;
                    this.bsProperties.Add(property);
                }
            }
        }

        private void AddPropertyOther(PartnerProperty property)
        {
            bool flag = property != null;
            property = property ?? new PartnerProperty
            {
                TypeID = 3
            };

            using (var f = new FPartnerPropertyDeviceEdit(property))
            {
                f.Text = Lang.Другое;
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;

                if (flag)
                {
                    property.ChangedType = ListChangedType.ItemChanged;
                }
                else
                {
                    property.ChangedType = ListChangedType.ItemAdded;
                    this.bsProperties.Add(property);
                }
            }
        }

        private void dgvPropery_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            var item = (PartnerProperty)this.bsProperties.Current;
            if (item == null)
                return;

            if (e.ColumnIndex == this.colPropertyEdit.Index)
            {
                this.AddEditProperty(item);
                return;
            }
            if (e.ColumnIndex == this.colPropertyRemove.Index)
            {
                if (MessageExtra.ShowQuestion(this, "Удалить имущество?", "Обратите внимание при удалении записи об имуществе пропадёт и связь с ранее выполненным операциями.", "Удалить", string.Empty, "Нет") != DialogResult.Yes)
                    return;

                item.ChangedType = ListChangedType.ItemDeleted;
                this.bsProperties.RemoveCurrent();
            }
        }

        private void kcbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.chbDefaultClient.Checked)
                return;

            this.chbDefaultClient.Enabled = (int)this.kcbType.SelectedValue == 1;
        }

        private void kcbVisible_Click(object sender, EventArgs e)
        {
            this.partner.Status = !this.kcbVisible.Checked ? (int)EDictionaryStatus.Available : (int)EDictionaryStatus.Hidden;
            this.ChangeStatus(this.partner.Status);
            this.kcbStatus.SelectedValue = this.partner.Status;
        }

        private void ChangeStatus(int status)
        {
            switch ((EDictionaryStatus)status)
            {
                case EDictionaryStatus.Hidden:
                    this.kcbVisible.Checked = false;
                    break;
                case EDictionaryStatus.Available:
                    this.kcbVisible.Checked = true;
                    break;
                default:
                    break;
            }
        }

        private void kcbStatus_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangeStatus((int)this.kcbStatus.SelectedValue);
        }

        private void kcbBan_Click(object sender, EventArgs e)
        {
            this.kcbBan.Checked = !this.kcbBan.Checked;
            partner.Blacklisted = this.kcbBan.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
