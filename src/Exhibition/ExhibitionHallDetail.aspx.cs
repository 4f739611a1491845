/*
 * Shows one exhibition hall on the first request. Page_Load reads the id query value, fetches the
 * matching EPMS_ExHall through ExhibitionDA and copies its text fields into the form's text boxes
 * and text areas.
 */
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
            // The fields are filled only on the first request; postbacks keep whatever the
            // controls already hold.
            if (!IsPostBack)
            {
                // With no id in the query string every field stays empty.
                if (Request.QueryString["id"] != null)
                {
                    ElneraComponent.DataAccess.ExhibitionDA da = new ElneraComponent.DataAccess.ExhibitionDA();
                    // The first element of the query result is used. A non-numeric id makes
                    // Convert.ToInt32 throw FormatException, and an id that matches no hall makes
                    // the [0] index throw, so the page fails instead of showing empty fields.
                    ElneraComponent.Model.EPMS_ExHall model = da.GetExHallById(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];

                    // The fields are plain copies from the model to the controls, with no
                    // formatting except the ToString call on the zip value.
                    ExHall_Name.Text = model.ExHall_Name;
                    ExHall_Introduction.Text = model.ExHall_Introduction;
                    ExHall_Scale.Text = model.ExHall_Scale;
                    ExHall_Conference.Text = model.ExHall_Conference;
                    ExHall_Technology.Text = model.ExHall_Technology;
                    ExHall_Phone.Text = model.ExHall_Phone;
                    ExHall_MobilePhone.Text = model.ExHall_MobilePhone;
                    ExHall_Fax.Text = model.ExHall_Fax;
                    ExHall_Address.Text = model.ExHall_Address;
                    ExHall_Zip.Text = model.ExHall_Zip.ToString();
                    User_LoginName.Text = model.User_LoginName;
                    ExHall_Email.Text = model.ExHall_Email;
                    ExHall_Url.Text = model.ExHall_Url;
                }
            }
        }
    }
}
