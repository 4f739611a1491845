/*
 * Maintains the lookup lists that feed drop-downs elsewhere, stored as list rows grouped by a list
 * key (List_Target), plus a three-level tree of activities, their fields (header rows) and each
 * field's values. The dp selector shows one of three forms and rebinds that form's grids through
 * DropdownListDA, and the add buttons insert one row per non-empty text box. Each grid's row
 * command either deletes the row by the integer ID in its first column, or loads it into one box
 * and the hidden ID field for Update_Click to save. The tree depends on grid selection: the
 * selected ActivityList row's first value keys FieldList, and the selected FieldList row's first
 * value keys DropList. Edit loads call ClearBoxes first, because Update_Click saves every
 * non-empty box under the one ID.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
using ExtAspNet;

namespace PelriBex.Maintain
{
    public partial class DropDownList : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on every request but does its work only on the first. It fills the selector with
        /// three choices whose values "1", "2" and "3" are the exact strings
        /// DropDownList1_SelectedIndexChanged compares against. Only the three project grids are
        /// bound here; the customer and activity grids get their data when their choice is
        /// selected.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip this block, so the three positional Insert calls and the initial
            // binding run once per page visit; later refreshes come from the event handlers.
            if (!IsPostBack)
            {
                dp.Items.Insert(0, new ExtAspNet.ListItem("项目维护", "1"));
                dp.Items.Insert(1, new ExtAspNet.ListItem("客户维护", "2"));
                dp.Items.Insert(2, new ExtAspNet.ListItem("活动内容", "3"));
                DropdownListDA DLDA = new DropdownListDA();
                Project_Status.DataSource = DLDA.GetDropdownList("Project_Status"); Project_Status.DataBind();
                Project_Stage.DataSource = DLDA.GetDropdownList("Project_Stage"); Project_Stage.DataBind();
                Project_PresalesStage.DataSource = DLDA.GetDropdownList("Project_PresalesStage"); Project_PresalesStage.DataBind();
            }
        }
        /// <summary>
        /// Adds one list row for each non-empty box in the project and customer forms and
        /// ActivityFid, under that box's fixed list key, then rebinds the matching grid. A single
        /// EPMS_DropdownList object is reused; each block overwrites List_Target and List_Name
        /// before its add. For example, Status = "Open" with every other box empty gives exactly
        /// one AddDropdownList call with List_Target "Project_Status".
        /// </summary>
        protected void Save_Click(object sender, EventArgs e)
        {
            DropdownListDA DLDA = new DropdownListDA();
            // Stays 0 when every box is empty, so nothing is cleared and no message appears.
            // Otherwise it holds the result of the last add that ran.
            int intCode = 0;
            EPMS_DropdownList ddlvo = new EPMS_DropdownList();
            if (Status.Text != "")
            {
                ddlvo.List_Target = "Project_Status";
                ddlvo.List_Name = Status.Text;
                // A result above 0 is what the code treats as a successful insert.
                intCode = new DropdownListDA().AddDropdownList(ddlvo);
                Project_Status.DataSource = DLDA.GetDropdownList("Project_Status"); Project_Status.DataBind();
            }
            if (Stage.Text != "")
            {
                ddlvo.List_Target = "Project_Stage";
                ddlvo.List_Name = Stage.Text;
                intCode = new DropdownListDA().AddDropdownList(ddlvo);
                Project_Stage.DataSource = DLDA.GetDropdownList("Project_Stage"); Project_Stage.DataBind();
            }
            if (PresalesStage.Text != "")
            {
                ddlvo.List_Target = "Project_PresalesStage";
                ddlvo.List_Name = PresalesStage.Text;
                intCode = new DropdownListDA().AddDropdownList(ddlvo);
                Project_PresalesStage.DataSource = DLDA.GetDropdownList("Project_PresalesStage"); Project_PresalesStage.DataBind();
            }
            if (Category.Text != "")
            {
                ddlvo.List_Target = "Customer_Category";
                ddlvo.List_Name = Category.Text;
                intCode = new DropdownListDA().AddDropdownList(ddlvo);
                Customer_Category.DataSource = DLDA.GetDropdownList("Customer_Category"); Customer_Category.DataBind();
            }
            if (Source.Text != "")
            {
                ddlvo.List_Target = "Customers_Source";
                ddlvo.List_Name = Source.Text;
                intCode = new DropdownListDA().AddDropdownList(ddlvo);
                Customers_Source.DataSource = DLDA.GetDropdownList("Customers_Source"); Customers_Source.DataBind();
            }
            if (Industry.Text != "")
            {
                ddlvo.List_Target = "Customers_Industry";
                ddlvo.List_Name = Industry.Text;
                intCode = new DropdownListDA().AddDropdownList(ddlvo);
                Customers_Industry.DataSource = DLDA.GetDropdownList("Customers_Industry"); Customers_Industry.DataBind();
            }
            if (ActivityFid.Text != "")
            {
                ddlvo.List_Target = "Activity";
                ddlvo.List_Name = ActivityFid.Text;
                intCode = new DropdownListDA().AddDropdownList(ddlvo);
                ActivityList.DataSource = DLDA.GetDropdownList("Activity");
                ActivityList.DataBind();
            }
            // Success is judged on the last attempted add only. The seven boxes cleared here do
            // not include Field or Drop, which have their own add buttons.
            if (intCode > 0)
            {
                Status.Text = "";
                Stage.Text = "";
                PresalesStage.Text = "";
                Category.Text = "";
                Source.Text = "";
                Industry.Text = "";
                ActivityFid.Text = "";
                ExtAspNet.Alert.ShowInTop("添加成功!", "提示");
            }
        }
        /// <summary>
        /// Shows the form for the chosen value, hides the other two, and reloads the shown form's
        /// grids from the database. The three checks are independent ifs, so any value other than
        /// "1", "2" or "3" changes nothing.
        /// </summary>
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropdownListDA DLDA = new DropdownListDA();
            if (dp.SelectedValue == "1")
            {
                Project.Hidden = false;
                Customer.Hidden = true;
                this.Activity.Hidden = true;
                Project_Status.DataSource = DLDA.GetDropdownList("Project_Status"); Project_Status.DataBind();
                Project_Stage.DataSource = DLDA.GetDropdownList("Project_Stage"); Project_Stage.DataBind();
                Project_PresalesStage.DataSource = DLDA.GetDropdownList("Project_PresalesStage"); Project_PresalesStage.DataBind();
            }
            if (dp.SelectedValue == "2")
            {
                Customer.Hidden = false;
                Project.Hidden = true;
                this.Activity.Hidden = true;
                Customer_Category.DataSource = DLDA.GetDropdownList("Customer_Category"); Customer_Category.DataBind();
                Customers_Source.DataSource = DLDA.GetDropdownList("Customers_Source"); Customers_Source.DataBind();
                Customers_Industry.DataSource = DLDA.GetDropdownList("Customers_Industry"); Customers_Industry.DataBind();
            }
            if (dp.SelectedValue == "3")
            {
                // Besides reloading the activity list, this branch refreshes the field list for
                // whichever activity row the grid reports as selected after rebinding.
                Activity.Hidden = false;
                Project.Hidden = true;
                Customer.Hidden = true;
                ActivityList.DataSource = DLDA.GetDropdownList("Activity");
                ActivityList.DataBind();
                // This nested loop recurs throughout the page. It walks every row and keeps those
                // whose RowIndex appears in SelectedRowIndexArray. With no selection nothing is
                // rebound; with several selected rows each rebinds in turn, so the last match
                // decides what FieldList shows.
                foreach (ExtAspNet.GridRow gr in ActivityList.Rows)
                {
                    foreach (int i in this.ActivityList.SelectedRowIndexArray)
                    {
                        if (i == gr.RowIndex)
                        {
                            FieldList.DataSource = new DropdownListDA().GetDropdownListHeader(gr.Values[0]);
                            FieldList.DataBind();
                            // An empty string binds as an empty sequence, so DropList shows no
                            // rows. A field's values cannot be listed until a field is picked from
                            // the freshly loaded field list.
                            DropList.DataSource = "";
                            DropList.DataBind();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Loads the fields of the clicked activity. The activity row's first value, which
        /// ActivityList_RowCommand also treats as that activity's list ID, is the key passed to
        /// GetDropdownListHeader. DropList is emptied because the values it showed belong to a
        /// field of the previous activity.
        /// </summary>
        protected void ActivityList_RowClick(object sender, GridRowClickEventArgs e)
        {
            foreach (ExtAspNet.GridRow gr in ActivityList.Rows)
            {
                foreach (int i in this.ActivityList.SelectedRowIndexArray)
                {
                    if (i == gr.RowIndex)
                    {
                        FieldList.DataSource = new DropdownListDA().GetDropdownListHeader(gr.Values[0]);
                        FieldList.DataBind();
                        DropList.DataSource = "";
                        DropList.DataBind();
                    }
                }
            }
        }
        /// <summary>
        /// Loads the values of the selected field. The field row's first value serves two roles:
        /// FieldList_RowCommand reads it as the header's ID, and here it is passed as a list key to
        /// the same GetDropdownList call used with fixed keys such as "Project_Status". A field's
        /// values are therefore list rows whose List_Target is that header's ID in string form.
        /// </summary>
        protected void FieldList_RowClick(object sender, GridRowClickEventArgs e)
        {
            foreach (ExtAspNet.GridRow gr in FieldList.Rows)
            {
                foreach (int i in this.FieldList.SelectedRowIndexArray)
                {
                    if (i == gr.RowIndex)
                    {
                        DropList.DataSource = new DropdownListDA().GetDropdownList(gr.Values[0]);
                        DropList.DataBind();
                    }
                }
            }
        }
        /// <summary>
        /// Adds a field to the selected activity. ListHeader_Target comes from the selected
        /// activity row. With no activity selected, or an empty Field box, the target is never set
        /// and nothing is added.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            EPMS_DropdownListHeader header = new EPMS_DropdownListHeader();
            if (Field.Text != "")
            {
                header.ListHeader_Name = Field.Text;
                foreach (ExtAspNet.GridRow gr in ActivityList.Rows)
                {
                    foreach (int i in this.ActivityList.SelectedRowIndexArray)
                    {
                        if (i == gr.RowIndex)
                        {
                            // Takes the activity row's first value, which is the activity's list
                            // ID, as the target. Several selected rows would leave the last match
                            // here.
                            header.ListHeader_Target = gr.Values[0];
                        }
                    }
                }
            }
            int intCode = header.ListHeader_Target == null ? 0 : new DropdownListDA().AddDropdownListHeader(header);
            if (intCode > 0)
            {
                // Reloads the fields of the same activity so the new header appears. DropList is
                // left as it was.
                FieldList.DataSource = new DropdownListDA().GetDropdownListHeader(header.ListHeader_Target);
                FieldList.DataBind();
                Field.Text = "";
                ExtAspNet.Alert.ShowInTop("添加成功!", "提示");
            }
        }
        /// <summary>
        /// Adds one value under the field selected in FieldList. Nothing happens while Drop is
        /// empty. On success DropList is rebound for that field and the box is cleared.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            if (Drop.Text != "")
            {
                EPMS_DropdownList ddlvo = new EPMS_DropdownList();
                ddlvo.List_Name = Drop.Text;
                foreach (ExtAspNet.GridRow gr in FieldList.Rows)
                {
                    foreach (int i in this.FieldList.SelectedRowIndexArray)
                    {
                        if (i == gr.RowIndex)
                        {
                            // The value's list key is the selected field's first column. With no
                            // field selected, List_Target stays unset and nothing is added.
                            ddlvo.List_Target = gr.Values[0];
                        }
                    }
                }
                int intCode = ddlvo.List_Target == null ? 0 : new DropdownListDA().AddDropdownList(ddlvo);
                if (intCode > 0)
                {
                    // Reloads using the same key that was just written, so the new value shows up
                    // under its field.
                    DropList.DataSource = new DropdownListDA().GetDropdownList(ddlvo.List_Target); 
                    DropList.DataBind();
                    Drop.Text = "";
                    ExtAspNet.Alert.ShowInTop("添加成功!", "提示");
                }
            }
        }
        /// <summary>
        /// Saves edits to the row whose ID an edit command placed in the hidden ID field. Each
        /// non-empty box sends only List_ID and List_Name to UpdateDropdownList, except Field,
        /// which goes through UpdateDropdownListHeader because fields are header rows. Each branch
        /// then rebinds the grid that row came from.
        /// </summary>
        protected void Update_Click(object sender, EventArgs e)
        {
            
            // With no ID loaded, the handler does nothing and shows no message.
            if (ID.Text != "")
            {
                DropdownListDA DLDA = new DropdownListDA();
                int intCode = 0;
                EPMS_DropdownList ddlvo = new EPMS_DropdownList();
                if (Status.Text != "")
                {
                    // Convert.ToInt32 throws if ID does not hold a number. Every non-empty box
                    // updates the same ID; loading a row empties the other boxes (ClearBoxes), so
                    // only that row's box holds text.
                    ddlvo.List_ID = Convert.ToInt32(ID.Text);
                    ddlvo.List_Name = Status.Text;
                    intCode = new DropdownListDA().UpdateDropdownList(ddlvo);
                    Project_Status.DataSource = DLDA.GetDropdownList("Project_Status"); Project_Status.DataBind();
                }
                if (Stage.Text != "")
                {
                    ddlvo.List_ID = Convert.ToInt32(ID.Text);
                    ddlvo.List_Name = Stage.Text;
                    intCode = new DropdownListDA().UpdateDropdownList(ddlvo);
                    Project_Stage.DataSource = DLDA.GetDropdownList("Project_Stage"); Project_Stage.DataBind();
                }
                if (PresalesStage.Text != "")
                {
                    ddlvo.List_ID = Convert.ToInt32(ID.Text);
                    ddlvo.List_Name = PresalesStage.Text;
                    intCode = new DropdownListDA().UpdateDropdownList(ddlvo);
                    Project_PresalesStage.DataSource = DLDA.GetDropdownList("Project_PresalesStage"); Project_PresalesStage.DataBind();
                }
                if (Category.Text != "")
                {
                    ddlvo.List_ID = Convert.ToInt32(ID.Text);
                    ddlvo.List_Name = Category.Text;
                    intCode = new DropdownListDA().UpdateDropdownList(ddlvo);
                    Customer_Category.DataSource = DLDA.GetDropdownList("Customer_Category"); Customer_Category.DataBind();
                }
                if (Source.Text != "")
                {
                    ddlvo.List_ID = Convert.ToInt32(ID.Text);
                    ddlvo.List_Name = Source.Text;
                    intCode = new DropdownListDA().UpdateDropdownList(ddlvo);
                    Customers_Source.DataSource = DLDA.GetDropdownList("Customers_Source"); Customers_Source.DataBind();
                }
                if (Industry.Text != "")
                {
                    ddlvo.List_ID = Convert.ToInt32(ID.Text);
                    ddlvo.List_Name = Industry.Text;
                    intCode = new DropdownListDA().UpdateDropdownList(ddlvo);
                    Customers_Industry.DataSource = DLDA.GetDropdownList("Customers_Industry"); Customers_Industry.DataBind();
                }
                if (ActivityFid.Text != "")
                {
                    ddlvo.List_ID = Convert.ToInt32(ID.Text);
                    ddlvo.List_Name = ActivityFid.Text;
                    intCode = new DropdownListDA().UpdateDropdownList(ddlvo);
                    ActivityList.DataSource = DLDA.GetDropdownList("Activity");
                    ActivityList.DataBind();
                }
                // Field edits need a header object. ID here holds the ListHeader_ID that
                // FieldList_RowCommand loaded.
                if (Field.Text != "")
                {
                    EPMS_DropdownListHeader header = new EPMS_DropdownListHeader();
                    header.ListHeader_ID = Convert.ToInt32(ID.Text);
                    header.ListHeader_Name = Field.Text;
                    intCode = new DropdownListDA().UpdateDropdownListHeader(header);
                    // Refreshes the fields of the selected activity after the rename, and empties
                    // DropList for the same reason as when an activity is clicked.
                    foreach (ExtAspNet.GridRow gr in ActivityList.Rows)
                    {
                        foreach (int i in this.ActivityList.SelectedRowIndexArray)
                        {
                            if (i == gr.RowIndex)
                            {
                                FieldList.DataSource = new DropdownListDA().GetDropdownListHeader(gr.Values[0]);
                                FieldList.DataBind();
                                DropList.DataSource = "";
                                DropList.DataBind();
                            }
                        }
                    }
                }
                // Reuses ddlvo from the earlier branches; List_ID and List_Name are both
                // overwritten before the call, so earlier values do not carry over.
                if (Drop.Text != "")
                {
                    ddlvo.List_ID = Convert.ToInt32(ID.Text);
                    ddlvo.List_Name = Drop.Text;
                    intCode = new DropdownListDA().UpdateDropdownList(ddlvo);
                    // Reloads the values of the selected field so the renamed value shows. With no
                    // field selected, DropList keeps its old rows.
                    foreach (ExtAspNet.GridRow gr in FieldList.Rows)
                    {
                        foreach (int i in this.FieldList.SelectedRowIndexArray)
                        {
                            if (i == gr.RowIndex)
                            {
                                DropList.DataSource = new DropdownListDA().GetDropdownList(gr.Values[0]);
                                DropList.DataBind();
                            }
                        }
                    }
                }
                // intCode reflects only the last branch that ran.
                if (intCode > 0)
                {
                    // ClearBoxes leaves the hidden ID holding the row just saved.
                    ClearBoxes();
                    ExtAspNet.Alert.ShowInTop("修改成功!", "提示");
                }
            }
        }
        /// <summary>
        /// Empties every box; a row loaded for editing then has the only text that Update_Click
        /// saves under its ID.
        /// </summary>
        private void ClearBoxes()
        {
            // ID is deliberately not cleared here. The edit handlers call this first and then set
            // the one box and ID, so clearing ID would wipe the value they are about to write.
            Drop.Text = "";
            Field.Text = "";
            Status.Text = "";
            Stage.Text = "";
            PresalesStage.Text = "";
            Category.Text = "";
            Source.Text = "";
            Industry.Text = "";
            ActivityFid.Text = "";
        }
        /// <summary>
        /// Template shared by every grid's row command. For a delete, the loop finds the row at
        /// e.RowIndex, converts its first value to an int ID and deletes it; the message appears
        /// only when the affected-row count is above 0, and the grid is then always rebound. For an
        /// edit, the row is fetched by ID, every box is cleared, and the name and ID are placed for
        /// Update_Click. Convert.ToInt32 throws if the first column does not hold a number.
        /// </summary>
        protected void Status_RowCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName == "删除")
            {
                foreach (ExtAspNet.GridRow gr in Project_Status.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        int irows = new DropdownListDA().DeleteDropdownList(Convert.ToInt32(gr.Values[0]));
                        if (irows > 0) ExtAspNet.Alert.ShowInTop("删除成功!", "提示");
                    }
                }
                // The rebind runs even when nothing was deleted, so the grid always matches the
                // database afterwards.
                Project_Status.DataSource = new DropdownListDA().GetDropdownList("Project_Status"); 
                Project_Status.DataBind();
            }
            if (e.CommandName == "修改")
            {
                foreach (ExtAspNet.GridRow gr in Project_Status.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        // This int overload fetches one row by its ID, whereas the string overload
                        // lists all rows under a list key.
                        EPMS_DropdownList ddlvo = new DropdownListDA().GetDropdownList(Convert.ToInt32(gr.Values[0]));
                        ClearBoxes();
                        Status.Text = ddlvo.List_Name;
                        ID.Text = ddlvo.List_ID.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Same delete and edit pattern as Status_RowCommand, applied to the Project_Stage grid and
        /// the Stage box.
        /// </summary>
        protected void Stage_RowCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName == "删除")
            {
                foreach (ExtAspNet.GridRow gr in Project_Stage.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        int irows = new DropdownListDA().DeleteDropdownList(Convert.ToInt32(gr.Values[0]));
                        if (irows > 0)  ExtAspNet.Alert.ShowInTop("删除成功!", "提示");
                    }
                }
                Project_Stage.DataSource = new DropdownListDA().GetDropdownList("Project_Stage"); Project_Stage.DataBind();
            }
            if (e.CommandName == "修改")
            {
                foreach (ExtAspNet.GridRow gr in Project_Stage.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        EPMS_DropdownList ddlvo = new DropdownListDA().GetDropdownList(Convert.ToInt32(gr.Values[0]));
                        ClearBoxes();
                        Stage.Text = ddlvo.List_Name;
                        ID.Text = ddlvo.List_ID.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern for the presales stage grid; an edit puts the row's name into PresalesStage
        /// for saving.
        /// </summary>
        protected void PresalesStage_RowCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName == "删除")
            {
                foreach (ExtAspNet.GridRow gr in Project_PresalesStage.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        int irows = new DropdownListDA().DeleteDropdownList(Convert.ToInt32(gr.Values[0]));
                        if (irows > 0)  ExtAspNet.Alert.ShowInTop("删除成功!", "提示");
                    }
                }
                Project_PresalesStage.DataSource = new DropdownListDA().GetDropdownList("Project_PresalesStage"); Project_PresalesStage.DataBind();
            }
            if (e.CommandName == "修改")
            {
                foreach (ExtAspNet.GridRow gr in Project_PresalesStage.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        EPMS_DropdownList ddlvo = new DropdownListDA().GetDropdownList(Convert.ToInt32(gr.Values[0]));
                        ClearBoxes();
                        PresalesStage.Text = ddlvo.List_Name;
                        ID.Text = ddlvo.List_ID.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern for the customer category grid; an edit fills the Category box.
        /// </summary>
        protected void Category_RowCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName == "删除")
            {
                foreach (ExtAspNet.GridRow gr in Customer_Category.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        int irows = new DropdownListDA().DeleteDropdownList(Convert.ToInt32(gr.Values[0]));
                        if (irows > 0) ExtAspNet.Alert.ShowInTop("删除成功!", "提示");
                    }
                }
                Customer_Category.DataSource = new DropdownListDA().GetDropdownList("Customer_Category");
                Customer_Category.DataBind();
            }
            if (e.CommandName == "修改")
            {
                foreach (ExtAspNet.GridRow gr in Customer_Category.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        EPMS_DropdownList ddlvo = new DropdownListDA().GetDropdownList(Convert.ToInt32(gr.Values[0]));
                        ClearBoxes();
                        Category.Text = ddlvo.List_Name;
                        ID.Text = ddlvo.List_ID.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern for the customer source grid; Save_Click and Update_Click both read the
        /// Source box that an edit fills here.
        /// </summary>
        protected void Source_RowCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName == "删除")
            {
                foreach (ExtAspNet.GridRow gr in Customers_Source.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        int irows = new DropdownListDA().DeleteDropdownList(Convert.ToInt32(gr.Values[0]));
                        if (irows > 0) ExtAspNet.Alert.ShowInTop("删除成功!", "提示");
                    }
                }
                Customers_Source.DataSource = new DropdownListDA().GetDropdownList("Customers_Source");
                Customers_Source.DataBind();
            }
            if (e.CommandName == "修改")
            {
                foreach (ExtAspNet.GridRow gr in Customers_Source.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        EPMS_DropdownList ddlvo = new DropdownListDA().GetDropdownList(Convert.ToInt32(gr.Values[0]));
                        ClearBoxes();
                        Source.Text = ddlvo.List_Name;
                        ID.Text = ddlvo.List_ID.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern for the customer industry grid and the Industry box.
        /// </summary>
        protected void Industry_RowCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName == "删除")
            {
                foreach (ExtAspNet.GridRow gr in Customers_Industry.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        int irows = new DropdownListDA().DeleteDropdownList(Convert.ToInt32(gr.Values[0]));
                        if (irows > 0) ExtAspNet.Alert.ShowInTop("删除成功!", "提示");
                    }
                }
                Customers_Industry.DataSource = new DropdownListDA().GetDropdownList("Customers_Industry");
                Customers_Industry.DataBind();
            }
            if (e.CommandName == "修改")
            {
                foreach (ExtAspNet.GridRow gr in Customers_Industry.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        EPMS_DropdownList ddlvo = new DropdownListDA().GetDropdownList(Convert.ToInt32(gr.Values[0]));
                        ClearBoxes();
                        Industry.Text = ddlvo.List_Name;
                        ID.Text = ddlvo.List_ID.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Deletes or edits an activity's own list row. A delete rebinds only ActivityList;
        /// FieldList and DropList keep showing whatever they held.
        /// </summary>
        protected void ActivityList_RowCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName == "删除")
            {
                foreach (ExtAspNet.GridRow gr in ActivityList.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        int irows = new DropdownListDA().DeleteDropdownList(Convert.ToInt32(gr.Values[0]));
                        if (irows > 0) ExtAspNet.Alert.ShowInTop("删除成功!", "提示");
                    }
                }
                ActivityList.DataSource = new DropdownListDA().GetDropdownList("Activity");
                ActivityList.DataBind();
            }
            if (e.CommandName == "修改")
            {
                foreach (ExtAspNet.GridRow gr in ActivityList.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        EPMS_DropdownList ddlvo = new DropdownListDA().GetDropdownList(Convert.ToInt32(gr.Values[0]));
                        ClearBoxes();
                        // An activity's name is edited through ActivityFid, the same box
                        // Save_Click uses to add activities under the "Activity" key.
                        ActivityFid.Text = ddlvo.List_Name;
                        ID.Text = ddlvo.List_ID.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Fields are header rows, so a delete goes through DeleteDropdownListHeader instead of
        /// DeleteDropdownList. Afterwards the field list is reloaded from the selected activity
        /// rather than by re-reading FieldList itself, and DropList is emptied.
        /// </summary>
        protected void FieldList_RowCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName == "删除")
            {
                foreach (ExtAspNet.GridRow gr in FieldList.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        int irows = new DropdownListDA().DeleteDropdownListHeader(Convert.ToInt32(gr.Values[0]));
                        if (irows > 0)  ExtAspNet.Alert.ShowInTop("删除成功!", "提示");
                    }
                }
                foreach (ExtAspNet.GridRow gr in ActivityList.Rows)
                {
                    foreach (int i in this.ActivityList.SelectedRowIndexArray)
                    {
                        if (i == gr.RowIndex)
                        {
                            FieldList.DataSource = new DropdownListDA().GetDropdownListHeader(gr.Values[0]);
                            FieldList.DataBind();
                            DropList.DataSource = "";
                            DropList.DataBind();
                        }
                    }
                }
            }
            if (e.CommandName == "修改")
            {
                foreach (ExtAspNet.GridRow gr in FieldList.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        // This int overload returns one header by ID. The string overload used at
                        // 566 lists every header of an activity.
                        EPMS_DropdownListHeader ddlvo = new DropdownListDA().GetDropdownListHeader(Convert.ToInt32(gr.Values[0]));
                        ClearBoxes();
                        // Update_Click sees a non-empty Field and routes this ID to
                        // UpdateDropdownListHeader.
                        Field.Text = ddlvo.ListHeader_Name;
                        ID.Text = ddlvo.ListHeader_ID.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Values are ordinary list rows, so they are deleted and fetched with the same list
        /// methods as the fixed lists. After a delete, DropList is rebuilt from the selected
        /// field's first value, the key the values are stored under.
        /// </summary>
        protected void DropList_RowCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName == "删除")
            {
                foreach (ExtAspNet.GridRow gr in DropList.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        int irows = new DropdownListDA().DeleteDropdownList(Convert.ToInt32(gr.Values[0]));
                        if (irows > 0)  ExtAspNet.Alert.ShowInTop("删除成功!", "提示");
                    }
                }
                foreach (ExtAspNet.GridRow gr in FieldList.Rows)
                {
                    foreach (int i in this.FieldList.SelectedRowIndexArray)
                    {
                        if (i == gr.RowIndex)
                        {
                            DropList.DataSource = new DropdownListDA().GetDropdownList(gr.Values[0]);
                            DropList.DataBind();
                        }
                    }
                }
            }
            if (e.CommandName == "修改")
            {
                foreach (ExtAspNet.GridRow gr in DropList.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        EPMS_DropdownList ddlvo = new DropdownListDA().GetDropdownList(Convert.ToInt32(gr.Values[0]));
                        ClearBoxes();
                        // Filling Drop sends the later save to UpdateDropdownList with this
                        // value's list ID.
                        Drop.Text = ddlvo.List_Name;
                        ID.Text = ddlvo.List_ID.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Each paging handler only sets the grid's PageIndex to the requested page; no data is
        /// reloaded here.
        /// </summary>
        protected void Status_PageIndexChange(object sender, GridPageEventArgs e)
        {
            Project_Status.PageIndex = e.NewPageIndex;
        }
        protected void Stage_PageIndexChange(object sender, GridPageEventArgs e)
        {
            Project_Stage.PageIndex = e.NewPageIndex;
        }
        protected void PresalesStage_PageIndexChange(object sender, GridPageEventArgs e)
        {
            Project_PresalesStage.PageIndex = e.NewPageIndex;
        }
        protected void Source_PageIndexChange(object sender, GridPageEventArgs e)
        {
            Customers_Source.PageIndex = e.NewPageIndex;
        }
        protected void Category_PageIndexChange(object sender, GridPageEventArgs e)
        {
            Customer_Category.PageIndex = e.NewPageIndex;
        }
        /// <summary>
        /// Despite the handler's name, it pages the Customers_Industry grid.
        /// </summary>
        protected void Customers_PageIndexChange(object sender, GridPageEventArgs e)
        {
            Customers_Industry.PageIndex = e.NewPageIndex;
        }
        protected void ActivityList_PageIndexChange(object sender, GridPageEventArgs e)
        {
            ActivityList.PageIndex = e.NewPageIndex;
        }
        /// <summary>
        /// Paging FieldList does not change its selection-driven key; DropList is left alone.
        /// </summary>
        protected void FieldList_PageIndexChange(object sender, GridPageEventArgs e)
        {
            FieldList.PageIndex = e.NewPageIndex;
        }
        protected void DropList_PageIndexChange(object sender, GridPageEventArgs e)
        {
            DropList.PageIndex = e.NewPageIndex;
        }
    }
}
