using System;

namespace ElneraComponent.Model
{
    /// <summary>A field of an activity (table EPMS_DropdownListHeader); ListHeader_Target is the activity's List_ID.</summary>
    public class EPMS_DropdownListHeader
    {
        public int ListHeader_ID { get; set; }
        public string ListHeader_Name { get; set; }
        public string ListHeader_Target { get; set; }
    }
}
