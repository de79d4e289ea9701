/*
 * Carries one log record: when and on which machine it was written, its source, display name,
 * message and numeric status, with Status giving a readable label.
 */
using System;

namespace IxvaTo
{
    public class Logs
    {
        public DateTime CreatedDateTime { get; set; }
        public string MachineName { get; set; }
        public string MessageSource { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// Maps StatusInt 0 to 3 to Russian labels running from special to critical; any other
        /// value gets an undefined-status label.
        /// </summary>
        public string Status
        {
            get
            {

                switch (StatusInt)
                {
                    case 0:
                        return "Специальные";
                    case 1:
                        return "Информационные";
                    case 2:
                        return "Требуют внимания";
                    case 3:
                        return "Критические";
                    default:
                        return "Статус не определен";
                }

                
            }
        }
        public int StatusInt { get; set; }
        public string Message { get; set; }
    }
}
