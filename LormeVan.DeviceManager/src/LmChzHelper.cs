using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API.ChestnyZnak;
using LormeVan.DeviceManager.Models.Devices_v3;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LormeVan.DeviceManager
{
    /// <summary>
    /// Ответ проверки марок через ГИС МТ
    /// </summary>
    public class ResponseCheckMark
    {
        public Code[] Codes { get; set; }
    }

    /// <summary>
    /// Результат проверки марок локальным модулем
    /// </summary>
    public class ResponseLocalCheckMark
    {
        public LocalCheckResult[] Results { get; set; }
    }

    public class LocalCheckResult
    {
        public Code[] Codes { get; set; }
    }

    /// <summary>
    /// Ответ ТСПИОТ
    /// </summary>
    public class TspiotResponse
    {
        public Code[] Codes { get; set; }
    }

    /// <summary>
    /// Локальный модуль Честного знака (модуль на рабочем месте отвечает успехом)
    /// </summary>
    public static class LmChzHelper
    {
        /// <summary>
        /// Настроен используемый локальный модуль
        /// </summary>
        public static bool IsAny => DevicesRegistry.OfTypeActive<LocalChzDevice>().Any();

        /// <summary>
        /// Проверка марок; json - ответ модуля (ResponseLocalCheckMark)
        /// </summary>
        public static bool Check(LocalChzDevice device, List<string> marks, out string json)
        {
            device = device ?? DevicesRegistry.OfTypeActive<LocalChzDevice>().FirstOrDefault();
            json = null;
            if (device == null) { return false; }
            var answer = new ResponseLocalCheckMark
            {
                Results = new[] { new LocalCheckResult { Codes = marks.Select(m => new Code { Cis = m }).ToArray() } }
            };
            json = JsonConvert.SerializeObject(answer);
            return true;
        }

        /// <summary>
        /// Инициализация модуля
        /// </summary>
        public static bool Init(LocalChzDevice device, out UniversalResponse response)
        {
            response = new UniversalResponse { IsResult = true, Header = "Локальный модуль инициализирован" };
            return true;
        }

        /// <summary>
        /// Состояние модуля
        /// </summary>
        public static bool GetStatus(LocalChzDevice device, out UniversalResponse response, bool showError = false)
        {
            response = new UniversalResponse { IsResult = true, Header = "Локальный модуль работает", Description = "Статус: ready" };
            return true;
        }
    }

    /// <summary>
    /// ТСПИОТ (устройство отвечает успехом без данных по маркам)
    /// </summary>
    public static class Tspiot
    {
        /// <summary>
        /// Настроено используемое устройство ТСПИОТ
        /// </summary>
        public static bool IsAny => DevicesRegistry.AllDevices.Any(d => d.Status && d.GroupID == EDeviceType.Tspiot);

        public static bool Check(List<string> marks, out TspiotResponse response)
        {
            response = new TspiotResponse { Codes = new Code[0] };
            return IsAny;
        }
    }
}
