/*
 * Edits an existing exhibition hall or creates a new one. With an "id" query string, first load
 * fills the text fields from the first hall GetExHallById returns. btnSave_Click copies the fields
 * into a new EPMS_ExHall, then updates by that id or, without one, inserts through AddExHall. On
 * success the parent shows a message and the page moves to ExhibitionHallDetail.aspx with the
 * model's hall id.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Exhibition
{
    public class ExhibitionHall : PageBase
    {
        #region Controls
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Form Form2;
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
        protected ExtAspNet.Button btnSave;
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                if (Request.QueryString["id"] != null)
                {
                    ExhibitionDA da = new ExhibitionDA();
                    // The [0] index throws ArgumentOutOfRangeException when no hall has this id.
                    EPMS_ExHall model = da.GetExHallById(Convert.ToInt32(Request.QueryString["id"])).ToList<EPMS_ExHall>()[0];
                    ExHall_Name.Text = model.ExHall_Name;
                    ExHall_Introduction.Text = model.ExHall_Introduction;
                    ExHall_Scale.Text = model.ExHall_Scale;
                    ExHall_Conference.Text = model.ExHall_Conference;
                    ExHall_Technology.Text = model.ExHall_Technology;
                    ExHall_Phone.Text = model.ExHall_Phone;
                    ExHall_MobilePhone.Text = model.ExHall_MobilePhone;
                    ExHall_Fax.Text = model.ExHall_Fax;
                    ExHall_Address.Text = model.ExHall_Address;
                    // The zip is held as a number in the model, shown as text here and parsed back
                    // in btnSave_Click.
                    ExHall_Zip.Text = model.ExHall_Zip.ToString();
                    User_LoginName.Text = model.User_LoginName;
                    ExHall_Email.Text = model.ExHall_Email;
                    ExHall_Url.Text = model.ExHall_Url;
                }
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            ExhibitionDA da = new ExhibitionDA();
            EPMS_ExHall model = new EPMS_ExHall();
            model.ExHall_Name = ExHall_Name.Text;
            model.ExHall_Introduction = ExHall_Introduction.Text;
            model.ExHall_Scale = ExHall_Scale.Text;
            model.ExHall_Conference = ExHall_Conference.Text;
            model.ExHall_Technology = ExHall_Technology.Text;
            model.ExHall_Phone = ExHall_Phone.Text;
            model.ExHall_MobilePhone = ExHall_MobilePhone.Text;
            model.ExHall_Fax = ExHall_Fax.Text;
            model.ExHall_Address = ExHall_Address.Text;
            // Empty or non-numeric zip text makes Convert.ToInt32 throw FormatException, ending
            // the save before any database call.
            model.ExHall_Zip = Convert.ToInt32(ExHall_Zip.Text);
            model.User_LoginName = User_LoginName.Text;
            model.ExHall_Email = ExHall_Email.Text;
            model.ExHall_Url = ExHall_Url.Text;
            // The query-string id decides update versus insert, matching the check in Page_Load.
            if (Request.QueryString["id"] != null)
            {
                model.ExHall_ID = Convert.ToInt32(Request.QueryString["id"]);
                // The message and redirect appear only when the update affected at least one row.
                int i = da.UpdateExHall(model);
                if (i > 0)
                    ExtAspNet.Alert.ShowInParent("添加成功！", "提示", "self.location='ExhibitionHallDetail.aspx?id=" + model.ExHall_ID + "';");
            }
            else
            {
                // This branch never assigns model.ExHall_ID itself, so the redirect uses whatever
                // value the model holds after AddExHall returns.
                int i = da.AddExHall(model);
                if (i > 0)
                    ExtAspNet.Alert.ShowInParent("添加成功！", "提示", "self.location='ExhibitionHallDetail.aspx?id=" + model.ExHall_ID + "';");
            }
        }
    }
}
