/*
 * Sets up the document card form when it loads and fills its operation grids from a stored
 * document. The load handler prepares panels, grids and tables, then branches on the document
 * number. A draft or new document loads editable through EditDoc_v2. Other statuses load
 * read-only, with price change documents going through ViewDocPriceChange. A document not yet
 * created gets the default partner and the user's locked object. Both loaders fetch the stored
 * document, reload store quantities and goods for the price group, and pass each stored Operation
 * to AddUpdateRowbsCurrentOperation_v2, which fills the current binding-source row; opData carries
 * the shared state throughout.
 */
using LormeVan.BusinesLogic;
using System;
using System.Linq;

namespace LormeVan.UI
{
    /// <summary>
    /// Форма редактирования карточки документа
    /// </summary>
    public partial class FOperations : Components.ThemeForm
    {
        /// <summary>
        /// Panels, grid design, tables and cutting data are prepared before any loader adds rows.
        /// Deserializing and the column display indices run only after rows have been loaded, on
        /// every path.
        /// </summary>
        private void FOperations_Load(object sender, EventArgs e)
        {
            // The form's icon is replaced by a clone of itself, so the form holds its own
            // instance.
            Icon = (System.Drawing.Icon)Icon.Clone();

            khgCommon.ValuesPrimary.Heading = Text;
            lblDocument.Text = Text;
            // Both dialog flags come from configuration, and the partner check button mirrors
            // DialogQuestionPartner.
            isDialogPartner = Configuration_v2.GetBool("DialogQuestionPartner");
            isCreatePartner = Configuration_v2.GetBool("DialogQuestionCreatePartner");
            bsaPartner.Checked = isDialogPartner ? Krypton.Toolkit.ButtonCheckState.Checked : Krypton.Toolkit.ButtonCheckState.Unchecked;
            PreparingPanelOperation();
            PreparingPanelOptions(false);
            LoadDesignDataGridView(dgvOperation);
            LoadDesignDataGridView(dgvSubOperation);
            PreparingTables();
            PreparingDataCutting();

            // A positive CurrentDoc means a stored document is being opened. Zero or below takes
            // the creation path at the end.
            if (opData.CurrentDoc > 0)
            {
                // Only new (made on the basis of another) and draft documents can be edited. Every
                // other status opens read-only.
                if (DocStatus == (int)EDocStatusType.Draft || DocStatus == (int)EDocStatusType.New)
                {
                    kbSave.Enabled = true;
                    kbSaveApply.Enabled = true;
                    chbViewPricesRules.Enabled = true;
                    dgvOperation.Enabled = true;
                    dgvOperation.ReadOnly = false;
                    kbCalcPrice.Enabled = true;

                    // isGrouping is cleared while the loader adds rows and set back to true once
                    // it returns; the same pattern wraps every loader call below.
                    isGrouping = false;
                    EditDoc_v2();
                    isGrouping = true;
                }
                else
                {
                    // The grid stays enabled but read-only, while the surrounding panels, the top
                    // and special button rows and the price group drop-down are all disabled.
                    dgvOperation.Enabled = true;
                    dgvOperation.ReadOnly = true;
                    tlpCommon.Enabled = false;
                    tlpBottom.Enabled = false;
                    flpTop.Enabled = false;
                    flpSpecial.Enabled = false;
                    tsddbPriceGroup.Enabled = false;
                    khgCommon.HeaderVisibleSecondary = false;

                    // Read-only price change documents use their own loader. Every other read-only
                    // type reuses EditDoc_v2 with the controls already locked.
                    if (opData.TypeOperation == (int)ECodeOperationType.PriceChange)
                    {
                        kbSaveApply.ToolTipValues.Description = Resources.Lang.СохранениеНеВозможноДокументПереоценкиДоступенТолькоДляПросмотра;
                        kbSave.ToolTipValues.Description = kbSaveApply.ToolTipValues.Description;

                        isGrouping = false;
                        ViewDocPriceChange();
                        isGrouping = true;
                    }
                    else
                    {
                        kbSaveApply.ToolTipValues.Description = Resources.Lang.СохранениеНеВозможноДляРедактированияДокументаПереведитеЕгоВЧерновик;
                        kbSave.ToolTipValues.Description = kbSaveApply.ToolTipValues.Description;

                        isGrouping = false;
                        EditDoc_v2();
                        isGrouping = true;
                    }
                }
            }
            else
            {
                ApplicationLog.AddRecord(Resources.Lang.ОткрытоОкноСозданияОперации + Text, ELogStatus.Information, "TeltaRex Commerce");
                // A new document starts with no rows, so both save buttons carry tooltips
                // explaining why saving or posting is not yet possible.
                kbSaveApply.ToolTipValues.Description = Resources.Lang.НетДанныхВОперацииИлиКоличестваНулевыеНеВозможноПровестиДокумент;
                kbSave.ToolTipValues.Description = Resources.Lang.НетНиОдногоТовараВОперациСохранениеНеВозможно;
                LoadDefaultPartner();
                LoadDataLockedObject();
                klLastEdit.Values.Text = "Создаёт: " + CurrentSettings_v2.ActiveUser.DisplayName;
            }

            Deserializing();

            // Display indices are set after Deserializing, so these three column positions
            // override whatever it restored.
            dgvOperation.Columns["AttributeValue"].DisplayIndex = 5;
            dgvOperation.Columns["colOpen"].DisplayIndex = 6;
            dgvSubOperation.Columns["colSubOpen"].DisplayIndex = 6;
            // Under Mono hiding columns leaves the fill column as narrow as it was beside them; a
            // layout widens it again.
            dgvOperation.PerformLayout();
            // Records whether MinQuantity is visible after Deserializing has applied the column
            // layout.
            isLoadMinimalQuantity = dgvOperation.Columns["MinQuantity"].Visible;
        }

