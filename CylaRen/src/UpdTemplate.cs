/*
 * Holds one buyer's saved values for filling a UPD document: organisations, addresses, operation
 * details and signers. It stores them as indented JSON, one file per buyer organisation id in the
 * UPD templates folder. GetFilePath builds that file name, and Exists, TryLoad and Save all go
 * through it, so the file a template writes to depends on its current BuyerOrgID. TryLoad and Save
 * catch every exception, log it as critical and return false instead of throwing, so callers see
 * failure only through the return value. The empty fCreateOutDoc part adds nothing to that form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using Newtonsoft.Json;

namespace CylaRen {
    public partial class fCreateOutDoc : Form {
    }

    /// <summary>
    /// Template of filling UPD. Filled once for each company if necessary,
    /// the further system only fills the order.
    /// File: upd_{buyer_org_id}.json in the UPD templates folder
    /// </summary>
    public class UpdTemplate {
        public const string TemplateCode = "UPD_TEMPLATE";

        public int BuyerOrgID { get; set; }
        public int SenderOrgID { get; set; }
        public int ShipperOrgID { get; set; }
        public int ConsigneOrgID { get; set; }
        public bool ShipperSameAsSender { get; set; }
        public int StatusUPD { get; set; }
        public string DocShipmentName { get; set; }
        public string ContractIdentity { get; set; }
        public string BuyerEDO { get; set; }
        public string SenderEDO { get; set; }
        public int SenderOrgType { get; set; }
        public int BuyerOrgType { get; set; }
        public int ShipperOrgType { get; set; }
        public int ConsigneOrgType { get; set; }
        // Addresses
        public string SenderAddress { get; set; }
        public string BuyerAddress { get; set; }
        public string ShipperAddress { get; set; }
        public string ConsigneAddress { get; set; }
        // Operation
        public int OperationContainsIndex { get; set; }
        public string OperationContains { get; set; }
        public string TypeOperation { get; set; }
        public string ParentDocName { get; set; }
        public string ParentDocNumber { get; set; }
        // Signer
        public string ReleasingPost { get; set; }
        public string ReleasingFam { get; set; }
        public string ReleasingName { get; set; }
        public string ReleasingSecondName { get; set; }
        public int SignerArea { get; set; }
        public int SignerStatus { get; set; }
        public string SignerFooting { get; set; }
        public int SignerOrg { get; set; }
        public string SignerPost { get; set; }
        public string SignerINN { get; set; }
        public string SignerFam { get; set; }
        public string SignerName { get; set; }
        public string SignerSecondName { get; set; }
        // Letter of attorney or order
        public string RegistrationCert { get; set; }
        public string CompanyName { get; set; }

        // ---------- File operations ----------
        public static string GetFilePath(int buyerOrgId) {
            // The file name is appended directly to the folder string, so that string must already
            // end with a separator. For example, buyer 42 gives the folder followed by
            // "upd_42.json".
            return Paths.GetPathEdoUpdTemplates + string.Format("upd_{0}.json", buyerOrgId);
        }

        public static bool Exists(int buyerOrgId) {
            return File.Exists(GetFilePath(buyerOrgId));
        }

        /// <summary>
        /// Returns true only when the file exists and holds JSON that deserializes to a non-null
        /// object. A missing file, a JSON null literal, unreadable text or a read error all return
        /// false. The out value stays null on every false path, because the assignment happens
        /// last.
        /// </summary>
        public static bool TryLoad(int buyerOrgId, out UpdTemplate template) {
            template = null;
            try {
                string filePath = GetFilePath(buyerOrgId);
                if (!File.Exists(filePath))
                    return false;

                string json = File.ReadAllText(filePath);
                template = JsonConvert.DeserializeObject<UpdTemplate>(json);
                return template != null;
            } catch (Exception exception) {
                AppLogs.MessageLog(exception, "Method [UpdTemplate.TryLoad]", ELogStatus.Critical, false, true);
                return false;
            }
        }

        /// <summary>
        /// Overwrites any existing file for the current BuyerOrgID with every public property. If
        /// BuyerOrgID was changed after loading, the template is written under the new id and the
        /// old file is left in place.
        /// </summary>
        public bool Save() {
            try {
                string filePath = GetFilePath(BuyerOrgID);
                string json = JsonConvert.SerializeObject(this, Formatting.Indented);
                File.WriteAllText(filePath, json);
                return true;
            } catch (Exception exception) {
                AppLogs.MessageLog(exception, "Method [UpdTemplate.Save]", ELogStatus.Critical, false, true);
                return false;
            }
        }
    }
}
