namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Модуль для определения знака количество документа(Главная витрина обрабатывает ECodeOperationType)
    /// </summary>
    public static class GetSign
    {
        /// <summary>
        /// Опрделить знак суммы платежа по оплата документу в зависимости от типа операции
        /// </summary>
        /// <param name="operType">[Тип операции ECodeOperationType</param>
        /// <returns>0, -1, 1</returns>
        public static int SignPay(int operType)
        {
            switch ((ECodeOperationType)operType)
            {
                case ECodeOperationType.Sale:
                case ECodeOperationType.ReserveSale:
                case ECodeOperationType.RefundSupplier:
                    return 1;
                case ECodeOperationType.Purchase:
                case ECodeOperationType.RefundClient:
                    return -1;
                // Operations without payments fall back to +1.
                default://ECodeOperationType.Inventory, ECodeOperationType.Waste, ECodeOperationType.WriteOff, ECodeOperationType.Transfer
                    //Платежей по этим операциям нет
                    return 1;
            }
        }


        /// <summary>
        /// Определить знак количество в зависимости от типа операции(использовать только при сохранении документа)
        /// </summary>
        /// <param name="OperType">[Тип операции ECodeOperationType]</param>
        /// <param name="row">[Номер строки 1,2,3]</param>
        /// <param name="eTypeID">[Тип услуги EGoodTypes, чтоб отрицательное количество оставить только для услуг]</param>
        /// <returns>0, -1, 1</returns>
        public static int SignDoc(ECodeOperationType OperType, int row = 0, EGoodType eTypeID = EGoodType.GoodBase)
        {
            return SignDoc((int)OperType, row, (int)eTypeID);
        }

        public static int SignDoc(this int operType, int row = 0, int typeID = 1)
        {
            // Services, subscriptions and Tiktoks never move quantity, so they get 0 whatever the
            // operation is.
            switch ((EGoodType)typeID)
            {
                case EGoodType.Service:
                case EGoodType.Subscription:
                case EGoodType.Rate:
                    return 0;
            }
            switch ((ECodeOperationType)operType)
            {
                case ECodeOperationType.Production:
                    // In production, everything except Retail is consumed (−1) and the Retail item
                    // is produced (+1).
                    if ((EGoodType)typeID != EGoodType.Recipe)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                case ECodeOperationType.Purchase:
                case ECodeOperationType.RefundClient:
                case ECodeOperationType.EgaisTransferIn:
                    return 1;
                case ECodeOperationType.Sale:
                case ECodeOperationType.Waste:
                case ECodeOperationType.WriteOff:
                case ECodeOperationType.ReserveSale:
                case ECodeOperationType.RefundSupplier:
                    return -1;
                case ECodeOperationType.Inventory:
                    // The sign comes from the row number: row 0 (the default) → −1, row 1 → 0, row
                    // 2 → +1. Larger rows are not clamped.
                    return row - 1;
                case ECodeOperationType.Transfer:
                case ECodeOperationType.TransferIn:
                    return row - 1;
                case ECodeOperationType.RequestSupplier:
                case ECodeOperationType.Invoice:
                case ECodeOperationType.OrderClient:
                case ECodeOperationType.PriceChange:
                case ECodeOperationType.Banquet:
                    return 0;
                case ECodeOperationType.Cutting:
                    return row - 1;
                case ECodeOperationType.EgaisTransfer:
                    return -1;
                // Unlisted operation types decrease the quantity.
                default:
                    return -1;
            }
        }
    }
}
