namespace PelriBex.Exhibition
{
    public partial class ExhibitionEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form2;
        protected global::ExtAspNet.TextBox Ex_Name;
        protected global::ExtAspNet.DatePicker Ex_startingStartDate;
        protected global::ExtAspNet.DatePicker Ex_startingEndDate;
        protected global::ExtAspNet.DatePicker Ex_StartDate;
        protected global::ExtAspNet.DatePicker Ex_EndDate;
        protected global::ExtAspNet.DatePicker Ex_endingStartDate;
        protected global::ExtAspNet.DatePicker Ex_endingEndDate;
        protected global::ExtAspNet.DropDownList ExHall_ID;
        protected global::ExtAspNet.TextBox Ex_Organizer;
        protected global::ExtAspNet.TextBox Ex_Sponsors;
        protected global::ExtAspNet.TextBox Ex_Sector;
        protected global::ExtAspNet.TextBox Ex_Industry;
        protected global::ExtAspNet.TextBox Ex_Region;
        protected global::ExtAspNet.DropDownList Ex_Cycle;
        protected global::ExtAspNet.TextBox Ex_CycleNote;
        protected global::ExtAspNet.TextArea Ex_Description;
        protected global::ExtAspNet.TextArea Ex_Range;
        protected global::ExtAspNet.TextArea Ex_Cost;
        protected global::ExtAspNet.TextArea Ex_Advertising;
        protected global::ExtAspNet.TextArea Ex_Scale;
        protected global::ExtAspNet.TextArea Ex_Note;
        protected global::ExtAspNet.TextArea Ex_Contact;
        protected global::ExtAspNet.Button btnSave;
    }
}
