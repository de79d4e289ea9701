/*
 * Data shapes for violation reports: a report request with its filter parameters, the returned
 * report record with its status, and a pair of query and result ids.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace CylaRen
{
    public class Violation
    {
        public string name { get; set; }
        public string dataStartDate { get; set; }
        public string dataEndDate { get; set; }
        public string format { get; set; }
        public string periodicity { get; set; }

        /// <summary>
        /// Serialized under the JSON key "params"; the value is a plain string, not a nested
        /// object.
        /// </summary>
        [JsonProperty("params")]
        public string parametrs { get; set; }

        public int productGroupCode { get; set; }
    }

    public class ParametrsViolation
    {
        /// <summary>
        /// Null filters are left out of the JSON instead of being sent as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string gtin { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int[] violationCategory { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int[] violationKind { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int[] violationResult { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int[] operationType { get; set; }
    }

    public class ReportViolation
    {
        public String Id { get; set; }
        public String Name { get; set; }
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// Read and written as the enum member name rather than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public Status CurrentStatus { get; set; }
        public String OrgInn { get; set; }
        public String Periodicity { get; set; }
        public int TimeoutSecs { get; set; }

        /// <summary>
        /// Display label for the status; any status not listed here yields the unknown-status text.
        /// </summary>
        public string CurrentStatusDescription
        {
            get
            {
                switch (CurrentStatus)
                {
                    case Status.PREPARATION: return "Подготовка";
                    case Status.COMPLETED: return "Выполнено";
                    case Status.CANCELED: return "Отменено";
                    case Status.ARCHIVE: return "Архив";
                    case Status.FAILED: return "Ошибка";
                    default: return "Неизвестный статус";
                }
            }
        }
    }

    public class ViolationIDs
    {
        public string QueryID { get; set; }
        public string ResultID { get; set; }
    }
}
