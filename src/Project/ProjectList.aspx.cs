/*
 * Lists projects in a grid, optionally narrowed to one project stage by the page query parameter.
 * It opens ProjectEdit.aspx in Window1 to add a project, and closing that window rebinds the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Project
{
    public partial class ProjectList : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.BindGrid();
                this.btnProjectAdd.OnClientClick = Window1.GetShowReference("ProjectEdit.aspx", "新增项目");
            }
        }

        private void BindGrid()
        {
            List<EPMS_Project> projects = new ProjectDA().GetProject();
            // page 1..3: the projects at the first, second or third entry of the Project_Stage list; 4: all.
            int page = Convert.ToInt32(Request.QueryString["page"]);
            if (page >= 1 && page <= 3)
            {
                List<EPMS_DropdownList> stages = new DropdownListDA().GetDropdownList("Project_Stage");
                // For page=2 with at least two stage entries, stage is stages[1].List_ID. With
                // fewer entries, it is -1.
                int stage = stages.Count >= page ? stages[page - 1].List_ID : -1;
                projects = projects.Where(p => p.Project_Stage == stage).ToList();
            }
            this.Project.DataSource = projects;
            this.Project.DataBind();
        }

        protected void Window1_Close(object sender, ExtAspNet.WindowCloseEventArgs e)
        {
            this.BindGrid();
        }
    }
}