        /// <summary>
        /// Загружает поставщик по умолчнаию для расходной операции
        /// </summary>
        private void LoadDefaultPartner()
        {
            // Only consumption documents get a default partner, and only when the back-office
            // setting asks for one.
            if (opData.OperType != ECodeOperationType.Consumption)
            {
                return;
            }

            if (!CurrentSettings_v2.UseDefaultPartnerForBackOffice)
            {
                return;
            }

            // The partner ID comes from the DefaultClient setting. If no cached partner has that
            // ID, the method leaves the partner untouched.
            int defaultPartnerId = Configuration_v2.GetInt("DefaultClient");
            var partner = TeltaRexData.Partners.FirstOrDefault(p => p.ID == defaultPartnerId);

            if (partner == null)
            {
                return;
            }

            CheckPartner(partner);
            // The text box reads opData.Partner after CheckPartner, not the local partner
            // variable.
            ktbPartner.Text = opData.Partner.DisplayName;
            ChangeFocusControl();
        }

        private void LoadDataLockedObject()
        {
            // Every price group becomes a drop-down item whose Tag holds the group ID, whether or
            // not the user is bound to an object.
            foreach (var item in TeltaRexData.PriceGroups)
            {
                tsddbPriceGroup.DropDownItems.Add(new System.Windows.Forms.ToolStripMenuItem
                {
                    Text = item.Name,
                    Tag = item.ID
                });
            }

            // A user with no locked object (ObjectID 0) gets only the price group menu: no object,
            // store quantities or goods are loaded here.
            if (CurrentSettings_v2.ActiveUser.ObjectID == 0)
            {
                return;
            }

            opData.Object = TeltaRexData.Objects.FirstOrDefault(o => o.ID == CurrentSettings_v2.ActiveUser.ObjectID);

            // An existing partner is kept; otherwise an empty Partner_v3 is set.
            opData.Partner = opData.Partner ?? new Partner_v3();
            tsddbPriceGroup.Text = $"{Resources.Lang.ЦГ}: {PriceGroup.GetName(opData.PriceGroupID)}";
            // Quantities for the locked object are read first and then passed to LoadGoods
            // together with the current price group.
            opData.store = GoodStore.GetQuantities(opData.Object.ID);
            TeltaRexData.LoadGoods(opData.PriceGroupID, opData.store);

            LoadAutoCompleteSource();
            ktbObject.Text = opData.Object.DisplayName;
            // The object group box is disabled, so the user cannot pick a different object.
            kgbObject.Enabled = false;
            SelectedOrganizations();

            ChangeFocusControl();
        }

