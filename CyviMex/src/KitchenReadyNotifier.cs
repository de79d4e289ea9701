using LormeVan.BusinesLogic;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;

namespace CyviMex
{
    /// <summary>
    /// Уведомление обслуги о готовых блюдах: POST на веб-сервис по адресу настройки ListenMessageAddress
    /// (api/restaurant/kitchenready). Ошибки только пишутся в лог, кухня продолжает работу.
    /// </summary>
    internal static class KitchenReadyNotifier
    {
        /// <summary>
        /// Отправить уведомление о готовности блюд заказа.
        /// </summary>
        /// <param name="objectId">Объект заказа</param>
        /// <param name="orderId">ID заказа</param>
        /// <param name="tableName">Стол</param>
        /// <param name="number">Номер заказа</param>
        /// <param name="dishNames">Готовые блюда</param>
        /// <param name="returned">Возврат из цеха</param>
        public static void Notify(int objectId, int orderId, string tableName, int number, List<string> dishNames, bool returned)
        {
            try
            {
                string json = JsonConvert.SerializeObject(new
                {
                    ObjectId = objectId,
                    OrderId = orderId,
                    TableName = tableName,
                    Number = number,
                    DishNames = dishNames,
                    Returned = returned
                });
                var client = new RestClient("http://" + CurrentSettings_v2.ListenMessageAddress + "/api/restaurant/kitchenready");
                var request = new RestRequest();
                request.Timeout = (int)TimeSpan.FromSeconds(5).TotalMilliseconds;
                request.Method = Method.POST;
                request.AddParameter("", json, "application/json", ParameterType.RequestBody);
                client.Timeout = (int)TimeSpan.FromSeconds(5).TotalMilliseconds;
                var response = client.Post(request);
                if (response == null)
                {
                    return;
                }
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    AppLogs.MessageLog("Не удалось отправить информацию в сервис " + CurrentSettings_v2.ListenMessageAddress + "/api/restaurant/kitchenready, ответ: " + response.Content, ELogStatus.Warning);
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog("[KitchenReadyNotifier.Notify]. Возникла ошибка при отправке уведомления.\n" + ex.Message, ELogStatus.Warning);
            }
        }
    }
}
