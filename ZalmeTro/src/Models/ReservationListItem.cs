/*
 * One flat row per table reservation for a list. It carries the table id with its display name and
 * location, the start time, partner, status and guest count.
 */
using System;

namespace ZalmeTro.Models
{
    public class ReservationListItem
    {
        public int Id { get; set; }
        public int ObjectID { get; set; }
        public int TableID { get; set; }
        public string TableDisplayName { get; set; }
        public string Location { get; set; }
        public DateTime StartDate { get; set; }
        public int PartnerID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public short Status { get; set; }
        /// <summary>
        /// A byte, so the guest count can only range from 0 to 255.
        /// </summary>
        public byte Guests { get; set; }
    }
}
