/*
 * Builds a read-only project detail page from the integer in the pid query-string parameter. On
 * the first request only, it binds the lookup drop-downs, loads the project with its exhibition
 * and exhibition hall, and copies their values into the form controls. It then queries each kind
 * of record tied to the project, from requirements and quotations through receivables and
 * complaints to to-do tasks, and renders each set as an HTML list inside a Literal added to a
 * container. Each row links to a detail page, through the client function yj or a plain link, and
 * ends with a relative day label built from Modified_Date. EncodeScriptArgument prepares string
 * codes that are placed inside those script links.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Project
{
    public partial class ProjectDetail : PageBase
    {


        /// <summary>
        /// All work sits inside the !IsPostBack branch, so controls are bound and the Literal lists
        /// are created only on the initial GET. A postback neither reloads data nor re-adds the
        /// dynamically created Literals. The pid value is parsed with Convert.ToInt32 at each use.
        /// An absent parameter yields null and therefore 0. A non-numeric value throws
        /// FormatException before anything is shown.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //加载下拉列表数据
                #region
                DropdownListDA dropdownListDA = new DropdownListDA();

                //项目状态下拉列表
                Project_Status.DataSource = dropdownListDA.GetDropdownList("Project_Status");
                // The status items must be bound before Project_Status.SelectedValue is assigned
                // further down, because that selection matches against the items present at that
                // moment.
                Project_Status.DataBind();

                //项目阶段下拉列表
                Project_Stage.DataSource = dropdownListDA.GetDropdownList("Project_Stage");
                // As with status, the stage items are bound before the project's stored stage is
                // selected below.
                Project_Stage.DataBind();

                //项目售前阶段下拉列表 Project_PresalesStage
                Project_PresalesStage.DataSource = dropdownListDA.GetDropdownList("Project_PresalesStage");
                // The presales stage list is bound first so that the placeholder inserted next
                // lands ahead of the bound items.
                Project_PresalesStage.DataBind();
                // The placeholder with value "-1" is inserted after DataBind so it sits at index
                // 0. A project whose stored presales stage is -1 therefore shows this placeholder
                // as selected.
                Project_PresalesStage.Items.Insert(0, new ExtAspNet.ListItem("——请选择——", "-1"));

                #endregion

                //获取项目详细
                ProjectDA projectDA = new ProjectDA();
                // GetProjectId returns a sequence, and only its first element is used. If no
                // project matches the id, indexing [0] on the empty list throws
                // ArgumentOutOfRangeException, and no later step runs. pid is parsed again on the
                // next line for the window URLs.
                EPMS_Project epmsProject = projectDA.GetProjectId(Convert.ToInt32(Request.QueryString["pid"])).ToList()[0];
                int pid = Convert.ToInt32(Request.QueryString["pid"]);

                //加载展会下拉列表，选择展会手动选择， 更改选择后，展会地点与展馆位置跟着改变
                ExhibitionDA exhibitionDA = new ExhibitionDA();
                // The full exhibition list is bound here so that the project's stored exhibition
                // name can be selected in this control further down.
                Exhibition_Name.DataSource = exhibitionDA.GetExhibition().ToList();
                Exhibition_Name.DataBind();

                //获取项目的展会
                EPMS_Exhibition epmsExhibition = exhibitionDA.GetExhibitionByName(epmsProject.Exhibition_Name).ToList()[0];

                //根据展会表里的展馆ID 获取对应的展馆地址
                EPMS_ExHall epmsExHall = exhibitionDA.GetExHallById(epmsExhibition.ExHall_ID).ToList()[0];
                // The exhibition is found by the project's Exhibition_Name and the hall by that
                // exhibition's ExHall_ID. Each lookup takes the first result, so an empty result
                // from either one throws before these labels are set.
                Exhibition_Address.Text = epmsExHall.ExHall_Address;
                // These two labels are written again inside the block below with the same
                // epmsExHall values, so they end up identical either way.
                ExHall_Name.Text = epmsExHall.ExHall_Name;

                //加载项目经理下拉列表
                UserDA userDA = new UserDA();
                // The same user list feeds both the manager and the sales drop-downs.
                // GetUserChsName is called once for each control, so it runs twice.
                Project_Manager.DataSource = userDA.GetUserChsName().ToList();
                Project_Manager.DataBind();

                Project_SalesLoginName.DataSource = userDA.GetUserChsName().ToList();
                // Binding must come before the sales login name is selected below. That selection
                // happens twice, once inside the block and once in the project-info region, and
                // both assign the same value.
                Project_SalesLoginName.DataBind();

                //需求新增窗口
                New1.OnClientClick = Window1.GetShowReference("ProjectRequirementEdit.aspx?pid=" + pid + "&action=add", "新增项目需求");
                //解决方案新增窗口
                New2.OnClientClick = Window1.GetShowReference("ProjectSolutions.aspx?pid=" + pid + "&action=add", "新增解决方案");
                //报价单新增窗口
                New3.OnClientClick = Window1.GetShowReference("ProjectQuotationEdit.aspx?pid=" + pid + "&action=add", "新增报价单");
                //竞争对手新增窗口
                New4.OnClientClick = Window1.GetShowReference("ProjectCompetitorsEdit.aspx?pid=" + pid + "&action=add", "新增竞争对手");
                //外包合同新增窗口
                New6.OnClientClick = Window1.GetShowReference("OutsourcingEdit.aspx?pid=" + pid + "&action=add", "新增外包合同");

                //回款计划
                New7.OnClientClick = Window1.GetShowReference("ARPlanEdit.aspx?pid=" + pid + "&action=add", "新增回款计划");
                //回款记录
                New8.OnClientClick = Window1.GetShowReference("ARPaymentEdit.aspx?pid=" + pid + "&action=add", "新增回款记录表");
                //开票记录
                New9.OnClientClick = Window1.GetShowReference("ARInvoiceEdit.aspx?pid=" + pid + "&action=add", "新增开票记录");
                //运输合同
                New13.OnClientClick = Window1.GetShowReference("TransportationEdit.aspx?pid=" + pid + "&action=add", "新增运输计划");

                //项目投诉
                New11.OnClientClick = Window1.GetShowReference("ProjectComplainEdit.aspx?pid=" + pid + "&action=add", "新增项目投诉");
                //项目总结
                New12.OnClientClick = Window1.GetShowReference("ProjectSummaryEdit.aspx?pid=" + pid + "&action=add", "新增项目总结");

                //待办任务
                New14.OnClientClick = Window1.GetShowReference("ToDoEdit.aspx?pid=" + pid + "&action=add", "新增待办任务");
                New15.OnClientClick = Window1.GetShowReference("ToDoList.aspx", "待办任务详细");

                //显示时间提示
                //项目日期和项目开始结束日期
                if (true)
                {
                    // Each stored date goes through Convert.ToDateTime and is then formatted with
                    // Chinese year, month and day markers. A null value converts to
                    // DateTime.MinValue, so it shows that minimum date instead of a blank.
                    Project_Date.Text = Convert.ToDateTime(epmsProject.Project_Date).ToString("yyyy年MM月dd日");
                    Project_StartDate.Text = Convert.ToDateTime(epmsProject.Project_StartDate).ToString("yyyy年MM月dd日");
                    Project_EndDate.Text = Convert.ToDateTime(epmsProject.Project_EndDate).ToString("yyyy年MM月dd日");
                    // The hall labels set just below come from epmsExHall, the hall of the
                    // project's exhibition.
                    Exhibition_Name.SelectedValue = epmsProject.Exhibition_Name;
                    // Exhibition_Position is read from the project record itself, not from the
                    // hall.
                    Exhibition_Position.Text = epmsProject.Exhibition_Position;
                    ExHall_Name.Text = epmsExHall.ExHall_Name;
                    Exhibition_Address.Text = epmsExHall.ExHall_Address;

                    //销售人员
                    Project_SalesLoginName.SelectedValue = epmsProject.Project_SalesLoginName;

                    //备注
                    Project_Note.Text = epmsProject.Project_Note;

                    // The estimated sign date uses the same Chinese date format as the project
                    // dates above.
                    Project_EstimatedSignDate.Text = Convert.ToDateTime(epmsProject.Project_EstimatedSignDate).ToString("yyyy年MM月dd日");
                    // The amount is shown with a plain ToString and no format string, so its
                    // digits and separators follow the current culture.
                    Project_EstimatedSignAmount.Text = epmsProject.Project_EstimatedSignAmount.ToString();

                    // The stage note is copied as-is into the control. Whether it is encoded on
                    // output depends on that control.
                    Project_StageNote.Text = epmsProject.Project_StageNote;


                }


                //显示项目信息
                #region
                //项目名称
                Project_Name.Text = epmsProject.Project_Name;
                //销售人员
                Project_SalesLoginName.SelectedValue = epmsProject.Project_SalesLoginName;

                //项目经理
                Project_Manager.SelectedValue = epmsProject.Project_Manager;

                //项目阶段
                Project_Stage.SelectedValue = epmsProject.Project_Stage.ToString();
                //项目状态
                Project_Status.SelectedValue = epmsProject.Project_Status.ToString();
                //项目售前阶段
                Project_PresalesStage.SelectedValue = epmsProject.Project_PresalesStage.ToString();
                //项目把握度
                Project_Possibility.SelectedValue = epmsProject.Project_Possibility.ToString();


                #endregion

                //加载项目日志
                //项目需求
                List<EPMS_ProjectRequirement> epmsProjectRequirementlist = projectDA.GetProjectRequirementFK(Convert.ToInt32(Request.QueryString["pid"])).OrderByDescending(p => p.ProjectRequirement_ID).ToList();
                // Requirements are ordered newest first by descending ProjectRequirement_ID. Every
                // later list keeps whatever order its data-access call returns. Each list is built
                // as one HTML string in a Literal, which emits its text unchanged, so free-text
                // fields are passed through HtmlEncode before being appended.
                Literal literal = new Literal();
                literal.Text = "<ol style='margin:0px; padding:0px; list-style:none;'>";
                foreach (EPMS_ProjectRequirement item in epmsProjectRequirementlist)
                {
                    // The link calls the client function yj with a page path and a window title.
                    // Numeric IDs and pid are concatenated directly. The requirement name is
                    // HTML-encoded because it becomes the visible link text.
                    literal.Text += "<li><a href='javascript:yj(\"Project/ProjectRequirementDetail.aspx?id=" + item.ProjectRequirement_ID + "&pid=" + pid + "\",\"需求详细\")'>" + HttpUtility.HtmlEncode(item.ProjectRequirement_Name) + "</a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;时间：";

                    #region
                    //添加日期提示
                    DateTime readDate = Convert.ToDateTime(item.Modified_Date);
                    // Formatting with a midnight time and parsing the result back drops the time
                    // of day. The subtraction below therefore compares calendar days rather than
                    // elapsed time.
                    readDate = Convert.ToDateTime(readDate.ToString("yyyy-MM-dd 00:00:00"));
                    // TimeSpan.Days is the whole-day offset of the record's day from today. An
                    // offset of 0 gives 今天, 1 gives 明天 and -1 gives 昨天. For example, a record
                    // modified at 23:50 yesterday and viewed at 00:10 today has both sides
                    // truncated to midnight, so the span is exactly -1 day and 昨天 is shown.
                    // Without the truncation the span would be 20 minutes and Days would be 0.
                    TimeSpan TodateTime = readDate.Subtract(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00")));
                    // go stays true only when none of the three offsets matched, which sends every
                    // other record to the absolute-date branch.
                    bool go = true;
                    if (TodateTime.Days == 0)
                    {
                        literal.Text += "今天";
                        go = false;
                    }
                    // The three tests are independent ifs, but at most one can match because Days
                    // holds a single value. This keeps the output to one day label per row.
                    if (TodateTime.Days == 1)
                    {
                        literal.Text += "明天";
                        go = false;
                    }
                    // Negative offsets beyond -1, such as -2, fall through to the yyyy-MM-dd
                    // branch, and so do positive offsets beyond 1.
                    if (TodateTime.Days == -1)
                    {
                        literal.Text += "昨天";
                        go = false;
                    }
                    if (go)
                    {
                        // Beyond one day either way, the text shows the Modified_Date that the
                        // relative check uses.
                        literal.Text += Convert.ToDateTime(item.Modified_Date).ToString("yyyy-MM-dd");
                    }
                    #endregion


                    // Each row is closed here. An empty result set still produces an empty ol
                    // element in the container.
                    literal.Text += "</li>";
                }
                literal.Text += "</ol>";
                // Adding the Literal to div1 places it in the control tree so that its markup
                // renders inside that container.
                div1.Controls.Add(literal);

                //解决方案
                List<EPMS_ProjectSolutions> epmsProjectSolutionslist = projectDA.GetProjectSolutionsFK(Convert.ToInt32(Request.QueryString["pid"])).ToList();
                // Solutions, and each list after it, reuse the requirement row pattern and the
                // same midnight-truncated day labels. They differ only in the source query, the
                // detail page, the window title and the field shown as link text.
                Literal literal2 = new Literal();
                literal2.Text = "<ol style='margin:0px; padding:0px; list-style:none;'>";
                foreach (EPMS_ProjectSolutions item in epmsProjectSolutionslist)
                {
                    literal2.Text += "<li><a href='javascript:yj(\"Project/ProjectSolutionsDetail.aspx?id=" + item.ProjectSolutions_ID + "&pid=" + pid + "\",\"方案详细\")'>" + HttpUtility.HtmlEncode(item.ProjectSolutions_Name) + "</a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;时间：";

                    #region
                    //添加日期提示
                    DateTime readDate = Convert.ToDateTime(item.Modified_Date);
                    readDate = Convert.ToDateTime(readDate.ToString("yyyy-MM-dd 00:00:00"));
                    // As in the requirement list, the record's day minus today's day picks 今天, 明天
                    // or 昨天 for offsets 0, 1 and -1, and a formatted date otherwise.
                    TimeSpan TodateTime = readDate.Subtract(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00")));
                    bool go = true;
                    if (TodateTime.Days == 0)
                    {
                        literal2.Text += "今天";
                        go = false;
                    }
                    if (TodateTime.Days == 1)
                    {
                        literal2.Text += "明天";
                        go = false;
                    }
                    if (TodateTime.Days == -1)
                    {
                        literal2.Text += "昨天";
                        go = false;
                    }
                    if (go)
                    {
                        literal2.Text += Convert.ToDateTime(item.Modified_Date).ToString("yyyy-MM-dd");
                    }
                    #endregion
                    literal2.Text += "</li>";
                }
                literal2.Text += "</ol>";
                div2.Controls.Add(literal2);

                //报价单
                List<EPMS_QuoteHeader> epmsQuoteHeaderlist = projectDA.GetQuoteHeaderFK(Convert.ToInt32(Request.QueryString["pid"])).ToList();
                Literal literal3 = new Literal();
                literal3.Text = "<ol style='margin:0px; padding:0px; list-style:none;'>";
                foreach (EPMS_QuoteHeader item in epmsQuoteHeaderlist)
                {
                    // Quotations use a plain href to ProjectQuotationEdit.aspx instead of yj, so
                    // the link opens in the current frame. Quote_Code is HTML-encoded because it
                    // sits inside the single-quoted attribute. The title is encoded as link text.
                    literal3.Text += "<li><a href='ProjectQuotationEdit.aspx?qcode=" + HttpUtility.HtmlEncode(item.Quote_Code) + "&pid=" + pid + "'>" + HttpUtility.HtmlEncode(item.Quote_Title) + "</a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;时间：";
                    #region
                    //添加日期提示
                    DateTime readDate = Convert.ToDateTime(item.Modified_Date);
                    readDate = Convert.ToDateTime(readDate.ToString("yyyy-MM-dd 00:00:00"));
                    // This is the same day-offset computation as the lists above, using the
                    // quotation's Modified_Date.
                    TimeSpan TodateTime = readDate.Subtract(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00")));
                    bool go = true;
                    if (TodateTime.Days == 0)
                    {
                        literal3.Text += "今天";
                        go = false;
                    }
                    if (TodateTime.Days == 1)
                    {
                        literal3.Text += "明天";
                        go = false;
                    }
                    if (TodateTime.Days == -1)
                    {
                        literal3.Text += "昨天";
                        go = false;
                    }
                    if (go)
                    {
                        literal3.Text += Convert.ToDateTime(item.Modified_Date).ToString("yyyy-MM-dd");
                    }
                    #endregion
                    literal3.Text += "</li>";
                }
                literal3.Text += "</ol>";
                div3.Controls.Add(literal3);

                //竞争对手
                List<EPMS_ProjectCompetitors> epmsProjectCompetitorslist = projectDA.GetProjectCompetitorsPK(Convert.ToInt32(Request.QueryString["pid"])).ToList();
                Literal literal4 = new Literal();
                literal4.Text = "<ol style='margin:0px; padding:0px; list-style:none;'>";
                foreach (EPMS_ProjectCompetitors item in epmsProjectCompetitorslist)
                {
                    // Competitor rows are labelled with the encoded company name and link to the
                    // competitor detail page with its ID and pid.
                    literal4.Text += "<li><a href='javascript:yj(\"Project/ProjectCompetitorsDetail.aspx?id=" + item.ProjectCompetitors_ID + "&pid=" + pid + "\",\"竞争对手详细\")'>" + HttpUtility.HtmlEncode(item.ProjectCompetitors_CompanyName) + "</a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;时间：";

                    #region
                    //添加日期提示
                    DateTime readDate = Convert.ToDateTime(item.Modified_Date);
                    readDate = Convert.ToDateTime(readDate.ToString("yyyy-MM-dd 00:00:00"));
                    // The offset is again measured between midnight of the record's day and
                    // midnight of today.
                    TimeSpan TodateTime = readDate.Subtract(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00")));
                    bool go = true;
                    if (TodateTime.Days == 0)
                    {
                        literal4.Text += "今天";
                        go = false;
                    }
                    if (TodateTime.Days == 1)
                    {
                        literal4.Text += "明天";
                        go = false;
                    }
                    if (TodateTime.Days == -1)
                    {
                        literal4.Text += "昨天";
                        go = false;
                    }
                    if (go)
                    {
                        literal4.Text += Convert.ToDateTime(item.Modified_Date).ToString("yyyy-MM-dd");
                    }
                    #endregion
                    literal4.Text += "</li>";
                }
                literal4.Text += "</ol>";
                div4.Controls.Add(literal4);

                //外包合同
                ProjectDA contractDA = new ProjectDA();
                // A second ProjectDA instance, contractDA, serves the outsourcing and transport
                // queries. Both are filtered by the same project id.
                List<EPMS_Outsourcing> epmsOutsourcinglist = contractDA.GetOutsourcingById(Convert.ToInt32(Request.QueryString["pid"])).ToList();
                Literal literal5 = new Literal();
                literal5.Text = "<ol style='margin:0px; padding:0px; list-style:none;'>";
                foreach (EPMS_Outsourcing item in epmsOutsourcinglist)
                {
                    // Outsourcing_Code is a string placed inside a JavaScript string literal,
                    // which is itself inside a single-quoted href. It therefore goes through
                    // EncodeScriptArgument, which escapes it for the script first and then for the
                    // HTML attribute. The numeric IDs are concatenated as they are.
                    literal5.Text += "<li>外包合同&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href='javascript:yj(\"Project/OutsourcingDetail.aspx?id=" + item.Outsourcing_ID + "&pid=" + pid + "&code=" + EncodeScriptArgument(item.Outsourcing_Code) + "\",\"外包合同详细\")'>" + HttpUtility.HtmlEncode(item.Outsourcing_Name) + "</a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;时间：";

                    #region
                    //添加日期提示
                    DateTime readDate = Convert.ToDateTime(item.Modified_Date);
                    readDate = Convert.ToDateTime(readDate.ToString("yyyy-MM-dd 00:00:00"));
                    TimeSpan TodateTime = readDate.Subtract(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00")));
                    bool go = true;
                    if (TodateTime.Days == 0)
                    {
                        literal5.Text += "今天";
                        go = false;
                    }
                    if (TodateTime.Days == 1)
                    {
                        literal5.Text += "明天";
                        go = false;
                    }
                    if (TodateTime.Days == -1)
                    {
                        literal5.Text += "昨天";
                        go = false;
                    }
                    if (go)
                    {
                        literal5.Text += Convert.ToDateTime(item.Modified_Date).ToString("yyyy-MM-dd");
                    }
                    #endregion
                    literal5.Text += "</li>";
                }
                literal5.Text += "</ol>";
                // The outsourcing list goes into div6. The transport list below is added to div6
                // as well, so the two ol lists render one after the other in the same container.
                div6.Controls.Add(literal5);

                //运输合同
                List<EPMS_Transportation> epmsTransportationlist = contractDA.GetTransportationById(Convert.ToInt32(Request.QueryString["pid"])).ToList();
                Literal literal6 = new Literal();
                literal6.Text = "<ol style='margin:0px; padding:0px; list-style:none;'>";
                foreach (EPMS_Transportation item in epmsTransportationlist)
                {
                    // Transportation_Code receives the same two-layer encoding as the outsourcing
                    // code, for the same reason.
                    literal6.Text += "<li>运输合同&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href='javascript:yj(\"Project/TransportationDetail.aspx?id=" + item.Transportation_ID + "&pid=" + pid + "&code=" + EncodeScriptArgument(item.Transportation_Code) + "\",\"运输合同详细\")'>" + HttpUtility.HtmlEncode(item.Transportation_Name) + "</a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;时间：";

                    #region
                    //添加日期提示
                    DateTime readDate = Convert.ToDateTime(item.Modified_Date);
                    readDate = Convert.ToDateTime(readDate.ToString("yyyy-MM-dd 00:00:00"));
                    TimeSpan TodateTime = readDate.Subtract(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00")));
                    bool go = true;
                    if (TodateTime.Days == 0)
                    {
                        literal6.Text += "今天";
                        go = false;
                    }
                    if (TodateTime.Days == 1)
                    {
                        literal6.Text += "明天";
                        go = false;
                    }
                    if (TodateTime.Days == -1)
                    {
                        literal6.Text += "昨天";
                        go = false;
                    }
                    if (go)
                    {
                        literal6.Text += Convert.ToDateTime(item.Modified_Date).ToString("yyyy-MM-dd");
                    }
                    #endregion
                    literal6.Text += "</li>";
                }
                literal6.Text += "</ol>";
                // This second Add call appends after the outsourcing Literal. Control order within
                // div6 sets the display order.
                div6.Controls.Add(literal6);

                //回款计划
                ARDA arDA = new ARDA();
                // ARDA serves the three receivables lists: plans, payments and invoices. Each is
                // fetched by the project id.
                List<EPMS_ARPlan> epmsARPlanlist = arDA.GetARPlanByFK(Convert.ToInt32(Request.QueryString["pid"])).ToList();
                Literal literal7 = new Literal();
                literal7.Text = "<ol style='margin:0px; padding:0px; list-style:none;'>";
                foreach (EPMS_ARPlan item in epmsARPlanlist)
                {
                    // ARPlan_Amount follows a ￥ sign and uses its default ToString, so no fixed
                    // number of decimal places is applied.
                    literal7.Text += "<li><a href='javascript:yj(\"Project/ARPlanDetail.aspx?id=" + item.ARPlan_ID + "&pid=" + pid + "\",\"回款计划详细\")'>￥" + item.ARPlan_Amount + "</a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;时间：";

                    #region
                    //添加日期提示
                    DateTime readDate = Convert.ToDateTime(item.Modified_Date);
                    readDate = Convert.ToDateTime(readDate.ToString("yyyy-MM-dd 00:00:00"));
                    TimeSpan TodateTime = readDate.Subtract(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00")));
                    bool go = true;
                    if (TodateTime.Days == 0)
                    {
                        literal7.Text += "今天";
                        go = false;
                    }
                    if (TodateTime.Days == 1)
                    {
                        literal7.Text += "明天";
                        go = false;
                    }
                    if (TodateTime.Days == -1)
                    {
                        literal7.Text += "昨天";
                        go = false;
                    }
                    if (go)
                    {
                        literal7.Text += Convert.ToDateTime(item.Modified_Date).ToString("yyyy-MM-dd");
                    }
                    #endregion
                    literal7.Text += "</li>";
                }
                literal7.Text += "</ol>";
                div7.Controls.Add(literal7);

                //回款记录
                List<EPMS_ARPayment> epmsARPaymentlist = arDA.GetARPaymentByFK(Convert.ToInt32(Request.QueryString["pid"])).ToList();
                Literal literal8 = new Literal();
                literal8.Text = "<ol style='margin:0px; padding:0px; list-style:none;'>";
                foreach (EPMS_ARPayment item in epmsARPaymentlist)
                {
                    // Payment rows start with the instalment number written as 第N期. Unlike the
                    // other lists, they omit the 时间： label before the day text.
                    literal8.Text += "<li>第" + item.ARPayment_Number + "期<a href='javascript:yj(\"Project/ARPaymentDetail.aspx?id=" + item.ARPayment_ID + "&pid=" + pid + "\",\"回款记录详细\")'>￥" + item.ARPayment_Amount + "</a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";

                    #region
                    //添加日期提示
                    DateTime readDate = Convert.ToDateTime(item.Modified_Date);
                    readDate = Convert.ToDateTime(readDate.ToString("yyyy-MM-dd 00:00:00"));
                    TimeSpan TodateTime = readDate.Subtract(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00")));
                    bool go = true;
                    if (TodateTime.Days == 0)
                    {
                        literal8.Text += "今天";
                        go = false;
                    }
                    if (TodateTime.Days == 1)
                    {
                        literal8.Text += "明天";
                        go = false;
                    }
                    if (TodateTime.Days == -1)
                    {
                        literal8.Text += "昨天";
                        go = false;
                    }
                    if (go)
                    {
                        literal8.Text += Convert.ToDateTime(item.Modified_Date).ToString("yyyy-MM-dd");
                    }
                    #endregion
                    literal8.Text += "</li>";
                }
                literal8.Text += "</ol>";
                div8.Controls.Add(literal8);

                //开票记录
                List<EPMS_ARInvoice> epmsARInvoicelist = arDA.GetARInvoiceByFK(Convert.ToInt32(Request.QueryString["pid"])).ToList();
                Literal literal9 = new Literal();
                literal9.Text = "<ol style='margin:0px; padding:0px; list-style:none;'>";
                foreach (EPMS_ARInvoice item in epmsARInvoicelist)
                {
                    // Invoice rows show the invoiced amount as link text after a ￥ sign, followed
                    // by the same day label.
                    literal9.Text += "<li><a href='javascript:yj(\"Project/ARInvoiceDetail.aspx?id=" + item.ARInvoice_ID + "&pid=" + pid + "\",\"开票记录详细\")'>￥" + item.ARInvoice_Amount + "</a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;时间：";

                    #region
                    //添加日期提示
                    DateTime readDate = Convert.ToDateTime(item.Modified_Date);
                    readDate = Convert.ToDateTime(readDate.ToString("yyyy-MM-dd 00:00:00"));
                    TimeSpan TodateTime = readDate.Subtract(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00")));
                    bool go = true;
                    if (TodateTime.Days == 0)
                    {
                        literal9.Text += "今天";
                        go = false;
                    }
                    if (TodateTime.Days == 1)
                    {
                        literal9.Text += "明天";
                        go = false;
                    }
                    if (TodateTime.Days == -1)
                    {
                        literal9.Text += "昨天";
                        go = false;
                    }
                    if (go)
                    {
                        literal9.Text += Convert.ToDateTime(item.Modified_Date).ToString("yyyy-MM-dd");
                    }
                    #endregion
                    literal9.Text += "</li>";
                }
                literal9.Text += "</ol>";
                div9.Controls.Add(literal9);


                // ProjectAfterSalesDA supplies the complaint, summary and to-do lists that follow.
                ProjectAfterSalesDA projectAfterSalesDA = new ProjectAfterSalesDA();

                List<EPMS_Complain> Complainlist = projectAfterSalesDA.GetComplainFK(Convert.ToInt32(Request.QueryString["pid"])).ToList();
                Literal literal10 = new Literal();
                literal10.Text = "<ol style='margin:0px; padding:0px; list-style:none;'>";
                foreach (EPMS_Complain item in Complainlist)
                {
                    // Complaint rows link by Complain_Id and show the encoded complaint name.
                    literal10.Text += "<li><a href='javascript:yj(\"Project/ProjectComplainDetail.aspx?id=" + item.Complain_Id + "&pid=" + pid + "\",\"项目投诉\")'>" + HttpUtility.HtmlEncode(item.Complain_Name) + "</a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;时间：";

                    #region
                    //添加日期提示
                    DateTime readDate = Convert.ToDateTime(item.Modified_Date);
                    readDate = Convert.ToDateTime(readDate.ToString("yyyy-MM-dd 00:00:00"));
                    TimeSpan TodateTime = readDate.Subtract(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00")));
                    bool go = true;
                    if (TodateTime.Days == 0)
                    {
                        literal10.Text += "今天";
                        go = false;
                    }
                    if (TodateTime.Days == 1)
                    {
                        literal10.Text += "明天";
                        go = false;
                    }
                    if (TodateTime.Days == -1)
                    {
                        literal10.Text += "昨天";
                        go = false;
                    }
                    if (go)
                    {
                        literal10.Text += Convert.ToDateTime(item.Modified_Date).ToString("yyyy-MM-dd");
                    }
                    #endregion
                    literal10.Text += "</li>";
                }
                literal10.Text += "</ol>";
                // The complaint list renders in div11.
                div11.Controls.Add(literal10);

                // Summaries are fetched by the project id and rendered with the same row and
                // day-label pattern as complaints.
                List<EPMS_Summary> Summarylist = projectAfterSalesDA.GetSummaryFK(Convert.ToInt32(Request.QueryString["pid"])).ToList();
                Literal literal11 = new Literal();
                literal11.Text = "<ol style='margin:0px; padding:0px; list-style:none;'>";
                foreach (EPMS_Summary item in Summarylist)
                {
                    literal11.Text += "<li><a href='javascript:yj(\"Project/ProjectSummaryDetail.aspx?id=" + item.Summary_Id + "&pid=" + pid + "\",\"项目总结\")'>" + HttpUtility.HtmlEncode(item.Summary_Name) + "</a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;时间：";

                    #region
                    //添加日期提示
                    DateTime readDate = Convert.ToDateTime(item.Modified_Date);
                    readDate = Convert.ToDateTime(readDate.ToString("yyyy-MM-dd 00:00:00"));
                    TimeSpan TodateTime = readDate.Subtract(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00")));
                    bool go = true;
                    if (TodateTime.Days == 0)
                    {
                        literal11.Text += "今天";
                        go = false;
                    }
                    if (TodateTime.Days == 1)
                    {
                        literal11.Text += "明天";
                        go = false;
                    }
                    if (TodateTime.Days == -1)
                    {
                        literal11.Text += "昨天";
                        go = false;
                    }
                    if (go)
                    {
                        literal11.Text += Convert.ToDateTime(item.Modified_Date).ToString("yyyy-MM-dd");
                    }
                    #endregion
                    literal11.Text += "</li>";
                }
                literal11.Text += "</ol>";
                // The summary list renders in div12.
                div12.Controls.Add(literal11);

                var Todoslist = projectAfterSalesDA.GetToDoFK(Convert.ToInt32(Request.QueryString["pid"]))
                    .Where(p => p.ToDo_Status != 1).ToList();
                Literal literal12 = new Literal();
                literal12.Text = "<ol style='margin:0px; padding:0px; list-style:none;'>";
                foreach (EPMS_ToDo item in Todoslist)
                {
                    // All four strings start empty. A status, urgency or time code outside the
                    // mapped values therefore leaves the matching image src, alt text or time
                    // blank rather than raising an error.
                    string pic1 = "";
                    string pic2 = "";
                    string text1 = "";
                    string text2 = "";
                    //状态图片
                    if (item.ToDo_Status == 0) { pic2 = "../Images/Ico/105.png"; text1 = "未结束"; }
                    // Status codes 0 to 3 each select one icon path and a label that becomes the
                    // image's alt text. Only an exact match sets them.
                    if (item.ToDo_Status == 1) { pic2 = "../Images/Ico/102.png"; text1 = "已结束"; }
                    if (item.ToDo_Status == 2) { pic2 = "../Images/Ico/101.png"; text1 = "超时"; }
                    if (item.ToDo_Status == 3) { pic2 = "../Images/Ico/124.png"; text1 = "取消"; }
                    //紧急图片
                    if (item.ToDo_Urgent == 0) { pic1 = "../Images/Ico/135.png"; text2 = "非常紧急"; }
                    // Urgency codes 0, 1 and 2 go from most to least urgent according to their
                    // labels. Each code selects its own icon and alt label.
                    if (item.ToDo_Urgent == 1) { pic1 = "../Images/Ico/143.png"; text2 = "紧急"; }
                    if (item.ToDo_Urgent == 2) { pic1 = "../Images/Ico/131.png"; text2 = "一般"; }
                    //时间
                    var timeduan1 = item.ToDo_Date.ToString("yyyy/MM/dd");
                    var timeduan2 = "";
                    if (item.ToDo_Time == 0) { timeduan2 = "00：00"; }
                    if (item.ToDo_Time == 1) { timeduan2 = "00：30"; }
                    if (item.ToDo_Time == 2) { timeduan2 = "01：00"; }
                    if (item.ToDo_Time == 3) { timeduan2 = "01：30"; }
                    if (item.ToDo_Time == 4) { timeduan2 = "02：00"; }
                    if (item.ToDo_Time == 5) { timeduan2 = "02：30"; }
                    if (item.ToDo_Time == 6) { timeduan2 = "03：00"; }
                    if (item.ToDo_Time == 7) { timeduan2 = "03：30"; }
                    if (item.ToDo_Time == 8) { timeduan2 = "04：00"; }
                    if (item.ToDo_Time == 9) { timeduan2 = "04：30"; }
                    if (item.ToDo_Time == 10) { timeduan2 = "05：00"; }
                    if (item.ToDo_Time == 11) { timeduan2 = "05：30"; }
                    if (item.ToDo_Time == 12) { timeduan2 = "06：00"; }
                    if (item.ToDo_Time == 13) { timeduan2 = "06：30"; }
                    if (item.ToDo_Time == 14) { timeduan2 = "07：00"; }
                    if (item.ToDo_Time == 15) { timeduan2 = "07：30"; }
                    if (item.ToDo_Time == 16) { timeduan2 = "08：00"; }
                    if (item.ToDo_Time == 17) { timeduan2 = "08：30"; }
                    if (item.ToDo_Time == 18) { timeduan2 = "09：00"; }
                    if (item.ToDo_Time == 19) { timeduan2 = "09：30"; }
                    if (item.ToDo_Time == 20) { timeduan2 = "10：00"; }
                    if (item.ToDo_Time == 21) { timeduan2 = "10：30"; }
                    if (item.ToDo_Time == 22) { timeduan2 = "11：00"; }
                    if (item.ToDo_Time == 23) { timeduan2 = "11：30"; }
                    if (item.ToDo_Time == 24) { timeduan2 = "12：00"; }
                    if (item.ToDo_Time == 25) { timeduan2 = "12：30"; }
                    if (item.ToDo_Time == 26) { timeduan2 = "13：00"; }
                    if (item.ToDo_Time == 27) { timeduan2 = "13：30"; }
                    if (item.ToDo_Time == 28) { timeduan2 = "14：00"; }
                    if (item.ToDo_Time == 29) { timeduan2 = "14：30"; }
                    if (item.ToDo_Time == 30) { timeduan2 = "15：00"; }
                    if (item.ToDo_Time == 31) { timeduan2 = "15：30"; }
                    if (item.ToDo_Time == 32) { timeduan2 = "16：00"; }
                    if (item.ToDo_Time == 33) { timeduan2 = "16：30"; }
                    if (item.ToDo_Time == 34) { timeduan2 = "17：00"; }
                    if (item.ToDo_Time == 35) { timeduan2 = "17：30"; }
                    if (item.ToDo_Time == 36) { timeduan2 = "18：00"; }
                    if (item.ToDo_Time == 37) { timeduan2 = "18：30"; }
                    if (item.ToDo_Time == 38) { timeduan2 = "19：00"; }
                    if (item.ToDo_Time == 39) { timeduan2 = "19：30"; }
                    if (item.ToDo_Time == 40) { timeduan2 = "20：00"; }
                    if (item.ToDo_Time == 41) { timeduan2 = "20：30"; }
                    if (item.ToDo_Time == 42) { timeduan2 = "21：00"; }
                    if (item.ToDo_Time == 43) { timeduan2 = "21：30"; }
                    if (item.ToDo_Time == 44) { timeduan2 = "22：00"; }
                    if (item.ToDo_Time == 45) { timeduan2 = "22：30"; }
                    if (item.ToDo_Time == 46) { timeduan2 = "23：00"; }
                    if (item.ToDo_Time == 47) { timeduan2 = "23：30"; }
                    #region
                    literal12.Text += "<li><a href='javascript:yj(\"Project/ToDoDetail.aspx?id=" + item.ToDo_Id + "&pid=" +
                        pid + "\",\"待办任务\")'>"
                        + HttpUtility.HtmlEncode(item.ToDo_Name) + "</a>&nbsp;&nbsp;"
                        + HttpUtility.HtmlEncode(item.User_ChsName) + "<img  src ="
                        + pic2 + " alt = "
                        + text1 + " >"
                        + "</a>&nbsp;&nbsp;"
                        + "<img src =" + pic1
                        + " alt = " + text2
                        + ">" + "</a>&nbsp;&nbsp;"
                        + timeduan1 + "</a>&nbsp;&nbsp;"
                        + timeduan2;
                    #endregion
                    literal12.Text += "</li>";
                }
                literal12.Text += "</ol>";
                // The to-do list renders in div15.
                div15.Controls.Add(literal12);
            }
        }

        /// <summary>
        /// Returns an empty string and reads no page state.
        /// </summary>
        public string s()
        {
            return "";
        }

        /// <summary>
        /// Prepares a value for a JavaScript string literal that sits inside a single-quoted
        /// javascript: href. Convert.ToString turns null into an empty string.
        /// JavaScriptStringEncode escapes quotes, backslashes and control characters. The browser
        /// removes the HTML layer before running the script, so HtmlEncode must be applied last,
        /// wrapping the script escapes.
        /// </summary>
        private static string EncodeScriptArgument(object value)
        {
            string script = HttpUtility.JavaScriptStringEncode(Convert.ToString(value)).Replace("%", "\\u0025");
            return HttpUtility.HtmlEncode(script);
        }
    }
}
