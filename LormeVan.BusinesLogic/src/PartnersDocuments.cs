using System;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Документы контрагента
    /// </summary>
    public class PartnersDocuments
    {
        #region Собственные свойства класса

        /// <summary>
        /// Дата начала действия
        /// </summary>
        public DateTime DTStart { get; set; }

        /// <summary>
        /// Дата окончания действия
        /// </summary>
        public DateTime DTEnd { get; set; }

        /// <summary>
        /// Информация о датах
        /// </summary>
        public string DateDoc
        {
            get
            {
                // Dates use the current culture's short date format, for example 01.02.2024 -
                // 01.03.2024 under a Russian culture.
                return this.DTStart.ToShortDateString() + " - " + this.DTEnd.ToShortDateString();
            }
            // The empty setter drops any assigned value; it lets the property be written to
            // without changing the text.
            set { }
        }

        /// <summary>
        /// Номер документа
        /// </summary>
        public string DocNumber { get; set; }
       
        /// <summary>
        /// Тип документа
        /// </summary>
        public string DocType { get; set; }

        /// <summary>
        /// Инфо о типе и номере документа
        /// </summary>
        public string DocTypeText
        {
            get
            {
                // No space is put before "№", so DocType "Договор" and number 5 give "Договор№ 5".
                return this.DocType + "№ " + this.DocNumber;
            }
            set { }
        }

        /// <summary>
        /// Статус документа: действующий, истекающий, не действующий
        /// </summary>
        public string StatusDoc
        {
            get
            {
                // Days counts whole days only, so a document ending later today (under 24 hours
                // left) is already shown as not valid.
                if ((this.DTEnd - DateTime.Now).Days <= 0)
                {
                    return "Не действует";
                }
                else if ((this.DTEnd - DateTime.Now).Days > 30)
                {
                    return "Действует";
                }
                else
                {
                    return "Истекает";
                }
            }
            set { }
        }
        #endregion

    }
}
