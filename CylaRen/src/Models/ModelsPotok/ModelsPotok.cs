using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace CylaRen.Models.ModelsPotok
{
    /// <summary>
    /// Ответ оператора: код и текст статуса запроса
    /// </summary>
    public class StatusAnswer
    {
        public int code { get; set; }
        public string message { get; set; }
    }

    /// <summary>
    /// Первый шаг входа: result несёт строку сессии, которую подписывают сертификатом
    /// </summary>
    public class AuthorizationAnswerStamp
    {
        public StatusAnswer status { get; set; }
        public string result { get; set; }
    }

    public class AuthorizationResult
    {
        public string sessionId { get; set; }
        public string edoOrgId { get; set; }
    }

    /// <summary>
    /// Второй шаг входа: токен сессии и идентификатор организации в ЭДО
    /// </summary>
    public class AuthorizationAnswer
    {
        public StatusAnswer status { get; set; }
        public AuthorizationResult result { get; set; }
    }

    /// <summary>
    /// Общий ответ оператора; result разбирается вызывающим кодом в нужный тип
    /// </summary>
    public class ItemDocumentsPotok
    {
        public StatusAnswer status { get; set; }
        public JToken result { get; set; }
    }

    /// <summary>
    /// Страница списка документов
    /// </summary>
    public class ResultDoc
    {
        public List<Datum> data { get; set; }
    }

    /// <summary>
    /// Документ оператора в списке входящих
    /// </summary>
    public class Datum
    {
        public int id { get; set; }
        public string type { get; set; }
        public int docTypeId { get; set; }
        public string invoice_num { get; set; }
        public decimal sum { get; set; }
        public decimal vat { get; set; }
        public int statusEDO { get; set; }
        public List<string> actions { get; set; } = new List<string>();

        public int IdBase { get; set; }
        public int BaseDocNumer { get; set; }
        public int StatusBaseInt { get; set; }

        /// <summary>
        /// Статус документа в базе словами
        /// </summary>
        public string Status => EnumsEDO.GetDescription((EnumsEDO.StatusBaseDoc)StatusBaseInt);
    }

    /// <summary>
    /// ИОП или титул покупателя, созданный оператором для подписи
    /// </summary>
    public class IOP_Titul
    {
        public string uuid { get; set; }
        public string contentBase64 { get; set; }
    }

    /// <summary>
    /// Список видов документов
    /// </summary>
    public class DocumentsType
    {
        public List<ResultDocType> result { get; set; }
    }

    public class ResultDocType
    {
        public int id { get; set; }
        public bool formalized { get; set; }
    }

    /// <summary>
    /// Список категорий статусов документов
    /// </summary>
    public class DocumentsStatus
    {
        public ResultDocStatus result { get; set; }
    }

    public class ResultDocStatus
    {
        public List<StatusGroup> completed { get; set; } = new List<StatusGroup>();
    }

    public class StatusGroup
    {
        public List<string> idList { get; set; } = new List<string>();
    }

    /// <summary>
    /// Адреса оператора; базовый адрес берётся из настройки HostEdoPotok
    /// </summary>
    public static class urlEdo
    {
        public static string url = LormeVan.BusinesLogic.CurrentSettings_v2.HostEdoPotok;
        public static string urlGetTocken_stamp = $"{url}/api/auth/stamp";
        public static string urlGetDocFlows = $"{url}/api/docflows";
        public static string urlGetDocTypes = $"{url}/api/doctypes";
        public static string urlGetDocStatus = $"{url}/api/docstatuses";
        public static string urlGetOneDoc = $"{url}/api/doc";
        public static string urlSendIOP = $"{url}/api/iop/send";
        public static string urlSendTitul = $"{url}/api/titul/send";
        public static string urlCreateIOP = $"{url}/api/iop/create";
        public static string urlCreateTitul = $"{url}/api/titul/create";
        public static string urlGetDoc = $"{url}/api/doc/content";
        public static string urlGetDocPDF = $"{url}/api/doc/pdf";
    }
}
