/*
 * Decides whether marked goods may be sold by checking their marking codes. Check gathers the
 * codes from the basket or from a single item, CheckMarks gets per-code answers through GetCodes,
 * and Refusal turns the first bad answer into a refusal. GetCodes tries Tspiot when one is
 * configured, otherwise the ChZMethods check. In both cases it falls back to the local LmChzHelper
 * module when the first source gives no answer.
 */
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API.ChestnyZnak;
using LormeVan.DeviceManager;
using LormeVan.Resources;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LormeVan.Modules.FrontOffice.Models
{
    /// <summary>
    /// Проверка кодов маркировки (Честный знак) перед продажей: ТСПИОТ, если он настроен,
    /// иначе проверка через API ЧЗ, при отсутствии ответа - локальный модуль
    /// </summary>
    public class ChzCommonHelper
    {
        private readonly OperationData opData;
        private readonly List<Operation> operations;

        public ChzCommonHelper(OperationData opData) : this(opData, Enumerable.Empty<Operation>())
        {
        }

        /// <param name="opData">Текущая операция</param>
        /// <param name="operations">Позиции корзины</param>
        public ChzCommonHelper(OperationData opData, IEnumerable<Operation> operations)
        {
            this.opData = opData;
            // The operations are copied into a list at construction, so later basket changes are
            // not seen by Check.
            this.operations = operations.ToList();
        }

        /// <summary>
        /// Проверка марок всех позиций корзины
        /// </summary>
        public UniversalResponse Check()
        {
            // Outside Russia the check is skipped and every basket passes.
            if (CurrentSettings_v2.Country != (int)COUNTRY.Россия)
                return new UniversalResponse { IsResult = true };

            // Only operations selected by MarkProduction.IsCheckMarkChz contribute, and blank mark
            // values are dropped, so a basket with no checkable marks passes without any call.
            List<string> marks = operations.Where(MarkProduction.IsCheckMarkChz)
                                           .SelectMany(o => o.Marks)
                                           .Where(m => !string.IsNullOrWhiteSpace(m.Value))
                                           .Select(m => m.Value)
                                           .ToList();
            return CheckMarks(marks);
        }

        /// <summary>
        /// Проверка марки товара перед добавлением в корзину
        /// </summary>
        public UniversalResponse Check(Item item)
        {
            // Items not selected by IsCheckMarkChz pass without any service call.
            if (!MarkProduction.IsCheckMarkChz(item))
                return new UniversalResponse { IsResult = true };

            return CheckMarks(new List<string> { item.Mark.Value });
        }

        private UniversalResponse CheckMarks(List<string> marks)
        {
            if (marks.Count == 0)
                return new UniversalResponse { IsResult = true };

            // If no source answers at all, the sale is refused. An empty code list from a source
            // that did answer allows it.
            if (!GetCodes(marks, out Code[] codes))
                return new UniversalResponse
                {
                    IsResult = false,
                    Description = Lang.МаркированныеТоварыНеПрошлиПроверку,
                    Note = "Нет ответа сервиса проверки марок"
                };

            // Марка, о которой сервис ничего не сообщил, не запрещает продажу. Ответ по отказанной марке - в Data.
            foreach (Code code in codes)
            {
                // Codes are checked in response order. The first refusal is returned with the
                // code's Cis in Note and the code itself in Data.
                string reason = Refusal(code);
                if (reason != null)
                    return new UniversalResponse { IsResult = false, Description = reason, Note = code.Cis, Data = code };
            }
            return new UniversalResponse { IsResult = true };
        }

        private bool GetCodes(List<string> marks, out Code[] codes)
        {
            codes = new Code[0];

            if (Tspiot.IsAny)
            {
                if (Tspiot.Check(marks, out TspiotResponse tr))
                {
                    // A successful Tspiot call with a null response still counts as answered and
                    // yields no codes.
                    codes = tr?.Codes ?? codes;
                    return true;
                }
                return GetCodesLocal(marks, out codes);
            }

            ChZMethods chz = new ChZMethods(true);
            if (chz.GetExciseInfoKKT(marks, out string response, out bool _, opData))
            {
                // A null deserialization result counts as answered with no codes.
                codes = Serializing_v2.ToDeSerializeJson<ResponseCheckMark>(response)?.Codes ?? codes;
                return true;
            }
            return GetCodesLocal(marks, out codes);
        }

        private static bool GetCodesLocal(List<string> marks, out Code[] codes)
        {
            codes = new Code[0];
            // The local module is used only when it is present, and only the codes of its first
            // result are read.
            if (!LmChzHelper.IsAny || !LmChzHelper.Check(null, marks, out string json))
                return false;
            codes = Serializing_v2.ToDeSerializeJson<ResponseLocalCheckMark>(json)?.Results?.FirstOrDefault()?.Codes ?? codes;
            return true;
        }

        /// <summary>
        /// Причина отказа в продаже по ответу на марку (null - продавать можно)
        /// </summary>
        private static string Refusal(Code code)
        {
            // The order of the checks decides the message: an error code is reported before
            // not-found, invalid, blocked, sold and expired states. An ExpireDate left at
            // DateTime.MinValue means there is no date and is never treated as expired.
            if (code.ErrorCode != 0) return $"Ошибка проверки марки: {code.ErrorCode}";
            if (!code.IsFound) return "Код маркировки не найден";
            if (!code.IsValid || !code.IsVerified) return "Код маркировки не прошёл проверку";
            if (code.IsBlocked) return "Продажа товара заблокирована";
            if (code.IsSold) return "Товар уже продан";
            if (code.ExpireDate > DateTime.MinValue && code.ExpireDate < DateTime.Now) return "Истёк срок годности товара";
            return null;
        }
    }
}
