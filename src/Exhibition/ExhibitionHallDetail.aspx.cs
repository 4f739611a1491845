using System;
using System.Linq;
namespace PelriBex.Exhibition
{
    public class ExhibitionHallDetail : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form2;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Form Form1;
        protected ExtAspNet.TextBox ExHall_Name;
        protected ExtAspNet.TextBox ExHall_Address;
        protected ExtAspNet.TextBox ExHall_Zip;
        protected ExtAspNet.TextBox ExHall_Phone;
        protected ExtAspNet.TextBox ExHall_Fax;
        protected ExtAspNet.TextBox User_LoginName;
        protected ExtAspNet.TextBox ExHall_MobilePhone;
        protected ExtAspNet.TextBox ExHall_Email;
        protected ExtAspNet.TextBox ExHall_Url;
        protected ExtAspNet.TextArea ExHall_Introduction;
        protected ExtAspNet.TextArea ExHall_Scale;
        protected ExtAspNet.TextArea ExHall_Conference;
        protected ExtAspNet.TextArea ExHall_Technology;
        protected ExtAspNet.Image ExHall_Image;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["id"] != null)
                {
                    ElneraComponent.DataAccess.ExhibitionDA pdal = new ElneraComponent.DataAccess.ExhibitionDA();
                    ElneraComponent.Model.EPMS_ExHall pmodel = pdal.GetExHallById(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];

                    ExHall_Name.Text = pmodel.ExHall_Name;
                    ExHall_Introduction.Text = pmodel.ExHall_Introduction;
                    ExHall_Scale.Text = pmodel.ExHall_Scale;
                    ExHall_Conference.Text = pmodel.ExHall_Conference;
                    ExHall_Technology.Text = pmodel.ExHall_Technology;
                    ExHall_Phone.Text = pmodel.ExHall_Phone;
                    ExHall_MobilePhone.Text = pmodel.ExHall_MobilePhone;
                    ExHall_Fax.Text = pmodel.ExHall_Fax;
                    ExHall_Address.Text = pmodel.ExHall_Address;
                    ExHall_Zip.Text = pmodel.ExHall_Zip.ToString();
                    User_LoginName.Text = pmodel.User_LoginName;
                    ExHall_Email.Text = pmodel.ExHall_Email;
                    ExHall_Url.Text = pmodel.ExHall_Url;
                }
            }
        }
    }
}
