using System;

namespace ElneraComponent.Model
{
    /// <summary>A step of the approval chain (table EPMS_Approve): the steps whose Approve_Parent is a code follow the step(s) with that Approve_Code.</summary>
    public class EPMS_Approve
    {
        public int Approve_ID { get; set; }
        public string Approve_Code { get; set; }
        public string Approve_Parent { get; set; }
        public string Approve_Examine { get; set; }
        public string Login_Name { get; set; }
    }
}
