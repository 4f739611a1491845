namespace PelriBex.Supplier
{
    public partial class SupplierAdvancedSearch
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager2;
        protected global::ExtAspNet.Form form2;
        protected global::ExtAspNet.HyperLink HyperLink1;
        protected global::ExtAspNet.TextBox textBox1;
        protected global::ExtAspNet.TextBox xxx17;
        protected global::ExtAspNet.TextBox textBox2;
        protected global::ExtAspNet.TextBox xxx1;
        protected global::ExtAspNet.DropDownList Customer_Category;
        protected global::ExtAspNet.TextBox xxx2;
        protected global::ExtAspNet.DropDownList DropDownList1;
        protected global::ExtAspNet.TextBox xxx3;
        protected global::ExtAspNet.DropDownList Customers_Source;
        protected global::ExtAspNet.TextBox xxx4;
        protected global::ExtAspNet.DropDownList DropDownList2;
        protected global::ExtAspNet.TextBox xxx5;
        protected global::ExtAspNet.DropDownList Customers_Valuation;
        protected global::ExtAspNet.TextBox xxx6;
        protected global::ExtAspNet.DropDownList Customer_Credit;
        protected global::ExtAspNet.TextBox xxx7;
        protected global::ExtAspNet.DropDownList Customers_Industry;
        protected global::ExtAspNet.TextBox xxx8;
        protected global::ExtAspNet.TextBox textBox12;
        protected global::ExtAspNet.TextBox xxx9;
        protected global::ExtAspNet.TextBox textBox13;
        protected global::ExtAspNet.TextBox xxx10;
        protected global::ExtAspNet.TextBox textBox3;
        protected global::ExtAspNet.TextBox textBox5;
        protected global::ExtAspNet.DropDownList DropDownList3;
        protected global::ExtAspNet.TextBox xxx11;
        protected global::ExtAspNet.DropDownList DropDownList4;
        protected global::ExtAspNet.TextBox xxx12;
        protected global::ExtAspNet.TextBox textBox4;
        protected global::ExtAspNet.TextBox xxx13;
        protected global::ExtAspNet.TextBox textBox6;
        protected global::ExtAspNet.TextBox xxx14;
        protected global::ExtAspNet.TextBox textBox7;
        protected global::ExtAspNet.TextBox xxx15;
        protected global::ExtAspNet.TextBox textBox9;
        protected global::ExtAspNet.TextBox xxx16;
        protected global::ExtAspNet.TextBox textBox8;
        protected global::ExtAspNet.TextBox textBox11;
    }
}
