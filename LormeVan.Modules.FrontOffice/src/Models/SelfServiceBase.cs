/*
 * Runs a self-service checkout sale. Goods go through SearchGood and SelectGood into the basket
 * held in bsCurrentOperation, and every change to the basket ends in CalcTotal, which keeps
 * totalSaleSum current and raises TotalChanged. Pay closes the sale in order: age confirmation,
 * the optional MAX benefit discount, the marking check, then building document rows. It then shows
 * the payment form, and only after that form is accepted does it write the rows and the cash
 * payment in one transaction. Discounts changed by MAX are kept in _maxBenefitRestore, so each
 * abort path in Pay puts the earlier discounts and totals back. Every dialog goes through
 * IUiService, and the horizontal or vertical form variant is picked from
 * CurrentSettings_v2.SelfServiceStyle.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using System.Threading.Tasks;
using System.Windows.Forms;

using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.BarcodeInput_v2;
using LormeVan.Modules.TelraTix;
using LormeVan.Resources;
using LormeVan.UI;

using ZalvaLio.Models;

using Newtonsoft.Json;

using static LormeVan.DeviceManager.Scripts;

namespace LormeVan.Modules.FrontOffice.Models
{
    public class SelfServiceBase
    {
        /// <summary>
        /// Every modal form is shown through this service, and its DialogResult decides whether
        /// each flow goes on or stops.
        /// </summary>
        private readonly IUiService _uiService;
        /// <summary>
        /// Sets the configured menu template back to 0 when it no longer exists; 0 itself skips the
        /// check. The constructor calls this before DictionaryGroups.GetAll so that groups are
        /// loaded for a valid template.
        /// </summary>
        private void CheckMenu()
        {
            if (CurrentSettings_v2.MenuTemplate == 0) return;
            if (!MenuTemplate.IsExistMenu(CurrentSettings_v2.MenuTemplate))
                CurrentSettings_v2.MenuTemplate = 0;
        }

        // параметры текущего пользователя
        public int accessUserID;

        // параметры текущей операции
        public OperationData opData = new OperationData();
        /// <summary>
        /// The basket: its data source is set to an ObservableCollection&lt;Operation&gt; in the
        /// constructor, and totals, MAX discounts, marking checks and document rows are all read
        /// from it.
        /// </summary>
        public BindingSource bsCurrentOperation = new BindingSource();
        public BindingSource bsMenuPostions = new BindingSource();
        /// <summary>
        /// Gets its structure from GetDataTableOperations in the constructor. Pay clears it,
        /// OperationDataCollection fills it through OperationHelper, and SaveOperationDB writes it.
        /// </summary>
        private DataTable dtOperations; // таблица с документами для записи в базу
        public MethodsOperations methodsOperations = new MethodsOperations();

        // Методы для работы с TELRATIX
        public DisountItem mh = new DisountItem();

        public event Action<decimal> TotalChanged;
        /// <summary>
        /// Last sum computed by CalcTotal. Pay uses it for the payment and the receipt, so every
        /// path that changes a row's GoodTotal or removes a row calls CalcTotal afterwards.
        /// </summary>
        private decimal totalSaleSum;

        public event Action<string> CommonInfoChanged;
        public string CommonInfo { get; private set; }

        // Данные для печати информации в поле Info
        DataTemplate data;
        public List<int> LoadGoods = new List<int>();

        // Группы для скрытия у групп из настроек
        public List<DictionaryGroups> goodsGroups;

        // Стек для восстановления корзины после отмены оплаты (МАХ)
        private readonly List<(Operation op, decimal discount, decimal goodTotal)> _maxBenefitRestore
            = new List<(Operation, decimal, decimal)>();

        // конструктор
        public SelfServiceBase(IUiService uiService)
        {
            // The service is stored first because later dialogs depend on it; the basket source is
            // set before anything can add rows.
            _uiService = uiService;
            bsCurrentOperation.DataSource = new ObservableCollection<Operation>();
            // Must run before the next lines, which read opData.Object that LoadParameters
            // chooses.
            LoadParameters();
            methodsOperations.GetDataTableOperations(ref dtOperations);
            TelraTix.TelraTix.StopDiscount(TelraTix.TelraTix.TelraTixDiscount); // Отключаем вход telraTix'a при первом запуске
            // Repeats the organization lookup from LoadParameters, but here the result is assigned
            // even when no organization matches.
            opData.Organization = TeltaRexData
                .Organizations.FirstOrDefault(o => o.ID.Equals(opData.Object.OrganizationID));
            CheckMenu();
            DictionaryGroups.GetAll(out goodsGroups, CurrentSettings_v2.MenuTemplate);
        }

        /// <summary>
        /// Starts from zero and adds GoodTotal of every row. For example, rows of 120.50 and 79.50
        /// give 200.00. The event is raised on every call, with 0 for an empty basket.
        /// </summary>
        public void CalcTotal()
        {
            totalSaleSum = 0M;
            foreach (Operation oper in bsCurrentOperation)
                totalSaleSum += oper.GoodTotal;

            TotalChanged?.Invoke(totalSaleSum);
        }

        /// <summary>
        /// Stores the text before raising the event, so handlers reading CommonInfo see the new
        /// value.
        /// </summary>
        private void SetCommonInfo(string text)
        {
            CommonInfo = text;
            CommonInfoChanged?.Invoke(text);
        }

        /// <summary>
        /// A staff member must log in with extended access before the row can be changed; a failed
        /// or cancelled login leaves the basket as it was.
        /// </summary>
        public void ChangePosition(int position)
        {
            MessageFront.Show(Lang.ПожалуйстаПозовитеСотрудникаДляИзмененияПозиции, "", "", "Понятно");
            if (!UserLogin(true)) return;

            EDialogResult dlgResult = MessageFront.ShowResult(
                Lang.ЧтоХотитеСделатьСВыбраннойПозицией, string.Empty,
                Lang.Удалить, "Изменить кол-во", Lang.Cancel);

            // Yes deletes the row at position and recalculates. OK calls ChangeQuantity, which
            // edits the binding source's current row. Any other result, including Cancel, does
            // nothing.
            switch (dlgResult)
            {
                case EDialogResult.Yes:
                    bsCurrentOperation.RemoveAt(position);
                    CalcTotal();
                    break;
                case EDialogResult.OK:
                    ChangeQuantity();
                    break;
                default: return;
            }
        }

        /// <summary>
        /// Loads the dictionaries and sets the operation to a sale. It then picks the partner, the
        /// object, the organization, stock quantities, goods for the price group and advertising.
        /// In second-hand mode it also builds the discount text shown through CommonInfo.
        /// </summary>
        public void LoadParameters()
        {
            Object_v3.GetObjects();
            Partner_v3.GetAll();
            opData.TypeOperation = (int)ECodeOperationType.Sale;
            VAT.GetAll();

            // The default client ID comes from configuration key DefaultClient and falls back to
            // 0; if no partner has that ID, opData.Partner is null.
            int defaultPartner = Configuration_v2.GetInt("DefaultClient", 0);
            opData.Partner = TeltaRexData.Partners.FirstOrDefault(p => p.ID == defaultPartner);

            // установка объекта
            int tempObjectID = CurrentSettings_v2.SelfServiceObjectID;

            // Если объект задан в настройках - используем его
            // Иначе - берем произвольный объект, который действует в настоящее время
            opData.Object = TeltaRexData.Objects.FirstOrDefault(o => o.ID == tempObjectID)
                            ?? TeltaRexData.Objects.FirstOrDefault(ob => ob.Status != (int)EDictionaryStatus.Hidden);

            // установка торговой точки
            Organization_v3 org = TeltaRexData
                .Organizations.FirstOrDefault(o => o.ID == opData.Object.OrganizationID);
            // Only a found organization replaces the current one, so an earlier value stays when
            // the lookup fails.
            if (org != null)
                opData.Organization = org;

            // количество на объекте
            opData.store = GoodStore.GetQuantities(opData.Object.ID);

            // загрузка товаров
            TeltaRexData.LoadGoods(opData.PriceGroupID);
            Advertising.GetAllActive(opData.Object.ID);

            // The text is built from parts. With no new cycle, no birthday, no price day and a day
            // discount of 30, d2 is a space, the day-discount label, ": " and "30%". A missing or
            // empty cycle list replaces the whole text. An active additional discount replaces it
            // again, so that message wins when both conditions hold.
            if (CurrentSettings_v2.IsSecondHand)
            {
                // скидки для барахолки
                mh.GetDiscountModel();

                string s = mh.IsNewCycle ? Lang.НовыйЗавоз : "";
                string b = mh.IsHappyBirthday ? string.Format(Lang.ДеньРождения_Всем0_скидки_, mh.HappyBirthdayDiscount) : "";
                string d = s + b;
                string d2 = "";
                // Format "0" rounds to a whole number, so a price of 15.6 is shown as 16.
                if (mh.IsPriceDay) d2 = d + Lang.ФиксированнаяЦена + ": " + mh.PriceDay.ToString("0");
                else d2 = d + " " + Lang.СкидкаДня + ": " + mh.CurrentDiscount.ToString("0") + "%";

                if (mh.ListDiscount == null || (mh.ListDiscount.Count == 0))
                    d2 = Lang.ЦиклСкидокНеНастроен;

                if (mh.IsAdditionalDiscount)
                    d2 = Lang.СкидкаВЗависимостиОтДатыВыкладкиТовара;

                SetCommonInfo(d2);
            }  
        }

        // Метод для закрытия операции оплаты
        public bool Pay()
        {
            // Computed once before any dialog, because the same value both tells the age dialog to
            // offer MAX confirmation and lets TryApplyMaxBenefit run.
            bool isMaxBenefitOpen = IsMaxBenefitOpen();
            bool ageByMax = false;
            MaxBenefitFlags ageFlags = null;

            // Проверка: У товаров есть запрет на продажу без согласия клиента
            if (bsCurrentOperation.List.OfType<Operation>().ToList()
                .Any(
                    p => p.Good != null && p.Good.Property.AskAge))
            {
                if (CurrentSettings_v2.IsAskAge)
                    if (!RequestAge(isMaxBenefitOpen, out ageByMax, out ageFlags)) return false;
            }

            // MAX is applied before the marking check and before the totals are used for payment,
            // so the payment form sees the discounted sum. From here on, each failure must call
            // RestoreMaxBenefit.
            TryApplyMaxBenefit(isMaxBenefitOpen, ageByMax, ageFlags);

            // Проверяем на наличие отмеченных ChZ
            if (!CheckMarkChZ()) { RestoreMaxBenefit(); return false; }

            // Clears the rows and print items left from an earlier Pay that was cancelled after
            // OperationDataCollection had run.
            dtOperations.Rows.Clear();
            opData.PrintItems.Clear();
            // The whole total is recorded as one cash payment; SaveOperationDB records only
            // SumDefault of the first cash entry.
            opData.Payments =
                new List<Payment_v2>
                {
                    new Payment_v2((int) ECodeTypePay.Cash)
                    {
                        PaySum = totalSaleSum, SumDefault = totalSaleSum, SumGroupPay = totalSaleSum
                    }
                };

            // Fills dtOperations and the print items, and reserves the document number used by the
            // receipt, the save and the log.
            OperationDataCollection(out int MaxDocNumber);

            data = new DataTemplate();
            data.ReceiptDataCollection(opData, MaxDocNumber, totalSaleSum);
            DeviceResponseHost deviceResponse = new DeviceResponseHost();

            Form d;
            if (CurrentSettings_v2.SelfServiceStyle == (int)ESelfServiceStyle.Horizontal)
            {
                d = new FClientPay(deviceResponse, opData, data);
            }
            else
            {
                d = new FClientPay_Vertical(deviceResponse, opData, data);
            }
            using (d)
            {
                // On cancel the MAX discounts are rolled back. The filled table is left as it is
                // and is cleared by the next Pay.
                if (_uiService.ShowDialog(d) == DialogResult.Cancel) { RestoreMaxBenefit(); return false; }
            }

            // After payment the discounts are final, so the restore list is emptied; otherwise a
            // later aborted Pay would roll back discounts that were already paid.
            _maxBenefitRestore.Clear();
            // Pay returns true once the payment form is accepted, whatever the save result; a
            // failed save is only logged as a warning.
            if (SaveOperationDB(MaxDocNumber))
                ApplicationLog.Add(AppLogs.MessageLog(string.Format(Lang.ОперацияЗавершенаУспешно, 
                    MaxDocNumber)));
            else
                AppLogs.Warning(Lang.ВозниклаПроблемаССохранениемОперацииВБазуДанных);

            return true;
        }

        // Сохранение документов в базу данных
        private bool SaveOperationDB(int MaxDocNumber)
        {
            try
            {
                using (TransactionScope ts = TransactionBuilder.CreateReadUncommitted())
                {
                    if (!Operations.NewOperation(dtOperations)) return false;

                    // Only the first cash payment is looked at; the break stops the loop whether
                    // or not its sum was zero.
                    foreach (Payment_v2 paym in opData.Payments)
                        if (paym.PayType == (int)ECodeTypePay.Cash)
                        {
                            // A zero cash sum writes no payment row, while the document rows are
                            // still committed.
                            if (paym.SumDefault != 0M)
                                Payments.AddPayment(opData, MaxDocNumber,
                                    paym.SumDefault, paym.PayType);
                            break;
                        }
                    ts.Complete();
                }
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex,
                    "Method [SelfServiceBase.SaveOperationDB]", ELogStatus.Critical);
                return false;
            }
        }

        /// <summary>
        /// The address is replaced only when the form returns OK.
        /// </summary>
        public void ChangeClientAddress()
        {
            using (FReceiptEmailSMS frm = new FReceiptEmailSMS())
            {
                if (_uiService.ShowDialog(frm) != DialogResult.OK) return;
                opData.ClientAddress = frm.ClientAddress;
            }
        }

        /// <summary>
        /// Works on the binding source's current row; with no current row it does nothing. The
        /// entered value replaces the quantity rather than adding to it. GoodTotal is then taken
        /// again from TotalPriceOut, ResetBindings refreshes bound views, and CalcTotal updates the
        /// sum.
        /// </summary>
        public void ChangeQuantity()
        {
            Operation oper = (Operation)bsCurrentOperation.Current;
            if (oper == null) return;
            
            using (FCheckPrice frm = new FCheckPrice(
                       ETypeEnterValue.Decimal, 
                       true, "", null, 0M, 0M))
            {
                if (_uiService.ShowDialog(frm) != DialogResult.OK) return;
                
                oper.Quantity = frm.NewValue;
                oper.GoodTotal = oper.TotalPriceOut;
            }
            bsCurrentOperation.ResetBindings(false);
            CalcTotal();
        }

        // Запрос подтверждения возраста клиента для продажи товара
        private bool RequestAge(bool verificationDetails, out bool ageByMax, out MaxBenefitFlags ageFlags)
        {
            ageByMax = false;
            ageFlags = null;
            if (CurrentSettings_v2.SelfServiceStyle == (int)ESelfServiceStyle.Horizontal)
            {
                using (FRequestAge frm = new FRequestAge(true, false, verificationDetails))
                using (BarcodeInput_v2.EnterDeliveryScope(frm))
                {
                    if (_uiService.ShowDialog(frm) != DialogResult.OK) return false;
                    ageByMax = frm.ConfirmedByMax;
                    ageFlags = frm.BenefitFlags;
                    return true;
                }
            }

            using (FRequestAge_Vertical frm = new FRequestAge_Vertical(true, false, verificationDetails))
            using (BarcodeInput_v2.EnterDeliveryScope(frm))
            {
                if (_uiService.ShowDialog(frm) != DialogResult.OK) return false;
                ageByMax = frm.ConfirmedByMax;
                ageFlags = frm.BenefitFlags;
                return true;
            }
        }

        // Проверка: доступна ли сейчас льгота MAX (настройка включена, Россия, продажа, есть открытое правило)
        private bool IsMaxBenefitOpen()
        {
            if (!CurrentSettings_v2.IsAskBenefitMAX) return false;
            if (CurrentSettings_v2.Country != (int)COUNTRY.Россия) return false;
            if (opData.OperType != ECodeOperationType.Sale) return false;
            return MaxBenefitSettings.Load().HasOpenRule(DateTime.Now, BenefitGroupIds());
        }

        // Группы позиций корзины, доступных для льготы MAX
        private List<int> BenefitGroupIds()
        {
            List<int> ids = new List<int>();
            foreach (Operation op in bsCurrentOperation)
                if (op.Good != null && op.Good.ID != 0 && op.Quantity != 0 && !IsPriceChangeLocked(op)
                    && !ids.Contains(op.GroupID))
                    ids.Add(op.GroupID);
            return ids;
        }

        // Позиция из группы, для которой запрещено изменение цены
        private bool IsPriceChangeLocked(Operation op)
        {
            if (op == null) return false;
            if (CurrentSettings_v2.IsCommonGoodsGroupSettings)
                return goodsGroups != null && goodsGroups.Any(g => g.ID == op.GroupID && g.IsNotAllowedChangePrice);
            if (String.IsNullOrEmpty(CurrentSettings_v2.GoodsGroupsChangePrice))
                return false;
            string[] notChangePriceGroups = CurrentSettings_v2.GoodsGroupsChangePrice.Split(',');
            foreach (string group in notChangePriceGroups)
                if (group == op.GroupID.ToString()) return true;
            return false;
        }

        // Применение льготы MAX: флаги из диалога возраста или из отдельного диалога льготы
        private void TryApplyMaxBenefit(bool rulesOpen, bool ageByMax, MaxBenefitFlags ageFlags)
        {
            if (!rulesOpen) return;
            bool fromDialog = ageByMax && ageFlags != null;
            MaxBenefitFlags flags = fromDialog ? ageFlags : null;
            if (!fromDialog && !ShowBenefitDialog(out flags)) return;
            if (flags == null) return;
            ApplyMaxBenefitDiscount(flags);
        }

        // Диалог подтверждения льготы MAX. false - отмена
        private bool ShowBenefitDialog(out MaxBenefitFlags flags)
        {
            flags = null;
            if (CurrentSettings_v2.SelfServiceStyle == (int)ESelfServiceStyle.Horizontal)
            {
                using (FRequestAge frm = new FRequestAge(true, true, false))
                using (BarcodeInput_v2.EnterDeliveryScope(frm))
                {
                    if (_uiService.ShowDialog(frm) != DialogResult.OK || !frm.ConfirmedByMax) { return false; }
                    flags = frm.BenefitFlags;
                    return true;
                }
            }

            using (FRequestAge_Vertical frm = new FRequestAge_Vertical(true, true, false))
            using (BarcodeInput_v2.EnterDeliveryScope(frm))
            {
                if (_uiService.ShowDialog(frm) != DialogResult.OK || !frm.ConfirmedByMax) { return false; }
                flags = frm.BenefitFlags;
                return true;
            }
        }

        // Применение скидки МАХ к позициям корзины: скидка правила ставится, если она больше текущей,
        // прежние значения сохраняются для восстановления.
        private void ApplyMaxBenefitDiscount(MaxBenefitFlags flags)
        {
            RestoreMaxBenefit();
            MaxBenefitSettings settings = MaxBenefitSettings.Load();
            DateTime now = DateTime.Now;
            int applied = 0;
            foreach (Operation op in bsCurrentOperation)
            {
                if (op.Good == null || op.Good.ID == 0 || op.Quantity == 0 || IsPriceChangeLocked(op)) continue;
                decimal percent = settings.MatchPercent(now, flags, op.GroupID);
                if (percent <= op.Discount) continue;
                _maxBenefitRestore.Add((op, op.Discount, op.GoodTotal));
                op.Discount = percent;
                op.GoodTotal = op.TotalPriceOut;
                applied++;
            }
            // When no row changed, the views are not refreshed and the total is left as it was.
            if (applied == 0) return;
            bsCurrentOperation.ResetBindings(false);
            CalcTotal();
            ApplicationLog.Add("Льгота MAX: скидка на " + applied + " поз.");
        }

        // Восстановление скидок позиций корзины, действовавших до применения MAX
        private void RestoreMaxBenefit()
        {
            if (_maxBenefitRestore.Count == 0) return;
            foreach (var (op, discount, goodTotal) in _maxBenefitRestore)
            {
                op.Discount = discount;
                op.GoodTotal = goodTotal;
            }
            _maxBenefitRestore.Clear();
            bsCurrentOperation.ResetBindings(false);
            CalcTotal();
        }

        // Метод для подсчета скидки / цены фикс. для барахолки
        private decimal CheckDiscount(Operation op, Item item, decimal currentDiscount = 0M)
        {
            // Проверяем: есть ли настройка на выбор скидки по дате
            if (CurrentSettings_v2.IsSecondHand)
            {
                // Проверяем: настройка "скидки по тег-группам"
                if (mh.IsAdditionalDiscount && item != null)
                    currentDiscount = mh.GetGoodDiscount(item.Attribute?.ExpirationDate ?? default);
                else
                    currentDiscount = mh.CurrentDiscount;
            }

            // Проверка скидки для постоянных клиентов.
            currentDiscount = (opData.Partner.Discount >= currentDiscount) ? opData.Partner.Discount : currentDiscount;

            // Проверяем: доступность группы к изменению значений
            // Если товар входит в группу без возможности изменить скидку - отменяем
            if (CurrentSettings_v2.IsCommonGoodsGroupSettings)
            {
                if (goodsGroups.Any(g => g.ID == op.GroupID && g.IsNotAllowedChangePrice)) return 0M;
            }
            else
            {
                string[] notChangePriceGroups = CurrentSettings_v2.GoodsGroupsChangePrice.Split(',');

                // если группа в таблице, то отменяем всю скидку
                foreach (string group in notChangePriceGroups)
                    if (group == op.GroupID.ToString())
                        return 0M;
            }

            // Возвращаем значение скидки
            return currentDiscount;
        }

        // Метод для подсчета цены фиксированной
        private decimal CheckPriceOut(Operation op)
        {
            // Проверяем: доступность группы к изменению значений
            // Если товар входит в группу без возможности изменить скидку - отменяем
            if (CurrentSettings_v2.IsCommonGoodsGroupSettings)
            {
                if (goodsGroups.Any(g => g.ID == op.GroupID && g.IsNotAllowedChangePrice)) return op.PriceOut;
            }
            else
            {
                string[] notChangePriceGroups = CurrentSettings_v2.GoodsGroupsChangePrice.Split(',');

                // если группа в таблице, то отменяем
                foreach (string group in notChangePriceGroups)
                    if (group == op.GroupID.ToString())
                        return op.PriceOut;
            }

            // Возвращаем фикс. цену
            return mh.PriceDay;
        }

        // Методы для работы с маркированными товарами
        public void GoToMessage(string header = "", string infoLeft = "", string infoRight = "")
        {
            using (FRequiredMarkMessage frm = new FRequiredMarkMessage(header, infoLeft, infoRight))
                _uiService.ShowDialog(frm);
        }

        // Метод для ввода кода вручную
        public bool IsEmptyMark(out string code)
        {
            code = String.Empty;

            if (CurrentSettings_v2.SelfServiceStyle == (int)ESelfServiceStyle.Horizontal)
            {
                using (FRequiredMarkMessage frm = new FRequiredMarkMessage())
                {
                    if (_uiService.ShowDialog(frm) != DialogResult.OK) return false;
                    code = frm.code;
                }
            }
            else
            {
                using (FRequiredMarkMessage_Vertical frm = new FRequiredMarkMessage_Vertical())
                {
                    if (_uiService.ShowDialog(frm) != DialogResult.OK) return false;
                    code = frm.code;
                }
            }
            return true;
        }

        // Метод для проверки списка товаров, требующих наличие ЧЗ
        public bool CheckMarkChZ()
        {
            try
            {
                IEnumerable<Operation> list = bsCurrentOperation.List?.OfType<Operation>() ?? Enumerable.Empty<Operation>();
                ChzCommonHelper itemHelper = new ChzCommonHelper(opData, list);
                return ApplyMarkCheck(itemHelper.Check());
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex,
                    "Method [SelfServiceBase.CheckMarkChZ]", ELogStatus.Critical);
                MessageFront.Show("Возникла неопознанная ошибка.", "Товары не прошли проверку", "", "Понятно");
                return false;
            }
        }

        // Метод для проверки списка товаров, требующих наличие ЧЗ
        public bool IsCheckingMarkBeforeAdding(Item item)
        {
            try
            {
                ChzCommonHelper itemHelper = new ChzCommonHelper(opData);
                return ApplyMarkCheck(itemHelper.Check(item));
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex,
                    "Method [SelfServiceBase.IsCheckingMarkBeforeAdding]", ELogStatus.Critical);
                return false;
            }
        }

        /// <summary>
        /// A successful check still shows an information message when CustomCode is 1 and a
        /// description exists, and it still passes. A failure always shows a message, using a
        /// default text when the description is blank.
        /// </summary>
        private bool ApplyMarkCheck(UniversalResponse uResponse)
        {
            if (uResponse.IsResult)
            {
                if (uResponse.CustomCode == 1 && !String.IsNullOrWhiteSpace(uResponse.Description))
                    GoToMessage(Lang.ЧестныйЗнак, uResponse.Description, uResponse.Note);
                return true;
            }

            string description = String.IsNullOrWhiteSpace(uResponse.Description)
                ? Lang.МаркированныеТоварыНеПрошлиПроверку
                : uResponse.Description;
            GoToMessage(Lang.МаркиНеПроверены, description, uResponse.Note);
            return false;

        }

        // Метод для входа пользователя
        public bool UserLogin(bool IsExtendAccess = false, string message = "")
        {
            using (FAuthorization frm = new FAuthorization(IsExtendAccess))
            using (BarcodeInput_v2.EnterDeliveryScope(frm))
            {
                if (_uiService.ShowDialog(frm) != DialogResult.OK) return false;
                accessUserID = frm.AccessUserID;
            }
            return true;
        }

        // Подготовка списка маркированного товара для операции
        private void PreparingMarksInOperation(Item item, Operation op, out decimal quantityMarkBox)
        {
            quantityMarkBox = 0M;

            if (item.Mark == null) return;

            // Creates the list on first use, so that rows without marks never get an empty list.
            op.Marks ??= new List<ItemMark>();

            if (op.Good.Property.GoodSubType == EGoodSubType.FurSkin ||
                op.Good.Property.GoodSubType == EGoodSubType.ClFur)
            {
                if (!op.Marks.Any())
                    op.Marks.Add(item.Mark);
            }
            else if (op.Good.Property.GoodSubType == EGoodSubType.TobaccoLine && op.Good.TypeID == (int)EGoodType.Recipe)
            {
                if (!op.Marks.Any())
                    op.Marks.Add(item.Mark);
            }
            else
                op.Marks.Add(item.Mark);

            if (op.Ratio > 1M)
            {
                quantityMarkBox = op.Ratio;
                item.Quantity = 0;
            }
        }

        // Метод формирования массивов данных операции
        private void OperationDataCollection(out int maxDocNumber)
        {
            opData.IsNotPrintGood = false;
            opData.CurrentDocDate = DateTime.Now;

            OperationHelper operHelper = new OperationHelper(dtOperations)
                .Init(ECodeOperationType.Sale, opData, 0, EDocStatusType.NotDefined);

            maxDocNumber = operHelper.DocNumber;
            opData.CurrentDoc = maxDocNumber;

            decimal totalSum = 0M;
            foreach (Operation op in bsCurrentOperation)
            {
                if (op.Good?.ID == 0 || op.Quantity == 0) continue;

                // Формирование массива для печати товарных чеков
                ReceiptPrintItem.Add(opData, op, ref opData.IsNotPrintGood);

                // Собираем таблицу с товаром
                switch (opData.OperType)
                {
                    case ECodeOperationType.Sale:
                        operHelper.AddRowSale(op, ref totalSum);
                        break;
                    case ECodeOperationType.RefundClient:
                        operHelper.AddRowRefundClient(op, ref totalSum);
                        break;
                }
            }
        }

        /// <summary>
        /// Rejects an empty search, a good that is not found, a good open in the dictionary, and a
        /// good with attributes but no attribute. Each rejection plays the error sound and shows a
        /// message.
        /// </summary>
        public bool SearchGood(string textSearch, out Item item)
        {
            item = null;
            if (String.IsNullOrWhiteSpace(textSearch)) return false;

            if (!Good_v3.Find(opData, out item, textSearch))
            {
                PlaySound.GetErrorSound();
                MessageFront.Show(Lang.ПожалуйстаОтложитеТоварВСторонуЕгоНельзяДобавитьВКорзинуТоварНеНайден, Lang.ТоварНеНайден, "", "Понятно");
                return false;
            }

            // Проверяем: товар открыт в справочнике
            if (item.IsOpenDictionary)
            {
                PlaySound.GetErrorSound();
                MessageFront.Show(Lang.ПожалуйстаОтложитеТоварВСторонуЕгоНельзяДобавитьВКорзинуДублируетсяШтрихкод, Lang.ТоварНельзяДобавить, "", "Понятно");
                return false;
            }

            // Проверяем: у товара с хар. нет хар. - отказ
            if (item.Good.TypeID == (int)EGoodType.GoodWithAttributes && item.Attribute == null)
            {
                PlaySound.GetErrorSound();
                MessageFront.Show(Lang.ПожалуйсаОтложитеТоварВСторонуЕгоНельзяДобавитьВКорзинуТоварНеСодержитХарактеристику, Lang.ТоварНельзяДобавить, "", "Понятно");
                return false;
            }

            // Попытка ввода маркированной продукции - ручной ввод/отказ
            if (item.IsRequiredMark &&
                item.Good.Property.GoodSubType != EGoodSubType.FurSkin &&
               item.Good.Property.GoodSubType != EGoodSubType.ClFur)
            {
                if (item.Mark == null || String.IsNullOrWhiteSpace(item.Mark.Value))
                {
                    if (!IsEmptyMark(out var code)) return false;
                    return SearchGood(code, out item);
                }
            }

            return true;
        }

        /// <summary>
        /// The mark is checked before the basket is touched. An existing grouped row is reused;
        /// otherwise a new row is created and isAddRow tells the caller to add it, since this
        /// method does not insert it.
        /// </summary>
        public Operation SelectGood(Item item, out bool isAddRow)
        {
            isAddRow = false;
            if (!IsCheckingMarkBeforeAdding(item)) return null;

            // находим операцию
            Operation op = MethodsOperations.FindGroupedOperation(bsCurrentOperation, item);
            if (op == null)
            {
                isAddRow = true;
                op = new Operation();
            }

            // цена из характеристики
            decimal priceFromAttribute = 0;
            if (item.Attribute != null)
            {
                op.AttributeID = item.Attribute.ID;
                op.AttributeValue = item.Attribute.Value;
                op.ExpirationDate = item.Attribute.ExpirationDate;
                
                // применение цены фиксированной и вх. цены из прайс характеристики если таковая есть
                Price_v3
                    price = item.Attribute.Prices?.FirstOrDefault(x => x.PriceGroupID == opData.PriceGroupID),
                    priceInGroup1 = item.Attribute.Prices?.FirstOrDefault(x => x.PriceGroupID == 1);

                // The attribute price for the operation's price group wins; otherwise the
                // attribute's own PriceOut is used.
                priceFromAttribute = price?.Price ?? op.Attribute.PriceOut;
                // The PriceIn set here is replaced later by item.Good.PriceIn, so only
                // PriceInNotEdit keeps the group-1 attribute price.
                op.PriceIn = priceInGroup1?.Price ?? op.PriceIn;
                op.PriceInNotEdit = priceInGroup1?.Price ?? op.PriceIn;
            }

            // перносим данные из справочника в выбранный товар
            op.Good = item.Good;
            op.Measure = item.Good.MeasureMain;
            op.DisplayName = item.Good.DisplayName;
            op.PrintName = item.Good.PrintName;
            op.GroupID = item.Good.GroupID;

            // скидка с учетом настроек групп товаров
            op.Discount = CheckDiscount(op, item);
            // An attribute price of 0 means none was found: for example, 0 falls back to the
            // good's PriceOut, while 150 is used as it is.
            op.PriceOut = priceFromAttribute == 0 ? item.Good.PriceOut : priceFromAttribute;

            // Проверяем: день фиксированной цены - подставляем цену фиксированную
            if (CurrentSettings_v2.IsSecondHand && mh.IsPriceDay)
                op.PriceOut = CheckPriceOut(op);

            // Keeps the price from before any fixed-price-day change, so the price before the
            // override stays available.
            op.PriceOutNotEdit = priceFromAttribute == 0 ? item.Good.PriceOut : priceFromAttribute;
            op.PriceIn = item.Good.PriceIn;
            // Each call adds one unit, so scanning the same grouped good twice gives quantity 2 on
            // one row.
            op.Quantity++;

            // перенесли налоги из справочника товаров в налоги группы
            op.VatInGroup = item.Good.VAT;
            op.VatOutGroup = item.Good.VAT;

            // если задана группа для НДС, то переносим его
            if (opData.Organization.VatGroupID != 0)
            {
                VAT vat = TeltaRexData.VATs.FirstOrDefault(v => v.ID == opData.Organization.VatGroupID);
                op.VatOutGroup = vat;
            }

            // подготовка к операции с маркированным товаром
            PreparingMarksInOperation(item, op, out var quantityMarkBox);

            // расчет НДС по данным из связки с налогами по умолчанию
            op.VatIn = MethodsOperations.CalcVat(op.PriceIn, op.VatInGroup.VatValue);
            op.VatOut = MethodsOperations.CalcVat(op.PriceOut, op.VatOutGroup.VatValue);

            // пересчитываем итоги
            op.GoodTotal = op.TotalPriceOut;

            return op;
        }

        public void OpenDeviceManager()
        {
            using FDeviceManager frm = new FDeviceManager(opData, true);
            _uiService.ShowDialog(frm);
        }

        /// <summary>
        /// Sets the shared flag and counts down from 10, updating the message each second; the loop
        /// ends early once GlobalCommon.isShutdownPC turns false. If it does not, the message runs
        /// from 10 to 0, which is about 10 seconds, and then Windows shutdown runs with /s /f /t 0
        /// to shut down at once and force applications closed. Being async void, errors are caught
        /// here and logged.
        /// </summary>
        public async void ShutdownPC()
        {
            try
            {
                GlobalCommon.isShutdownPC = true;
                int ShutdownTime = 10; // Заданное время для отключения

                MessageFront.ShowInfo("Компьютер будет выключен через [10] секунд.", opData,
                    "Выключение компьютера", "", "", "Отменить выключение");
                while (GlobalCommon.isShutdownPC)
                {
                    MessageFront.ShowInfo($"Компьютер будет выключен через [{ShutdownTime}] секунд.", opData,
                        Lang.ShutdownPC, "", "", "Отменить выключение");
                    if (ShutdownTime <= 0) break;
                    await Task.Delay(1000);
                    ShutdownTime--;
                }
                // A cancelled countdown returns here without shutting down; the finally block
                // still closes the info message.
                if (!GlobalCommon.isShutdownPC) return;

                MessageFront.CloseInfo(opData);
                MessageFront.ShowInfo(AppLogs.MessageLog("Начато выключение компьютера. Отмена не возможна."), opData);
                var psi = new System.Diagnostics.ProcessStartInfo("shutdown", "/s /f /t 0")
                {
                    CreateNoWindow = true,
                    UseShellExecute = false,
                };
                System.Diagnostics.Process.Start(psi);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex);
            }
            finally
            {
                MessageFront.CloseInfo(opData);
            }
        }
    }
}