        private void ViewDocPriceChange()
        {
            // The first stored item fills the row that is already current; every later item sets
            // isAddRow so a new row is appended first. With three items, one row is reused and two
            // are added.
            var isAddRow = false;

            // A nonzero object ID is swapped for the cached object. ID 0 is kept and shown as not
            // used.
            if (opData.Object.ID != 0)
            {
                opData.Object = TeltaRexData.Objects.FirstOrDefault(o => o.ID == opData.Object.ID);
            }

            SelectedOrganizations();
            ktbObject.Text = opData.Object.ID == 0 ? Resources.Lang.НеИспользуется : opData.Object.DisplayName;

            if (CurrentSettings_v2.ActiveUser.ObjectID != 0)
            {
                ktbObject.Enabled = false;
            }

            opData.store = GoodStore.GetQuantities(opData.Object.ID);
            TeltaRexData.LoadGoods(opData.PriceGroupID, opData.store);
            // The document is looked up by the object's prefix, the document number, the object
            // ID, the operation type and the machine name.
            Document revaluationDoc = Document.GetDocument(opData.Object.DocPrefix, opData.CurrentDoc, opData.Object.ID, opData.TypeOperation, machineName: opData.MachineName);
            opData.CurrentDocDate = revaluationDoc.CreatedDateTime; // дата создания документа из БД
            opData.Note = revaluationDoc.Note; // Примечания из БД
            
            foreach (Operation item in revaluationDoc.Items)
            {
                // Both quantities are passed as 0, so Quantity stays as SelectGood_v2 set it and
                // RealQuantity is computed unless the status is NotDefined.
                AddUpdateRowbsCurrentOperation_v2(bsCurrentOperation, item, 0, 0, isAddRow);

                if (!isAddRow)
                {
                    isAddRow = true;
                }

                CalcTotalRow();
            }

            kdtpDateOperation.Value = opData.CurrentDocDate;
            ktbNote.Text = opData.Note;

            // CheckRow runs once after all rows here, and EndEdit commits the last row's pending
            // edit before the grid is redrawn.
            CheckRow();
            bsCurrentOperation.EndEdit();
            dgvOperation.Refresh();
        }

