namespace PelriBex.Project
{
    public partial class ARPlanEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form2;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form1;
        protected global::ExtAspNet.DropDownList DropDownList2;
        protected global::ExtAspNet.DatePicker Created_Date;
        protected global::ExtAspNet.DropDownList DropDownList3;
        protected global::ExtAspNet.NumberBox NumberBox1;
        protected global::ExtAspNet.RadioButtonList RadioButtonList1;
        protected global::ExtAspNet.DropDownList User_LoginName;
        protected global::ExtAspNet.TextArea TextBox3;
        protected global::ExtAspNet.Button Button1;
        protected global::ExtAspNet.Label Label2;
        protected global::ExtAspNet.Label Label1;
        protected global::ExtAspNet.Label Label3;
    }
}
