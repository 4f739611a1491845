using System;

namespace ElneraComponent.Model
{
    /// <summary>A user as the business pages see it (view EPMS_User over X_User).</summary>
    public class EPMS_User
    {
        public int User_ID { get; set; }
        public string Login_Name { get; set; }
        public string Chs_Name { get; set; }
        public int? Depart_ID { get; set; }
    }
}
