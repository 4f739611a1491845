/*
 * Adds or updates one EPMS_Exhibition through a form. The first load fills the hall dropdown and,
 * when an id query value is present, copies that record into the controls. Saving reads every
 * control into a new object. It updates when the id is still in the query string and adds
 * otherwise. On success it shows an alert in the parent that hides this window and refreshes the
 * parent.
 */
using ExtAspNet;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
using System;
using System.Linq;

namespace PelriBex.Exhibition
{
    public partial class ExhibitionEdit : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                ExhibitionDA ED = new ExhibitionDA();

                // The hall list must be bound before the record's ExHall_ID is selected below, or
                // no item would match that value.
                ExHall_ID.DataSource = ED.GetExHall().ToList();
                ExHall_ID.DataBind();

                if (Request.QueryString["id"] != null)
                {
                    // An id with no matching record makes ToList()[0] throw
                    // ArgumentOutOfRangeException. A non-numeric id throws FormatException.
                    var ex = ED.GetExhibitionById(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];

                    Ex_Name.Text = ex.Ex_Name;
                    Ex_startingStartDate.SelectedDate = ex.Ex_startingStartDate;
                    Ex_startingEndDate.SelectedDate = ex.Ex_startingEndDate;
                    Ex_StartDate.SelectedDate = ex.Ex_StartDate;
                    Ex_EndDate.SelectedDate = ex.Ex_EndDate;
                    Ex_endingStartDate.SelectedDate = ex.Ex_endingStartDate;
                    Ex_endingEndDate.SelectedDate = ex.Ex_endingEndDate;

                    ExHall_ID.SelectedValue = ex.ExHall_ID.ToString();

                    Ex_Organizer.Text = ex.Ex_Organizer;
                    Ex_Sponsors.Text = ex.Ex_Sponsors;
                    Ex_Sector.Text = ex.Ex_Sector;
                    Ex_Industry.Text = ex.EX_Industry;
                    Ex_Region.Text = ex.Ex_Region;
                    // The stored number is selected by its string form, so it must equal one of
                    // the item values defined in the markup.
                    Ex_Cycle.SelectedValue = ex.Ex_Cycle.ToString();
                    Ex_CycleNote.Text = ex.Ex_CycleNote;
                    Ex_Description.Text = ex.Ex_Description;
                    Ex_Range.Text = ex.Ex_Range;
                    Ex_Cost.Text = ex.Ex_Cost;
                    Ex_Advertising.Text = ex.Ex_Advertising;
                    Ex_Scale.Text = ex.Ex_Scale;
                    Ex_Note.Text = ex.Ex_Note;
                    Ex_Contact.Text = ex.Ex_Contact;
                    
                           
                }
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            ExhibitionDA ED = new ExhibitionDA();

            EPMS_Exhibition ex = new EPMS_Exhibition();

            ex.Ex_Name = Ex_Name.Text;
            // Convert.ToDateTime throws FormatException on empty or unparsable text, so all six
            // date pickers must hold a valid date for a save to succeed.
            ex.Ex_startingStartDate = Convert.ToDateTime(Ex_startingStartDate.Text);
            ex.Ex_startingEndDate = Convert.ToDateTime(Ex_startingEndDate.Text);
            ex.Ex_StartDate = Convert.ToDateTime(Ex_StartDate.Text);
            ex.Ex_EndDate = Convert.ToDateTime(Ex_EndDate.Text);
            ex.Ex_endingStartDate = Convert.ToDateTime(Ex_endingStartDate.Text);
            ex.Ex_endingEndDate = Convert.ToDateTime(Ex_endingEndDate.Text);

            // The selected hall value, and Ex_Cycle below, must be an integer string or
            // Convert.ToInt32 throws.
            ex.ExHall_ID = Convert.ToInt32(ExHall_ID.SelectedValue);

            ex.Ex_Organizer = Ex_Organizer.Text;
            ex.Ex_Sponsors = Ex_Sponsors.Text;
            ex.Ex_Sector = Ex_Sector.Text;
            ex.EX_Industry = Ex_Industry.Text;
            ex.Ex_Region = Ex_Region.Text;
            ex.Ex_Cycle = Convert.ToInt32(Ex_Cycle.SelectedValue);
            ex.Ex_CycleNote  = Ex_CycleNote.Text;
            ex.Ex_Description  = Ex_Description.Text;
            ex.Ex_Range = Ex_Range.Text;
            ex.Ex_Cost = Ex_Cost.Text;
            ex.Ex_Advertising = Ex_Advertising.Text;
            ex.Ex_Scale = Ex_Scale.Text;
            ex.Ex_Note = Ex_Note.Text;
            ex.Ex_Contact = Ex_Contact.Text;

            // The same id query value that loaded the record decides between update and add, so
            // opening the page without id always creates a new row.
            if (Request.QueryString["id"] != null)
            {
                ex.Ex_ID = Convert.ToInt32(Request.QueryString["id"]);

                int Success = ED.UpdateExhibition(ex);

                // When zero rows are affected, no alert is shown and the window stays open.
                if (Success > 0) Alert.ShowInParent("修改成功！", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());

            }
            else
            {
                 int Success = ED.AddExhibition(ex);

                if (Success > 0) Alert.ShowInParent("添加成功！", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());
            }

            

        }
    }
}
