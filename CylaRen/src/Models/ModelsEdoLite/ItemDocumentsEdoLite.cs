/*
 * Row model for an EDO Lite document list that combines operator-side fields with a locally
 * tracked base status. Most properties are plain auto-properties that raise no notifications. Only
 * StatusBaseInt notifies on change. A real change raises PropertyChanged and persists OperatorId,
 * the new status and BaseDocNumer through DBManagerEDO.AddUpdateDoc.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CylaRen.Models.ModelsEdoLite
{
    public class ItemDocumentsEdoLite : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string OperatorId { get; set; }
        public EdoLiteKind Kind { get; set; }
        public bool NeedsBuyerTitle { get; set; }
        public bool IsUpdi { get; set; }
        public int OperatorStatus { get; set; }
        public bool IsClosed { get; set; }
        public bool IsRejected { get; set; }

        public string type { get; set; }
        public string invoice_function { get; set; }
        public string invoice_num { get; set; }
        public string invoice_date { get; set; }
        public string invoice_seller_name { get; set; }
        public string invoice_seller_inn { get; set; }
        public string invoice_seller_kpp { get; set; }
        public string sum { get; set; }
        public string vat { get; set; }
        public string status { get; set; }

        private int statusBaseInt;

        public int IdBase { get; set; }
        public int BaseDocNumer { get; set; }
        public int StatusBaseInt
        {
            get => statusBaseInt;
            set
            {
                // Assigning the same value returns early, so no event is raised and no database
                // write happens. Otherwise StatusBase is announced first, then Notify announces
                // StatusBaseInt and saves.
                if (value == statusBaseInt) return;
                statusBaseInt = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(StatusBase)));
                Notify();
            }
        }
        /// <summary>
        /// Takes the description of the enum value cast from StatusBaseInt and keeps the text
        /// before the first ';'. For example "A;B" shows "A", and a description without ';' is
        /// shown whole.
        /// </summary>
        public string StatusBase => EnumsEDO.GetDescription((EnumsEDO.StatusBaseDoc)StatusBaseInt).Split(';')[0];

        private void Notify([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            // The save runs on every notification, after the PropertyChanged handlers have
            // returned.
            DBManagerEDO.AddUpdateDoc(OperatorId, StatusBaseInt, BaseDocNumer);
        }
    }
}
