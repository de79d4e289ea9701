/*
 * Holds a document's header fields, its detail lines and a status computed from the end date
 * against the current clock. DocTypeName stays unset until GetTypeName is called with a type list.
 */
using System;
using System.Linq;
using LormeVan.BusinesLogic;

namespace LormeVan.Modules.ObleVia
{
    public class Documents
    {
        public int ID { get; set; }
        public DateTime DocCreatedDate { get; set; }
        public DateTime DocStartDate { get; set; }
        public DateTime DocEndDate { get; set; }
        public string DocNumber { get; set; }
        public int DocType { get; set; }
        public int CreatedUserID { get; set; }
        public int PartnerID { get; set; }
        public int OrganizationID { get; set; }
        public string DocTypeName { get; set; }
        public string DocStatus
        {
            get
            {
                // TimeSpan.Days drops the fractional part. An end date 20 hours ahead gives 0 and
                // takes the first status, while 10 days ahead gives the last.
                var c = (DocEndDate - DateTime.Now).Days;
                if (c <= 0) return "Не действует";
                if (c > 30) return "Действует";
                return "Истекает";

            }
        }

        public void GetTypeName(TeltaRexBindingList<DocumentsTypes> docTypeList)
        {
            if (docTypeList == null) { DocTypeName = string.Empty; return; }
            // A null list or an unmatched DocType leaves an empty name, not null. With duplicate
            // IDs the first match wins.
            var document = docTypeList.FirstOrDefault(x => x.ID == DocType);
            DocTypeName = document?.Name ?? string.Empty;
        }

        public TeltaRexBindingList<DocumentsDetails> DocumentsDetails { get; set; } = new TeltaRexBindingList<DocumentsDetails>();

    }
}