        private void EditDoc_v2()
        {
            // An empty machine name defaults to this computer's name for the document lookup
            // below. It is cleared again once the goods are loaded.
            opData.MachineName = string.IsNullOrWhiteSpace(opData.MachineName) ? Environment.MachineName : opData.MachineName;
            bool isAddRow = false;
            bool addRightHalf = false;

            // With no base operation type, both halves of a transfer are resolved. For Transfer,
            // the paired TransferIn document gives the target object.
            if (opData.BaseOperType == 0)
            {
                switch (opData.OperType)
                {
                    case ECodeOperationType.Transfer:
                        Document docTransfer = Document.GetDocTransfer(opData.Object.DocPrefix, opData.CurrentDoc, (int)ECodeOperationType.TransferIn);
                        opData.ObjectTransfer = TeltaRexData.Objects.FirstOrDefault(o => o.ID == docTransfer.ObjectID);
                        opData.TypeOperation = (int)ECodeOperationType.Transfer;
                        break;
                    case ECodeOperationType.TransferIn:
                        // For TransferIn the roles swap: the opened object becomes the transfer
                        // target, and the object of the paired Transfer document becomes the
                        // source. Both halves then continue as type Transfer.
                        docTransfer = Document.GetDocTransfer(opData.Object.DocPrefix, opData.CurrentDoc, (int)ECodeOperationType.Transfer);
                        opData.ObjectTransfer = TeltaRexData.Objects.FirstOrDefault(o => o.ID == opData.Object.ID);
                        opData.Object = TeltaRexData.Objects.FirstOrDefault(o => o.ID == docTransfer.ObjectID);
                        opData.TypeOperation = (int)ECodeOperationType.Transfer;
                        break;
                    default:
                        break;
                }
            }
            // Object is replaced by its instance from TeltaRexData.Objects. A missing object or ID
            // 0 gives an empty Object_v3.
            opData.Object = opData.Object == null || opData.Object.ID == 0 ? new Object_v3() : TeltaRexData.Objects.FirstOrDefault(o => o.ID == opData.Object.ID);
            SelectedOrganizations(opData.Organization);

            if (CurrentSettings_v2.ActiveUser.ObjectID != 0)
            {
                ktbObject.Enabled = false;
            }

            switch (opData.OperType)
            {
                case ECodeOperationType.Transfer:
                case ECodeOperationType.TransferIn:
                    // A null transfer target becomes an empty Object_v3; otherwise it is refreshed
                    // from the cache before its name is shown.
                    opData.ObjectTransfer = opData.ObjectTransfer == null ? new Object_v3() : TeltaRexData.Objects.FirstOrDefault(o => o.ID == opData.ObjectTransfer.ID);
                    ktbObject.Text = opData.Object.DisplayName;
                    ktbTransferObject.Text = opData.ObjectTransfer.DisplayName;
                    break;
                default:
                    ktbObject.Text = opData.Object.DisplayName;
                    break;
            }
            // With no base type set, the document's own type is used. The lookup and the row
            // switch below both go by this value.
            opData.BaseOperType = opData.BaseOperType == 0 ? opData.TypeOperation : opData.BaseOperType;
            // A transfer is read from the rows its target store received (type 8), which the Movement case shows.
            var tempDoc = opData.BaseOperType == (int)ECodeOperationType.Transfer && opData.OperType == ECodeOperationType.Transfer
                ? Document.GetDocument(opData.ObjectTransfer.DocPrefix, opData.CurrentDoc, opData.ObjectTransfer.ID, (int)ECodeOperationType.TransferIn, machineName: opData.MachineName)
                : Document.GetDocument(opData.Object.DocPrefix, opData.CurrentDoc, opData.Object.ID, opData.BaseOperType, machineName: opData.MachineName);
            if (tempDoc != null)
            {
                var partner = TeltaRexData.Partners.FirstOrDefault(p => p.ID == tempDoc.PartnerID);
                // A partner given by the caller (a contract, a report selection) stays.
                opData.Partner = opData.Partner ?? partner ?? new Partner_v3();
                opData.CreatedUserID = tempDoc.UserID;
            }

            // Goods loading depends on the type. A price change without an object loads the locked
            // object and then goods without quantities. Remains uses quantities as of the document
            // date. Every other type uses current quantities.
            if (opData.OperType == ECodeOperationType.PriceChange && opData.Object.ID == 0)
            {
                LoadDataLockedObject();
                TeltaRexData.LoadGoods(opData.PriceGroupID);
            }
            else if (opData.OperType == ECodeOperationType.Remains)
            {
                opData.store = GoodStore.GetQuantities(opData.CurrentDocDate, opData.Object.ID);
                TeltaRexData.LoadGoods(opData.PriceGroupID, opData.store);
            }
            else
            {
                opData.store = GoodStore.GetQuantities(opData.Object.ID);
                TeltaRexData.LoadGoods(opData.PriceGroupID, opData.store);
            }

            opData.MachineName = string.Empty;

            // Receipt details, when supplied, replace the stored rows as the source of lines. The
            // stored document then supplies header fields only if it has items.
            if (receiptDetails != null)
            {
                if (tempDoc.Items.Count > 0)
                {
                    // A note already set on opData is kept; the stored note is used only when it
                    // is empty.
                    if (string.IsNullOrWhiteSpace(opData.Note))
                    {
                        opData.Note = tempDoc.Note;
                        ktbNote.Text = opData.Note;
                    }

                    opData.CurrentDocDate = tempDoc.CreatedDateTime;
                    opData.DocInNote = tempDoc.DocInNote;
                    opData.DocInDate = tempDoc.DocInDate;

                    if (tempDoc.EmployeeID > 0)
                    {
                        opData.Employee = TeltaRexData.Users.FirstOrDefault(u => u.ID == tempDoc.EmployeeID);
                    }
                }

                foreach (ReceiptDetail item in receiptDetails)
                {
                    // This call takes the receipt detail overload, which has a different signature
                    // from the Operation one below.
                    AddUpdateRowbsCurrentOperation_v2(bsCurrentOperation, item, isAddRow);

                    if (!isAddRow)
                    {
                        isAddRow = true;
                    }

                    CheckRow();
                    CalcTotalRow();
                }
            }
            else
            {
                opData.CurrentDocDate = tempDoc.CreatedDateTime;
                opData.DocInNote = tempDoc.DocInNote;
                opData.DocInDate = tempDoc.DocInDate;

                if (tempDoc.EmployeeID > 0)
                {
                    opData.Employee = TeltaRexData.Users.FirstOrDefault(u => u.ID == tempDoc.EmployeeID);
                }

                foreach (Operation item in tempDoc.Items)
                {
                    // The note check sits inside the loop but can only change the note on the
                    // first item, because the note is no longer empty after that unless the stored
                    // note is blank.
                    if (string.IsNullOrWhiteSpace(opData.Note))
                    {
                        opData.Note = tempDoc.Note;
                        ktbNote.Text = opData.Note;
                    }

                    switch ((ECodeOperationType)opData.BaseOperType)
                    {
                        case ECodeOperationType.Remains:
                            // For remains, an item with Sign -1 is appended as an inventory row,
                            // with its quantity passed as the real quantity. Any other item
                            // updates the first row with the same good and attribute. For example,
                            // good 5, attribute 0, quantity 3 sets that row's Quantity to 3. When
                            // there are no rows, nothing happens.
                            foreach (Operation row in bsCurrentOperation)
                            {
                                if (item.Sign == -1)
                                {
                                    AddUpdateRowbsCurrentOperation_v2(bsCurrentOperation, item, 0, item.Quantity, isAddRow, true);
                                    break;
                                }
                                if (item.GoodID == row.Good?.ID && item.AttributeID == row.AttributeID)
                                {
                                    row.Quantity = item.Quantity;
                                    break;
                                }
                            }
                            break;
                        case ECodeOperationType.Cutting:
                            // Cutting splits items by sign: Sign -1 rows go to the main grid and
                            // other rows to the sub-operation grid. addRightHalf does for the sub
                            // grid what isAddRow does for the main one.
                            if (item.Sign == -1)
                            {
                                AddUpdateRowbsCurrentOperation_v2(bsCurrentOperation, item, item.Quantity, 0, isAddRow);
                            }
                            else
                            {
                                AddUpdateRowbsCurrentOperation_v2(bsSubOperation, item, item.Quantity, 0, addRightHalf);
                                addRightHalf = !addRightHalf ? true : addRightHalf;
                            }
                            break;
                        case ECodeOperationType.Transfer:
                            // Only incoming rows (Sign 1) of a transfer are shown. continue also
                            // skips the isAddRow flip, CheckRow and CalcTotalRow for the skipped
                            // item.
                            if (item.Sign != 1)
                            {
                                continue;
                            }

                            AddUpdateRowbsCurrentOperation_v2(bsCurrentOperation, item, item.Quantity, 0, isAddRow);
                            break;
                        default:
                            AddUpdateRowbsCurrentOperation_v2(bsCurrentOperation, item, item.Quantity, 0, isAddRow);
                            break;
                    }

                    if (!isAddRow)
                    {
                        isAddRow = true;
                    }

                    CheckRow();
                    CalcTotalRow();
                }
            }

            LoadAutoCompleteSource();
            tsddbPriceGroup.Text = $"{Resources.Lang.ЦГ}: {PriceGroup.GetName(opData.PriceGroupID)}";
            ktbPartner.Text = opData.Partner?.DisplayName;
            ktbUser.Text = opData.Employee?.DisplayName;
            ktbDocInNote.Text = opData.DocInNote;
            kdtpDocInDate.Value = opData.DocInDate;
            kdtpDateOperation.Value = opData.CurrentDocDate;

            // A copy drops its number and takes the current time, so it is saved as a new
            // document. The flag is reset and the file lookup is skipped.
            if (IsDocСopy)
            {
                opData.CurrentDoc = 0;
                opData.CurrentDocDate = DateTime.Now;
                kdtpDateOperation.Value = opData.CurrentDocDate;
                IsDocСopy = false;
            }
            else
            {
                // After GetDocFilePath, the menu item shows the attached file's name only if the
                // path is set and the file exists on disk.
                Operations.GetDocFilePath(opData);

                if (string.IsNullOrWhiteSpace(opData.FilePath))
                {
                    kcmiDocFile.Text = Resources.Lang.ФайлКДокументу;
                }
                else
                {
                    var fileInfo = new System.IO.FileInfo(opData.FilePath);
                    kcmiDocFile.Text = fileInfo.Exists ? Resources.Lang.ПрикреплённыйФайл + ": " + fileInfo.Name : Resources.Lang.ФайлКДокументу;
                }
            }

            // Whether the operation date can be changed is a configuration setting.
            kgbDateOperation.Enabled = Configuration_v2.GetBool("ChangeDateDoc");
            ApplicationLog.Add(Resources.Lang.ДокументДляОбъектаОткрытДляРедакцииИлиПросмотра, opData.CurrentDoc, Text, opData.Object?.DisplayName);

            // An edited document shows the editor and the edit time. Otherwise the creator is
            // shown, falling back to the active user when no user matches, together with the
            // document date, formatted as day.month.year hours:minutes.
            if (tempDoc != null && tempDoc.EditedUserID > 0)
            {
                klLastEdit.Values.Text = string.Format("Редактировал: {0}\r\n{1:dd.MM.yyyy HH:mm}", tempDoc.EditedUser.DisplayName, tempDoc.EditedDateTime);
            }
            else
            {
                var userName = TeltaRexData.Users.FirstOrDefault(u => u.ID == tempDoc?.UserID)?.DisplayName ?? CurrentSettings_v2.ActiveUser.DisplayName;
                klLastEdit.Values.Text = string.Format("Создал: {0}\r\n{1:dd.MM.yyyy HH:mm}", userName, opData.CurrentDocDate);
            }

            bsCurrentOperation.EndEdit();
            dgvOperation.Refresh();
        }

