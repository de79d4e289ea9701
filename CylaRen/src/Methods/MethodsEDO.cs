/*
 * Wraps several document-exchange provider clients behind one facade. GetMethods reads
 * CurrentSettings_v2.EDOProvider, builds the matching client into the dynamic Methods field and
 * copies its identity and certificate details into public fields. Every later call switches on the
 * same setting and forwards to Methods through dynamic dispatch. Results are copied from the
 * client into this object's public fields (documentsJson, documentContent, doc and so on), which
 * callers read after the call returns. GetMethods must run first, and the provider setting must
 * stay the same afterwards, or the forwarded calls and casts meet a null client or one of another
 * type.
 */
using LormeVan.BusinesLogic;
using CylaRen.Models;
using CylaRen.Models.ModelsEdoLite;
using CylaRen.Models.ModelsPotok;
using CylaRen.Models.OrgRegistration;
using CylaRen.Models.UserRegistration;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CylaRen.Methods
{
    public class MethodsEDO
    {
        /// <summary>
        /// Declared dynamic, so each forwarded call binds at run time against whichever client
        /// class is stored; a member missing on that class throws a runtime binder exception
        /// instead of failing at compile time.
        /// </summary>
        private dynamic Methods;
        /// <summary>
        /// These initial texts match what the default branch of GetMethods writes back, so an
        /// unconfigured provider shows the same labels.
        /// </summary>
        public string idUserEdo = "Получение ИД пользователя не требуется";
        public string tarif = string.Empty;
        public string selectCert = "Сертификат не выбран";

        #region Potok.io
        public int idEdo = 0;
        /// <summary>
        /// Raw JSON copied from the client after a list or single-document request; branches that
        /// skip the client leave the previous value in place.
        /// </summary>
        public string documentsJson;
        public string documentContent;
        public string documentContentType;
        public byte[] documentContentByte;
        /// <summary>
        /// Current document used by SignInDoc; its runtime type depends on the provider, for
        /// example Datum for provider 3 and ItemDocumentsEdoLite for provider 5.
        /// </summary>
        public dynamic doc;
        public List<ResultDocType> listDocType;
        public ResultDocStatus DocStatus;
        public DateTime certDate;
        /// <summary>
        /// Document that provider 1 passes to SignOutDoc; the caller sets it before that call.
        /// </summary>
        public BaseOutDoc BaseOutDoc;
        public Datum docPotoc;
        #endregion

        public bool GetMethods()
        {
            // Codes handled: 1 PlatformaMethods, 2 CttByMethods, 3 PotokMethods, 4
            // BidmartByMethods, 5 EdoLiteMethods; any other value falls to the country-based
            // no-provider clients.
            switch (CurrentSettings_v2.EDOProvider)
            {
                case 1:
                    Methods = new PlatformaMethods();
                    idUserEdo = CurrentSettings_v2.EDOGuid;
                    tarif = Methods.tarif;
                    selectCert = Methods.selectCert;
                    certDate = Methods.certDate;
                    break;

                case 2:
                    Methods = new CttByMethods();
                    idUserEdo = Methods.idOrgEdo;
                    idEdo = Methods.idEdo;
                    // Organisation followed by user in brackets, e.g. orgEdo "Alpha" and userEdo
                    // "Ivanov" give "Alpha (Ivanov)".
                    selectCert = Methods.orgEdo + " (" + Methods.userEdo + ")";
                    break;
                case 4:
                    Methods = new BidmartByMethods();
                    idUserEdo = Methods.idOrgEdo;
                    idEdo = Methods.idEdo;
                    selectCert = Methods.orgEdo + " (" + Methods.userEdo + ")";
                    break;
                case 5:
                    Methods = new EdoLiteMethods();
                    selectCert = Methods.selectCert;
                    certDate = Methods.certDate;
                    // A blank or whitespace INN_Org falls back to the fixed label, so idUserEdo is
                    // never empty here.
                    idUserEdo = string.IsNullOrWhiteSpace(CurrentSettings_v2.INN_Org) ? "ЭДО Лайт" : CurrentSettings_v2.INN_Org;
                    tarif = "ГИС МТ";
                    break;
                case 3:
                    Methods = new PotokMethods();

                    // An empty token logs a critical message and returns false; Methods already
                    // holds the PotokMethods instance, but idUserEdo, tarif and selectCert keep
                    // their earlier values.
                    if (string.IsNullOrWhiteSpace(Methods.tocken))
                    {
                        AppLogs.MessageLog("Произошла ошибка при соединении с оператором. Обратитесь к автоматизатору.", ELogStatus.Critical, true);
                        return false;
                    }

                    // Their boolean results are ignored, so an empty reply leaves listDocType or
                    // DocStatus unchanged while GetMethods still returns true.
                    GetDocumentsType();
                    GetDocumentsStatus();

                    idUserEdo = Methods.idUserEdo;
                    tarif = Methods.tarif;
                    selectCert = Methods.selectCert;
                    break;
                default:
                    // If the country is neither Russia nor Belarus, no client is assigned and
                    // Methods keeps its previous value, which is null on first use.
                    if (CurrentSettings_v2.Country == (int)COUNTRY.Россия)
                        Methods = new RuNoProviderMethods();
                    else if (CurrentSettings_v2.Country == (int)COUNTRY.Беларусь)
                        Methods = new ByNoProviderMethods();
                    idUserEdo = "Получение ИД пользователя не требуется";
                    selectCert = "Сертификат не выбран";
                    break;
            }

            return true;
        }

        public bool GetDocumentsType()
        {
            if (CurrentSettings_v2.EDOProvider == (int)EDOProviders.Potok)
            {
                Methods.GetDocumentsType();
                // This method and GetDocumentsStatus both read the client's single documentsJson,
                // so each deserializes it right after its own request, before another call
                // overwrites it.
                if (string.IsNullOrWhiteSpace(Methods.documentsJson)) return false;

                var temp = (DocumentsType)JsonConvert.DeserializeObject(Methods.documentsJson, typeof(DocumentsType));
                listDocType = temp.result;
                return true;
            }
            // For other providers this reports success without touching listDocType.
            return true;
        }

        public bool GetDocumentsStatus()
        {
            if (CurrentSettings_v2.EDOProvider == (int)EDOProviders.Potok)
            {
                Methods.GetDocumentsStatus();

                if (string.IsNullOrWhiteSpace(Methods.documentsJson)) return false;

                var temp = (DocumentsStatus)JsonConvert.DeserializeObject(Methods.documentsJson, typeof(DocumentsStatus));

                DocStatus = temp.result;
                return true;
            }
            return true;
        }

        public bool GetRecipient(string guid, out dynamic recipient)
        {
            // Every branch returns true; only providers 1 and 3 query the client, so for the
            // others recipient stays null.
            recipient = null;
            switch (CurrentSettings_v2.EDOProvider)
            {
                case 1:
                    Methods.GetRecipient(guid, out recipient);
                    return true;
                case 3:
                    Methods.GetRecipient(guid, out recipient);
                    return true;
                case 2:
                case 4:
                    return true;
                default:
                    return true;
            }
        }

        public bool SignInDoc(int docID = 0, string typeDoc = "")
        {
            switch (CurrentSettings_v2.EDOProvider)
            {
                case 1:
                    // Each provider takes the document differently: provider 1 calls SignDoc with
                    // doc, 2 and 4 also need typeDoc and docID, and 3 passes doc alone.
                    return Methods.SignDoc(doc);
                case 2:
                case 4:
                    return Methods.SignInDoc(typeDoc, docID, doc);
                case 3:
                    return Methods.SignInDoc(doc);
                case 5:
                    // The cast requires Methods to be an EdoLiteMethods and doc an
                    // ItemDocumentsEdoLite; otherwise an InvalidCastException is thrown.
                    var methods = (EdoLiteMethods)Methods;
                    return methods.Sign((ItemDocumentsEdoLite)doc);
                default:
                    return true;
            }
        }

        public bool SignOutDoc(int docID = 0, string typeDoc = "")
        {
            switch (CurrentSettings_v2.EDOProvider)
            {
                case 2:
                case 4:
                    // Only providers 1, 2 and 4 call the client here; every other code returns
                    // true.
                    return Methods.SignOutDoc(typeDoc, docID);
                case 1:
                    return Methods.SignOutDoc(BaseOutDoc);
                default:
                    return true;
            }
        }

        public bool GetDocuments(string typeDoc = "")
        {
            switch (CurrentSettings_v2.EDOProvider)
            {
                case 1:
                    // The explicit cast gives typed access to HasToken; it throws if Methods holds
                    // another client type, while a null Methods passes the cast and is caught by
                    // the check below.
                    var methods1 = (PlatformaMethods)Methods;

                    if (methods1 == null || !methods1.HasToken)
                    {
                        // Clearing documentsJson keeps callers from parsing a list left over from
                        // an earlier call.
                        documentsJson = string.Empty; return false;
                    }

                    methods1.GetDocuments(typeDoc);
                    documentsJson = methods1.documentsJson;

                    break;
                case 3:
                    // The Potok call takes no type argument, so typeDoc is unused for provider 3.
                    Methods.GetDocuments();
                    documentsJson = Methods.documentsJson;
                    break;
                case 2:
                    Methods.GetDocuments(typeDoc);
                    documentsJson = Methods.documentsJson;
                    break;
                case 4:
                    Methods.GetDocuments(typeDoc);
                    documentsJson = Methods.documentsJson;
                    break;
                default:
                    // Providers outside 1 to 4 return true and leave documentsJson as it was.
                    return true;
            }

            return true;
        }

        public bool GetOneDocument(int idDoc, string typeDoc = "")
        {
            switch (CurrentSettings_v2.EDOProvider)
            {
                case 1:
                    Methods.GetOneDocument(idDoc);
                    documentsJson = Methods.documentsJson;
                    break;
                case 2:
                    Methods.GetOneDocument(typeDoc, idDoc);
                    documentsJson = Methods.documentsJson;
                    break;
                case 4:
                    Methods.GetOneDocument(typeDoc, idDoc);
                    documentsJson = Methods.documentsJson;
                    break;
                case 3:
                    // The cast requires doc to be a Datum or null; the out argument then replaces
                    // that value, and the fetched document becomes the new doc used by SignInDoc.
                    Datum docPotok1 = (Datum)doc;
                    Methods.GetOneDocument(idDoc, out docPotok1);

                    doc = docPotok1;

                    break;
                default:
                    return true;
            }

            return true;
        }

        public bool GetContentDoc(int idDoc = 0, bool isPDF = false, bool isUnFormal = false)
        {
            switch (CurrentSettings_v2.EDOProvider)
            {
                case 1:
                    // Providers 1 and 3 forward both flags unchanged and copy text, bytes and
                    // content type.
                    Methods.GetContentDoc(idDoc, isPDF, isUnFormal);
                    documentContent = Methods.documentContent;
                    documentContentByte = Methods.documentContentByte;
                    documentContentType = Methods.documentContentType;
                    return true;
                case 3:
                    Methods.GetContentDoc(idDoc, isPDF, isUnFormal);
                    documentContent = Methods.documentContent;
                    documentContentByte = Methods.documentContentByte;
                    documentContentType = Methods.documentContentType;
                    return true;
                case 5:
                    // Provider 5 returns false here; its content is fetched by operator id through
                    // GetEdoLiteContent.
                    return false;
                case 2:
                case 4:
                    return true;
                default:
                    // The default branch copies only the text; documentContentByte and
                    // documentContentType keep their earlier values.
                    Methods.GetFormalDoc();
                    documentContent = Methods.documentContent;
                    return true;
            };
        }

        #region EdoLite
        public bool LoadEdoLite()
        {
            // The pattern match checks the type and binds the typed client in one step; any other
            // client, or a null Methods, returns false.
            if (!(Methods is EdoLiteMethods methods))
                return false;

            return methods.LoadIncoming();
        }

        /// <summary>
        /// Null when the current client is not EdoLite, so callers check before iterating.
        /// </summary>
        public List<ItemDocumentsEdoLite> EdoLiteDocuments => (Methods as EdoLiteMethods)?.Documents;

        public bool GetEdoLiteContent(string operatorId)
        {
            // A wrong provider or a failed fetch clears all three content fields, so content from
            // a previous document cannot be read as this one.
            if (!(Methods is EdoLiteMethods methods) || !methods.GetContent(operatorId))
            {
                documentContent = string.Empty;
                documentContentByte = Array.Empty<byte>();
                documentContentType = string.Empty;
                return false;
            }

            documentContent = methods.documentContent;
            documentContentByte = methods.documentContentByte;
            documentContentType = methods.documentContentType;
            return true;
        }
        #endregion

        #region Регистрация
        public bool UserRegistration(dynamic regUser, string tockenTeltaRex, out string userID)
        {
            userID = string.Empty;

            switch (CurrentSettings_v2.EDOProvider)
            {
                case 1:
                    // Assigning the dynamic argument to UserCert converts it at run time and
                    // throws if regUser cannot be converted; for providers other than 1, userID
                    // stays empty.
                    UserCert regUser1 = regUser;
                    if (Methods.RegUserEdo(regUser1, tockenTeltaRex, out userID)) return true;
                    return false;

                case 2:
                case 4:
                    return true;
                default:
                    return true;
            };
        }

        public bool OrgRegistration(dynamic regOrg, string userID, out string result)
        {
            result = string.Empty;

            switch (CurrentSettings_v2.EDOProvider)
            {
                case 1:
                    // Same run-time conversion as in UserRegistration, here to OrgCert; result
                    // stays empty for other providers.
                    OrgCert regOrg1 = regOrg;
                    if (Methods.RegOrgEdo(regOrg1, userID, out result)) return true;
                    return false;

                case 2:
                case 4:
                    return true;
                default:
                    return true;
            }
        }

        public bool GetJSONRegUser(out dynamic regUser)
        {
            regUser = null;
            switch (CurrentSettings_v2.EDOProvider)
            {
                case 1:
                    // Only provider 1 supplies data; every other provider returns true with
                    // regUser left null.
                    regUser = Methods.GetRegUserData();
                    return true;
                case 2:
                case 4:
                    return true;
                default:
                    return true;
            }
        }

        public bool GetJSONRegOrg(out dynamic regOrg)
        {
            regOrg = null;

            switch (CurrentSettings_v2.EDOProvider)
            {
                case 1:
                    // Provider 1 supplies the data; the rest return true with regOrg left null.
                    regOrg = Methods.GetRegOrgData();
                    return true;

                case 2:
                case 4:
                    return true;

                default:
                    return true;
            }
        }
        #endregion
    }
}
