using System;
using System.Linq;
using ExtAspNet;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Exhibition
{
    public partial class ExhibitionDetail : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            // Fill the form only on first load; on postback the controls keep their values through
            // view state.
            if (!IsPostBack)
            {
               ExhibitionDA ed = new ExhibitionDA();
                // The hall list is bound before SelectedValue is set below, because the selected
                // value must match an item already in the list.
                ExHall_ID.DataSource = ed.GetExHall().ToList();
                ExHall_ID.DataBind();

                if (Request.QueryString["id"] != null)
                {
                    // The id must parse as an integer and match a row, or this line throws. Only
                    // the first match is shown.
                    EPMS_Exhibition list = ed.GetExhibitionById(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];

                    Ex_Name.Text = list.Ex_Name;
                    Ex_startingStartDate.Text = list.Ex_startingStartDate.ToString();
                    Ex_startingEndDate.Text = list.Ex_startingEndDate.ToString();
                    Ex_StartDate.Text = list.Ex_StartDate.ToString();
                    Ex_EndDate.Text = list.Ex_EndDate.ToString();
                    Ex_endingStartDate.Text = list.Ex_endingStartDate.ToString();
                    Ex_endingEndDate.Text = list.Ex_endingEndDate.ToString();
                    ExHall_ID.SelectedValue = list.ExHall_ID.ToString();
                    Ex_Organizer.Text = list.Ex_Organizer;
                    Ex_Sponsors.Text = list.Ex_Sponsors;
                    Ex_Sector.Text = list.Ex_Sector;
                    Ex_Industry.Text = list.EX_Industry;
                    Ex_Region.Text = list.Ex_Region;
                    Ex_Cycle.SelectedValue = list.Ex_Cycle.ToString();
                    Ex_CycleNote.Text = list.Ex_CycleNote;
                    Ex_Description.Text = list.Ex_Description;
                    Ex_Range.Text = list.Ex_Range;
                    Ex_Cost.Text = list.Ex_Cost;
                    Ex_Advertising.Text = list.Ex_Advertising;
                    Ex_Scale.Text = list.Ex_Scale;
                    Ex_Note.Text = list.Ex_Note;
                    Ex_Contact.Text = list.Ex_Contact;
                }
            }
        }
    }
}
