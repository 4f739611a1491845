namespace PelriBex.Maintain
{
    public partial class DropDownList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.DropDownList dp;
        protected global::ExtAspNet.HiddenField ID;
        protected global::ExtAspNet.Form Project;
        protected global::ExtAspNet.Button Button1;
        protected global::ExtAspNet.Button Button6;
        protected global::ExtAspNet.TextBox Status;
        protected global::ExtAspNet.TextBox Stage;
        protected global::ExtAspNet.TextBox PresalesStage;
        protected global::ExtAspNet.Grid Project_Status;
        protected global::ExtAspNet.Grid Project_Stage;
        protected global::ExtAspNet.Grid Project_PresalesStage;
        protected global::ExtAspNet.Form Customer;
        protected global::ExtAspNet.Toolbar Toolbar1;
        protected global::ExtAspNet.Button Button2;
        protected global::ExtAspNet.Button Button7;
        protected global::ExtAspNet.FormRow FormRow1;
        protected global::ExtAspNet.TextBox Category;
        protected global::ExtAspNet.TextBox Source;
        protected global::ExtAspNet.TextBox Industry;
        protected global::ExtAspNet.FormRow FormRow2;
        protected global::ExtAspNet.Grid Customer_Category;
        protected global::ExtAspNet.Grid Customers_Source;
        protected global::ExtAspNet.Grid Customers_Industry;
        protected global::ExtAspNet.Form Activity;
        protected global::ExtAspNet.Toolbar Toolbar2;
        protected global::ExtAspNet.Button Button9;
        protected global::ExtAspNet.TextBox ActivityFid;
        protected global::ExtAspNet.Button Button3;
        protected global::ExtAspNet.Form Form2;
        protected global::ExtAspNet.FormRow FormRow3;
        protected global::ExtAspNet.TextBox Field;
        protected global::ExtAspNet.Button Button4;
        protected global::ExtAspNet.Form Form3;
        protected global::ExtAspNet.FormRow FormRow4;
        protected global::ExtAspNet.TextBox Drop;
        protected global::ExtAspNet.Button Button5;
        protected global::ExtAspNet.Grid ActivityList;
        protected global::ExtAspNet.Grid FieldList;
        protected global::ExtAspNet.Grid DropList;
    }
}
