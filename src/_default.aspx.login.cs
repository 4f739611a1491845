/*
 * Login page. On the first request it prefills the user name box with "admin" and the password box
 * from the LoginPassword app setting. btnSubmit_Click looks up the XUser by name and checks the
 * password with PasswordUtil. A disabled account is refused. A valid user is passed to
 * LoginOnlineUser, the real name and id are stored in session, and
 * FormsAuthentication.RedirectFromLoginPage is called.
 */
using System.Linq;
using System.Web.UI;
using SubSonic;
using System.Web.UI.WebControls;
using System.Data;
using ExtAspNet;
using PelriBex;

namespace PelriBex
{
    public partial class _default : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected ExtAspNet.Window Window1;
        protected ExtAspNet.TextBox tbxUserName;
        protected ExtAspNet.TextBox tbxPassword;
        protected ExtAspNet.Button btnSubmit;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
                tbxUserName.Text ="admin";
                tbxPassword.Text = System.Configuration.ConfigurationManager.AppSettings["LoginPassword"];
               
            }
        }

        private void LoadData()
        {
            
        }

        protected void btnSubmit_Click(object sender, System.EventArgs e)
        {
            // Both entries are trimmed, as on the change-password page, so surrounding spaces are
            // never part of a password.
            string userName = tbxUserName.Text.Trim();
            string password = tbxPassword.Text.Trim();


            // A null result means no user has this name.
            XUser user = new Select().From<XUser>().Where(XUser.NameColumn).IsEqualTo(userName).ExecuteSingle<XUser>();
            if (user != null)
            {
                if (PasswordUtil.ComparePasswords(user.Password, password))
                {
                    // Enabled is checked only after the password matches, so the disabled-account
                    // message appears only for a correct password.
                    if (!user.Enabled)      //用户被禁用
                    {
                        Alert.Show("用户未启用，请联系管理员！");
                    }
                    else
                    {
                        LoginOnlineUser(user);
                        logger.Info(string.Format("登录成功：用户“{0}”", user.Name));
                        // Other pages read these session keys. ARPaymentEdit, for example, takes
                        // Modified_By from UserName, which holds the real name rather than the
                        // login name.
                        Session["UserName"] = user.RealName;
                        Session["UserID"] = user.Id;
                        // The true argument asks for a persistent authentication cookie issued for
                        // the login name.
                        System.Web.Security.FormsAuthentication.RedirectFromLoginPage(userName, true);
                    }
                }
                else    //密码错误
                {
                    logger.Warn(string.Format("登录失败：用户“{0}”密码错误", userName));
                    // A wrong password and an unknown user get the same message, while the log
                    // records which case occurred.
                    Alert.Show("用户名或密码错误！");
                }
            }
            else    //无此用户
            {
                logger.Warn(string.Format("登录失败：用户“{0}”不存在", userName));
                Alert.Show("用户名或密码错误！");
            }
        }

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
