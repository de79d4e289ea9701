using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using System.Collections.Generic;

namespace LormeVan.DeviceManager
{
    /// <summary>
    /// Данные для печати чека, отчёта или операции на устройстве и ответ устройства
    /// </summary>
    public class DataTemplate
    {
        /// <summary>
        /// Данные операции (строки чека, оплаты, объект, организация)
        /// </summary>
        public OperationData opData { get; set; }

        /// <summary>
        /// Покупатель
        /// </summary>
        public Partner_v3 Partner { get; set; }

        /// <summary>
        /// Кассир и его ИНН
        /// </summary>
        public string User { get; set; }
        public string UserUCode { get; set; }

        /// <summary>
        /// Номер документа и сумма чека
        /// </summary>
        public int DocNumber { get; set; }
        public decimal TotalSum { get; set; }

        /// <summary>
        /// Номер устройства, на котором пробит чек (0 - не пробит)
        /// </summary>
        public int PositionDevice { get; set; }

        /// <summary>
        /// Номер чека (документа) в устройстве
        /// </summary>
        public int ReceiptNumber { get; set; }

        /// <summary>
        /// Наличные в кассе по отчёту
        /// </summary>
        public decimal ReportCashSum { get; set; }

        /// <summary>
        /// Сумма внесения (+) или выплаты (-)
        /// </summary>
        public decimal SumMoneyInOut { get; set; }

        /// <summary>
        /// Отчёт для печати на кассе
        /// </summary>
        public string ReportFrontName { get; set; }
        public string[] ReportFrontText { get; set; }

        /// <summary>
        /// Слип (ответ) банковского терминала для печати на кассе
        /// </summary>
        public List<string> Slip { get; set; } = new List<string>();

        /// <summary>
        /// Ответ устройства
        /// </summary>
        public string Response { get; set; }

        /// <summary>
        /// Устройство, выбранное для печати (null - выбирается по чеку)
        /// </summary>
        public PrinterDevice SelectedDevicePrint { get; set; }

        /// <summary>
        /// Итоги смены после X/Z отчёта
        /// </summary>
        public Receipts Receipts { get; set; }

        /// <summary>
        /// Заполнение данных чека из операции
        /// </summary>
        public void ReceiptDataCollection(OperationData opData, int docNumber, decimal sum)
        {
            Scripts.ReceiptDataCollection(this, opData, docNumber, sum);
        }
    }

    /// <summary>
    /// Оформление строки шаблона
    /// </summary>
    public class VisualEffect
    {
        public bool IsBold { get; set; }
        public bool IsItalic { get; set; }
        public bool IsUnderline { get; set; }
        public bool IsLeft { get; set; } = true;
        public bool IsCenter { get; set; }
        public bool IsRight { get; set; }
        public bool IsDefault { get; set; } = true;
    }
}