        /// <summary>
        /// Fills one binding-source row from a stored Operation. With IsAddRow a new row is
        /// appended and made current; otherwise the current row is overwritten. If the good is not
        /// found the method returns, leaving any row it just appended empty.
        /// </summary>
        private void AddUpdateRowbsCurrentOperation_v2(System.Windows.Forms.BindingSource bsCurrent, Operation opItem, decimal Quantity = 0, decimal RealQuantity = 0, bool IsAddRow = false, bool isInventory = false)
        {
            if (IsAddRow)
            {
                bsCurrent.Position = bsCurrent.IndexOf(bsCurrent.AddNew());
            }

            if (!Good_v3.Get(opItem.GoodID, out var good))
            {
                return;
            }

            Item item = new Item(good);
            item.Attribute = new GoodAttribute_v3();
            item.Attribute.ID = opItem.AttributeID;

            if (item.Attribute.ID > 0)
            {
                // The attribute is deep-cloned so that setting PriceOut on this row does not
                // change the shared entry in TeltaRexData.Attributes. If the ID is not found, the
                // attribute keeps only its ID.
                var attribute = TeltaRexData.Attributes.FirstOrDefault(a => a.ID == opItem.AttributeID);

                if (attribute != null)
                {
                    item.Attribute = Serializing_v2.GetDeepClone(attribute);
                }
            }

            // The row's stored output price overrides the attribute's price on this row's copy.
            item.Attribute.PriceOut = opItem.PriceOut;

            // SelectGood_v2 fills the current row from the good. Everything after it overwrites
            // that row with the stored values.
            SelectGood_v2(bsCurrent, item);

            var current = (Operation)bsCurrent.Current;

            if (CurrentSettings_v2.ShippedWork != (int)ShippedWorkEnum.NotConfigured)
            {
                current.IsShipped = opItem.IsShipped;
            }

            // A quantity of 0 leaves whatever SelectGood_v2 set.
            if (Quantity != 0)
            {
                current.Quantity = Quantity;
            }

            // A zero real quantity is computed from stock unless the status is NotDefined or the
            // row is an inventory row; otherwise the passed value is used as is.
            if (RealQuantity == 0 && DocStatus != (int)EDocStatusType.NotDefined && !isInventory)
            {
                current.RealQuantity = GetRealQuantity(current.Good.ID, current.AttributeID, RealQuantity);
            }
            else
            {
                current.RealQuantity = RealQuantity;
            }

            current.RealRemoteQuantity = GetRealQuantity(current.Good.ID, current.AttributeID, true);

            // opData.Currency is set once per row, so after loading it holds the currency of the
            // last row added.
            opData.Currency = Currency.FindCurrency(opItem.CurrencyID);
            current.CurrencyID = opData.Currency.ID;
            current.CurrencyName = opData.Currency.CodeISO;
            current.CurrencyValue = opItem.CurrencyValue;
            current.PriceIn = opItem.PriceIn;
            current.PriceInNotEdit = opItem.PriceInNotEdit;
            current.PriceOut = opItem.PriceOut;
            current.PriceOutNotEdit = opItem.PriceOutNotEdit;

            // Purchase copies discount, first supplier price and note. Remains, transfer, cutting
            // and price change copy no discount. All other types copy the discount unless the base
            // document is a purchase.
            switch ((ECodeOperationType)opData.TypeOperation)
            {
                case ECodeOperationType.Purchase:
                    current.Discount = opItem.Discount;
                    current.PriceFirstSupplier = opItem.PriceFirstSupplier;
                    current.Note = opItem.Note;
                    break;
                case ECodeOperationType.Remains:
                case ECodeOperationType.Transfer:
                case ECodeOperationType.Cutting:
                case ECodeOperationType.PriceChange:
                    break;
                case ECodeOperationType.Consumption:
                case ECodeOperationType.UsingInternal:
                case ECodeOperationType.InventoryCens:
                default:
                    if (opData.BaseOperType != (int)ECodeOperationType.Purchase)
                    {
                        current.Discount = opItem.Discount;
                    }
                    break;
            }

            // A stored VAT group with a positive ID is kept. Otherwise the good's own VAT group is
            // used, separately for input and output.
            if (opItem.VatInGroup.ID > 0)
            {
                current.VatInGroup = opItem.VatInGroup;
            }
            else
            {
                current.VatInGroup = VAT.Get(item.Good.VatGroupID);
            }

            if (opItem.VatOutGroup.ID > 0)
            {
                current.VatOutGroup = opItem.VatOutGroup;
            }
            else
            {
                current.VatOutGroup = VAT.Get(item.Good.VatGroupID);
            }

            current.VatIn = opItem.VatIn;
            current.VatOut = opItem.VatOut;
            // Totals use the stored item's quantity, not the Quantity argument. With PriceIn 120,
            // VatIn 20 and Quantity 3, TotalVAT is 300, GoodVatTotal 60 and GoodTotal 360.
            current.TotalVAT = (opItem.PriceIn - opItem.VatIn) * opItem.Quantity;
            current.GoodAnotherTotal = opItem.PriceOut * opItem.Quantity;
            current.GoodAnotherTotal2 = opItem.PriceOut * opItem.Quantity;
            current.GoodVatTotal = opItem.VatIn * opItem.Quantity;
            current.GoodTotal = opItem.PriceIn * opItem.Quantity;
        }
    }
}
