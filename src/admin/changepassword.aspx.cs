/*
 * Lets the signed-in user change their own password. btnSave_OnClick trims the three entries and
 * rejects a confirmation that does not match. It then loads the XUser whose name equals the
 * authenticated identity and checks the old password with PasswordUtil. If that check passes, it
 * stores the value PasswordUtil.CreateDbPassword builds from the new password.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ExtAspNet;
using SubSonic;
using log4net;
using PelriBex;

namespace PelriBex.admin
{
    public class changepassword : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.SimpleForm SimpleForm1;
        protected ExtAspNet.TextBox tbxOldPassword;
        protected ExtAspNet.TextBox tbxNewPassword;
        protected ExtAspNet.TextBox tbxConfirmNewPassword;
        protected ExtAspNet.Button btnSave;

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            
        }

        protected void btnSave_OnClick(object sender, EventArgs e)
        {
            string oldPassword = tbxOldPassword.Text.Trim();
            string newPassword = tbxNewPassword.Text.Trim();
            string confirmNewPassword = tbxConfirmNewPassword.Text.Trim();
            // The mismatch check runs before any query. For example, "abc" against "abd" marks the
            // confirmation box invalid and stops here.
            if (newPassword != confirmNewPassword)
            {
                tbxConfirmNewPassword.MarkInvalid("确认密码和新密码不一致！");
                return;
            }
            XUser user = new Select().From<XUser>().Where(XUser.NameColumn).IsEqualTo(User.Identity.Name).ExecuteSingle<XUser>();
            // If no user matches the identity name, the handler ends without any message.
            if (user != null) 
            { 
                if(PasswordUtil.ComparePasswords(user.Password, oldPassword)) 
                { 
                    // The plain new password is never stored; CreateDbPassword's result is stored
                    // instead, and login compares against that result through ComparePasswords.
                    user.Password = PasswordUtil.CreateDbPassword(newPassword); 
                    // The identity name is passed to Save as the user making the change.
                    user.Save(User.Identity.Name); 
                    Alert.ShowInTop("修改密码成功！"); 
                } 
                else 
                { 
                    tbxOldPassword.MarkInvalid("当前密码不正确！"); 
                } 
            }
        }
    }
}
