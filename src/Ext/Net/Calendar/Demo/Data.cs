/*
 * Maps calendar rows to Event objects one to one, copying the id, title, start, end and notes.
 */
using System.Linq;
using ElneraComponent.DataAccess;

namespace Ext.Net.Calendar.Demo
{
    /// <summary>The calendar's events: the rows of EPMS_Calendar.</summary>
    public static class Data
    {
        public static EventCollection Events
        {
            get
            {
                // Each read of Events queries CalendarDA again, and nothing is cached between
                // reads.
                return new EventCollection(new CalendarDA().GetCalendar().Select(c => new Event
                {
                    EventId = c.Calendar_ID,
                    Title = c.Calendar_Title,
                    StartDate = c.Calendar_StartDate,
                    EndDate = c.Calendar_EndDate,
                    Notes = c.Calendar_Note
                }));
            }
        }
    }
}
