/*
 * Form2_Init adds one checkbox per user to Form2, four per row, and then pads the last row with
 * blank labels up to four items. Creating the checkboxes during Init on every request means they
 * exist again before Button1_Click reads their checked state. Button1_Click walks the rows and
 * shows the text of every checked checkbox in a single alert.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using ElneraComponent.DataAccess;
using ExtAspNet;
using ElneraComponent.Model;

namespace WebApplication1
{
    public class 自动生成控件Text : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Form Form2;
        protected ExtAspNet.Button Button1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Form2_Init(object sender, EventArgs e)
        {
            // count is the number of users placed so far. rowIndex is the row that is currently
            // filling.
            int count = 0;
            int rowIndex = 0;
            foreach (EPMS_User user in new UserDA().GetUser())
            {
                CheckBox ck = new CheckBox();
                ck.Text = "NO." + user.Chs_Name;
                ck.ShowLabel = false;

                // The test is true for the first user and right after a row fills up. With users
                // A–F: A opens row 0 (0 == 0), and B, C and D join it. D makes four items, so
                // rowIndex becomes 1. E opens row 1 (4 == 4), and F joins it.
                if (count == 4 * rowIndex)
                {
                    FormRow newrow = new FormRow();

                    newrow.Items.Add(ck);

                    // The four 11% widths fix each row to four columns.
                    newrow.ColumnWidths = "11% 11% 11% 11%";
                    Form2.Rows.Add(newrow);
                }
                else
                {
                    Form2.Rows[rowIndex].Items.Add(ck);

                    if (Form2.Rows[rowIndex].Items.Count == 4)
                    {
                        rowIndex++;
                    }
                }
                count++;
            }
            // The loop runs four times and adds a blank label whenever the last row holds fewer
            // than four items. A last row with 2 checkboxes gets 2 labels, and a full row gets
            // none. If Form2 has no rows at this point, Rows[Rows.Count - 1] throws.
            for (int i = 1; i <= 4; i++)
            {
                if (Form2.Rows[Form2.Rows.Count - 1].Items.Count < 4)
                {
                    Label lb = new Label();
                    lb.Label = "";
                    lb.Text = "";
                    Form2.Rows[Form2.Rows.Count - 1].Items.Add(lb);
                }
            }

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            string checkedTexts = "";

            foreach (FormRow fr in Form2.Rows)
            {
                foreach (object o in fr.Controls)
                {
                    // The test compares the full type name, so only exact ExtAspNet.CheckBox
                    // instances count and the padding labels are skipped.
                    if (o.GetType().ToString() == "ExtAspNet.CheckBox")
                    {
                        CheckBox chk = (CheckBox)o;
                        if (chk.Checked)
                        {
                            // Two checked users A and B give "NO.A;<br />NO.B;<br />". If nothing
                            // is checked, the alert gets an empty string.
                            checkedTexts = checkedTexts + chk.Text + ";<br />";
                        }
                    }
                }

            }
            Alert.Show(checkedTexts);

        }
    }

}
