/*
 * Reads every calendar event through the shared Db query helper as one list sorted by start date.
 */
using System.Collections.Generic;
using ElneraComponent.Database;
using ElneraComponent.Model;

namespace ElneraComponent.DataAccess
{
    /// <summary>Calendar events (EPMS_Calendar).</summary>
    public class CalendarDA
    {
        /// <summary>Every event, by start date.</summary>
        public List<EPMS_Calendar> GetCalendar()
        {
            // Calendar_ID breaks ties, so events with the same start date keep a stable order
            // between calls.
            return Db.Query<EPMS_Calendar>("SELECT * FROM `EPMS_Calendar` ORDER BY `Calendar_StartDate`, `Calendar_ID`");
        }
    }
}
