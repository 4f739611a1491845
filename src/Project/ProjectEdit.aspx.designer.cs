namespace PelriBex.Project
{
    public partial class ProjectEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form2;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form1;
        protected global::ExtAspNet.TextBox Project_Name;
        protected global::ExtAspNet.DropDownList Customer_Name;
        protected global::ExtAspNet.DropDownList Project_Status;
        protected global::ExtAspNet.DropDownList Project_Stage;
        protected global::ExtAspNet.TwinTriggerBox Project_Manager;
        protected global::ExtAspNet.Label Manager;
        protected global::ExtAspNet.DatePicker Project_Date;
        protected global::ExtAspNet.DatePicker Project_StartDate;
        protected global::ExtAspNet.DatePicker Project_EndDate;
        protected global::ExtAspNet.TwinTriggerBox Exhibition_Name;
        protected global::ExtAspNet.TextBox ExHall_Name;
        protected global::ExtAspNet.TextBox Exhibition_Address;
        protected global::ExtAspNet.TextBox Exhibition_Position;
        protected global::ExtAspNet.DropDownList Project_PresalesStage;
        protected global::ExtAspNet.TwinTriggerBox Project_SalesLoginName;
        protected global::ExtAspNet.Label Label1;
        protected global::ExtAspNet.DatePicker Project_EstimatedSignDate;
        protected global::ExtAspNet.NumberBox Project_EstimatedSignAmount;
        protected global::ExtAspNet.DropDownList Project_Possibility;
        protected global::ExtAspNet.TextArea Project_StageNote;
        protected global::ExtAspNet.TextArea Project_Note;
        protected global::ExtAspNet.Panel Panel1;
        protected global::ExtAspNet.Button btnSubmitForm1;
        protected global::ExtAspNet.Window Window1;
    }
}
