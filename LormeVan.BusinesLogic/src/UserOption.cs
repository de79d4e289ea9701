/*
 * Defines the option key strings, two boolean constants fixed at true, and three mutable boolean
 * settings. The settable properties start false on a new object until a caller assigns them.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
    public class UserOption
    {
        /// <summary>
        /// These are compile-time constants, so callers built against them copy the text into their
        /// own code; changing a value changes the key every such caller uses.
        /// </summary>
        public const string MULTI_CARD_PAY = "MultiCardPay";
        public const string PAY_CERT = "PayCert";
        public const string PRINT_DRAFT = "PrintDraft";
        public const string CHANGE_QUANTITY = "ChangeQuantity";
        public const string SAVE_DRAFT_DOCUMENT = "SaveDraftDocument";
        public const string MASS_CHANGE_DICTIONARIES = "MassChangeDictionaries";
        public const string RECEIPT_EXPENSE = "ReceiptExpense";
        public const string SERVICE_PRINT_RESTAURANT = "ServicePrintRestaurant";
        public const string EMPLOYEE_FRONT = "EmployeeFront";
        public const string DISPLAY_ORDERS = "DisplayOrders";
        public const string IMPORT_EXCEL_TYPE = "ImportExcelType";
        public const string WRITE_OFF_CERTIFICATE_BALANCE = "WriteOffCertificateBalance";
        public const string DELIVERY_WORK = "DeliveryWork";
        public const string SETS_WORK = "SetsWork";
        public const string ADD_USED_MARK = "AddUsedMark";

        /// <summary>
        /// As const fields these two cannot change at run time and are read through the type rather
        /// than an instance.
        /// </summary>
        public const bool FullInventory = true;
        public const bool OpenDeferReceipts = true;
        /// <summary>
        /// These instance settings are false on a new object until assigned.
        /// </summary>
        public bool ManualEditNoteDeletePosition { get; set; }
        public bool CreateDocCopyInOperation { get; set; }
        public bool CreateDocCopyInManager { get; set; }
    }
}
