/*
 * Fills a read-only exhibition view on the first request. It binds the hall dropdown from the hall
 * list. Then, when an id is in the query string, it reads that exhibition and copies each field
 * into its control. Postbacks leave the controls as they are.
 */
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

            // Filling only on the first request keeps a postback from rebinding the hall list and
            // overwriting the controls.
            if (!IsPostBack)
            {
               ExhibitionDA ed = new ExhibitionDA();
                // The hall list is bound before the saved hall is selected below, so the selected
                // value has an item to match.
                ExHall_ID.DataSource = ed.GetExHall().ToList();
                ExHall_ID.DataBind();

                if (Request.QueryString["id"] != null)
                {
                    // Convert.ToInt32 throws on a non-numeric id. The lookup must return at least
                    // one row, because taking element [0] of an empty list throws.
                    EPMS_Exhibition exhibition = ed.GetExhibitionById(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];

                    Ex_Name.Text = exhibition.Ex_Name;
                    // The dates are turned into text with a plain ToString and no format, so their
                    // text follows the current culture.
                    Ex_startingStartDate.Text = exhibition.Ex_startingStartDate.ToString();
                    Ex_startingEndDate.Text = exhibition.Ex_startingEndDate.ToString();
                    Ex_StartDate.Text = exhibition.Ex_StartDate.ToString();
                    Ex_EndDate.Text = exhibition.Ex_EndDate.ToString();
                    Ex_endingStartDate.Text = exhibition.Ex_endingStartDate.ToString();
                    Ex_endingEndDate.Text = exhibition.Ex_endingEndDate.ToString();
                    ExHall_ID.SelectedValue = exhibition.ExHall_ID.ToString();
                    Ex_Organizer.Text = exhibition.Ex_Organizer;
                    Ex_Sponsors.Text = exhibition.Ex_Sponsors;
                    Ex_Sector.Text = exhibition.Ex_Sector;
                    Ex_Industry.Text = exhibition.EX_Industry;
                    Ex_Region.Text = exhibition.Ex_Region;
                    // The stored cycle number, as text, has to match the value of one of the
                    // dropdown's items.
                    Ex_Cycle.SelectedValue = exhibition.Ex_Cycle.ToString();
                    Ex_CycleNote.Text = exhibition.Ex_CycleNote;
                    Ex_Description.Text = exhibition.Ex_Description;
                    Ex_Range.Text = exhibition.Ex_Range;
                    Ex_Cost.Text = exhibition.Ex_Cost;
                    Ex_Advertising.Text = exhibition.Ex_Advertising;
                    Ex_Scale.Text = exhibition.Ex_Scale;
                    Ex_Note.Text = exhibition.Ex_Note;
                    Ex_Contact.Text = exhibition.Ex_Contact;
                }
            }
        }
    }
}
