/*
 * Builds the operations table layout, finds or selects the existing document line that a newly
 * scanned item should be merged into, computes line totals and VAT amounts, checks alcohol sale
 * bans, writes off excise marks after a document is posted, and expands recipes into production
 * rows. FindGroupedOperation and GroupRowDisplay_v2 run the same chain of early exits, driven by
 * CurrentSettings_v2.RowGroupByDisplay; the first returns the matched line, the second moves the
 * BindingSource to it. AddRowProduction keeps a running stock balance in opData.StoreForChange,
 * keyed by good ID and zero, and calls itself for recipes nested inside recipes. It adds each good
 * it touches to printData through AddRowPrintData.
 */
using LormeVan.BusinesLogic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.BusinesLogic
{
   /// <summary>
   /// Holds no state of its own; shared settings and stock come from CurrentSettings_v2, GoodStore
   /// and the OperationData passed in.
   /// </summary>
   public class MethodsOperations
   {
      /// <summary>
      /// Whatever table the caller passed in is replaced by a new, empty one, so any rows it held
      /// are no longer reachable through the argument.
      /// </summary>
      public void GetDataTableOperations(ref DataTable dtOperations)
      {
         dtOperations = new DataTable();
         dtOperations.TableName = "Operations";
         dtOperations.Columns.Add("OperType", typeof(int));
         dtOperations.Columns.Add("ParentDoc", typeof(string));
         dtOperations.Columns.Add("DocPrefix", typeof(string));
         dtOperations.Columns.Add("DocNumber", typeof(int));
         dtOperations.Columns.Add("PartnerID", typeof(int));
         dtOperations.Columns.Add("GoodID", typeof(int));
         dtOperations.Columns.Add("ReferenceID", typeof(int));
         dtOperations.Columns.Add("PrintName", typeof(string));
         dtOperations.Columns.Add("AttributeID", typeof(int));
         // Added without a type, so the DataTable gives this column the string type by default.
         dtOperations.Columns.Add("AttributeValue");
         dtOperations.Columns.Add("ObjectID", typeof(int));
         dtOperations.Columns.Add("OrganizationID", typeof(int));
         dtOperations.Columns.Add("Quantity", typeof(decimal));
         dtOperations.Columns.Add("Sign", typeof(int));
         dtOperations.Columns.Add("PriceIn", typeof(decimal));
         dtOperations.Columns.Add("PriceInNotEdit", typeof(decimal));
         dtOperations.Columns.Add("PriceOut", typeof(decimal));
         dtOperations.Columns.Add("PriceOutNotEdit", typeof(decimal));
         dtOperations.Columns.Add("Discount", typeof(double));
         dtOperations.Columns.Add("PriceFirstSupplier", typeof(decimal));
         dtOperations.Columns.Add("VatInGroupID", typeof(int));
         dtOperations.Columns.Add("VatInRate", typeof(decimal));
         dtOperations.Columns.Add("VatIn", typeof(decimal));
         dtOperations.Columns.Add("VatOutGroupID", typeof(int));
         dtOperations.Columns.Add("VatOutRate", typeof(decimal));
         dtOperations.Columns.Add("VatOut", typeof(decimal));
         dtOperations.Columns.Add("RoundSum", typeof(decimal));
         dtOperations.Columns.Add("Total", typeof(decimal));
         dtOperations.Columns.Add("CurrencyID", typeof(int));
         dtOperations.Columns.Add("CurrencyValue", typeof(double));
         dtOperations.Columns.Add("CreatedUserID", typeof(int));
         dtOperations.Columns.Add("CreatedDateTime", typeof(DateTime));
         dtOperations.Columns.Add("EditedUserID", typeof(int));
         dtOperations.Columns.Add("EditedDateTime", typeof(DateTime));
         dtOperations.Columns.Add("EmployeeID", typeof(int));
         dtOperations.Columns.Add("DocInNote", typeof(string));
         dtOperations.Columns.Add("DocInDate", typeof(string));
         dtOperations.Columns.Add("Note", typeof(string));
         dtOperations.Columns.Add("GUID", typeof(string));
         dtOperations.Columns.Add("MachineName", typeof(string));
         dtOperations.Columns.Add("Status", typeof(int));
         dtOperations.Columns.Add("IsShipped", typeof(bool));
         dtOperations.Columns.Add("TaxSystem", typeof(int));
      }


      /// <summary>
      /// Проверка возможности группировки строк документа (по типу операции, а также типу товара)
      /// </summary>
      public static Operation FindGroupedOperation(BindingSource bsOperation, Item item, string searchText = "")
      {
         // A setting of 0 turns grouping off, but draft beer and draft non-alcoholic drinks still
         // go on, because their lines are matched by mark below.
         if (CurrentSettings_v2.RowGroupByDisplay == 0 && (item.Good.Property.GoodSubType != EGoodSubType.DraftNonAlcohol && item.Good.Property.GoodSubType != EGoodSubType.DraftBeer))
            return null;

         if (bsOperation.Count == 0)
            return null;

         // Rates and certificates are never merged into an existing line.
         if (item.Good.TypeID == (int)EGoodType.Rate || item.Good.TypeID == (int)EGoodType.Certificate) //сертификаты и подарочные карты
            return null;

         // A search text that starts with "=" turns grouping off for this scan; an empty text
         // passes.
         if (searchText.Length > 0 && searchText.Substring(0, 1).Contains("="))
            return null;

         // Weighed goods are those whose barcode contains "w" or that carry a weight barcode; with
         // setting 2 they always get a line of their own.
         if (item.Good.Barcode.Contains("w") || !string.IsNullOrWhiteSpace(item.Good.BarcodeWeight))
         { //весовой
            if (CurrentSettings_v2.RowGroupByDisplay == 2) //Показывать раздельно приход и расход (запрет группировки для весового))
               return null;
         }

         // A missing set, subscription or attribute becomes 0, so it can be compared with the
         // values stored on the lines.
         int setId = item.Set == null ? 0 : item.Set.ID;
         int subscriptionNumber = item.Subscription == null ? 0 : item.Subscription.DocNumber;
         int attributeId = item.Attribute == null ? 0 : item.Attribute.ID;

         // Takes the first open line with the same good and attribute. A line without a set or
         // subscription accepts any item, so an item with set 5 matches a line whose Set is null.
         var findedItem_1 = ((IEnumerable<Operation>)bsOperation.List).OfType<Operation>().ToList().Find(f =>
            f.Good.ID == item.Good.ID && f.AttributeID == attributeId &&    //найдена разл.характеристика
            ((f.Set != null && f.Set.ID == setId) || f.Set == null) &&
            ((f.Subscription != null && f.Subscription.DocNumber == subscriptionNumber) || f.Subscription == null) &&
            f.Status != (int)EOrderItemStatus.Close && f.Status != (int)EOrderItemStatus.Cancel);       //Отменено

         if (findedItem_1 == null)
            return null;

         //Тип товара(Разливное пиво и Разливной безалкогольный напиток)
         if (item.Good.Property.GoodSubType == EGoodSubType.DraftBeer || item.Good.Property.GoodSubType == EGoodSubType.DraftNonAlcohol)
         {
            // For draft goods the match found above is replaced by the line that already carries
            // this exact mark; a scan without a mark matches no line.
            findedItem_1 = ((IEnumerable<Operation>)bsOperation.List).OfType<Operation>().
                FirstOrDefault(f => f.Good.ID == item.Good.ID && f.Marks != null && f.Marks.Any(m => m.Value.Equals(item.Mark?.Value)));
            if (findedItem_1 == null)
               return null;
         }
         else if (item.Good.Property.GoodSubType == EGoodSubType.Alсohol && item.Good.TypeID == (int)EGoodType.GoodBase)
         {
            // Packaged alcohol of the base type is matched only by good and an exact mark value;
            // attribute, set, subscription and status from the first search no longer count, and a
            // scan without a mark finds nothing.
            findedItem_1 = ((IEnumerable<Operation>)bsOperation.List).OfType<Operation>().
                FirstOrDefault(f => f.Good.ID == item.Good.ID && f.Marks != null && f.Marks.Any(m => m.Value.Equals(item.Mark?.Value)));
            if (findedItem_1 == null)
               return null;
         }

         // A marked line flagged as a partial mark never takes more quantity.
         if (findedItem_1.Marks?.Count > 0 && findedItem_1.IsPartialMark)
            return null;

         // When both the line and the scan are marked, their ratios must be equal.
         if (findedItem_1.Marks?.Count > 0 && item.Mark != null && findedItem_1.Ratio != item.Ratio)
            return null;

         // An item price of 0 or less accepts the line's price. With a line at 100, an item at 0
         // merges, while an item at 120 returns null.
         if (findedItem_1.PriceOut != item.PriceOut && item.PriceOut > 0) //Цены отличаются
            return null;

         // Lines with modifiers never merge, and neither does a line whose modifier list is null.
         if (findedItem_1.Modifiers == null || findedItem_1.Modifiers.Count > 0)
            return null;

         // A marked line does not merge with a scan that has no mark.
         if (findedItem_1.Marks?.Count > 0 && item.Mark == null)
            return null;

         return findedItem_1;
      }


      /// <summary>
      /// Runs the same checks as FindGroupedOperation in the same order, so both give the same
      /// answer for the same input. Here a match moves bsOperation.Position to the line instead of
      /// returning it.
      /// </summary>
      public void GroupRowDisplay_v2(BindingSource bsOperation, Item item, out bool isHaveGood, string searchText = "")
      {
         // Stays false on every early return, so the caller adds a new line in those cases.
         isHaveGood = false;

         if (CurrentSettings_v2.RowGroupByDisplay == 0 && (item.Good.Property.GoodSubType != EGoodSubType.DraftNonAlcohol && item.Good.Property.GoodSubType != EGoodSubType.DraftBeer))
            return;

         if (bsOperation.Count == 0)
            return;

         if (item.Good.TypeID == (int)EGoodType.Rate || item.Good.TypeID == (int)EGoodType.Certificate) //сертификаты и подарочные карты
            return;

         if (searchText.Length > 0 && searchText.Substring(0, 1).Contains("="))
            return;


         if (item.Good.Barcode.Contains("w") || !string.IsNullOrWhiteSpace(item.Good.BarcodeWeight))
         { //весовой
            if (CurrentSettings_v2.RowGroupByDisplay == 2) //Показывать раздельно приход и расход (запрет группировки для весового))
               return;
         }

         int setId = item.Set == null ? 0 : item.Set.ID;
         int subscriptionNumber = item.Subscription == null ? 0 : item.Subscription.DocNumber;
         int attributeId = item.Attribute == null ? 0 : item.Attribute.ID;

         Operation findedItem_1 = ((IEnumerable<Operation>)bsOperation.List).OfType<Operation>().ToList().Find(f =>
            f.Good.ID == item.Good.ID && f.AttributeID == attributeId &&    //найдена разл.характеристика
            ((f.Set != null && f.Set.ID == setId) || f.Set == null) &&
            ((f.Subscription != null && f.Subscription.DocNumber == subscriptionNumber) || f.Subscription == null) &&
            f.Status != (int)EOrderItemStatus.Close && f.Status != (int)EOrderItemStatus.Cancel);       //Отменено

         if (findedItem_1 == null)
            return;

         int findedItem_2 = -1;

         //Тип товара(Разливное пиво и Разливной безалкогольный напиток)
         if (item.Good.Property.GoodSubType == EGoodSubType.DraftBeer || item.Good.Property.GoodSubType == EGoodSubType.DraftNonAlcohol)
         {
            findedItem_1 = ((IEnumerable<Operation>)bsOperation.List).OfType<Operation>().
                FirstOrDefault(f => f.Good.ID == item.Good.ID && f.Marks != null && f.Marks.Any(m => m.Value.Equals(item.Mark?.Value)));
            if (findedItem_1 == null)
               return;
         }
         else if (item.Good.Property.GoodSubType == EGoodSubType.Alсohol && item.Good.TypeID == (int)EGoodType.GoodBase)
         {
            findedItem_1 = ((IEnumerable<Operation>)bsOperation.List).OfType<Operation>().
                FirstOrDefault(f => f.Good.ID == item.Good.ID && f.Marks != null && f.Marks.Any(m => m.Value.Equals(item.Mark?.Value)));
            if (findedItem_1 == null)
               return;
         }

         if (findedItem_1.Marks?.Count > 0 && findedItem_1.IsPartialMark)
            return;

         if (findedItem_1.Marks?.Count > 0 && item.Mark != null && findedItem_1.Ratio != item.Ratio)
            return;

         if (findedItem_1.PriceOut != item.PriceOut && item.PriceOut > 0) //Цены отличаются
            return;

         if (findedItem_1.Modifiers == null || findedItem_1.Modifiers.Count > 0)
            return;

         if (findedItem_1.Marks?.Count > 0 && item.Mark == null)
            return;

         // The index is looked up on the object found in List; a successful match is the only way
         // isHaveGood becomes true.
         findedItem_2 = bsOperation.IndexOf(findedItem_1);
         bsOperation.Position = findedItem_2;
         isHaveGood = true;
      }

      /// <summary>
      /// Группировка товара по номеру строки
      /// </summary>
      public void GroupRowDisplay(BindingSource bsOperation, Item item, out bool isHaveGood, string searchText = "", bool isGrouping = true)
      {
         // An older and looser check. It matches only good ID and attribute, and ignores set,
         // subscription, status, price, marks and modifiers. A setting of 0 turns it off for every
         // good, and the caller can also turn it off with isGrouping.
         isHaveGood = false;

         if (CurrentSettings_v2.RowGroupByDisplay == 0) //Выключить группировку строк
            return;

         if (!isGrouping) //данные товар не групируется
            return;

         if (searchText.Length > 0 && searchText.Substring(0, 1).Contains("="))
            return;

         if (item.Good.Barcode.Contains("w") || !string.IsNullOrWhiteSpace(item.Good.BarcodeWeight))
         { //весовой
            if (CurrentSettings_v2.RowGroupByDisplay == 2) //Показывать раздельно приход и расход (запрет группировки для весового))
               return;
         }

         int index = 0;

         // index counts lines in enumeration order, so the first matching line is selected and the
         // loop ends there.
         foreach (Operation operation in bsOperation)
         {
            var attributeId = item.Attribute == null ? 0 : item.Attribute.ID; //Дефолтный номер для группировки
            if (operation.Good.ID == item.Good.ID && operation.AttributeID == attributeId)
            {
               bsOperation.CurrencyManager.Position = index; //Перейти на строку
               isHaveGood = true; //Сообщить о том-что товар есть в таблице
               return;
            }
            index += 1;
         }
      }

      /// <summary>
      /// Расчет итоговой суммы с учетом скидки
      /// </summary>
      public decimal CalcTotalWithDiscount(BindingSource bsCurrentOperation)
      {
         // The discount is a percentage of PriceOut. With PriceOut 200, Discount 15 and Quantity
         // 3, the unit price is 200 - 2 * 15 = 170 and the total is 510. Both steps are rounded to
         // 10 places away from zero.
         var op = (Operation)bsCurrentOperation.Current;
         return
             Math.Round(
                 Math.Round(op.PriceOut - (op.PriceOut / 100 * op.Discount), 10, MidpointRounding.AwayFromZero) * op.Quantity, 10,
                 MidpointRounding.AwayFromZero);
      }


      /// <summary>
      /// Расчет суммы ндс
      /// </summary>
      public decimal CalcVatSum(decimal price, decimal priceVat, decimal quantity)
      {
         // The per-unit difference is rounded before it is multiplied by the quantity; the product
         // itself is not rounded. With price 120, priceVat 100 and quantity 2 the result is 40.
         return Math.Round(price - priceVat, 10, MidpointRounding.AwayFromZero) * quantity;
      }

      /// <summary>
      /// Расчет суммы НДС на приход
      /// </summary>
      public decimal CalcVatInSum(BindingSource bsCurrentOperation)
      {
         var op = (Operation)bsCurrentOperation.Current;
         // Takes the VAT out of a price that includes it. With PriceIn 120 at rate 20 this gives
         // 120 - 2400 / 120 = 100, the net price. Math.Round without a mode rounds half to even,
         // unlike CalcTotalWithDiscount.
         return Math.Round(op.PriceIn - (op.PriceIn * op.VatInGroup.VatValue) / (100 + op.VatInGroup.VatValue), 10);
      }

      /// <summary>
      /// Расчет суммы НДС на расход
      /// </summary>
      public decimal CalcVatOutSum(BindingSource bsCurrentOperation)
      {
         var op = (Operation)bsCurrentOperation.Current;
         // Same formula on PriceOut and the outgoing VAT group; PriceOut 120 at rate 20 gives 100.
         return Math.Round(op.PriceOut - (op.PriceOut * op.VatOutGroup.VatValue) / (100 + op.VatOutGroup.VatValue), 10);
      }

      public static decimal CalcVat(decimal price, decimal vatValue)
      {
         // Same extraction with an explicit rate, used for component rows in AddRowProduction; a
         // rate of 0 returns the price unchanged.
         return Math.Round(price - (price * vatValue) / (100 + vatValue), 10);
      }

      public static decimal CalcVatPlus(decimal price, decimal vatValue)
      {
         // The reverse of CalcVat: adds the rate to a net price, so 100 at 20 gives 120.
         return Math.Round(price + (price * vatValue) / 100, 10);
      }

      /// <summary>
      /// Поиск равнозначного кода маркировки в операциях документа
      /// </summary>
      public bool IsExistMarkCurrentOperation(BindingSource bsCurrentOperation, string code)
      {
         // Checks every mark on every line with Equals and returns at the first match; lines with
         // no marks are skipped.
         foreach (Operation operation in bsCurrentOperation)
         {
            if (operation.Marks != null && operation.Marks.Count != 0)
            {
               if (operation.Marks.Any(p => p.Value.Equals(code)))
                  return true;
            }
         }
         return false;
      }

      public void UpdateStatusExsice(OperationData opData, BindingSource bsCurrentOperation)
      {
         // Only countries with codes 0 to 2 write mark statuses; any other code leaves the marks
         // untouched.
         if (CurrentSettings_v2.Country < 0 || CurrentSettings_v2.Country > 2)
            return;

         // utmStatus is used only in the log text.
         var utmStatus = opData.OperType == ECodeOperationType.RefundClient ? 2 : 0;//Продажа = 0, Возврат покупателя = 2.
         var isSaleBeer = false;
         foreach (Operation operation in bsCurrentOperation)
         {
            if (operation.Marks != null)
            {
               foreach (ItemMark mark in operation.Marks)
               {
                  //Тип товара(Разливное пиво и Разливной безалкогольный напиток)
                  if (operation.Good.Property.GoodSubType == EGoodSubType.DraftBeer || operation.Good.Property.GoodSubType == EGoodSubType.DraftNonAlcohol)
                  {
                     // Draft marks are written off only on a sale, using the line quantity; on
                     // other operation types they are skipped.
                     if (opData.OperType == ECodeOperationType.Sale)
                     {
                        Excises.AddExcise(mark.Value, EStatusExcise.WrittenOff, opData.Object.ID,
                           operation.Good.ID, operation.Quantity, $"Марка проведена по документу: {opData.CurrentDoc}");
                        isSaleBeer = true;
                     }
                  }
                  else
                  //Тип товара(Алкоголь упакованный)
                  if (operation.Good.Property.GoodSubType == EGoodSubType.Alсohol && operation.Good.TypeID == (int)EGoodType.GoodBase && mark.Quantity > 0)
                  {
                     // Packaged alcohol marks with a positive quantity are written off for any
                     // operation type. The quantity is mark quantity times line quantity, so a
                     // mark of 0.5 on a line of 2 gives 1.
                     Excises.AddExcise(mark.Value, EStatusExcise.WrittenOff, opData.Object.ID,
                        mark.GoodID, mark.Quantity * operation.Quantity, $"Марка проведена по документу: {opData.CurrentDoc} ({opData.UtmSign})");
                  }
                  else
                  {
                     // Every other mark has its status set to written off, and each change is
                     // logged.
                     var result = Excises.UpdateExciseStatus(mark.Value, EStatusExcise.WrittenOff, opData.Object.ID, mark.GoodID, 0, 0, $"Марка проведена по документу: {opData.CurrentDoc}");
                     ApplicationLog.AddRecord($"Изменён статус марки [{mark.Value}] на [{utmStatus}]", ELogStatus.Information, "TeltaRex Commerce");
                  }
               }
            }
         }
         // Runs after all lines are processed, so the available taps of this object are refreshed
         // at most once per call, and only when a draft mark was sold.
         if (isSaleBeer)
         {
            foreach (var tap in TeltaRexData.BeerTaps.Where(b => b.EStatus == EDictionaryStatus.Available && b.ObjectID == opData.Object.ID))
            {
               tap.Refresh();
            }
         }
      }

      /// <summary>
      /// Установка BindingSource в состояние "Новой записи"
      /// </summary>
      public bool FindEmptyRow(BindingSource bsCurrentOperation)
      {
         // Looks for a placeholder line whose good ID is 0; lines with a null Good are skipped
         // because null?.ID is not 0.
         var findedItem_1 = ((IEnumerable<Operation>)bsCurrentOperation.List).OfType<Operation>().ToList().Find(f => f.Good?.ID == 0);
         var findedItem_2 = bsCurrentOperation.IndexOf(findedItem_1);
         // With no placeholder line, the position is left as it is and false tells the caller none
         // exists.
         if (findedItem_2 == -1)
            return false;

         bsCurrentOperation.Position = findedItem_2;
         return true;
      }

      /// <summary>
      /// Returns true when the sale is allowed, which includes every country other than Russia and
      /// operations without good properties.
      /// </summary>
      public bool CheckAlcoholSaleDates(Operation op, out string message)
      {
         message = string.Empty;
         if (CurrentSettings_v2.Country != (short)COUNTRY.Россия)
            return true;
         if (op?.Good?.Property == null)
            return true;

         // The ban settings are loaded again on every call; range is the active ban period for
         // today.
         var settings = AlcoholSaleBanSettings.Load(false);
         if (!settings.IsActiveToday(DateTime.Now, out var range))
            return true;

         if (!settings.IsGoodBlocked(op.GroupID, op.Good.Property.GoodSubType))
            return true;

         // A one-day ban names a single date, while a longer ban names both ends.
         message = range.From == range.To
             ? $"Запрещена продажа алкогольной продукции {range.DisplayFrom()}."
             : $"Запрещена продажа алкогольной продукции с {range.DisplayFrom()} по {range.DisplayTo()}.";
         return false;
      }

      /// <summary>
      /// Applies only in Russia and only to packaged alcohol and beer subtypes. A setting
      /// containing "00:00-00:00" turns the check off.
      /// </summary>
      public bool CheckAlcoholSaleTime(Operation op, out string message)
      {
         message = string.Empty;
         if (CurrentSettings_v2.Country != (short)COUNTRY.Россия)
            return true;

         if (CurrentSettings_v2.AlcoholeSaleTime.Contains("00:00-00:00"))
            return true;

         if (op.Good.Property.GoodSubType != EGoodSubType.Alсohol && op.Good.Property.GoodSubType != EGoodSubType.Beer)
            return true;

         // The setting is read as "from-to", split on '-', and each side is parsed with
         // TimeSpan.Parse.
         var time = CurrentSettings_v2.AlcoholeSaleTime.Split('-');
         var timeWith = TimeSpan.Parse(time[0]);
         var timeTo = TimeSpan.Parse(time[1]);
         var timeAt = DateTime.Now.TimeOfDay;

         // The message is set before the decision, so it is not empty even when true is returned;
         // callers must go by the return value.
         message = $"Запрещена продажа алкогольной продукции с {time[0]} до {time[1]}.";

         // With "08:00-23:00", 07:00 and 08:00 are refused by this line, 23:30 by the next one,
         // and 12:00 and 23:00 pass.
         if (timeAt <= timeWith && timeAt <= timeTo && timeAt < timeTo)
            return false;
         if (timeAt >= timeWith && timeAt >= timeTo && timeAt > timeTo)
            return false;

         return true;
      }

      /// <summary>
      /// Only recipes go through production, and only when their stock record exists. isNested is
      /// true only when the method calls itself for a recipe component.
      /// </summary>
      public void AddRowProduction(OperationData opData, DataTable dtOperations, Good_v3 current, Operation op, int MaxDocNumber, PrintData printData, bool isNested = false)
      {
         var docProduction = 0;

         // Only recipes go through production; other types leave stock and documents unchanged
         // here.
         if (current.TypeID != (int)EGoodType.Recipe)
            return;

         var store = GoodStore.GetGoodStore(opData.store, current.ID, 0);
         if (store == null)
            return;

         // The running balance starts from the stored quantity the first time a good is seen and
         // is then changed only through StoreForChange.
         if (!opData.StoreForChange.ContainsKey((current.ID, 0)))
            opData.StoreForChange.Add((current.ID, 0), store.Quantity);

         switch (opData.OperType)
         {
            case ECodeOperationType.Sale:
               // Sales produce nothing unless automatic production is on.
               if (!CurrentSettings_v2.AutoProduction)
                  return;

               var opHProd = new OperationHelper(dtOperations).Init(
                   ECodeOperationType.Production, opData, opData.DocProduction);

               ApplicationLog.Add("Сбор данных для автоматического производства");
               // The helper's document number is written back, so later calls with the same opData
               // add to the same production document.
               opData.DocProduction = opHProd.DocNumber;
               docProduction = opData.DocProduction;

               // Enough balance means nothing is produced. A top-level recipe then leaves without
               // rows, while a nested one is only processed and taken off the balance.
               if (opData.StoreForChange[(current.ID, 0)] >= op.Quantity)
               {
                  if (isNested)
                  {
                     opHProd.AddRowProduction(op, EGoodType.GoodBase, opData.Note);//Переработка
                     opData.StoreForChange[(current.ID, 0)] -= op.Quantity;
                     AddRowPrintData(op, printData);
                  }
                  return;
               }
               else if (op.Quantity > 0)
               {
                  // Produces the full sale quantity. With balance 2 and a sale of 5, a row for 5
                  // is added and the balance becomes 7. If this branch is not taken either, the
                  // switch still breaks and the components below are added.
                  opHProd.AddRowProduction(op, EGoodType.Recipe, opData.Note);//Производство
                  if (isNested)
                  {
                     opHProd.AddRowProduction(op, EGoodType.GoodBase, opData.Note); //Переработка
                     opData.StoreForChange[(current.ID, 0)] -= op.Quantity;
                  }
                  opData.StoreForChange[(current.ID, 0)] += op.Quantity;
                  AddRowPrintData(op, printData);
               }
               break;
            case ECodeOperationType.Production:
               // Production documents use MaxDocNumber; this branch changes store.Quantity
               // directly instead of the StoreForChange balance.
               var opHelper2 = new OperationHelper(dtOperations).Init(ECodeOperationType.Production, opData, MaxDocNumber);
               docProduction = MaxDocNumber;

               if (isNested)
               {
                  if (store.Quantity >= op.Quantity)
                  {
                     opHelper2.AddRowProduction(op, EGoodType.GoodBase, opData.Note);
                     store.Quantity -= op.Quantity;
                     AddRowPrintData(op, printData);
                     return;
                  }
                  else if (op.Quantity > 0)
                  {
                     // With method 0 a short nested recipe is first produced and then processed,
                     // so its stock ends unchanged and its components follow. Any other method
                     // only processes it, lets the stock go below zero and adds no components.
                     if (CurrentSettings_v2.ProductionMethod == 0) //Российский - свово рода логика подготовки выборочной суммы с правилом (осталоcь мало, осталось много)
                     {
                        opHelper2.AddRowProduction(op, EGoodType.Recipe, opData.Note);//Производство
                        store.Quantity += op.Quantity;
                        opHelper2.AddRowProduction(op, EGoodType.GoodBase, opData.Note); //Переработка
                        store.Quantity -= op.Quantity;
                        AddRowPrintData(op, printData);
                     }
                     else
                     {
                        opHelper2.AddRowProduction(op, EGoodType.GoodBase, opData.Note); //Переработка
                        store.Quantity -= op.Quantity;
                        AddRowPrintData(op, printData);
                        return;
                     }
                  }
               }
               else
               {
                  // A top-level production adds its own row and raises stock with no limit, then
                  // its components are written off below.
                  opHelper2.AddRowProduction(op, (EGoodType)current.TypeID, opData.Note);
                  store.Quantity += op.Quantity;     //без ограничения
               }
               break;
            default:
               return;
         }

         // Components are loaded only when first needed and kept on the good for later calls.
         if (current.Components == null)
            current.FillComponents();

         // One helper writes every component row into the production document chosen above.
         var opHelper = new OperationHelper(dtOperations).Init(ECodeOperationType.Production, opData, docProduction);

         foreach (Recipe component in current.Components)
         {
            // Component quantity is scaled by the produced quantity: 3 units of a recipe needing
            // 0.2 per unit give 0.6.
            var newOp = new Operation()
            {
               Good = component,
               DisplayName = component.DisplayName,
               Measure = component.MeasureMain,
               Quantity = op.Quantity * component.Quantity,
               PriceIn = component.PriceIn,
               PriceInNotEdit = component.PriceIn,
               PriceOut = component.PriceOut,
               PriceOutNotEdit = component.PriceOut,
               CurrencyID = op.CurrencyID,
               CurrencyValue = op.CurrencyValue
            };

            // Incoming and outgoing VAT both use the component's single VAT rate.
            newOp.VatIn = CalcVat(component.PriceIn, component.VAT.VatValue);
            newOp.VatOut = CalcVat(component.PriceOut, component.VAT.VatValue);
            newOp.GoodTotal = GlobalCommon.GetTotalWithMargin(newOp.PriceIn, 0, newOp.Quantity);

            if (component.TypeID == (int)EGoodType.Recipe)
            {
               // A component that is itself a recipe makes the method call itself with
               // isNested set, which turns on the stock check and processing for that component; a
               // recipe that contains itself would never end.
               AddRowProduction(opData, dtOperations, component, newOp, MaxDocNumber, printData, true);
            }
            else
            {
               // Non-recipe components get a row of their own type and are taken off the running
               // balance when a stock record exists.
               opHelper.AddRowProduction(newOp, (EGoodType)component.TypeID, opData.Note);
               var store2 = GoodStore.GetGoodStore(opData.store, component.ID, 0);
               if (store2 != null)
               {
                  if (!opData.StoreForChange.ContainsKey((component.ID, 0)))
                     opData.StoreForChange.Add((component.ID, 0), store2.Quantity);

                  // Components that are not recipes are only taken off the running balance here
                  // and are not checked for stock.
                  opData.StoreForChange[(component.ID, 0)] -= newOp.Quantity;
               }
               AddRowPrintData(newOp, printData);
            }
         }

      }

      /// <summary>
      /// Adds a good only when no good with the same ID is listed, so repeated rows for one good
      /// leave a single entry.
      /// </summary>
      private void AddRowPrintData(Operation op, PrintData printData)
      {
         var good = printData.Goods.FirstOrDefault(g => g.ID == op.Good.ID);
         if (good == null)
         {
            printData.Goods.Add(op.Good);
         }
      }
   }
}
