namespace PelriBex.Project
{
    public partial class ARPlanDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form2;

        protected global::ExtAspNet.PageManager PageManager1;

        protected global::ExtAspNet.Form Form1;

        protected global::ExtAspNet.DropDownList Contract_ID;

        protected global::ExtAspNet.Label ARPlan_Date;

        protected global::ExtAspNet.DropDownList ARPlan_Number;

        protected global::ExtAspNet.Label ARPlan_Amount;

        protected global::ExtAspNet.Label ARPlan_PayOrNot;

        protected global::ExtAspNet.Label User_LoginName;

        protected global::ExtAspNet.TextArea ARPlan_Note;

        protected global::ExtAspNet.Label Created_By;

        protected global::ExtAspNet.Label Modified_By;

        protected global::ExtAspNet.Label Created_Date;

        protected global::ExtAspNet.Label Modified_Date;

        protected global::ExtAspNet.Button Button1;
    }
}
