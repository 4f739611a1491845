/*
 * Adds or edits one supplier contact, and the code query parameter means different things per
 * mode. With action=modify, code is the contact's own code: Page_Load loads that contact into
 * every control, including the supplier code box, and Save_Click updates it. Otherwise code is a
 * supplier code: Page_Load looks the supplier up and shows its code, and Save_Click inserts a new
 * contact linked to it under a code generated from the clock. Controls are filled only on the
 * first request, so postbacks keep the user's edits.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using ExtAspNet;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;


namespace PelriBex.Supplier
{
    public partial class SupplierContanctEdit : PageBase
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                
                if (Request.QueryString["action"] == "modify" )
                {
                    if (Request.QueryString["code"] != null)
                    {
                        var da = new SupplierDA();
                        // ToList()[0] throws when no contact has this code.
                        EPMS_SupplierContact supplierContact = da.GetSupplierContactCode(Request.QueryString["code"]).ToList()[0];
                        // In modify mode, this text box is where the owning supplier's code is
                        // kept; Save_Click reads it back.
                        Supplier_Code.Text = supplierContact.Supplier_Code;
                        SupplierContact_Name.Text = supplierContact.SupplierContact_Name;
                        // Sex is matched as a string against each radio item's value; when none
                        // matches, this loop selects nothing.
                        foreach (RadioItem item in SupplierContact_Sex.Items)
                        {
                            if (item.Value == supplierContact.SupplierContact_Sex)//性别
                            item.Selected = true;
                        }

                        // Classify and category are integers, so each item value must parse as an
                        // int or Convert.ToInt32 throws.
                        foreach (ListItem item in SupplierContact_Classify.Items)
                        {
                            if (Convert.ToInt32(item.Value) == supplierContact.SupplierContact_Classify)//部门类型
                            item.Selected = true;
                        }

                        SupplierContact_Charged.Text = supplierContact.SupplierContact_Charged;//负责范围描述
                        SupplierContact_Appellation.Text = supplierContact.SupplierContact_Appellation;//称谓
                        foreach (RadioItem item in SupplierContact_Category.Items)
                        {
                            if (Convert.ToInt32(item.Value) == supplierContact.SupplierContact_Category)//联系人类别
                            item.Selected = true;
                        }

                        SupplierContact_department.Text = supplierContact.SupplierContact_department;//所属部门
                        SupplierContact_Job.Text = supplierContact.SupplierContact_Job;//职务
                        SupplierContact_CallNumber.Text = supplierContact.SupplierContact_CallNumber;//手机号
                        SupplierContact_Email.Text = supplierContact.SupplierContact_Email;//电子邮箱
                        SupplierContact_Telephone.Text = supplierContact.SupplierContact_Telephone;//办公电话
                        SupplierContact_MSN.Text = supplierContact.SupplierContact_MSN;//MSN
                        SupplierContact_QQ.Text = supplierContact.SupplierContact_QQ;//QQ
                        SupplierContact_Skype.Text = supplierContact.SupplierContact_Skype;//Skype
                        SupplierContact_WangWang.Text = supplierContact.SupplierContact_WangWang;//旺旺
                        SupplierContact_FamilyPhoneCall.Text = supplierContact.SupplierContact_FamilyPhoneCall;//家庭电话
                        SupplierContact_FaxNumber.Text = supplierContact.SupplierContact_FaxNumber;//传真
                        Zip_code.Text = supplierContact.Zip_code;//邮编
                        SupplierContact_Address.Text = supplierContact.SupplierContact_Address;//联系人地址
                        SupplierContact_Note.Text = supplierContact.SupplierContact_Note;//备注
                      }
                }
                else
                {
                    if (Request.QueryString["code"] != null)//新增状态下供应商编号出现
                    {
                        var da = new SupplierDA();
                        // In add mode, code names a supplier; the lookup throws when no supplier
                        // has it, and otherwise shows the stored code.
                        Supplier_Code.Text = da.GetSupplier(Request.QueryString["code"]).ToList()[0].Supplier_Code;//获取供方编号

                    }
                }
            }
        }

        /// <summary>
        /// Add uses the code from the query string as the supplier link; modify keeps the contact's code.
        /// </summary>
        protected void Save_Click(object sender, EventArgs e)
        {
            ElneraComponent.DataAccess.SupplierDA da = new ElneraComponent.DataAccess.SupplierDA();

            EPMS_SupplierContact supplierContact = new EPMS_SupplierContact();
            // Set from the query string first; in modify mode that value is the contact's code and
            // is replaced below.
            supplierContact.Supplier_Code = Request.QueryString["code"];//关联供应商
            supplierContact.SupplierContact_Name = SupplierContact_Name.Text;//联系人
            supplierContact.SupplierContact_Sex = SupplierContact_Sex.SelectedValue;//性别
            // A null SelectedValue becomes 0, and non-numeric text throws.
            supplierContact.SupplierContact_Classify = Convert.ToInt32(SupplierContact_Classify.SelectedValue);//部门类型
            supplierContact.SupplierContact_Charged = SupplierContact_Charged.Text;//负责范围描述
            supplierContact.SupplierContact_Appellation = SupplierContact_Appellation.Text;//称谓
            supplierContact.SupplierContact_Category = Convert.ToInt32(SupplierContact_Category.SelectedValue);//联系人类别
            supplierContact.SupplierContact_department = SupplierContact_department.Text;//所属部门
            supplierContact.SupplierContact_Job = SupplierContact_Job.Text;//职务
            supplierContact.SupplierContact_CallNumber = SupplierContact_CallNumber.Text;//手机号
            supplierContact.SupplierContact_Email = SupplierContact_Email.Text;//电子邮箱
            supplierContact.SupplierContact_Telephone = SupplierContact_Telephone.Text;//办公电话
            supplierContact.SupplierContact_MSN = SupplierContact_MSN.Text;//MSN
            supplierContact.SupplierContact_QQ = SupplierContact_QQ.Text;//QQ
            supplierContact.SupplierContact_Skype = SupplierContact_Skype.Text;//Skype
            supplierContact.SupplierContact_WangWang = SupplierContact_WangWang.Text;//旺旺
            supplierContact.SupplierContact_FamilyPhoneCall = SupplierContact_FamilyPhoneCall.Text;//家庭电话
            supplierContact.SupplierContact_FaxNumber = SupplierContact_FaxNumber.Text;//传真
            supplierContact.Zip_code = Zip_code.Text;//邮编
            supplierContact.SupplierContact_Address = SupplierContact_Address.Text;//联系人地址
            supplierContact.SupplierContact_Note = SupplierContact_Note.Text; //备注
          

            // Supplier_Code was just assigned from this same query value and nothing changed it
            // since, so the second test always holds and the branch depends on action alone.
            if (Request.QueryString["action"] == "modify" && supplierContact.Supplier_Code == Request.QueryString["code"])
            {
                // The supplier link comes back from the text box filled in Page_Load, and the
                // query code becomes the contact key that selects the row to update.
                supplierContact.Supplier_Code = Supplier_Code.Text;
                supplierContact.SupplierContact_Code = Request.QueryString["code"];
                int updated = da.UpdateSupplierContact(supplierContact);
                // As with add, the message and window refresh appear only for a positive count.
                if (updated > 0)
                {
                    ExtAspNet.Alert.ShowInTop("修改成功!", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());
                }
            }
            else
            {
                supplierContact.Supplier_Code = Request.QueryString["code"];
                // The new contact code is the current local time down to milliseconds, 17 digits
                // long.
                supplierContact.SupplierContact_Code = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");//供应联系人编码由系统自动生成

                int added = da.AddSupplierContact(supplierContact);
                if (added > 0)
                {
                    ExtAspNet.Alert.ShowInTop("添加成功!", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());
                }
            }
        }
    }
}
