namespace PelriBex.Project
{
    public partial class TransportationEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form2;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form1;
        protected global::ExtAspNet.TextBox Transportation_Name;
        protected global::ExtAspNet.TextBox Transportation_Number;
        protected global::ExtAspNet.TextBox User_LoginName;
        protected global::ExtAspNet.TextBox Transportation_Company;
        protected global::ExtAspNet.TextBox Transportation_Linkman;
        protected global::ExtAspNet.DropDownList Truck_Size;
        protected global::ExtAspNet.DropDownList Transportation_Status;
        protected global::ExtAspNet.TextBox Transportation_Desparture;
        protected global::ExtAspNet.DatePicker Transportation_LoadingTime;
        protected global::ExtAspNet.TextBox Transportation_Destination;
        protected global::ExtAspNet.DatePicker Transportation_UnloadingTime;
        protected global::ExtAspNet.TextArea Transportation_Note;
        protected global::ExtAspNet.ContentPanel ContentPanel1;
        protected global::FarPoint.Web.Spread.FpSpread FpSpread1;
        protected global::ExtAspNet.Panel Panel1;
        protected global::ExtAspNet.Button btnSubmitForm1;
        protected global::ExtAspNet.Button btnSubmitForm2;
    }
}
