/*
 * Lets the user pick the source object, transfer target, partner and employee for an operation,
 * fills grid rows from receipt data, and handles keyboard shortcuts and grid menus. A selection is
 * made either by typing and pressing Enter, which runs a search, or through a dictionary dialog.
 * Both paths write into the shared opData, update the matching text box, and end in
 * ChangeFocusControl, which moves focus to the next missing field or unlocks the grid. Choosing a
 * source object runs LoadGoods, which reloads stock and goods only when something relevant
 * changed, and then SelectedOrganizations, which reads that object's organization. Transfer
 * operations keep a second stock snapshot, remoteStore, for the target object.
 */
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models;
using LormeVan.UI.Components;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace LormeVan.UI
{
    public partial class FOperations : ThemeForm
    {
        /// <summary>
        /// Добавление/редактирование строки операции
        /// </summary>
        /// <param name="bsCurrent">Обработчик данных для операций</param>
        /// <param name="receiptDetail">Данные для добавления/редактирования в опреацию</param>
        /// <param name="IsAddRow">Добавить новую строку в операцию</param>
        private void AddUpdateRowbsCurrentOperation_v2(BindingSource bsCurrent, ReceiptDetail receiptDetail, bool IsAddRow = false)
        {
            // When adding, AddNew creates an empty row and Position is moved onto it, so
            // SelectGood_v2 and the later cast of Current write into the new row rather than the
            // row that was selected before.
            if (IsAddRow)
                bsCurrent.Position = bsCurrent.IndexOf(bsCurrent.AddNew());
            // The good is loaded by the receipt's GoodID, and its card supplies the prices and VAT
            // group set at the end of this method.
            Good_v3 good = Good_v3.Get(receiptDetail.GoodID);
            Item item = new Item(good);
            // Attribute ID 0 means no attribute. Any other ID is looked up by both ID and owning
            // good, so an ID that belongs to a different good leaves Attribute null.
            int attributeId = receiptDetail.AttributeID;
            item.Attribute = attributeId == 0 ? 
                null : TeltaRexData.Attributes.FirstOrDefault(a => a.ID == attributeId && a.GoodID == good.ID);
            // SelectGood_v2 fills the current row from the item. The lines below then overwrite
            // quantity, currency, prices and VAT, so they must run after this call.
            SelectGood_v2(bsCurrent, item, string.Empty, false, false, false);

            Operation operationData = (Operation)bsCurrent.Current;
            operationData.Quantity = receiptDetail.Quantity;
            //Дополняем данные
            operationData.RealQuantity = GetRealQuantity(receiptDetail.GoodID, receiptDetail.AttributeID);
            operationData.RealRemoteQuantity = GetRealQuantity(operationData.Good.ID, attributeId, true);

            // The currency with ID 1 is stored on opData itself, so each row added here resets the
            // operation's currency. Its ID, ISO code and rate are then copied onto the row.
            opData.Currency = Currency.FindCurrency(1);
            operationData.CurrencyID = opData.Currency.ID;
            operationData.CurrencyName = opData.Currency.CodeISO;
            operationData.CurrencyValue = opData.Currency.Value;
            // Prices come from the good card, not from the receipt. PriceOutNotEdit receives the
            // same selling price as PriceOut.
            operationData.PriceIn = good.PriceIn;
            operationData.PriceOut = good.PriceOut;
            operationData.PriceOutNotEdit = good.PriceOut;

            // Input and output VAT groups both take the good's single VAT group.
            operationData.VatInGroup = good.VAT;
            operationData.VatOutGroup = good.VAT;
        }

        /// <summary>
        /// Подготовка таблиц операций
        /// </summary>
        private void PreparingTables()
        {
            // Payment types are reloaded before AllTypes is enumerated, so the list below reflects
            // the current data.
            PaymentsTypes.GetAll(false);
            foreach (PaymentsTypes npt in PaymentsTypes.AllTypes)
            {
                // Each type ID is cast to ECodeTypePay. A case that reaches continue skips the
                // type, a case that reaches break falls through to the Add below, and IDs with no
                // case are always added.
                switch ((ECodeTypePay)npt.ID)
                {
                    case ECodeTypePay.PayQR:
                        // QR payment is offered only when ActiveSbpTerminals returns at least one
                        // terminal.
                        if (!PosService.ActiveSbpTerminals().Any())
                            continue;
                        break;
                    case ECodeTypePay.CreditCard:
                        // Card, bank, advance, credit and prepay payments are each gated by their
                        // own boolean setting read with GetBool.
                        if (!Configuration_v2.GetBool("PayCard", true, -1))
                            continue;
                        break;
                    case ECodeTypePay.Bank:
                        if (!Configuration_v2.GetBool("PayBank", true, -1))
                            continue;
                        break;
                    case ECodeTypePay.Avans:
                        if (!Configuration_v2.GetBool("PayAvans", true, -1))
                            continue;
                        break;
                    case ECodeTypePay.Credit:
                        if (!Configuration_v2.GetBool("PayCredit", true, -1))
                            continue;
                        break;
                    case ECodeTypePay.Prepay:
                        if (!Configuration_v2.GetBool("Prepay", true, -1))
                            continue;
                        break;
                    // Multi and the two types listed after it are never added as separate payment
                    // entries.
                    case ECodeTypePay.Multi:
                    case ECodeTypePay.Услуги:
                    case ECodeTypePay.Услуга:
                        continue;
                }
                // One Payment_v2 is added for each admitted type, in AllTypes order.
                opData.Payments.Add(new Payment_v2(npt.ID));
            }

            // dtOperations is passed by ref, so the method may replace the table instance rather
            // than only fill it.
            methodsOperations.GetDataTableOperations(ref dtOperations);
        }

        /// <summary>
        /// Выбор объекта. Открытие пользовательского диалога
        /// </summary>
        private void btnSelectObject_Click(object sender, System.EventArgs e)
        {
            OpenDictionaryObjects();
        }
        /// <summary>
        /// Открытие пользовательского диалога и выбор Объекта или объекта для перемещения
        /// </summary>
        /// <param name="isTransfer">Это объект для перемещения?</param>
        private void OpenDictionaryObjects(bool isTransfer = false)
        {
            // The dialog opens on the Objects dictionary. Multi-selection mode is requested, but
            // only the first selected item is used.
            using (FDictionary optDlg = new FDictionary() { TypeData = (int)ECodeDataType.Objects, TypeChange = (int)TypesChanges.multiply })
            {
                if (optDlg.ShowDialog(this) != DialogResult.OK) return;

                // Cancel or an empty selection leaves opData, the text boxes and focus unchanged.
                if (optDlg.selectedItems == null || optDlg.selectedItems.Count == 0) return;

                if (isTransfer)
                {
                    // The source and target must differ. When no source is chosen yet,
                    // opData.Object?.ID is null, never equals the selected ID, and the check
                    // passes.
                    if (opData.Object?.ID == optDlg.selectedItems[0].ID)
                    {
                        AppLogs.MessageLog(Resources.Lang.ИсходныйОбъектИОбъектДляПеремещенияНеМогутСовпадать, ELogStatus.Warning, true);
                        return;
                    }

                    opData.ObjectTransfer = (Object_v3)optDlg.selectedItems[0];
                    ktbTransferObject.Text = opData.ObjectTransfer.DisplayName;
                    // A new target reloads the remote stock snapshot. The remote-quantity column,
                    // if the grid has one, is renamed to the target's name.
                    opData.remoteStore = GoodStore.GetQuantities(opData.ObjectTransfer.ID);
                    if (dgvOperation.Columns.Contains("RealRemoteQuantity"))
                        dgvOperation.Columns["RealRemoteQuantity"].HeaderText = ktbTransferObject.Text;
                }
                else
                {
                    // The clash with the target is checked only for Transfer operations, so other
                    // operation types ignore any ObjectTransfer left over from earlier.
                    if (opData.OperType == ECodeOperationType.Transfer && opData.ObjectTransfer?.ID == optDlg.selectedItems[0].ID)
                    {
                        AppLogs.MessageLog(Resources.Lang.ИсходныйОбъектИОбъектДляПеремещенияНеМогутСовпадать, ELogStatus.Warning, true);
                        return;
                    }

                    // Order matters here. LoadGoods sets opData.Object and reloads goods if needed
                    // before SelectedOrganizations reads its OrganizationID and before its name is
                    // shown.
                    LoadGoods((Object_v3)optDlg.selectedItems[0]);
                    SelectedOrganizations();
                    // Attributes are reloaded after the goods, with null passed as the argument.
                    GoodAttribute_v3.GetAll(null);
                    ktbObject.Text = opData.Object.DisplayName;
                }

                // Runs after either branch, so focus moves on once a valid choice has been stored.
                ChangeFocusControl();
            }
        }

        /// <summary>
        /// Меняет фокус на доступные Control
        /// </summary>
        private void ChangeFocusControl()
        {
            // Each case checks which required fields are still missing and returns early after
            // focusing the first one. Only when nothing is missing does control reach the bottom,
            // which enables the date, the grid and the marks checkbox.
            switch (opData.OperType)
            {
                case ECodeOperationType.Transfer:
                    // Transfer needs the source first and then the target. This branch tests only
                    // for null, while the other branches also treat ID 0 as not chosen. With both
                    // set, the break leads on to the grid.
                    if (opData.Object == null && opData.ObjectTransfer == null)
                    {
                        ktbObject.Focus();
                        ktbObject.Select();
                        return;
                    }

                    if (opData.Object != null && opData.ObjectTransfer == null)
                    {
                        ktbTransferObject.Focus();
                        ktbTransferObject.Select();
                        return;
                    }

                    if (opData.Object == null && opData.ObjectTransfer != null)
                    {
                        ktbObject.Focus();
                        ktbObject.Select();
                        return;
                    }
                    break;
                case ECodeOperationType.Inventory:
                case ECodeOperationType.PriceChange:
                    // Inventory and price change need only a source object with a non-zero ID.
                    if (opData.Object == null || opData.Object?.ID == 0)
                    {
                        ktbObject.Focus();
                        ktbObject.Select();
                        return;
                    }
                    break;
                case ECodeOperationType.Production:
                case ECodeOperationType.Cutting:
                    if (opData.Object == null || opData.Object?.ID == 0)
                    {
                        ktbObject.Focus();
                        ktbObject.Select();
                        return;
                    }
                    // Production and cutting also unlock the sub-operation grid for editing once
                    // the source object is set.
                    dgvSubOperation.Enabled = true;
                    dgvSubOperation.ReadOnly = false;
                    break;
                default:
                    // For all other types, a missing partner sends focus to the partner box
                    // whether or not an object is set. For example, partner ID 0 with object ID 5
                    // reaches the second block and focuses the partner box, while partner ID 3
                    // with no object reaches the third block and focuses the object box.
                    if (opData.Partner == null || opData.Partner?.ID == 0)
                    {
                        if (opData.Object == null || opData.Object?.ID == 0)
                        {
                            ktbPartner.Focus();
                            ktbPartner.Select();
                            return;
                        }
                    }

                    if (opData.Partner == null || opData.Partner?.ID == 0)
                    {
                        if (opData.Object != null && opData.Object.ID > 0)
                        {
                            ktbPartner.Focus();
                            ktbPartner.Select();
                            return;
                        }
                    }

                    if (opData.Partner != null && opData.Partner.ID > 0)
                    {
                        if (opData.Object == null || opData.Object?.ID == 0)
                        {
                            ktbObject.Focus();
                            ktbObject.Select();
                            return;
                        }
                    }
                    break;
            }

            // Changing the document date is allowed only when the ChangeDateDoc setting is on.
            kgbDateOperation.Enabled = Configuration_v2.GetBool("ChangeDateDoc", false, -1);
            dgvOperation.Enabled = true;
            kchbMarksInventory.Enabled = true;
            // The cursor lands on the DisplayName cell of the last row. The grid must have at
            // least one row, since Rows[Count - 1] with zero rows throws.
            dgvOperation.CurrentCell = dgvOperation.Rows[dgvOperation.Rows.Count - 1].Cells["DisplayName"];
            dgvOperation.Select();
        }

        /// <summary>
        /// Упрощено для подсказок быстрого поиска
        /// </summary>
        private void LoadAutoCompleteSource()
        {
            // The collection is built only when fast search is on and only once. After that the
            // existing collection is reused as is, even when goods are reloaded.
            if (!CurrentSettings_v2.FastSearchGood)
                return;

            if (ListDisplayName != null)
                return;

            ListDisplayName = new AutoCompleteStringCollection();
            // Hidden goods are excluded, and the display names are sorted alphabetically before
            // they are added.
            string[] arrGoodsDisplayNames = TeltaRexData.Goods.Where(g => g.Status != (int)EDictionaryStatus.Hidden).OrderBy(g => g.DisplayName).Select(g => g.DisplayName).ToArray();
            ListDisplayName.AddRange(arrGoodsDisplayNames);
        }

        /// <summary>
        /// Открытие пользовательского диалога и выбор Исполнителя
        /// </summary>
        private void OpenDictionaryUsers()
        {
            using (FDictionary optDlg = new FDictionary() { TypeData = (int)ECodeDataType.Users, TypeChange = (int)TypesChanges.multiply })
            {
                if (optDlg.ShowDialog(this) != DialogResult.OK) return;

                if (optDlg.selectedItems == null || optDlg.selectedItems.Count == 0) return;

                // The first selected user becomes the employee. On cancel the method returns
                // before the text box is updated or focus is moved.
                opData.Employee = (User_v3)optDlg.selectedItems[0];
            }
            ktbUser.Text = opData.Employee.DisplayName;
            ChangeFocusControl();
        }

        /// <summary>
        /// Открытие пользовательского диалога и выбор Контрагента
        /// </summary>
        private bool OpenDictionaryPartners()
        {
            // Passes the operation type to the dialog. Returns true only after a partner was
            // chosen and handed to CheckPartner, and false on cancel or an empty selection so
            // callers can put focus back.
            using (FDictionary optDlg = new FDictionary() { TypeData = (int)ECodeDataType.Partners, TypeChange = (int)TypesChanges.multiply, TypeOperation = opData.TypeOperation })
            {
                if (optDlg.ShowDialog(this) != DialogResult.OK)
                    return false;

                if (optDlg.selectedItems == null || optDlg.selectedItems.Count == 0)
                    return false;

                CheckPartner((Partner_v3)optDlg.selectedItems[0]);
            }
            return true;
        }

        /// <summary>
        /// Загружает товары для конкретного объекта
        /// </summary>
        private void LoadGoods(Object_v3 selectedObject, bool isRefresh = false)
        {
            // A placeholder partner is created when none exists, because the price group
            // calculation below reads Partner.PriceGroupID.
            if (opData.Partner == null)
                opData.Partner = new Partner_v3();

            // isNotReloadGood ends up true when goods should be loaded: there was no object
            // before, or the object changed.
            bool isNotReloadGood;
            // A null argument keeps the current object, or creates an empty one if there is none.
            if (selectedObject == null)
            {
                if (opData.Object == null)
                    opData.Object = new Object_v3();

                isNotReloadGood = true;
            }
            else if (opData.Object == null)
            {
                opData.Object = selectedObject;
                isNotReloadGood = true;
            }
            else
            {
                // Compares IDs before replacing the object. For example, current ID 4 and selected
                // ID 4 give false, while selected ID 7 gives true.
                isNotReloadGood = !(opData.Object.ID == selectedObject.ID);
                opData.Object = selectedObject;
            }

            // The price group is derived from the operation type, the object's group, and either
            // the partner's group or a manually chosen priceGroupChangeId when that is non-zero.
            // Any difference from the stored PriceGroupID forces a reload.
            bool isNewPriceGroup = PriceGroup.GetId(opData.TypeOperation, opData.priceGroupChangeId == 0 ? opData.Partner.PriceGroupID : opData.priceGroupChangeId, opData.Object.PriceGroupID) != opData.PriceGroupID;

            //Загрузка позиций в объекта
            if (opData.Object.ID != 0 && (isNotReloadGood || isRefresh || isNewPriceGroup))
            {
                // Goods are loaded only for an object with a non-zero ID. Stock quantities are
                // read first because the goods load takes the store as input, and the autocomplete
                // list is built afterwards.
                opData.store = GoodStore.GetQuantities(opData.Object.ID);
                TeltaRexData.LoadGoods(opData.PriceGroupID, opData.store);
                LoadAutoCompleteSource();
            }

            // The price group label is refreshed on every call, even when no reload happened.
            tsddbPriceGroup.Text = $"{Resources.Lang.ЦГ}: {PriceGroup.GetName(opData.PriceGroupID)}";
        }

        /// <summary>
        /// Creates a partner prefilled with the typed text as both display and print name, in group
        /// 1, and opens it in the editor. On OK the edited instance goes to CheckPartner; on cancel
        /// the method returns false.
        /// </summary>
        private bool CreatePartner()
        {
            Partner_v3 partner = new Partner_v3() { DisplayName = ktbPartner.Text, PrintName = ktbPartner.Text, GroupID = 1 };
            using (FPartnersEdit dlg = new FPartnersEdit(partner, TypesChanges.Копирование))
                if (dlg.ShowDialog(this) != DialogResult.OK) return false;
                else  CheckPartner(partner);
            return true;
        }

        /// <summary>
        /// Выбор контрагента диалогом выбора либо создание нового
        /// </summary>
        private void MethodsSelectPartner()
        {
            // Dictionary selection is the default. The question dialog is shown only when
            // isDialogPartner is set and isCreatePartner is not. Only isCreatePartner set goes
            // straight to the editor, and both flags set or both clear use the dictionary.
            bool isDictionary = true;

            if (isDialogPartner && !isCreatePartner)
            {
                using (FDialogQuestion dialogQuesion = new FDialogQuestion((int)ECodeDataType.Partners) { typeChange = (int)TypesChanges.Копирование, typeOperation = opData.TypeOperation })
                {
                    if (dialogQuesion.ShowDialog(this) != DialogResult.OK)
                        return;

                    // The user's answer in the question dialog decides between the dictionary and
                    // creating a new partner.
                    isDictionary = dialogQuesion.isOpenDictionary;
                }
            }
            else if (!isDialogPartner && isCreatePartner)
                isDictionary = false;

            if (isDictionary)
            {
                if (!OpenDictionaryPartners())
                    return;
            }
            else
            {
                if (!CreatePartner())
                    return;
            }
            // Reached only after a partner was chosen or created, so the name is shown and focus
            // moves on.
            ktbPartner.Text = opData.Partner?.DisplayName;
            ChangeFocusControl();

            // Both flags are reread from configuration only after a successful selection; the
            // checks above use the values from before this call.
            isDialogPartner = Configuration_v2.GetBool("DialogQuestionPartner", true, -1);
            isCreatePartner = Configuration_v2.GetBool("DialogQuestionCreatePartner", true, -1);
        }

        /// <summary>
        /// Поиск объекта
        /// </summary>
        /// <param name="textSearch">Строка для поиска</param>
        /// <param name="isTransfer">Объектом является объект для перемещения?</param>
        /// <returns>
        /// Если найден объект то возвращает его навзание 
        /// Если NULL - то нет объекта с такими или аналогичными данными
        /// </returns>
        private string SearchObject(string textSearch, bool isTransfer = false)
        {
            // A blank text or no match returns an empty string rather than null, and callers test
            // the result with IsNullOrEmpty.
            if (string.IsNullOrWhiteSpace(textSearch))
                return string.Empty;

            Object_v3 finObject;
            if (!Object_v3.FindMulti(textSearch, out finObject))
                return string.Empty;

            if (isTransfer)
            {
                // A target equal to the source is rejected with a warning. The empty result then
                // makes the Enter handler open the dictionary.
                if (opData.Object?.ID == finObject.ID)
                {
                    AppLogs.MessageLog(Resources.Lang.ИсходныйОбъектИОбъектДляПеремещенияНеМогутСовпадать, ELogStatus.Warning, true);
                    return string.Empty;
                }

                // The transfer branch only stores the object; the remote stock is loaded by the
                // caller.
                opData.ObjectTransfer = finObject;
                return opData.ObjectTransfer.DisplayName;
            }
            else
            {
                if (opData.ObjectTransfer?.ID == finObject.ID)
                {
                    AppLogs.MessageLog(Resources.Lang.ИсходныйОбъектИОбъектДляПеремещенияНеМогутСовпадать, ELogStatus.Warning, true);
                    return string.Empty;
                }
                // A source object goes through LoadGoods and SelectedOrganizations, just as a
                // dialog selection does.
                LoadGoods(finObject);
                SelectedOrganizations();
                return opData.Object.DisplayName;
            }
        }

        /// <summary>
        /// Выбор организации по склада
        /// </summary>
        /// <param name="organization"></param>
        private void SelectedOrganizations(Organization_v3 organization = null)
        {
            // A null argument or one with ID 0 means the organization of the current object is
            // used. If none matches, a critical message is logged and opData.Organization and the
            // text box keep their previous values.
            organization = (organization == null || organization.ID == 0) ? TeltaRexData.Organizations.FirstOrDefault(o => o.ID == opData.Object?.OrganizationID) : organization;
            if (organization == null)
            {
                AppLogs.MessageLog(Resources.Lang.ОрганизацияЗакрепленнаяЗаТекущимОбъектомНеНайденаДальнейшаяСтабильнаяРаботаНеВозможнаNРекомендуемОбратитьсяКСпециалисту, ELogStatus.Critical);
                return;
            }
            opData.Organization = organization;
            ktbOrganization.Text = opData.Organization.DisplayName;
        }

        /// <summary>
        /// Нажат ентер в поле Объект (Кому или объект для перемещения)
        /// </summary>
        private void SelectedObject_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;

            // The sender's name picks the mode: ktbTransferObject searches for the target, and any
            // other box searches for the source.
            string textObject = SearchObject((sender as KryptonTextBox).Text, (sender as KryptonTextBox).Name == "ktbTransferObject");

            // An empty result, from blank text, no match or a source-target clash, falls back to
            // the dictionary dialog in the same mode.
            if (string.IsNullOrEmpty(textObject))
            {
                OpenDictionaryObjects((sender as KryptonTextBox).Name == "ktbTransferObject");
                return;
            }

            else
                (sender as KryptonTextBox).Text = textObject;

            // The remote stock is reloaded whenever a target exists, even when Enter was pressed
            // in the source box.
            if (opData.ObjectTransfer != null)
                opData.remoteStore = GoodStore.GetQuantities(opData.ObjectTransfer.ID);

            // The text shown in the box is written back as the chosen object's DisplayName.
            if ((sender as KryptonTextBox).Name == "ktbObject")
                opData.Object.DisplayName = textObject;
            else
                opData.ObjectTransfer.DisplayName = textObject;

            ChangeFocusControl();
        }

        /// <summary>
        /// Событие при нажатии Enter в текстовом поле Контрагент
        /// </summary>
        private void tbPartner_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;

            //Ищем подходящего контрагента
            Partner_v3 partner;
            // When no partner matches, MethodsSelectPartner decides between the question dialog,
            // the dictionary and the editor.
            if (!Partner_v3.FindMulti(ktbPartner.Text, out partner, false))
            {
                //Если не существует сохраняем его имя для автоматического заполнения диалогового окна
                CurrentSettings_v2.UserText = ktbPartner.Text;
                MethodsSelectPartner();
                return;
            }

            // A found partner goes through CheckPartner, as in the dialog path. The box then shows
            // opData.Partner's name rather than the typed text.
            CheckPartner(partner);

            ktbPartner.Text = opData.Partner.DisplayName;
            ChangeFocusControl();
        }

        /// <summary>
        /// Выбор контрагента. Открытие пользовательского диалога
        /// </summary>
        private void btnSelectPartner_Click(object sender, System.EventArgs e)
        {
            // Unlike the Enter path, the button always opens the dictionary and never the question
            // dialog or the editor. On cancel, focus returns to the partner box.
            if (!OpenDictionaryPartners())
            {
                ktbPartner.Focus();
                ktbPartner.Select();
                return;
            }

            ktbPartner.Text = opData.Partner.DisplayName;
            ChangeFocusControl();
        }

        /// <summary>
        /// Выделаем весь текст в текстовом поле
        /// </summary>
        private void TextBox_Click(object sender, System.EventArgs e)
        {
            (sender as KryptonTextBox).SelectAll();
        }

        private void cmsVisibleColumnDataGridView_Opening(object sender, CancelEventArgs e)
        {
            // The menu's Tag holds the grid it was opened for, set by the header right-click
            // handler. Each item named after a column is checked to match that column's
            // visibility. The Order item is skipped because it is a sort command, not a column.
            DataGridView dgv = (DataGridView)cmsVisibleColumnDataGridView.Tag;
            foreach (var i in cmsVisibleColumnDataGridView.Items)
                if (i is ToolStripMenuItem item && !(item.Name == "Order"))
                    item.Checked = dgv.Columns[item.Name].Visible;
        }

        /// <summary>
        /// Order sorts bsCurrentOperation by Order whichever grid the Tag holds. Any other item
        /// toggles its column's visibility, and for MinQuantity the isLoadMinimalQuantity flag
        /// follows the column's new state.
        /// </summary>
        private void CmsVisibleColumnDataGridView_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            DataGridView dgv = (DataGridView)cmsVisibleColumnDataGridView.Tag;

            if (e.ClickedItem.Name.Equals("Order"))
            {
                bsCurrentOperation.Sort = "Order";
                return;
            }

            if (dgv.Columns[e.ClickedItem.Name].Visible == false)
            {
                dgv.Columns[e.ClickedItem.Name].Visible = true;
                if (e.ClickedItem.Name == "MinQuantity")
                    isLoadMinimalQuantity = true;
            }
            else
            {
                dgv.Columns[e.ClickedItem.Name].Visible = false; 
                if (e.ClickedItem.Name == "MinQuantity")
                    isLoadMinimalQuantity = false;
            }
        }

        /// <summary>
        /// Only a right click on a header opens the column menu, at the cursor, bound to
        /// dgvOperation.
        /// </summary>
        private void dgvOperation_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                cmsVisibleColumnDataGridView.Tag = dgvOperation;
                cmsVisibleColumnDataGridView.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Returns true when the form may close. A read-only grid closes without asking.
        /// </summary>
        private bool CloseOperation()
        {
            if (dgvOperation.ReadOnly)
                return true;
          
            // The && binds tighter than ||, so the prompt appears when there is more than one row,
            // or when the current row's good ID is not 0. A null Good also counts, since null != 0
            // is true. For example, a single empty row with good ID 0 closes silently.
            if (bsCurrentOperation.Current != null && (((Operation)bsCurrentOperation.Current).Good?.ID != 0 && bsCurrentOperation.Count > 0) ||
                    bsCurrentOperation.Count > 1)
            {
                if (MessageBox.Show(this, Resources.Lang.ВыйтиБезВыполненияОперации, Resources.Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Answering Yes logs the discarded operation at critical level before allowing
                    // the close.
                    AppLogs.MessageLog(Resources.Lang.ОперацияЗакрытаБезСохраненияДанных, ELogStatus.Critical);
                    return true;
                }
                return false;
            }
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // F9 saves only while the save button is enabled. Ctrl+D reads the scale only when the
            // current cell is in the Quantity column, and a weight of 0 is treated as a failed
            // read and logged instead of written.
            if (e.KeyCode == Keys.F9 && kbSaveApply.Enabled)
            {
                tsbSaveApply_Click(null, null);
            }
            else if (e.Control && e.KeyCode == Keys.D)
            {
                if (dgvOperation.Columns["Quantity"].Index != dgvOperation.CurrentCell.ColumnIndex)
                    return;

                decimal weight = ScaleService.GetWeight(0);
                if (weight != 0)
                    ((Operation)bsCurrentOperation.Current).Quantity = weight;
                else
                    AppLogs.MessageLog(Resources.Lang.НеУдалосьПолучитьДанныеОтВесов, ELogStatus.Critical, true);
            }
            else if (e.Control && e.KeyCode == Keys.F5)
                RefreshData();
            else if (e.Control && e.KeyCode == Keys.F12)
                GroupingPositions();
            else if (e.Control && e.KeyCode == Keys.B)
            {
                // Ctrl+B toggles print design mode and shows it in the status strip, with green
                // meaning on. The strip is refreshed so the change shows at once.
                printData.IsDesign = !printData.IsDesign;
                tsslStatus.Text = printData.IsDesign ? Resources.Lang.РежимРедакцииПечатнойФормы : string.Empty;
                tsslStatus.BackColor = printData.IsDesign ? Color.LimeGreen : Color.White;

                ssOperations.Refresh();
            }
        }

        /// <summary>
        /// With a row given, only that row changes. Without one, every row in bsCurrentOperation
        /// changes, then CheckRow runs and the change is logged. In both cases PriceIn is
        /// recomputed from VatIn using the new rate through CalcVatPlus.
        /// </summary>
        private void SelectVatGroup(Operation op = null)
        {
            using (FDictionarySpecial optDlg = new FDictionarySpecial())
            {
                optDlg.isSelect = true;
                optDlg.Text = Resources.Lang.ГруппыНДС;
                optDlg.TypeData = ECodeDataType.VatsGroups;
                if (optDlg.ShowDialog(this) != DialogResult.OK) return;

                // The selected ID is matched against the loaded VAT list. Cancel or an ID with no
                // match leaves every row unchanged.
                VAT newVAT = TeltaRexData.VATs.FirstOrDefault(v => v.ID == optDlg.selectId);

                if (newVAT == null) return;
                if (op != null)
                {
                    op.VatInGroup = newVAT;
                    op.PriceIn = MethodsOperations.CalcVatPlus(op.VatIn, op.VatInGroup.VatValue);
                }
                else
                {
                    foreach (Operation operation in bsCurrentOperation)
                    {
                        operation.VatInGroup = newVAT;
                        operation.PriceIn = MethodsOperations.CalcVatPlus(operation.VatIn, operation.VatInGroup.VatValue);
                    }
                    CheckRow();
                    ApplicationLog.Add("Изменена ставка НДС на [{0} ({1})] для всех товаров в операции", newVAT.VatValue, newVAT.Code);
                }
            }
        }

        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView currentView = (DataGridView)sender;
            
            // Header clicks, which have a negative row index, and clicks in read-only grids are
            // ignored.
            if (e.RowIndex < 0) return;
            if (currentView.ReadOnly) return;

            BindingSource bsCurrent;
            string columnOpen;
            // dgvOperation maps to the main binding source and the colOpen button; any other grid
            // maps to the sub-operation source and colSubOpen.
            switch (currentView.Name)
            {
                case "dgvOperation":
                    columnOpen = "colOpen";
                    bsCurrent = bsCurrentOperation;
                    break;
                default: 
                    columnOpen = "colSubOpen";
                    bsCurrent = bsSubOperation;
                    break;
            }

            switch (currentView.Columns[e.ColumnIndex].Name)
            {
                case "colOpen":
                case "colSubOpen":
                    // The row's current good ID is passed to the goods dialog. If the row still
                    // has good ID 0 afterwards, the cursor is not moved.
                    int oldID = ((Operation)bsCurrent.Current).Good.ID;
                    OpenDictionaryGoods(bsCurrent, oldID, string.Empty, string.Empty, true);
                    
                    if (((Operation)bsCurrent.Current).Good.ID == 0)
                        return;

                    // The cursor goes to Quantity when that column is visible. Otherwise it goes
                    // to the first column, in collection order, that is visible and displayed to
                    // the right of the open-button column.
                    if (currentView.Rows[bsCurrent.Position].Cells["Quantity"].Visible)
                        currentView.CurrentCell = currentView.Rows[bsCurrent.Position].Cells["Quantity"];
                    else
                    {
                        foreach (DataGridViewColumn item in currentView.Columns)
                            if (item.DisplayIndex > currentView.Columns[columnOpen].DisplayIndex && item.Visible)
                            {
                                currentView.CurrentCell = currentView.Rows[bsCurrent.Position].Cells[item.Name];
                                break;
                            }
                    }
                    break;
                // Clicking the VAT group cell opens the VAT dialog for that row only.
                case "VatInGroupName":
                    SelectVatGroup((Operation)bsCurrent.Current);
                    break;
                default: break;
            }
        }
    }
}
