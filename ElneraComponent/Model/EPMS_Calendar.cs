/*
 * Calendar event of the user in Login_Name, mapped column-for-column by Db; a null start or end
 * date is read and written as SQL NULL.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A calendar event (table EPMS_Calendar).</summary>
    public class EPMS_Calendar
    {
        public int Calendar_ID { get; set; }
        public string Calendar_Title { get; set; }
        public DateTime? Calendar_StartDate { get; set; }
        public DateTime? Calendar_EndDate { get; set; }
        public string Calendar_Note { get; set; }
        public string Login_Name { get; set; }
    }
}
