/*
 * Validates an operation document before posting, runs save-and-post from the toolbar, offers to
 * create a derived document, applies a chosen partner and fills a grid row when a good is picked.
 * A save-and-post click commits any pending grid edit, runs the validation, calls SaveApply, marks
 * open document lists for refresh and may open a new operation form seeded from opData.backup.
 * Picking a good may first open an analog or attribute dialog, then attaches a mark, fills the
 * current row with good, price, VAT and quantity data, computes the discount and margin, and adds
 * any modifier goods to further rows by calling itself. The methods share opData, printData, the
 * binding sources behind the grid and the isSaveApplyClick flag.
 */
using AForge.Controls;
using FastReport.Data;
using FastReport.Utils;
using Krypton.Docking;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.Models;
using LormeVan.Resources;
using LormeVan.UI.Components;
using LormeVan.UI.Controllers;
using Ookii.Dialogs.WinForms;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TextBox;
using static LormeVan.BusinesLogic.ECodeOperationType;

namespace LormeVan.UI
{
    /// <summary>
	/// Представляет вкладку операции.
	/// </summary>
	public partial class FOperations : ThemeForm
    {
        // Поля и свойства объявлены в FOperations.cs.

        #region Load/Save

        /// <summary>
        /// Проверка основного окна операции на ошибки.
        /// </summary>
        /// <returns> bool. </returns> 
        private bool CheckOperation()
        {
            // Reset first because the row loop only ever sets this flag to true, so a value left
            // over from an earlier check cannot carry over.
            printData.IsExistServiceGoods = false;
            // Running total of all row quantities; after the loop it must be nonzero for every
            // type except inventory and cutting.
            var countQuantity = 0m;
            bool isNeedUpdateQuantity = false;

            // Price rules are applied before any row is read, using the checkbox state; the click
            // handler calls CancelPricesRules afterwards on both the failure and the success path.
            ApplyPricesRules(chbViewPricesRules.Checked);

            // The stop flag is used up here: it is cleared so that the next check is not blocked,
            // and this check fails without a message.
            if (opData.IsStopOperation)
            {
                opData.IsStopOperation = false;
                return false;
            }

            //Обновление остатков
            if (opData.TypeOperation == (int)ECodeOperationType.Inventory && kdtpDateOperation.Value.Date == DateTime.Now.Date && opData.Object != null)
            {
                // Store quantities are reloaded only for an inventory dated today that has an
                // object; the flag makes the row loop copy them into each row's RealQuantity.
                isNeedUpdateQuantity = true;

                // The status strip is refreshed so the text is painted before the blocking
                // GetQuantities call, and then cleared the same way.
                tsslStatus.Text = Lang.ОбновлениеРеальныхКоличеств;
                ssOperations.Refresh();
                opData.store = GoodStore.GetQuantities(opData.Object.ID);
                tsslStatus.Text = "";
                ssOperations.Refresh();
            }

            // Required header fields depend on the type: production, inventory, cutting and price
            // change need only the object, transfers need only the transfer target, and every
            // other type needs both an object and a partner. An ID of 0 counts as not chosen.
            switch (opData.OperType)
            {
                case ECodeOperationType.Production:
                case ECodeOperationType.Inventory:
                case ECodeOperationType.Cutting:
                case ECodeOperationType.PriceChange:
                    if (opData.Object == null || opData.Object.ID == 0)
                    {
                        BusinesLogic.AppLogs.MessageLog("Не выбран объект в операции.", ELogStatus.Warning, true);
                        return false;
                    }
                    break;

                case ECodeOperationType.Transfer:
                case ECodeOperationType.TransferIn:
                    if (opData.ObjectTransfer == null || opData.ObjectTransfer.ID == 0)
                    {
                        BusinesLogic.AppLogs.MessageLog(Lang.НеВыбранОбъектДляПеремещения, ELogStatus.Warning, true);
                        ktbTransferObject.Focus();
                        return false;
                    }
                    break;

                default:
                    if (opData.Object == null || opData.Object.ID == 0)
                    {
                        BusinesLogic.AppLogs.MessageLog("Не выбран объект в операции.", ELogStatus.Warning, true);
                        return false;
                    }
                    if (opData.Partner == null || opData.Partner.ID == 0)
                    {
                        BusinesLogic.AppLogs.MessageLog(Lang.НеВыбранПартнёрВОперации, ELogStatus.Warning, true);
                        return false;
                    }
                    break;
            }

            // The loop stops at the first invalid row, so the user sees only the message for the
            // earliest failing check.
            foreach (Operation op in bsOpWithRules)
            {
                // A row with no good at all gives null here, which is not equal to 0, so it skips
                // this test. A row whose good ID is 0 but which has typed text fails; a blank one
                // is the empty placeholder row.
                if (op.Good?.ID == 0)
                {
                    if (String.IsNullOrWhiteSpace(op.DisplayName))
                    {
                        // The continue also skips the later checks and the quantity sum for the
                        // empty row.
                        continue;
                    }

                    BusinesLogic.AppLogs.MessageLog(string.Format(Lang.ПрисутствуетНеЗафиксированныйТоварПроведениеОперацииНеВозможно, op.DisplayName), ELogStatus.Warning, true);
                    return false;
                }

                // Zero quantity rows are allowed only in production, inventory and cutting.
                if (op.Quantity == 0 && opData.OperType != Production
                    && opData.OperType != Inventory && opData.OperType != Cutting)
                {
                    BusinesLogic.AppLogs.MessageLog(Lang.ПрисутствуютТоварыСНулевымКоличествомПроведениеОперацииНеВозможно, ELogStatus.Warning, true);
                    return false;
                }

                // A good or attribute with no store record gets a real quantity of 0.
                if (isNeedUpdateQuantity)
                {
                    GoodStore gs = opData.store.FirstOrDefault(s => s.GoodID == op.Good?.ID && s.AttributeID == op.AttributeID);
                    op.RealQuantity = gs?.Quantity ?? 0;
                }

                // For goods with attributes, an attribute ID of 0 or -1 means no attribute was
                // chosen.
                if (op.TypeID == (int)EGoodType.GoodWithAttributes && (op.AttributeID == 0 || op.AttributeID == -1))
                {
                    BusinesLogic.AppLogs.MessageLog(Lang.ПрисутствуютТоварыУКоторыхНеВыбранаХарактеристикаПроведениеОперацииНеВозможно, ELogStatus.Warning, true);
                    return false;
                }

                if (op.TypeID == (int)EGoodType.Service)
                {
                    printData.IsExistServiceGoods = true;
                }

                // Applies only when negative stock is disabled, SignDoc(2) gives -1 for this type
                // and the row is not a service. The row fails only if a store record exists and is
                // smaller: stock 3 and row 5 fails, while no record at all passes.
                if (!CurrentSettings_v2.QuantityMinus && opData.TypeOperation.SignDoc(2) == -1
                    && op.TypeID != (int)EGoodType.Service)
                {
                    GoodStore gs = opData.store.FirstOrDefault(s => s.GoodID == op.Good?.ID && s.AttributeID == op.AttributeID);
                    if (gs != null && op.Quantity > gs.Quantity)
                    {
                        BusinesLogic.AppLogs.MessageLog(Lang.ЗапрещеноПроводитьОперациюЕслиКоличествоТоваровНаОбъектеМеньшеКоличестваВОперации, ELogStatus.Warning, true);
                        return false;
                    }
                }

                //Проверка хватает ли алкогольного товара на остатках для вненсения в операцию
                if (CurrentSettings_v2.Country == (int)COUNTRY.Россия && !CurrentSettings_v2.AlcoholMinus && opData.TypeOperation.SignDoc(2) == -1 
                    && TeltaRexData.GoodProperties.FirstOrDefault(p => p.GoodID == op.Good.ID && p.TypeID == (int)GoodPropertyType.AlcoholKind && p.Value == ((int)AlcoholKindType.Den).ToString()) != null)
                {
                    var gs = opData.store.FirstOrDefault(s => s.GoodID == op.Good?.ID && s.AttributeID == op.AttributeID);
                    if (gs != null && op.Quantity > gs.Quantity)
                    {
                        BusinesLogic.AppLogs.MessageLog(Lang.ЗапрещеноПроводитьОперациюДляАлкогольныхТоваровЕслиКоличествоТоваровНаОбъектеМеньшеКоличестваВОперации, ELogStatus.Warning, true);
                        return false;
                    }
                }

                // Reached only by rows that passed every check.
                countQuantity += op.Quantity;
            }

            // Commits the binding source edit so the real quantities written above are kept, then
            // repaints the grid.
            bsOpWithRules.EndEdit();
            dgvOperation.Refresh();

            // Production rows may have a zero quantity one by one, but production is not exempt
            // here, so a production document whose rows are all 0 fails. Only inventory and
            // cutting may total zero.
            switch ((ECodeOperationType)opData.TypeOperation)
            {
                case ECodeOperationType.Inventory:
                case Cutting:
                    break;
                default:
                    if (countQuantity == 0)
                    {
                        BusinesLogic.AppLogs.MessageLog(Lang.НулевыеКоличестваВОперацииСохранениеНеВозможно, ELogStatus.Warning, true);
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Сохранение и проведение операции.
        /// </summary>
        /// <param name="sender"> object. </param>
        /// <param name="e"> EventArgs. </param> 
        private void tsbSaveApply_Click(object sender, EventArgs e)
        {

            // When the flag is false the click is swallowed after a 300 ms pause and the flag is
            // armed. When it is true it is cleared for this run, and every return after the check
            // sets it back to true, so the next click proceeds.
            if (isSaveApplyClick == false)
            {
                Thread.Sleep(300);
                isSaveApplyClick = true;
                return;
            }
            else
                isSaveApplyClick = false;

            // An unfinished cell edit is committed, so the check reads the last typed value.
            if (dgvOperation.IsCurrentCellDirty)
            {
                dgvOperation.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }

            // Autosave is paused and the button disabled while checking and saving; both are
            // restored on the failure path and after the save.
            IsAutoSave  = false;
            dgvOperation.EndEdit();
            kbSaveApply.Enabled = false;

            // A failed check restores the button, drops the applied price rules, resumes autosave
            // and re-arms the click flag.
            if (!CheckOperation())
            {
                kbSaveApply.Enabled = true;
                CancelPricesRules();
                IsAutoSave = true;
                isSaveApplyClick = true;
                return;
            }

            bool success = SaveApply();
            // The button is re-enabled when the save fails; on success it keeps its current state,
            // which is disabled unless SaveApply enabled it.
            kbSaveApply.Enabled = !success || kbSaveApply.Enabled;

            CancelPricesRules();

            IsAutoSave = true;
            isSaveApplyClick = true;

            if (!success)
            {
                return;
            }

            //Находи все формы операции с таким списком документов и устанавливае флаг обновления
            foreach (Form fs in Application.OpenForms)
            {
                if (fs is FDocuments fd)
                    fd.isNeedRefresh = true;
            }

            // The follow-up offer is shown unless the setting is stored as false; a missing
            // setting counts as true.
            if (Configuration_v2.GetBool("CreateDocCopyInOperation", true) == false)
                return;

            // The form title and document number come from opData.backup, the same snapshot
            // CreateDocCopy reads its source fields from.
            DialogResult res = MessageExtra.ShowQuestion(this, Lang.СоздатьНаОсновании + "?", string.Format(
               Lang.Операция01СохраненаУспешноЖелаетеСоздатьОперациюНаОснованииТекущей, Text, opData.backup.CurrentDoc),
                   Lang.Create, Lang.НаОснованииТекущегоДокументаМожноБудетСоздатьДругуюОперациюТипОперацииМожноБудетВыбрать,
                   Lang.Нет, Lang.ЕслиПередумаетеОперациюМожноСоздатьИзМенеджераДокументовИлиИзОтчёта, "", "", "", "");

            if (res != DialogResult.Yes)
                return;

            // Logged before the copy so the log shows where the copy was started from.
            ApplicationLog.Add(Lang.ВыбраноСозданиеОперацииНаОснованииИзСамойОперации);
            CreateDocCopy();
        }

        /// <summary>
        /// Создание копии документа.
        /// </summary>
        private void CreateDocCopy()
        {
            // Starts with the saved document's type; the selection dialog may change it, and
            // cancelling it creates nothing.
            int docType = (int)opData.backup.OperType;
            FOperations f;

            using (var fso = new FSelectObject(docType))
            {
                var res = fso.ShowDialog();
                if (res != DialogResult.OK)
                {
                    return;
                }
                docType = fso.OperType;
            }

            // The new form is a new document marked as a copy. The base type and number link it to
            // the source, and its date is now. Only the document number, machine name, object and
            // organization are carried over here.
            f = new FOperations(docType, null, mainForm) { DocStatus = (int)EDocStatusType.New, IsDocСopy = true };
            f.Text = Translate_v2.Get(((ECodeOperationType)docType).ToString());

            f.opData.BaseOperType = (int)opData.backup.OperType;
            f.opData.BaseDocNumber = opData.backup.CurrentDoc;
            f.opData.CurrentDoc = opData.backup.CurrentDoc;
            f.opData.CurrentDocDate = DateTime.Now;
            f.opData.MachineName = opData.backup.MachineName;
            f.opData.Object = opData.backup.Object;
            f.opData.Organization = opData.backup.Organization;

            // Without a main form the new form is built but never shown.
            if (mainForm == null) return;

            // Turned into a borderless child that fills its host page before being handed to the
            // page handler.
            f.TopLevel = false;
            f.FormBorderStyle = FormBorderStyle.None;
            f.Dock = DockStyle.Fill;
            f.Visible = true;

            CommonUI.pageHandler(f);
        }
        #endregion

        #region Execute_v2
        /// <summary>
        /// Устанавливает партнёра операции.
        /// </summary>
        /// <param name="partner"> Partner. </param> 
        private void CheckPartner(Partner_v3 partner)
        {
            // A null partner leaves the current partner and display unchanged.
            if (partner == null)
            {
                return;
            }
            opData.Partner = partner;
            decimal debt;
            string debtDescription;

            // Only for sales with this setting: when the property dialog returns OK, the note box
            // gets opData.DocInNote and is hidden.
            if (CurrentSettings_v2.IsSelectPropertyPartner && opData.OperType == Sale)
            {
                using (FSelectPartnerProperty fspp = new FSelectPartnerProperty(opData))
                {
                    if (fspp.ShowDialog(this) == DialogResult.OK)
                    {
                        ktbDocInNote.Text = opData.DocInNote;
                        ktbDocInNote.Visible = false;
                    }
                }
            }

            // The debt is shown in the current culture's currency format with two decimals, and
            // then the goods are reloaded for the new partner.
            debt = partner.GetDebt(opData.TypeOperation, out debtDescription);
            kgbPartner.Values.Description = debt.ToString("C2");
            LoadGoods(null, false);
        }

        #endregion

        #region Select_v2 
        /// <summary>
        /// Проверяет товар на налчие в нем скидки. Так же в зависимости от типа операции выставляет скидку.
        /// </summary>
        /// <param name="op"> Operation. </param> 
        /// <returns> decimal. </returns> 
        private decimal CheckDiscount(Operation op, decimal CurrentDiscount = 0)
        {
            // A CurrentDiscount of 0 means no value was passed in, so the partner's discount is
            // used; a nonzero argument is kept even when a partner is set.
            if (CurrentDiscount == 0 && opData.Partner != null)
            {
                CurrentDiscount = opData.Partner.Discount;
            }

            // For purchases the result is a markup percentage. The good's own positive margin
            // wins; otherwise the markup is taken from the prices and the larger of it and
            // CurrentDiscount is returned. Example: PriceIn 80 and PriceOut 100 give 20 * 100 / 80
            // = 25, and a discount of 30 would return 30.
            if (opData.TypeOperation == (int)Purchase)
            {
                if (op.Good.Margin > 0)
                {
                    return op.Good.Margin;
                }

                // A zero purchase price returns 0 before the division, which would otherwise
                // divide by zero.
                if (op.PriceIn == 0) return 0;

                decimal discount = (op.PriceOut - op.PriceIn) * 100 / op.PriceIn;
                discount = CurrentDiscount > discount ? CurrentDiscount : discount;
                return discount;
            }

            // Goods whose group is in this comma-separated setting get no discount. The group is
            // read from op and matched as exact
            // text, so "3, 5" does not match group 5.
            foreach (string s in CurrentSettings_v2.GoodsGroupsChangePrice.Split(','))
            {
                if (s == op.GroupID.ToString())
                {
                    return decimal.Zero;
                }
            }

            // Goods outside the listed groups get the passed-in or partner discount unchanged.
            return CurrentDiscount;
        }

        /// <summary>
        /// Добавление МДЛП марки в документ.
        /// </summary>
        /// <param name="item"> Item. </param> 
        /// <param name="op"> Operation. </param> 
        /// <returns> bool. </returns> 
        private bool AddMark(Item item, Operation op)
        {
            // Outside Russia, and for items without a mark, the good is accepted with no mark
            // handling.
            if (CurrentSettings_v2.Country != (int)COUNTRY.Россия)
            {
                return true;
            }

            if (item.Mark == null)
            {
                return true;
            }

            // A mark already present in the current operation rejects the good, so SelectGood_v2
            // stops before filling the row.
            if (methodsOperations.IsExistMarkCurrentOperation(bsCurrentOperation, item.Mark.Value))
            {
                BusinesLogic.AppLogs.MessageLog(string.Format(Lang.ТоварСТакойМаркойАкцизомУжеПрисутствуетВОперации, item.Mark.Value), ELogStatus.Warning, true);
                return false;
            }

            // A mark used in earlier operations only produces a warning; it is still added below.
            if (BusinesLogic.Excises.CheckExcise(item.Mark.Value))
            {
                BusinesLogic.AppLogs.MessageLog(string.Format(Lang.ДаннаяМаркаАкцизУжеУчаствовалаВОперациях, item.Mark.Value), ELogStatus.Warning, true);
            }

            // The mark list is created on first use.
            if (op.Marks == null)
            {
                op.Marks = new List<ItemMark>();
            }

            op.Marks.Add(item.Mark);

            // In an inventory with the marks checkbox on, the excise status is set to Estimated
            // for the object as soon as the good is picked, not when the document is saved.
            if (opData.OperType == ECodeOperationType.Inventory && kchbMarksInventory.Checked)
            {
                Excises.UpdateExciseStatus(item.Mark.Value, EStatusExcise.Estimated, opData.Object.ID);
                ApplicationLog.Add(Lang.ИзмененоСостоянияНаДляМарки, (int)EStatusExcise.Estimated, item.Mark.Value);
            }

            return true;
        }


        /// <summary>
		/// Выбор товара.
		/// </summary>
		/// <param name="bsOperation"> BindingSource. </param> 
		/// <param name="item"> Item. </param> 
        private void SelectGood_v2(BindingSource bsOperation, Item item, string textSearch = "", bool isOpenAnalogs = true, bool isAddModifiers = true, bool isShippedChange = false)
        {

            //Если у товара есть аналоги, то открываем справочник
            if (isOpenAnalogs && item.Attribute == null)
            {
                // Only for a good picked without an attribute and with analogs. The dictionary is
                // opened filtered to the good and its analogs, for example good 5 with analogs 7
                // and 9 gives "ID = 5 OR ID = 7 OR ID = 9", and the current row is left unfilled.
                List<GoodAnalog> analogs = TeltaRexData.Analogs.Where(a => a.GoodID == item.Good.ID).ToList();
                if (analogs != null && analogs.Count > 0)
                {
                    string where = string.Format("ID = {0}", item.Good.ID);

                    foreach (GoodAnalog analog in analogs)
                    {
                        where = string.IsNullOrWhiteSpace(where) ? string.Format("ID = {0}", analog.AnalogID) : string.Format("{0} OR ID = {1}", where, analog.AnalogID);
                    }

                    OpenDictionaryGoods(bsOperation, 0, string.Empty, where, false);
                    return;
                }
            }

            switch (opData.OperType)
            {
                // In production the product list accepts only recipes, and each list rejects a
                // good it already holds; the pending row edit is cancelled before the warning.
                case Production:
                    if (bsOperation == bsCurrentOperation && item.Good.TypeID != (int)EGoodType.Recipe)
                    {
                        BusinesLogic.AppLogs.MessageLog(string.Format(Lang.ТоварНеДобавленВПроизводствоТакКакНеЯвляетсяРецептом, item.Good.DisplayName), ELogStatus.Warning, false);
                        return;
                    }

                    if (bsOperation == bsSubOperation)
                    {
                        if (bsSubOperation.List.OfType<Operation>().ToList().Find(f => f.Good?.ID == item.Good.ID) != null)
                        {
                            bsOperation.CancelEdit();
                            BusinesLogic.AppLogs.MessageLog(Lang.ТоварУжеДобавленКакКомпонентВОперации, ELogStatus.Warning, true);
                            return;
                        }
                    }
                    else if (bsCurrentOperation.List.OfType<Operation>().ToList().Find(f => f.Good?.ID == item.Good.ID) != null)
                    {
                        bsOperation.CancelEdit();
                        BusinesLogic.AppLogs.MessageLog(Lang.ТоварУжеДобавленКакПродуктВОперации, ELogStatus.Warning, true);
                        return;
                    }
                    break;
            }

            // The out flag update decides further down whether the new quantity is added to the
            // row's existing quantity or replaces it; the row to fill is read from Current
            // afterwards.
            methodsOperations.GroupRowDisplay(bsOperation, item, out var update, textSearch, isGrouping);

            Operation op = (Operation)bsOperation.Current;

            //Открываем окно аттрибутов товара
            if (OpenAttributes_v2(bsOperation, item, textSearch))
            {
                return;
            }

            if (!AddMark(item, op))
            {
                return;
            }

            // True when the row already held a different good; the change is logged, and the row's
            // own prices are not kept below.
            bool isOtherGood = op.Good.ID != 0 && op.Good.ID != item.Good.ID;
            
            if(isOtherGood)
            {

                ApplicationLog.AddRecord(
                    string.Format(Lang.ЗаменёнТоварСOpНаВОперации, op.Good.DisplayName, op.Good.ID, item.Good.DisplayName, item.Good.ID, Text), ELogStatus.Warning, "TeltaRex Commerce");
            }

            // int.MaxValue marks a row with no order yet, so it takes the current grid position;
            // an existing order is kept.
            op.Order = op.Order == int.MaxValue ? bsOperation.Position : op.Order;
            op.Good = item.Good;
            op.DisplayName = item.Good.DisplayName;
            op.PrintName = item.Good.PrintName;
            op.GroupID = item.Good.GroupID;
            op.Measure = string.IsNullOrWhiteSpace(item.Measure) ? item.Good.MeasureMain : item.Measure;
            // A positive purchase price typed for the same good survives re-selection; a different
            // good resets it to the catalog price.
            op.PriceIn = op.PriceIn > 0 && !isOtherGood ? op.PriceIn : item.Good.PriceIn;
            op.PriceInNotEdit = item.Good.PriceIn;

            // The minimum quantity is loaded only while it is 0. It is looked up for the transfer
            // target in transfers and the main object otherwise, and becomes 0 when that object
            // has no record. It is written into the good object itself.
            if (isLoadMinimalQuantity && op.Good.MinQuantity == 0)
            {
                MinQuantity.GetMinQuantities(out List<MinQuantity> quantities, op.Good.ID);

                int tempObjectId = opData.OperType == TransferIn || opData.OperType == Transfer ? opData.ObjectTransfer.ID : opData.Object.ID;
                var mq = quantities.FirstOrDefault(q => q.Object.ID == tempObjectId);
                op.Good.MinQuantity = mq == null ? 0 : mq.Quantity;
            }

            decimal outDefaultPrice = 0;
            if (item.Attribute != null)
            {
                op.Attribute = item.Attribute;
                op.AttributeID = item.Attribute.ID;
                op.AttributeValue = item.Attribute.Value;
                op.ExpirationDate = item.Attribute.ExpirationDate;

                // The sale price comes from the attribute's price for the document's price group,
                // falling back to the attribute's PriceOut; the purchase price comes from price
                // group 1 when that exists.
                outDefaultPrice = item.Attribute.Prices?.FirstOrDefault(x=>x.PriceGroupID == opData.PriceGroupID)?.Price ?? op.Attribute.PriceOut;
                var inFirstGroup = item.Attribute.Prices?.FirstOrDefault(x => x.PriceGroupID == 1);
                op.PriceInNotEdit = inFirstGroup?.Price ?? op.PriceIn;
                op.PriceIn = inFirstGroup?.Price ?? op.PriceIn;
            }

            // An outDefaultPrice of 0 means no attribute price. Then the row keeps its own
            // positive sale price for the same good and otherwise takes the catalog price: row 120
            // and catalog 100 give 120, while an attribute price of 110 gives 110.
            op.PriceOutNotEdit = outDefaultPrice == 0 ? item.Good.PriceOut : outDefaultPrice;
            decimal priceOut = op.PriceOut > 0 && !isOtherGood ? op.PriceOut : item.Good.PriceOut;
            op.PriceOut = outDefaultPrice == 0 ? priceOut : outDefaultPrice;
            // Incoming VAT follows the good unless the partner has a VAT group; outgoing VAT may
            // be replaced by the organization's group further down.
            op.VatInGroup = opData.Partner == null || opData.Partner.VatGroupID == 0 ? item.Good.VAT : opData.Partner.VAT;
            op.VatOutGroup = item.Good.VAT;
            op.CurrencyID = opData.Currency.ID;
            op.CurrencyName = opData.Currency.CodeISO;
            op.CurrencyValue = opData.Currency.Value;

            // The attribute's barcode is tried first, then the good's weight barcode, then its
            // ordinary barcode.
            if (op.AttributeID > 0)
            {
                GoodAttribute_v3 attr = TeltaRexData.Attributes.FirstOrDefault(a => a.ID == op.AttributeID);
                op.Barcode = attr == null ? string.Empty : attr.Barcode;
            }

            if (string.IsNullOrWhiteSpace(op.Barcode))
            {
                op.Barcode = string.IsNullOrWhiteSpace(item.Good.BarcodeWeight) ? item.Good.Barcode : item.Good.BarcodeWeight;
            }

            // The item's quantity is used unless it is 0 and not entered by hand, in which case
            // the default setting is used. Example: default 1 and item 0 gives 1, while a manual 0
            // stays 0.
            decimal q = CurrentSettings_v2.DefaultQuantity;
            q = item.Quantity == 0 && !item.IsManualQuantity ? q : item.Quantity;

            // When adding to an existing row, a zero quantity still adds 1: a row holding 2 with q
            // = 0 becomes 3.
            if (update)
            {
                op.Quantity += q == 0 ? 1 : q;
            }
            else
            {
                op.Quantity = q;
            }

            op.RealQuantity = GetRealQuantity(item.Good.ID, item.Attribute?.ID, op.RealQuantity);
            op.RealRemoteQuantity = GetRealQuantity(item.Good.ID, item.Attribute?.ID, true);

            if (opData.Organization.VatGroupID != 0)
            {
                op.VatOutGroup = BusinesLogic.VAT.Get(opData.Organization.VatGroupID);
            }

            // Shipped and reserve data are filled only when the caller asks for it, for sales with
            // shipped work configured.
            if (isShippedChange)
            {
                //Если включена настройка отмети недоставленный товар и это операция реализация
                if (CurrentSettings_v2.ShippedWork != (int)ShippedWorkEnum.NotConfigured && opData.OperType == Sale)
                {
                    if (Configuration_v2.GetBool("ShippedWork", true) == false)
                    {
                        op.IsShipped = false;
                    }

                    if (dgvOperation.Columns["ReserveQuantity"].Visible)
                    {
                        op.ReserveQuantity = Operations.GetReserveQuantityBase(op.Good.ID, opData.Object.ID);
                    }
                }
            }

            // VAT amounts are computed only after the prices and VAT groups are final, and the
            // discount and margin after that, since they read the filled row.
            op.VatIn = GlobalCommon.CalcVat(op.PriceIn, op.VatInGroup.VatValue);
            op.VatOut = GlobalCommon.CalcVat(op.PriceOut, op.VatOutGroup.VatValue);
            op.Discount = CheckDiscount(op);
            op.GoodMargin = CalcMargin(op);

            // The dependent fills, column locking and row check run last, on the fully filled row.
            GetPriceFirstSupplier(op);
            FillComponents(op);
            FillCuttingComponents(op);
            LockColumns();
            CheckRow(null);

            //Добавление модификаторов
            if (isAddModifiers)
            {
                // Modifier goods are added only for these sale and supplier-request types. Each
                // goes into an empty row or a newly added one through a nested call with analogs
                // and modifiers turned off, so nesting stops after one level. Totals are
                // recalculated before the first modifier and after each one.
                switch (opData.OperType)
                {
                    case Sale:
                    case SaleCash:
                    case RequestSupplier:
                        var mods = TeltaRexData.Modifiers.Where(m => m.GoodID == item.Good.ID);
                        if (mods != null && mods.Any())
                        {
                            CalcTotalRow(null, null);

                            foreach (var mod in mods)
                            {
                                if (Good_v3.Get(mod.ModifierID, out Good_v3 mGood))
                                {
                                    Item itemMod = new Item(mGood) { Quantity = mod.Quantity };
                                    if (!methodsOperations.FindEmptyRow(bsOperation))
                                        bsOperation.Position = bsOperation.IndexOf(bsOperation.AddNew());

                                    SelectGood_v2(bsOperation, itemMod, "", false, false, isShippedChange);
                                    CalcTotalRow(null, null);
                                }
                            }
                        }
                        break;
                }
            }
        }
        #endregion
    }
}
