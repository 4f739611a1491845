using System.Collections.Generic;
using System.Linq;
using ElneraComponent.Database;
using ElneraComponent.Model;

namespace ElneraComponent.DataAccess
{
    /// <summary>Announcements (EPMS_Announcement).</summary>
    public class AnnouncementDA
    {
        private const string Announcement = "EPMS_Announcement";

        /// <summary>The announcement with this Announcement_ID, or null.</summary>
        public EPMS_Announcement GetAnnouncement(int id)
        {
            return Db.Query<EPMS_Announcement>("SELECT * FROM `EPMS_Announcement` WHERE `Announcement_ID` = @p0", id)
                .FirstOrDefault();
        }

        /// <summary>Every announcement, the newest first.</summary>
        public List<EPMS_Announcement> GetAnnouncement()
        {
            return Db.Query<EPMS_Announcement>(
                "SELECT * FROM `EPMS_Announcement` ORDER BY `Announcement_CreateDate` DESC, `Announcement_ID` DESC");
        }

        /// <summary>Adds an announcement; returns the rows added.</summary>
        public int AddAnnouncement(EPMS_Announcement announcement)
        {
            return Db.Insert(Announcement, announcement, "Announcement_ID");
        }

        /// <summary>
        /// Writes every field of the announcement with this Announcement_ID, nulls included (the audience that
        /// is not chosen any more is cleared); returns the rows matched.
        /// </summary>
        public int UpdateAnnouncement(EPMS_Announcement announcement)
        {
            return Db.Update(Announcement, announcement, "Announcement_ID");
        }
    }
}
