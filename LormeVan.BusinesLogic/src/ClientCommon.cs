/*
 * Holds one client's contact, card and bonus data, with a display name that falls back to the
 * client's full name when none is set.
 */
using LormeVan.Resources;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace LormeVan.BusinesLogic
{
    public class ClientCommon
    {
        public string Token { get; set; }

        public string UniqueCode { get; set; }

        private string displayName;

        /// <summary>
        /// A blank stored name falls back to last, first and second names joined by single spaces.
        /// Null parts become empty, so a last name alone is followed by two spaces.
        /// </summary>
        public string DisplayName
        {
            get 
            {
                if (!string.IsNullOrWhiteSpace(this.displayName))
                    return this.displayName;

                return this.LastName + " " + this.FirstName + " " + this.SecondName;
            }
            set
            {
                this.displayName = value;
            }
        }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string SecondName { get; set; }

        public string Phone { get; set; }

        public string CardNumber { get; set; }
        
        /// <summary>
        /// Персональный идентификационный номер
        /// </summary>
        public string PIN { get; set; }
        
        public string Email { get; set; }
        
        public DateTime Birthday { get; set; }
        
        public decimal TotalBonuses { get; set; }

        public decimal MaxBonuses { get; set; }
    }
}
