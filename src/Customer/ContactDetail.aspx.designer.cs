namespace PelriBex.Customer {
    
    
    public partial class ContactDetail {
        
        /// <summary>
        /// Head1 control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        /// <summary>
        /// form1 control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// PageManager1 control.
        /// </summary>
        protected global::ExtAspNet.PageManager PageManager1;
        
        /// <summary>
        /// Form2 control.
        /// </summary>
        protected global::ExtAspNet.Form Form2;
        
        /// <summary>
        /// FormRow1 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow1;
        
        /// <summary>
        /// Label1 control.
        /// </summary>
        protected global::ExtAspNet.Label Label1;
        
        /// <summary>
        /// FormRow2 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow2;
        
        /// <summary>
        /// Customer_Code control.
        /// </summary>
        protected global::ExtAspNet.Label Customer_Code;
        
        /// <summary>
        /// FormRow3 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow3;
        
        /// <summary>
        /// Contact_Name control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_Name;
        
        /// <summary>
        /// Contact_Sex control.
        /// </summary>
        protected global::ExtAspNet.RadioButtonList Contact_Sex;
        
        /// <summary>
        /// FormRow4 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow4;
        
        /// <summary>
        /// Contact_Classify control.
        /// </summary>
        protected global::ExtAspNet.DropDownList Contact_Classify;
        
        /// <summary>
        /// Contact_Charged control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_Charged;
        
        /// <summary>
        /// FormRow5 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow5;
        
        /// <summary>
        /// Label2 control.
        /// </summary>
        protected global::ExtAspNet.Label Label2;
        
        /// <summary>
        /// FormRow6 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow6;
        
        /// <summary>
        /// Contact_Appellation control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_Appellation;
        
        /// <summary>
        /// Contact_Category control.
        /// </summary>
        protected global::ExtAspNet.RadioButtonList Contact_Category;
        
        /// <summary>
        /// FormRow7 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow7;
        
        /// <summary>
        /// Contact_department control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_department;
        
        /// <summary>
        /// Contact_Job control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_Job;
        
        /// <summary>
        /// FormRow15 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow15;
        
        /// <summary>
        /// Label3 control.
        /// </summary>
        protected global::ExtAspNet.Label Label3;
        
        /// <summary>
        /// FormRow8 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow8;
        
        /// <summary>
        /// Contact_CallNumber control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_CallNumber;
        
        /// <summary>
        /// Contact_Email control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_Email;
        
        /// <summary>
        /// FormRow9 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow9;
        
        /// <summary>
        /// Contact_Telephone control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_Telephone;
        
        /// <summary>
        /// Contact_MSN control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_MSN;
        
        /// <summary>
        /// FormRow10 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow10;
        
        /// <summary>
        /// Contact_FamilyPhoneCall control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_FamilyPhoneCall;
        
        /// <summary>
        /// Contact_QQ control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_QQ;
        
        /// <summary>
        /// FormRow11 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow11;
        
        /// <summary>
        /// Contact_FaxNumber control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_FaxNumber;
        
        /// <summary>
        /// Contact_Skype control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_Skype;
        
        /// <summary>
        /// FormRow12 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow12;
        
        /// <summary>
        /// Zip_code control.
        /// </summary>
        protected global::ExtAspNet.Label Zip_code;
        
        /// <summary>
        /// Contact_WangWang control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_WangWang;
        
        /// <summary>
        /// FormRow13 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow13;
        
        /// <summary>
        /// Contact_Address control.
        /// </summary>
        protected global::ExtAspNet.Label Contact_Address;
        
        /// <summary>
        /// FormRow14 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow14;
        
        /// <summary>
        /// Contact_Note control.
        /// </summary>
        protected global::ExtAspNet.TextArea Contact_Note;
        
        /// <summary>
        /// FormRow16 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow16;
        
        /// <summary>
        /// blank control.
        /// </summary>
        protected global::ExtAspNet.Button blank;
    }
}
