/*
 * Holds the JSON shapes for logging in to a document service, listing signing certificates and
 * filtering documents by a date window and number. Only AuthorizationRequest and DateDocuments do
 * any work: their property initializers fill in credentials from settings and a default search
 * window when an instance is created.
 */
using System;
using System.Collections.Generic;

namespace CylaRen.Models.ModelsBidmartBy
{
    public class AuthorizationRequest
    {
        /// <summary>
        /// Both credentials are read from CurrentSettings_v2 each time an instance is created, so a
        /// settings change applies to the next new request object.
        /// </summary>
        public string username { get; set; } = LormeVan.BusinesLogic.CurrentSettings_v2.EDOLogin;
        public string password { get; set; } = LormeVan.BusinesLogic.CurrentSettings_v2.EDOPassword;
    }

    public class AuthorizationAnswer
    {
        public string uuid { get; set; }
        public List<UserRole> userRoles { get; set; }
        public string userType { get; set; }
    }

    public class UserRole
    {
        public string id { get; set; }
        public string description { get; set; }
    }
    public class Certificate
    {
        public string IssuerName { get; set; }
        public DateTime NotAfter { get; set; }
        public DateTime NotAfterISO8601 { get; set; }
        public DateTime NotBefore { get; set; }
        public DateTime NotBeforeISO8601 { get; set; }
        public string PubKeyID { get; set; }
        public string SubjectName { get; set; }
    }
    public class AllCerificates
    {
        public int ErrorCode { get; set; }
        public List<Certificate> Certificates { get; set; }
    }
    public class DateDocuments
    {
        /// <summary>
        /// The default window is the three months up to creation time, in local time; AddMonths
        /// clamps the day, so a start computed on the 31st lands on the last day of a shorter
        /// month.
        /// </summary>
        public DateTime documentDateStart { get; set; } = DateTime.Now.AddMonths(-3);
        public DateTime documentDateEnd { get; set; } = DateTime.Now;
        public string documentNumber { get; set; } = string.Empty;
        public ProcessingStatusList[] processingStatusList { get; set; }

    }
    public class ProcessingStatusList
    {
        public string emp { get; set; }
    }
}
