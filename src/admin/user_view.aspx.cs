/*
 * Shows one user's details inside a window. On the first request it reads the id query value,
 * fetches the XUser and fills the labels. It also looks up the role and department names when
 * their ids are set. If no user is found, it shows an alert whose closing script hides the window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SubSonic;
using log4net;
using ExtAspNet;

namespace PelriBex.admin
{
    public class user_view : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Form SimpleForm1;
        protected ExtAspNet.Toolbar Toolbar1;
        protected ExtAspNet.Button btnClose;
        protected ExtAspNet.Label labName;
        protected ExtAspNet.Label labRealName;
        protected ExtAspNet.Label labGender;
        protected ExtAspNet.Label labEnabled;
        protected ExtAspNet.Label labEmail;
        protected ExtAspNet.Label labCellPhone;
        protected ExtAspNet.Label labOfficePhone;
        protected ExtAspNet.Label labHomePhone;
        protected ExtAspNet.Label labRole;
        protected ExtAspNet.Label labDept;
        protected ExtAspNet.Label labRemark;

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
            // The close button runs client script that hides the active window.
            btnClose.OnClientClick = ActiveWindow.GetHideReference();

            int id = GetQueryIntValue("id");

            XUser user = XUser.FetchByID(id);
            if (user == null)
            {
                // The third argument is script run after the alert, which hides the window so an
                // empty view never stays open.
                Alert.Show("参数错误！", string.Empty, ActiveWindow.GetHideReference());
                return;
            }

            labName.Text = user.Name;
            labRealName.Text = user.RealName;
            labEmail.Text = user.Email;
            labCellPhone.Text = user.CellPhone;
            labOfficePhone.Text = user.OfficePhone;
            labHomePhone.Text = user.HomePhone;
            labRemark.Text = user.Remark;
            // The boolean is shown as one of two fixed words rather than true or false.
            labEnabled.Text = user.Enabled? "启用" : "禁用";
            labGender.Text = user.Gender;

            // Null and -1 both mean no role, and the label then stays empty. A RoleId of 3 instead
            // queries XRole for Id 3 and shows its Name.
            if (user.RoleId != null && user.RoleId != -1)
            {
                XRole role = new Select().From<XRole>().Where(XRole.IdColumn).IsEqualTo(user.RoleId).ExecuteSingle<XRole>();
                labRole.Text = role.Name;
            }

            // The department uses the same rule: null or -1 leaves the label empty, and any other
            // value is looked up by Id.
            if (user.DeptId != null && user.DeptId != -1)
            {
                XDept dept = new Select().From<XDept>().Where(XDept.IdColumn).IsEqualTo(user.DeptId).ExecuteSingle<XDept>();
                labDept.Text = dept.Name;
            }
        }
    }
}
