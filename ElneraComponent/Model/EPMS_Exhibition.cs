/*
 * Holds one exhibition row for Db's case-insensitive mapping, so EX_Industry matches its column
 * whatever the case. It is linked to its hall by ExHall_ID, and its nullable dates form three
 * start/end pairs around the main period.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>An exhibition (table EPMS_Exhibition), held in the hall ExHall_ID.</summary>
    public class EPMS_Exhibition
    {
        public int Ex_ID { get; set; }
        public string Ex_Name { get; set; }
        public int ExHall_ID { get; set; }
        /// <summary>
        /// Each null date is omitted on insert and written as NULL on update.
        /// </summary>
        public DateTime? Ex_startingStartDate { get; set; }
        public DateTime? Ex_startingEndDate { get; set; }
        public DateTime? Ex_StartDate { get; set; }
        public DateTime? Ex_EndDate { get; set; }
        public DateTime? Ex_endingStartDate { get; set; }
        public DateTime? Ex_endingEndDate { get; set; }
        public string Ex_Organizer { get; set; }
        public string Ex_Sponsors { get; set; }
        public string Ex_Sector { get; set; }
        public string EX_Industry { get; set; }
        public string Ex_Region { get; set; }
        /// <summary>
        /// Not nullable, so NULL reads as 0; Ex_CycleNote carries the free text.
        /// </summary>
        public int Ex_Cycle { get; set; }
        public string Ex_CycleNote { get; set; }
        public string Ex_Description { get; set; }
        public string Ex_Range { get; set; }
        public string Ex_Cost { get; set; }
        public string Ex_Advertising { get; set; }
        public string Ex_Scale { get; set; }
        public string Ex_Note { get; set; }
        public string Ex_Contact { get; set; }
    }
}
