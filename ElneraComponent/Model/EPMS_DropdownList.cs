using System;

namespace ElneraComponent.Model
{
    /// <summary>An entry of a maintained dropdown list (table EPMS_DropdownList); List_Target names the list (e.g. Customer_Category, Activity, or a ListHeader_ID).</summary>
    public class EPMS_DropdownList
    {
        public int List_ID { get; set; }
        public string List_Name { get; set; }
        public string List_Target { get; set; }
    }
}
