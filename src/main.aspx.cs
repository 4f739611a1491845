/*
 * Builds the application's shell page from three parts: a help drop-down filled from configured
 * JSON, a left-hand navigation tree of fixed links, and toolbar texts showing the user, the online
 * count and the time. Page_Init runs on every request and adds the help menu items. Each item
 * opens a tab in the browser through the client function addTab and never posts back. Page_Load
 * fills the tree and the toolbar only on the first, non-postback request, calling TreeMenu before
 * LoadData. Most tree nodes carry a NavigateUrl to another page, and the exit button ends the
 * forms login and sends the browser to the login page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Reflection;
using System.Security.Cryptography;
using ExtAspNet;
using Nii.JSON;

namespace PelriBex
{
    /// <summary>
    /// Page class whose markup controls are declared as protected fields below. Page_Init, the
    /// first Page_Load and the exit click handler fill these controls or act on them.
    /// </summary>
    public class main : PageBase
    {
        /// <summary>
        /// Static logger named after this class. GetCurrentMethod runs inside main's static
        /// initializer, so DeclaringType resolves to main.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Control fields bound by ID to the page markup. ASP.NET assigns them while it builds the
        /// control tree, before Page_Init, so the handlers below can use them directly.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected PageManager PageManager1;
        protected RegionPanel regionPanel;
        protected Region regionTop;
        protected Toolbar Toolbar1;
        /// <summary>
        /// The three toolbar texts are written only by LoadData, and LoadData runs only on the
        /// first request of the page.
        /// </summary>
        protected ToolbarText txtUser;
        protected ToolbarText txtOnlineUserCount;
        protected ToolbarText txtCurrentTime;
        protected Button btnShowHideHeader;
        protected Button btnRefresh;
        /// <summary>
        /// btnHelp gets its drop-down menu in Page_Init and has no server-side click handler in
        /// this class.
        /// </summary>
        protected Button btnHelp;
        /// <summary>
        /// btnExit is wired to btnExit_Click, the only server event handler in this class.
        /// </summary>
        protected Button btnExit;
        protected ContentPanel ContentPanel1;
        protected Region regionLeft;
        /// <summary>
        /// TreeMenu fills treeMenu. Nodes added straight to its Nodes collection become the top
        /// level, and nodes added to a node's Nodes become that node's children.
        /// </summary>
        protected Tree treeMenu;
        protected Region mainRegion;
        protected TabStrip mainTabStrip;
        protected Tab Tab1;
        protected Window Window1;

        /// <summary>
        /// Runs on every request, postbacks included, so the help menu is rebuilt each time.
        /// Controls added in code must be recreated on each request to exist on that request, which
        /// is why this is not guarded by IsPostBack.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            // The menu is attached to btnHelp before it is filled. The items added in the loop
            // still appear because btnHelp holds this same Menu object.
            Menu menu = new Menu();
            this.btnHelp.Menus.Add(menu);

            // HelpList is parsed as a JSON array. Each element must be an object providing the
            // strings Text, Icon, ID and URL read below. An empty array leaves the help button
            // with an empty menu.
            JSONArray list = new JSONArray(XConfigHelper.HelpList);
            MenuButton button;
            // list.List is enumerated as JSONObject, so each element is cast. An element that is
            // not a JSON object makes the foreach cast fail.
            foreach (JSONObject item in list.List)
            {
                button = new MenuButton();
                // With EnablePostBack false, clicking the item runs only OnClientClick in the
                // browser and raises no server event.
                button.EnablePostBack = false;
                button.Text = item.getString("Text");
                // The Icon string from the config is converted by name into an Icon enum member
                // through StringUtil, then cast, and that value chooses the menu item's icon.
                button.Icon = (Icon)StringUtil.EnumFromName(typeof(Icon), item.getString("Icon"));
                // Builds a script call from the config values. ResolveUrl turns a ~/ path into one
                // rooted at the application. For example, ID help1 and URL ~/help.aspx under an
                // application at /app give addTab('help1', '/app/help.aspx', 'Text'). The values
                // are inserted as they are between single quotes, so config entries must not
                // contain an apostrophe or a backslash.
                button.OnClientClick = String.Format("addTab('{0}', '{1}', '{2}')", item.getString("ID"), this.ResolveUrl(item.getString("URL")), item.getString("Text"));
                // Menu items keep the order of the JSON array.
                menu.Items.Add(button);
            }
        }

        /// <summary>
        /// The tree and the toolbar are filled only when IsPostBack is false, that is, on the first
        /// GET of the page. Postbacks such as the exit click skip both steps.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // TreeMenu appends to treeMenu.Nodes without clearing it. It must therefore run
                // once on an empty tree, or every group would be added again. LoadData runs after
                // it and reads none of the tree.
                TreeMenu(); 
                LoadData();
            }
        }



        /// <summary>
        /// Fills the toolbar texts after the tree is built on the first request.
        /// </summary>
        private void LoadData()
        {
            // The prefix 用户 means user. The name shown is the login name from the current
            // request's identity.
            txtUser.Text = String.Format("用户：{0}", User.Identity.Name);
            // The prefix 在线用户 means online users. GetOnlineCount supplies the number, which is
            // formatted into the label once, when the page renders.
            txtOnlineUserCount.Text = String.Format("在线用户：{0}", GetOnlineCount());
            // Uses the server's local time, not the browser's. The pattern gives a four-digit
            // year, zero-padded month and day, and a 24-hour clock with minutes and no seconds, so
            // five past nine in the morning shows as 09:05.
            txtCurrentTime.Text = String.Format("时间：{0:yyyy-MM-dd HH:mm}", DateTime.Now);
        }

        /// <summary>
        /// Builds the navigation tree from fixed nodes. Each group node goes into treeMenu.Nodes
        /// and each child into its group's Nodes. The order of the Add calls is the order shown on
        /// screen, and nothing reads a database or the user's roles here.
        /// </summary>
        private void TreeMenu()
        {


            // Group labels begin with &nbsp;, the HTML non-breaking space entity, which gives them
            // a leading gap when rendered as HTML. Child labels leave it out, and ToolTip carries
            // the plain name without the entity.
            TreeNode tnBusinessPartner = new TreeNode();
            tnBusinessPartner.Text = "&nbsp;商业合作伙伴";
            // IconUrl and NavigateUrl paths start with ~, which stands for the application root.
            tnBusinessPartner.IconUrl = "~/Images/Ico/187.png";
            tnBusinessPartner.ToolTip = "商业合作伙伴";
            treeMenu.Nodes.Add(tnBusinessPartner);

            TreeNode tnCustomer = new TreeNode();
            tnCustomer.Text = "客户";
            tnCustomer.IconUrl = "~/Images/Ico/007.png";
            tnCustomer.ToolTip = "客户";
            // Leaf true marks a node with no children. Target "main" names the target the link
            // opens in, and this pair recurs on most child nodes below.
            tnCustomer.Leaf = true;
            tnCustomer.Target = "main";
            tnCustomer.NavigateUrl = "~/Customer/CustomerList.aspx";
            tnBusinessPartner.Nodes.Add(tnCustomer);

            TreeNode tnSupplier = new TreeNode();
            tnSupplier.Text = "供应商";
            tnSupplier.IconUrl = "~/Images/Ico/008.png";
            tnSupplier.ToolTip = "供应商";
            tnSupplier.Leaf = true;
            tnSupplier.NavigateUrl = "~/Supplier/SupplierList.aspx";
            tnBusinessPartner.Nodes.Add(tnSupplier);


            TreeNode tnProject = new TreeNode();
            tnProject.Text = "&nbsp;项目管理";
            tnProject.IconUrl = "~/Images/Ico/180.png";
            tnProject.ToolTip = "项目管理";
            treeMenu.Nodes.Add(tnProject);

            TreeNode tnAddProject = new TreeNode();
            tnAddProject.Text = "新增项目";
            tnAddProject.IconUrl = "~/Images/Ico/156.png";
            tnAddProject.ToolTip = "新增项目";
            tnAddProject.Leaf = true;
            tnAddProject.Target = "main";
            // Opens ProjectEdit.aspx with no query string. The testing group further down opens
            // the same page with a code parameter.
            tnAddProject.NavigateUrl = "~/Project/ProjectEdit.aspx";
            tnProject.Nodes.Add(tnAddProject);

            TreeNode tnProjectTrack = new TreeNode();
            tnProjectTrack.Text = "跟踪阶段项目";
            tnProjectTrack.IconUrl = "~/Images/Ico/152.png";
            tnProjectTrack.ToolTip = "跟踪阶段项目";
            // The four stage nodes share ProjectList.aspx and differ only in the page parameter.
            // Their labels read 1 tracking stage, 2 implementation stage, 3 after-sales stage and
            // 4 all stages.
            tnProjectTrack.NavigateUrl = "~/Project/ProjectList.aspx?page=1";
            tnProject.Nodes.Add(tnProjectTrack);

            TreeNode tnProjectImp = new TreeNode();
            tnProjectImp.Text = "实施阶段项目";
            tnProjectImp.IconUrl = "~/Images/Ico/152.png";
            tnProjectImp.ToolTip = "实施阶段项目";
            tnProjectImp.NavigateUrl = "~/Project/ProjectList.aspx?page=2";
            tnProject.Nodes.Add(tnProjectImp);

            TreeNode tnProjectAY = new TreeNode();
            tnProjectAY.Text = "售后阶段项目";
            tnProjectAY.IconUrl = "~/Images/Ico/152.png";
            tnProjectAY.ToolTip = "售后阶段项目";
            tnProjectAY.NavigateUrl = "~/Project/ProjectList.aspx?page=3";
            tnProject.Nodes.Add(tnProjectAY);

            TreeNode tnProjectAll = new TreeNode();
            tnProjectAll.Text = "所有项目";
            tnProjectAll.IconUrl = "~/Images/Ico/152.png";
            tnProjectAll.ToolTip = "所有阶段项目";
            tnProjectAll.NavigateUrl = "~/Project/ProjectList.aspx?page=4";
            tnProject.Nodes.Add(tnProjectAll);


            TreeNode tnContract = new TreeNode();
            tnContract.Text = "&nbsp;合同管理";
            tnContract.IconUrl = "~/Images/Ico/059.png";
            tnContract.ToolTip = "合同管理";
            treeMenu.Nodes.Add(tnContract);

            // The contract group's three children are labeled unpaid, partly paid and paid
            // contracts, and each uses a different icon.
            TreeNode tnUnPayContract = new TreeNode();
            tnUnPayContract.Text = "未付款合同";
            tnUnPayContract.IconUrl = "~/Images/Ico/167.png";
            tnContract.Nodes.Add(tnUnPayContract);

            TreeNode tnPartlyPayContract = new TreeNode();
            tnPartlyPayContract.Text = "部分付款合同";
            tnPartlyPayContract.IconUrl = "~/Images/Ico/163.png";
            tnContract.Nodes.Add(tnPartlyPayContract);

            TreeNode tnPayContract = new TreeNode();
            tnPayContract.Text = "已付款合同";
            tnPayContract.IconUrl = "~/Images/Ico/162.png";
            tnContract.Nodes.Add(tnPayContract);




            TreeNode tnPlan = new TreeNode();
            tnPlan.Text = "&nbsp;任务管理";
            tnPlan.IconUrl = "~/Images/Ico/071.png";
            tnPlan.ToolTip = "任务管理";
            treeMenu.Nodes.Add(tnPlan);

            TreeNode tnMyTaskWithoutBeginList = new TreeNode();
            tnMyTaskWithoutBeginList.Text = "我的未开始任务";
            tnMyTaskWithoutBeginList.IconUrl = "~/Images/Ico/137.png";
            tnMyTaskWithoutBeginList.NavigateUrl = "~/Project/ToDoList.aspx?page=1";
            tnPlan.Nodes.Add(tnMyTaskWithoutBeginList);

            TreeNode tnMyTaskWithingList = new TreeNode();
            tnMyTaskWithingList.Text = "我的进行中任务";
            tnMyTaskWithingList.IconUrl = "~/Images/Ico/131.png";
            tnMyTaskWithingList.NavigateUrl = "~/Project/ToDoList.aspx?page=2";
            tnPlan.Nodes.Add(tnMyTaskWithingList);

            TreeNode tnMyTaskFinishedList = new TreeNode();
            tnMyTaskFinishedList.Text = "我的已完成任务";
            tnMyTaskFinishedList.IconUrl = "~/Images/Ico/142.png";
            tnMyTaskFinishedList.NavigateUrl = "~/Project/ToDoList.aspx?page=3";
            tnPlan.Nodes.Add(tnMyTaskFinishedList);



            // Unlike most groups, the outsourcing group node has a NavigateUrl of its own, to the
            // list without a status.
            TreeNode tnOutsourcingList = new TreeNode();
            tnOutsourcingList.Text = "&nbsp;外包管理";
            tnOutsourcingList.IconUrl = "~/Images/Ico/173.png";
            tnOutsourcingList.ToolTip = "外包管理";

            tnOutsourcingList.NavigateUrl = "~/Project/OutsourcingList.aspx";
            treeMenu.Nodes.Add(tnOutsourcingList);

            TreeNode tnOutsourcingPlan = new TreeNode();
            tnOutsourcingPlan.Text = "计划中外包";
            tnOutsourcingPlan.IconUrl = "~/Images/Ico/137.png";
            // The outsourcing children add status 0, 1 or 2 to the same list page, labeled
            // planned, in progress and finished.
            tnOutsourcingPlan.NavigateUrl = "~/Project/OutsourcingList.aspx?status=0";
            tnOutsourcingList.Nodes.Add(tnOutsourcingPlan);

            TreeNode tnOutsourcingWith = new TreeNode();
            tnOutsourcingWith.Text = "进行中外包";
            tnOutsourcingWith.IconUrl = "~/Images/Ico/131.png";
            tnOutsourcingWith.NavigateUrl = "~/Project/OutsourcingList.aspx?status=1";
            tnOutsourcingList.Nodes.Add(tnOutsourcingWith);

            TreeNode tnOutsourcingFinished = new TreeNode();
            tnOutsourcingFinished.Text = "已完成外包";
            tnOutsourcingFinished.IconUrl = "~/Images/Ico/142.png";
            tnOutsourcingFinished.NavigateUrl = "~/Project/OutsourcingList.aspx?status=2";
            tnOutsourcingList.Nodes.Add(tnOutsourcingFinished);


            // Transport follows the outsourcing pattern. The group opens TransportationList.aspx
            // with no filter, and the children pass status 0 planned, 1 in progress and 2
            // finished.
            TreeNode tnTransport = new TreeNode();
            tnTransport.Text = "&nbsp;运输管理";
            tnTransport.ToolTip = "运输管理";
            tnTransport.IconUrl = "~/Images/Ico/202.png";
            tnTransport.NavigateUrl = "~/Project/TransportationList.aspx";
            treeMenu.Nodes.Add(tnTransport);

            TreeNode tntransportPlan = new TreeNode();
            tntransportPlan.Text = "计划中运输";
            tntransportPlan.IconUrl = "~/Images/Ico/137.png";
            tntransportPlan.NavigateUrl = "~/Project/TransportationList.aspx?status=0";
            tnTransport.Nodes.Add(tntransportPlan);

            TreeNode tntransportWith = new TreeNode();
            tntransportWith.Text = "进行中运输";
            tntransportWith.IconUrl = "~/Images/Ico/131.png";
            tntransportWith.NavigateUrl = "~/Project/TransportationList.aspx?status=1";
            tnTransport.Nodes.Add(tntransportWith);

            TreeNode tntransportFinished = new TreeNode();
            tntransportFinished.Text = "已完成运输";
            tntransportFinished.IconUrl = "~/Images/Ico/142.png";
            tntransportFinished.NavigateUrl = "~/Project/TransportationList.aspx?status=2";
            tnTransport.Nodes.Add(tntransportFinished);

          


            
            //用户管理
            TreeNode tnUserList = new TreeNode();
            // User management group with a single child. The same ~/admin/user.aspx page is also
            // listed under the system group as tnUserSetting.
            tnUserList.Text = "&nbsp;用户管理";
            tnUserList.ToolTip = "用户管理";
            tnUserList.IconUrl = "~/Images/Ico/002.png";
            treeMenu.Nodes.Add(tnUserList);

            TreeNode tnUserSettingList = new TreeNode();
            tnUserSettingList.Text = "用户维护";
            tnUserSettingList.ToolTip = "用户维护";
            tnUserSettingList.Leaf = true;
            tnUserSettingList.Target = "main";
            tnUserSettingList.NavigateUrl = "~/admin/user.aspx";
            tnUserList.Nodes.Add(tnUserSettingList);

            //会展
            TreeNode tnExhibition = new TreeNode();
            // Exhibition group with two leaves: an exhibition overview list and a hall
            // introduction list.
            tnExhibition.Text = "&nbsp;会展管理";
            tnExhibition.ToolTip = "会展管理";
            // The code.gif icon is shared by the exhibition, assets and announcement group nodes,
            // while the other groups use numbered PNG icons.
            tnExhibition.IconUrl = "~/Images/Ico/code.gif";
            treeMenu.Nodes.Add(tnExhibition);

            TreeNode tnExhibitionList = new TreeNode();
            tnExhibitionList.Text = "会展概况";
            tnExhibitionList.ToolTip = "会展概况";
            tnExhibitionList.Leaf = true;
            tnExhibitionList.Target = "main";
            tnExhibitionList.NavigateUrl = "~/Exhibition/ExhibitionList.aspx";
            tnExhibition.Nodes.Add(tnExhibitionList);

            TreeNode tnHallList = new TreeNode();
            tnHallList.Text = "展馆简介";
            tnHallList.ToolTip = "展馆简介";
            tnHallList.Leaf = true;
            tnHallList.Target = "main";
            tnHallList.NavigateUrl = "~/Exhibition/ExHallList.aspx";
            tnExhibition.Nodes.Add(tnHallList);

            //资产管理
            TreeNode tnAssets = new TreeNode();
            tnAssets.Text = "&nbsp;资产管理";
            tnAssets.ToolTip = "资产管理";
            tnAssets.IconUrl = "~/Images/Ico/code.gif";
            treeMenu.Nodes.Add(tnAssets);

            TreeNode tnAssetsList = new TreeNode();
            tnAssetsList.Text = "资产列表";
            tnAssetsList.ToolTip = "资产列表";
            tnAssetsList.Leaf = true;
            tnAssetsList.Target = "main";
            // The assets group lists AssetsList.aspx plainly. Its second child below opens
            // AssetsEdit.aspx with action=add.
            tnAssetsList.NavigateUrl = "~/Assets/AssetsList.aspx";
            tnAssets.Nodes.Add(tnAssetsList);

             TreeNode tnAssetsEdit = new TreeNode();
            tnAssetsEdit.Text = "添加资产";
            tnAssetsEdit.ToolTip = "添加资产";
            tnAssetsEdit.Leaf = true;
            tnAssetsEdit.Target = "main";
            tnAssetsEdit.NavigateUrl = "~/Assets/AssetsEdit.aspx?action=add";
            tnAssets.Nodes.Add(tnAssetsEdit);

            //公告管理
            TreeNode tnAnnouncement = new TreeNode();
            tnAnnouncement.Text = "&nbsp;公告管理";
            tnAnnouncement.ToolTip = "公告管理";
            tnAnnouncement.IconUrl = "~/Images/Ico/code.gif";
            // Announcement group with one leaf, the announcement list.
            treeMenu.Nodes.Add(tnAnnouncement);

            TreeNode tnAnnouncementList = new TreeNode();
            tnAnnouncementList.Text = "公告列表";
            tnAnnouncementList.ToolTip = "公告列表";
            tnAnnouncementList.Leaf = true;
            tnAnnouncementList.Target = "main";
            tnAnnouncementList.NavigateUrl = "~/Announcement/AnnouncementList.aspx";
            tnAnnouncement.Nodes.Add(tnAnnouncementList);


            //系统管理
            TreeNode tnSystemSetting = new TreeNode();
            // The system group collects the admin pages. Every child after the first two is a leaf
            // with Target "main", the 007.png icon and a page under ~/admin/.
            tnSystemSetting.Text = "&nbsp;系统管理";
            tnSystemSetting.ToolTip = "系统管理";
            tnSystemSetting.IconUrl = "~/Images/Ico/065.png";
            treeMenu.Nodes.Add(tnSystemSetting);

            TreeNode tnSystemMoudle = new TreeNode();
            tnSystemMoudle.Text = "模块管理";
            // The module page sits under ~/Admin/ with a capital A, while the pages that follow
            // use ~/admin/.
            tnSystemMoudle.NavigateUrl = "~/Admin/MaintainMoudlePage.aspx";
            tnSystemMoudle.Target = "main";
            tnSystemSetting.Nodes.Add(tnSystemMoudle);

            TreeNode tnExportOut = new TreeNode();
            tnExportOut.Text = "供应商";
            tnSystemSetting.Nodes.Add(tnExportOut);

            TreeNode tnJobList = new TreeNode();
            tnJobList.Text = "职务管理";
            tnJobList.IconUrl = "~/Images/Ico/007.png";
            tnJobList.ToolTip = "职务管理";
            tnJobList.Leaf = true;
            tnJobList.Target = "main";
            // The job title, department, menu and role pages each get their own leaf. Their order
            // here is the order shown in the tree.
            tnJobList.NavigateUrl = "~/admin/jobtitle.aspx";
            tnSystemSetting.Nodes.Add(tnJobList);

            TreeNode tnDeptList = new TreeNode();
            tnDeptList.Text = "部门管理";
            tnDeptList.IconUrl = "~/Images/Ico/007.png";
            tnDeptList.ToolTip = "部门管理";
            tnDeptList.Leaf = true;
            tnDeptList.Target = "main";
            tnDeptList.NavigateUrl = "~/admin/dept.aspx";
            tnSystemSetting.Nodes.Add(tnDeptList);

            TreeNode tnMenuList = new TreeNode();
            tnMenuList.Text = "菜单管理";
            tnMenuList.IconUrl = "~/Images/Ico/007.png";
            tnMenuList.ToolTip = "菜单管理";
            tnMenuList.Leaf = true;
            tnMenuList.Target = "main";
            tnMenuList.NavigateUrl = "~/admin/menu.aspx";
            tnSystemSetting.Nodes.Add(tnMenuList);

            TreeNode tnRoleList = new TreeNode();
            tnRoleList.Text = "角色管理";
            tnRoleList.IconUrl = "~/Images/Ico/007.png";
            tnRoleList.ToolTip = "角色管理";
            tnRoleList.Leaf = true;
            tnRoleList.Target = "main";
            tnRoleList.NavigateUrl = "~/admin/role.aspx";
            tnSystemSetting.Nodes.Add(tnRoleList);

            TreeNode tnUserSetting = new TreeNode();
            tnUserSetting.Text = "用户管理";
            tnUserSetting.IconUrl = "~/Images/Ico/007.png";
            tnUserSetting.ToolTip = "用户管理";
            tnUserSetting.Leaf = true;
            tnUserSetting.Target = "main";
            // Same URL as tnUserSettingList in the user management group, so one page is reachable
            // from two places in the tree.
            tnUserSetting.NavigateUrl = "~/admin/user.aspx";
            tnSystemSetting.Nodes.Add(tnUserSetting);

            TreeNode tnLogList = new TreeNode();
            tnLogList.Text = "日志管理";
            tnLogList.IconUrl = "~/Images/Ico/007.png";
            tnLogList.ToolTip = "日志管理";
            tnLogList.Leaf = true;
            tnLogList.Target = "main";
            tnLogList.NavigateUrl = "~/admin/log.aspx";
            tnSystemSetting.Nodes.Add(tnLogList);

            TreeNode tnFileList = new TreeNode();
            tnFileList.Text = "文件发布";
            tnFileList.IconUrl = "~/Images/Ico/007.png";
            tnFileList.ToolTip = "文件发布";
            tnFileList.Leaf = true;
            tnFileList.Target = "main";
            tnFileList.NavigateUrl = "~/admin/file.aspx";
            tnSystemSetting.Nodes.Add(tnFileList);

            TreeNode tnTestList = new TreeNode();
            tnTestList.Text = "测试目录";
            tnTestList.IconUrl = "~/Images/Ico/007.png";
            tnTestList.ToolTip = "测试目录";
            tnTestList.Leaf = true;
            tnTestList.Target = "main";
            tnTestList.NavigateUrl = "~/admin/test.aspx";
            // test.aspx and test2.aspx are listed as ordinary leaves, labeled test directory and
            // test subdirectory.
            tnSystemSetting.Nodes.Add(tnTestList);

            TreeNode tnTest2List = new TreeNode();
            tnTest2List.Text = "测试子目录";
            tnTest2List.IconUrl = "~/Images/Ico/007.png";
            tnTest2List.ToolTip = "测试子目录";
            tnTest2List.Leaf = true;
            tnTest2List.Target = "main";
            tnTest2List.NavigateUrl = "~/admin/test2.aspx";
            tnSystemSetting.Nodes.Add(tnTest2List);

            TreeNode tnConfigList = new TreeNode();
            tnConfigList.Text = "系统配置";
            tnConfigList.IconUrl = "~/Images/Ico/007.png";
            tnConfigList.ToolTip = "系统配置";
            tnConfigList.Leaf = true;
            tnConfigList.Target = "main";
            tnConfigList.NavigateUrl = "~/admin/config.aspx";
            // The system configuration page, followed by change password and online statistics,
            // completes the system group.
            tnSystemSetting.Nodes.Add(tnConfigList);

            TreeNode tnChangePasswordList = new TreeNode();
            tnChangePasswordList.Text = "修改密码";
            tnChangePasswordList.IconUrl = "~/Images/Ico/007.png";
            tnChangePasswordList.ToolTip = "修改密码";
            tnChangePasswordList.Leaf = true;
            tnChangePasswordList.Target = "main";
            tnChangePasswordList.NavigateUrl = "~/admin/changepassword.aspx";
            tnSystemSetting.Nodes.Add(tnChangePasswordList);

            TreeNode tnOnlineList = new TreeNode();
            tnOnlineList.Text = "在线统计";
            tnOnlineList.IconUrl = "~/Images/Ico/007.png";
            tnOnlineList.ToolTip = "在线统计";
            tnOnlineList.Leaf = true;
            tnOnlineList.Target = "main";
            tnOnlineList.NavigateUrl = "~/admin/online.aspx";
            // The online statistics page. The toolbar's online count set in LoadData is a separate
            // value, computed through GetOnlineCount.
            tnSystemSetting.Nodes.Add(tnOnlineList);

                //报表管理
                TreeNode tnSetting = new TreeNode();
                // The last group is labeled 测试专用, meaning for testing only. Its leaves open edit
                // and detail pages, many with fixed query values.
                tnSetting.Text = "&nbsp;测试专用";
                tnSetting.ToolTip = "报表";
                tnSetting.IconUrl = "~/Images/Ico/081.png";
                treeMenu.Nodes.Add(tnSetting);


                TreeNode tnMeetingManagerment = new TreeNode();
                tnMeetingManagerment.Text = "Tom测试-解决方案新增!";
                tnMeetingManagerment.IconUrl = "~/Images/Ico/007.png";
                tnMeetingManagerment.ToolTip = "Tom测试-需求新增!";
                tnMeetingManagerment.Leaf = true;
                tnMeetingManagerment.Target = "main";
                // Always passes pid=2 together with action=add.
                tnMeetingManagerment.NavigateUrl = "~/Project/ProjectSolutions.aspx?pid=2&action=add";
                tnSetting.Nodes.Add(tnMeetingManagerment);

                TreeNode tnFSJS = new TreeNode();
                tnFSJS.Text = "Tom测试-项目新增";
                tnFSJS.IconUrl = "~/Images/Ico/007.png";
                tnFSJS.ToolTip = "Tom测试-项目新增";
                tnFSJS.Leaf = true;
                tnFSJS.Target = "main";
                // Opens the same ProjectEdit.aspx as tnAddProject, but with a fixed code parameter
                // added.
                tnFSJS.NavigateUrl = "~/Project/ProjectEdit.aspx?code=abc";
                tnSetting.Nodes.Add(tnFSJS);

                TreeNode tnXMXQ = new TreeNode();
                tnXMXQ.Text = "Tom测试-项目详细页面";
                tnXMXQ.IconUrl = "~/Images/Ico/007.png";
                tnXMXQ.ToolTip = "Tom测试-项目详细页面";
                tnXMXQ.Leaf = true;
                tnXMXQ.Target = "main";
                // Project detail page with the fixed pid=2.
                tnXMXQ.NavigateUrl = "~/Project/ProjectDetail.aspx?pid=2";
                tnSetting.Nodes.Add(tnXMXQ);

                TreeNode tnARPalan = new TreeNode();
                tnARPalan.Text = "晓林测试-合同回款计划";
                tnARPalan.IconUrl = "~/Images/Ico/007.png";
                tnARPalan.ToolTip = "晓林测试-合同回款计划";
                tnARPalan.Leaf = true;
                tnARPalan.Target = "main";
                // The receivable plan, payment record and invoice record pages below all receive
                // the same fixed pid=2.
                tnARPalan.NavigateUrl = "~/Project/ARPlanEdit.aspx?pid=2";
                tnSetting.Nodes.Add(tnARPalan);

                TreeNode tnARPaymen = new TreeNode();
                tnARPaymen.Text = "晓林测试-回款记录表";
                tnARPaymen.IconUrl = "~/Images/Ico/007.png";
                tnARPaymen.ToolTip = "晓林测试-回款记录表";
                tnARPaymen.Leaf = true;
                tnARPaymen.Target = "main";
                tnARPaymen.NavigateUrl = "~/Project/ARPaymentEdit.aspx?pid=2";
                tnSetting.Nodes.Add(tnARPaymen);

                TreeNode tnARInvoice = new TreeNode();
                tnARInvoice.Text = "晓林测试-开票记录";
                tnARInvoice.IconUrl = "~/Images/Ico/007.png";
                tnARInvoice.ToolTip = "晓林测试-开票记录";
                tnARInvoice.Leaf = true;
                tnARInvoice.Target = "main";
                tnARInvoice.NavigateUrl = "~/Project/ARInvoiceEdit.aspx?pid=2";
                tnSetting.Nodes.Add(tnARInvoice);

                TreeNode tnProjectComplain = new TreeNode();
                tnProjectComplain.Text = "项目投诉";
                tnProjectComplain.IconUrl = "~/Images/Ico/007.png";
                tnProjectComplain.ToolTip = "项目投诉";
                tnProjectComplain.Leaf = true;
                tnProjectComplain.Target = "main";
                // The complaint page receives pid=2 together with action=add, like the solution
                // entry above.
                tnProjectComplain.NavigateUrl = "~/Project/ProjectComplainEdit.aspx?pid=2&action=add";
                tnSetting.Nodes.Add(tnProjectComplain);

                TreeNode tnToDo = new TreeNode();
                tnToDo.Text = "待办任务";
                tnToDo.IconUrl = "~/Images/Ico/007.png";
                tnToDo.ToolTip = "待办任务";
                tnToDo.Leaf = true;
                tnToDo.Target = "main";
                tnToDo.NavigateUrl = "~/Project/ToDoEdit.aspx?pid=3";
                tnSetting.Nodes.Add(tnToDo);

                //项目基本信息维护
                TreeNode tnContact = new TreeNode();
                tnContact.Text = "lx--联系人";
                tnContact.IconUrl = "~/Images/Ico/007.png";
                tnContact.ToolTip = "联系人";
                tnContact.Leaf = true;
                tnContact.Target = "main";
                // The contact, requirement and competitor pages are opened with no query string.
                tnContact.NavigateUrl = "~/Customer/ContactEdit.aspx";
                tnSetting.Nodes.Add(tnContact);

                TreeNode tnRequirement = new TreeNode();
                tnRequirement.Text = "lx--项目需求";
                tnRequirement.IconUrl = "~/Images/Ico/007.png";
                tnRequirement.ToolTip = "项目需求";
                tnRequirement.Leaf = true;
                tnRequirement.Target = "main";
                tnRequirement.NavigateUrl = "~/Project/ProjectRequirementEdit.aspx";
                tnSetting.Nodes.Add(tnRequirement);

              

                TreeNode tnProjectCompetitors = new TreeNode();
                tnProjectCompetitors.Text = "lx--竞争对手";
                tnProjectCompetitors.IconUrl = "~/Images/Ico/007.png";
                tnProjectCompetitors.ToolTip = "竞争对手";
                tnProjectCompetitors.Leaf = true;
                tnProjectCompetitors.Target = "main";
                tnProjectCompetitors.NavigateUrl = "~/Project/ProjectCompetitorsEdit.aspx";
                tnSetting.Nodes.Add(tnProjectCompetitors);





                TreeNode tnOutsourcingEdit = new TreeNode();
                tnOutsourcingEdit.Text = "zh--外包新增";
                tnOutsourcingEdit.IconUrl = "~/Images/Ico/007.png";
                tnOutsourcingEdit.ToolTip = "zh--外包新增";
                tnOutsourcingEdit.Leaf = true;
                tnOutsourcingEdit.Target = "main";
                // The outsourcing and transportation edit pages below both receive the fixed
                // pid=2.
                tnOutsourcingEdit.NavigateUrl = "~/Project/OutsourcingEdit.aspx?pid=2";
                tnSetting.Nodes.Add(tnOutsourcingEdit);

                TreeNode tnTransportationEdit = new TreeNode();
                tnTransportationEdit.Text = "晓林运输表";
                tnTransportationEdit.IconUrl = "~/Images/Ico/007.png";
                tnTransportationEdit.ToolTip = "晓林运输表";
                tnTransportationEdit.Leaf = true;
                tnTransportationEdit.Target = "main";
                tnTransportationEdit.NavigateUrl = "~/Project/TransportationEdit.aspx?pid=2";
                tnSetting.Nodes.Add(tnTransportationEdit);

                

               
                TreeNode tnSupplierContanct = new TreeNode();
                tnSupplierContanct.Text = "添加供货商联系人";
                tnSupplierContanct.IconUrl = "~/Images/Ico/007.png";
                tnSupplierContanct.ToolTip = "添加供货商联系人";
                tnSupplierContanct.Leaf = true;
                tnSupplierContanct.Target = "main";
                // The supplier contact page receives a fixed code parameter.
                tnSupplierContanct.NavigateUrl = "~/Supplier/SupplierContanctEdit.aspx?code=123123123";
                tnSetting.Nodes.Add(tnSupplierContanct);

              

                //项目审批
                TreeNode tnAPProve = new TreeNode();
                tnAPProve.Text = "lx--审批";
                tnAPProve.IconUrl = "~/Images/Ico/007.png";
                tnAPProve.ToolTip = "审批";
                tnAPProve.Leaf = true;
                tnAPProve.Target = "main";
                // The approval page is opened with no query string.
                tnAPProve.NavigateUrl = "~/Approve/ApproveEdit.aspx";
                tnSetting.Nodes.Add(tnAPProve);

               

          


                TreeNode tnProjectQuotationAdd = new TreeNode();
                tnProjectQuotationAdd.Text = "zh--新增报价";
                tnProjectQuotationAdd.IconUrl = "~/Images/Ico/007.png";
                tnProjectQuotationAdd.ToolTip = "新增报价";
                tnProjectQuotationAdd.Leaf = true;
                tnProjectQuotationAdd.Target = "main";
                // Opens the quotation page with pid=2 alone. The entry built with an initializer
                // further down adds a code parameter to the same page.
                tnProjectQuotationAdd.NavigateUrl = "~/Project/ProjectQuotationEdit.aspx?pid=2";
                tnSetting.Nodes.Add(tnProjectQuotationAdd);


                TreeNode tnExhibitionEdit = new TreeNode();
                tnExhibitionEdit.Text = "云帆-会展概况";
                tnExhibitionEdit.IconUrl = "~/Images/Ico/007.png";
                tnExhibitionEdit.ToolTip = "会展概况";
                tnExhibitionEdit.Leaf = true;
                tnExhibitionEdit.Target = "main";
                // The exhibition overview and hall pages below receive pid=2 and are separate
                // pages from the list pages in the exhibition group.
                tnExhibitionEdit.NavigateUrl = "~/Exhibition/ExhibitionEdit.aspx?pid=2";
                tnSetting.Nodes.Add(tnExhibitionEdit);

                TreeNode tnExhibitionHallEdit = new TreeNode();
                tnExhibitionHallEdit.Text = "云帆-展馆概况";
                tnExhibitionHallEdit.IconUrl = "~/Images/Ico/007.png";
                tnExhibitionHallEdit.ToolTip = "展馆概况";
                tnExhibitionHallEdit.Leaf = true;
                tnExhibitionHallEdit.Target = "main";
                tnExhibitionHallEdit.NavigateUrl = "~/Exhibition/ExhibitionHall.aspx?pid=2";
                tnSetting.Nodes.Add(tnExhibitionHallEdit);

                TreeNode tnAssetsList1 = new TreeNode();
                tnAssetsList1.Text = "lx-资产管理";
                tnAssetsList1.IconUrl = "~/Images/Ico/007.png";
                tnAssetsList1.ToolTip = "资产管理";
                tnAssetsList1.Leaf = true;
                tnAssetsList1.Target = "main";
                // Same AssetsList.aspx as tnAssetsList in the assets group.
                tnAssetsList1.NavigateUrl = "~/Assets/AssetsList.aspx";
                tnSetting.Nodes.Add(tnAssetsList1);

                TreeNode tnDropDownList = new TreeNode();
                tnDropDownList.Text = "lx-下拉列表维护";
                tnDropDownList.IconUrl = "~/Images/Ico/007.png";
                tnDropDownList.ToolTip = "下拉列表维护";
                tnDropDownList.Leaf = true;
                tnDropDownList.Target = "main";
                // The drop-down list maintenance page lives under ~/Maintain/.
                tnDropDownList.NavigateUrl = "~/Maintain/DropDownList.aspx";
                tnSetting.Nodes.Add(tnDropDownList);

                TreeNode tnindex = new TreeNode();
                tnindex.Text = "qf-生成下拉表";
                tnindex.IconUrl = "~/Images/Ico/007.png";
                tnindex.ToolTip = "生成下拉列表";
                tnindex.Leaf = true;
                tnindex.Target = "main";
                // Points at WebForm1.aspx in the application root rather than at a feature folder.
                tnindex.NavigateUrl = "~/WebForm1.aspx";
                tnSetting.Nodes.Add(tnindex);

                //项目下报价
                var tnProjectQuotationEdit = new TreeNode
                {
                    Text = "lx-报价单",
                    IconUrl = "~/Images/Ico/007.png",
                    ToolTip = "报价",
                    Leaf = true,
                    Target = "main",
                    NavigateUrl = "~/Project/ProjectQuotationEdit.aspx?pid=2&code=10000312313"
                };
                // The node above is built with an object initializer, which sets the same
                // properties as the one-by-one assignments used everywhere else.
                tnSetting.Nodes.Add(tnProjectQuotationEdit);

                TreeNode tnAnnouncementEdit = new TreeNode();
                tnAnnouncementEdit.Text = "lx-公告";
                tnAnnouncementEdit.IconUrl = "~/Images/Ico/007.png";
                tnAnnouncementEdit.ToolTip = "报价";
                tnAnnouncementEdit.Leaf = true;
                tnAnnouncementEdit.Target = "main";
                // Opens the same announcement list page as tnAnnouncementList.
                tnAnnouncementEdit.NavigateUrl = "~/Announcement/AnnouncementList.aspx";
                tnSetting.Nodes.Add(tnAnnouncementEdit);

        }

        private void InitMenu()
        {

        }

        /// <summary>
        /// Handles the exit button. SignOut removes the forms-authentication ticket first, and
        /// RedirectToLoginPage then sends the browser to the login URL configured for forms
        /// authentication. Because of this order, the redirected request no longer carries a valid
        /// ticket.
        /// </summary>
        protected void btnExit_Click(object sender, EventArgs e)
        {
            FormsAuthentication.SignOut();
            FormsAuthentication.RedirectToLoginPage();
        }
    }
}
