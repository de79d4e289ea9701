using System.Collections.Generic;

namespace LormeVan.UI
{
    public partial class FOperations : Components.ThemeForm
    {
        // opData объявлен в FOperations.cs.
        /// <summary>
        /// Static, so all windows share one clipboard of copied rows.
        /// </summary>
        private static List<BusinesLogic.Operation> operationRowClipboard = new List<BusinesLogic.Operation>();

        /// <summary>
        /// Matches by ID; opData and its ObjectTransfer must be non-null.
        /// </summary>
        private bool IsTransferObjectOrganization(BusinesLogic.Organization_v3 organization)
        {
            return organization.ID == opData.ObjectTransfer.OrganizationID;
        }
    }
}
