/*
 * Holds one marking code's details and turns raw codes into Russian labels for display. Status
 * maps a status code, TypeDocRu maps a permit document type, and StatusGroupText maps a numeric
 * permit status group and also picks a colour. StatusColor is set only when StatusGroupText is
 * read, so the colour is current only after that text has been read.
 */
using Newtonsoft.Json;

namespace CylaRen
{
    public class ExcisesInfo
    {
        public string Excise { get; set; }

        public string MaxRetailPrice { get; set; }

        /// <summary>
        /// The raw status code lives in this private property; the public Status writes to it and
        /// translates it on read.
        /// </summary>
        private string status { get; set; }

        public string Status
        {
            get
            {
                // Two pairs of codes share a label, so the label alone cannot tell RETIRED from
                // WITHDRAWN or DISAGGREGATION from DISAGGREGATED. Unknown codes and null are
                // returned unchanged.
                switch (status)
                {
                    case "EMITTED": return "Эмитирован";
                    case "APPLIED": return "Нанесён";
                    case "INTRODUCED": return "В обороте";
                    case "WRITTEN_OFF": return "Списан";
                    case "RETIRED": return "Выбыл";
                    case "WITHDRAWN": return "Выбыл";
                    case "DISAGGREGATION": return "Расформирован";
                    case "DISAGGREGATED": return "Расформирован";
                    case "APPLIED_NOT_PAID": return "Не оплачен";
                    case "CONNECT_TAP": return "Подключен к оборудованию для розлива";
                    default: return status;
                }
            }
            set => status = value;
        }

        public string ExpirationDate { get; set; }

        public string NumberDoc { get; set; }

        public string DateDoc { get; set; }

        public string TypeDoc { get; set; }

        public string TypeDocRu
        {
            get
            {
                // Unlisted types, and null, are returned as stored.
                switch (TypeDoc)
                {
                    case "CONFORMITY_CERTIFICATE": return "Сертификат соответствия";
                    case "CONFORMITY_DECLARATION": return "Декларация о соответствии";
                    case "STATE_REGISTRATION_CERTIFICATE": return "Свидетельство о государственной регистрации";
                    case "REGISTRATION_VET_CERTIFICATE": return "Регистрационное удостоверениелекарственного препарата дляветеринарного применения";
                    default: return TypeDoc;
                }
            }
        }

        public int? StatusGroup { get; set; }

        public string StatusGroupText
        {
            get
            {
                // A missing group and group 4 give the same text, and values in none of the lists
                // give a shorter text. None of these cases touches StatusColor, which keeps
                // Transparent or the colour set by an earlier read.
                if (!StatusGroup.HasValue)
                    return "Неизвестный статус\u2009. Запреты не накладываются";

                // The three lists are checked in order and do not overlap; for example, group 22
                // appears only in the second list, so it yields the yellow text and sets Khaki.
                if (StatusGroup == 1 || StatusGroup == 26 || StatusGroup == 27 || StatusGroup == 28 || StatusGroup == 29 || StatusGroup == 30)
                {
                    StatusColor = System.Drawing.Color.LightGreen;
                    return "Зелёный статус. Товар с таким разрешительным документом доступен для ввода, оборота и вывода";
                }

                if (StatusGroup == 2 || StatusGroup == 11 || StatusGroup == 12 || StatusGroup == 13 || StatusGroup == 14 || StatusGroup == 15 || StatusGroup == 21 || StatusGroup == 22 || StatusGroup == 23 || StatusGroup == 24 || StatusGroup == 25)

                {
                    StatusColor = System.Drawing.Color.Khaki;
                    return "Жёлтый статус. Товар с таким разрешительным документом доступен для оборота и вывода, недоступен для первичного ввода (при производстве и ввозе в РФ)";
                }

                if (StatusGroup == 3 || StatusGroup == 16 || StatusGroup == 17 || StatusGroup == 18 || StatusGroup == 19 || StatusGroup == 20)
                {
                    StatusColor = System.Drawing.Color.LightCoral;
                    return "Красный статус. Товар с таким разрешительным документом недоступен для ввода, оборота и вывода";
                }

                if (StatusGroup == 4)

                    return "Неизвестный статус\u2009. Запреты не накладываются";

                return "Неизвестный статус";
            }
        }

        public System.Drawing.Color StatusColor { get; set; } = System.Drawing.Color.Transparent;

    }
}
