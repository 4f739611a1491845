using System;

namespace ElneraComponent.Model
{
    /// <summary>A department as the business pages see it (view EPMS_Depart over X_Dept).</summary>
    public class EPMS_Depart
    {
        public int Depart_ID { get; set; }
        public string Depart_Name { get; set; }
    }
}
