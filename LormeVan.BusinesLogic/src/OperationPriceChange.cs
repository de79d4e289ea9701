/*
 * Records a price revaluation of goods as operation rows of type 101, and reverses an existing
 * revaluation document. Add fills one DataTable row per price change and puts the new price in the
 * incoming or outgoing price column depending on the price group. It keeps the old price in the
 * matching NotEdit column. Undo reads a document's items and swaps each changed price back, then
 * saves the rows through Operations.NewOperation. Only after that save succeeds does it apply the
 * restored prices through Price_v3.ChangePrice.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Класс для сохранения и работы переоценки товара
    /// </summary>
    public class OperationPriceChange
    {
        /// <summary>
        /// Код товара
        /// </summary>
        public int GoodId { get; set; }

        /// <summary>
        /// Код аттрибута товара
        /// </summary>
        public int AttributeId { get; set; }

        /// <summary>
        /// Количество
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Старая цена
        /// </summary>
        public decimal OldPrice { get; set; }

        /// <summary>
        /// Новая цена
        /// </summary>
        public decimal NewPrice { get; set; }

        /// <summary>
        /// Ценовая группа
        /// </summary>
        public int PriceGroupId { get; set; } = 2;

        public OperationPriceChange(int goodId) { GoodId = goodId; }
        /// <summary>
        /// With the single-argument constructor AttributeId stays 0 and PriceGroupId keeps its
        /// default of 2.
        /// </summary>
        public OperationPriceChange(int goodId, int attributeId) { GoodId = goodId; AttributeId = attributeId; }

        /// <summary>
        /// Добавить данные в документы
        /// </summary>
        public static void Add(DataTable dtOperations, OperationData opData, OperationPriceChange priceChange, string note = "")
        {
            var objId = opData.Object?.ID ?? 0;
            var orgId = opData.Organization?.ID ?? 0;
            // The note always ends with ", ЦГ:{group}". Undo takes the text after the first colon
            // as the price group, so "Из товара, ЦГ:3" yields 3.
            var comm = string.IsNullOrWhiteSpace(note) ? $"Из товара, ЦГ:{priceChange.PriceGroupId}" : $"{note}, ЦГ:{priceChange.PriceGroupId}";

            DataRow row = dtOperations.NewRow();
            row["OperType"] = 101;
            row["ParentDoc"] = string.Empty;
            // With no object, the prefix falls back to the operation type code as text.
            row["DocPrefix"] = objId == 0 ? "101" : opData.Object.DocPrefix;
            row["DocNumber"] = opData.CurrentDoc;
            row["PartnerID"] = 0;
            row["GoodID"] = priceChange.GoodId;
            row["ReferenceID"] = 0;
            row["AttributeID"] = priceChange.AttributeId;
            row["ObjectID"] = objId;
            row["OrganizationID"] = orgId;
            row["Quantity"] = priceChange.Quantity;
            row["Sign"] = 0;
            row["PriceInNotEdit"] = 0;
            row["PriceOutNotEdit"] = 0;

            row["VatInGroupID"] = 0;
            row["VatInRate"] = 0;
            row["VatOutGroupID"] = 0;
            row["VatOutRate"] = 0;

            // Group 1 targets the incoming price and any other group targets the outgoing price.
            // For example, group 2 with old 100 and new 120 gives PriceOut 120, PriceOutNotEdit
            // 100 and PriceIn 0.
            if (priceChange.PriceGroupId == 1)
            {
                row["VatIn"] = 0;
                row["PriceIn"] = priceChange.NewPrice;
                row["VatOut"] = 0;
                row["PriceOut"] = 0;
                row["PriceInNotEdit"] = priceChange.OldPrice;
            }
            else
            {
                row["VatIn"] = 0;
                row["PriceIn"] = 0;
                row["VatOut"] = 0;
                row["PriceOut"] = priceChange.NewPrice;
                row["PriceOutNotEdit"] = priceChange.OldPrice;
            }

            row["RoundSum"] = 0;
            row["Total"] = 0;
            row["Discount"] = 0;
            row["PriceFirstSupplier"] = 0;
            row["CurrencyID"] = 0;
            row["CurrencyValue"] = 0;
            row["CreatedUserID"] = CurrentSettings_v2.ActiveUser.ID;
            row["CreatedDateTime"] = opData.CurrentDocDate;
            row["EditedUserID"] = CurrentSettings_v2.ActiveUser.ID;
            row["EditedDateTime"] = opData.CurrentDocDate;
            row["EmployeeID"] = 0;
            row["DocInNote"] = string.Empty;
            // The invariant culture keeps the yyyy-MM-dd text the same under any regional
            // settings.
            row["DocInDate"] = opData.CurrentDocDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            row["Note"] = comm;
            row["GUID"] = string.Empty;
            row["MachineName"] = Environment.MachineName;
            row["Status"] = 1;
            row["IsShipped"] = true;
            dtOperations.Rows.Add(row);
        }

        /// <summary>
        /// Отмена документа
        /// </summary>
        public static bool Undo(Document document)
        {
            try
            {
                // Documents of other types are not revaluations, so they report success with
                // nothing to reverse.
                if (document.OperType != ECodeOperationType.PriceChange) { return true; }

                var objId = document.Object == null ? 0 : document.Object.ID;
                DataTable dtOperations = null;
                OperationData opData = new OperationData
                {
                    Object = document.Object,
                    CurrentDoc = Operations.MaxDocNumber(objId, 101),
                    TypeOperation = (int)ECodeOperationType.PriceChange,
                    CurrentDocDate = DateTime.Now,
                };
                var ops = new MethodsOperations();
                ops.GetDataTableOperations(ref dtOperations);

                var listPriceChange = new List<OperationPriceChange>();
                // If the text after the colon is not an integer, priceGroupId stays 0.
                int.TryParse(document.Note.Split(':')[1], out var priceGroupId);

                foreach (var operation in document.Items)
                {
                    var opChange = new OperationPriceChange(operation.GoodID, operation.AttributeID);
                    opChange.Quantity = operation.Quantity;
                    // The incoming price is checked first, so an item with both prices changed
                    // only has its incoming price reverted. For example, PriceIn 120 and
                    // PriceInNotEdit 100 give old 120, new 100 and group 1.
                    if (operation.PriceIn != operation.PriceInNotEdit)
                    {
                        opChange.OldPrice = operation.PriceIn;
                        opChange.NewPrice = operation.PriceInNotEdit;
                        opChange.PriceGroupId = 1;
                    }
                    else if (operation.PriceOut != operation.PriceOutNotEdit)
                    {
                        opChange.OldPrice = operation.PriceOut;
                        opChange.NewPrice = operation.PriceOutNotEdit;
                        // The outgoing group comes from the document note, because the item row
                        // does not hold it.
                        opChange.PriceGroupId = priceGroupId;
                    }
                    else
                    {
                        // Items whose prices match their NotEdit values add no row and no price
                        // change.
                        continue;
                    }

                    listPriceChange.Add(opChange);
                    // The "Откат переоценки" note keeps the ", ЦГ:" suffix, so a reversal can
                    // itself be parsed by Undo.
                    Add(dtOperations, opData, opChange, "Откат переоценки");
                }

                // Prices are changed only after the rows are saved. If saving fails, no price is
                // touched and false is returned.
                if (!Operations.NewOperation(dtOperations)) { return false; }
                foreach (var priceChange in listPriceChange)
                {
                    Price_v3.ChangePrice(priceChange.GoodId, priceChange.NewPrice, priceChange.PriceGroupId, -1, "", priceChange.AttributeId);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported to the caller as false.
                AppLogs.MessageLog(ex, "Method [OperationPriceChange.Undo]", ELogStatus.Information, false, true);
                return false;
            }
        }
    }
}
