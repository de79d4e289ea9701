/*
 * Adds a static set of status IDs to the fEDOConnectorMain form.
 */
namespace CylaRen {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    // Бел.
    public partial class fEDOConnectorMain : Form
    {
        /// <summary>
        /// Membership checks ignore case, so "confirmed" matches "CONFIRMED".
        /// </summary>
        private static readonly HashSet<string> BelarusSignedStatusIds = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "CREATED",
            "CREATED_CONFIRMED",
            "CONFIRMED",
            "FINALLY_SIGNED",
            "ACCEPTED",
            "COMPLETED"
        };
    }
    // Бел.
}
