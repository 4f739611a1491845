using System;

namespace ElneraComponent.Model
{
    /// <summary>An announcement (table EPMS_Announcement). Announcement_Department/Role/User hold comma lists of ids; Announcement_Public is "Public" or null; X_User is the author's X_User.Id.</summary>
    public class EPMS_Announcement
    {
        public int Announcement_ID { get; set; }
        public string Announcement_Title { get; set; }
        public string Announcement_Content { get; set; }
        public DateTime Announcement_CreateDate { get; set; }
        public string Announcement_Public { get; set; }
        public string Announcement_Department { get; set; }
        public string Announcement_Role { get; set; }
        public string Announcement_User { get; set; }
        public int X_User { get; set; }
    }
}
