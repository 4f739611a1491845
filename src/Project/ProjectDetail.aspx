<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectDetail.aspx.cs" Inherits="PelriBex.Project.ProjectDetail" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>项目详细</title>
</head>
<body>
    <script>
        // Opens a record's page (a path from the site root) in a tab of the shell, or else in this page's window.
        function yj(url, title) {
            var root = '<%= ResolveUrl("~/") %>';
            if (window.top.addTab) { window.top.addTab(url, root + url, title); } else { EAN.show('<%= Window1.ClientID %>', root + url, title); }
        }
    </script>
    <form id="form2" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Panel ID="Panel1" runat="server">
            <ext:Form ID="Form1" runat="server" Title="项目信息">
                <ext:Label ID="Project_Name" runat="server" Label="项目名称" />
                <ext:DropDownList ID="Project_Status" runat="server" Label="项目状态" DataTextField="List_Name" DataValueField="List_ID" />
                <ext:DropDownList ID="Project_Stage" runat="server" Label="项目阶段" DataTextField="List_Name" DataValueField="List_ID" />
                <ext:DropDownList ID="Project_Manager" runat="server" Label="项目经理" DataTextField="Chs_Name" DataValueField="Login_Name" />
                <ext:Label ID="Project_Date" runat="server" Label="项目日期" />
                <ext:Label ID="Project_StartDate" runat="server" Label="开始日期" />
                <ext:Label ID="Project_EndDate" runat="server" Label="结束日期" />
                <ext:DropDownList ID="Exhibition_Name" runat="server" Label="展会" DataTextField="Ex_Name" DataValueField="Ex_ID" />
                <ext:Label ID="ExHall_Name" runat="server" Label="展馆" />
                <ext:Label ID="Exhibition_Address" runat="server" Label="展馆地址" />
                <ext:Label ID="Exhibition_Position" runat="server" Label="展位" />
                <ext:DropDownList ID="Project_PresalesStage" runat="server" Label="售前阶段" DataTextField="List_Name" DataValueField="List_ID" />
                <ext:DropDownList ID="Project_SalesLoginName" runat="server" Label="销售人员" DataTextField="Chs_Name" DataValueField="Login_Name" />
                <ext:Label ID="Project_EstimatedSignDate" runat="server" Label="预计签约日期" />
                <ext:NumberBox ID="Project_EstimatedSignAmount" runat="server" Label="预计签约金额" />
                <ext:DropDownList ID="Project_Possibility" runat="server" Label="机会级别">
                    <ext:ListItem Text="低" Value="0" />
                    <ext:ListItem Text="中" Value="1" />
                    <ext:ListItem Text="高" Value="2" />
                </ext:DropDownList>
                <ext:TextArea ID="Project_StageNote" runat="server" Label="阶段说明" />
                <ext:TextArea ID="Project_Note" runat="server" Label="备注" />
            </ext:Form>
            <a href="ProjectEdit.aspx?pid=<%: Request.QueryString["pid"] %>&amp;action=modify">修改</a>
            <ext:Panel ID="Panel5" runat="server" Title="待办任务">
                <ext:Toolbar ID="Toolbar5" runat="server">
                    <ext:Button ID="New14" runat="server" Text="新增待办" EnablePostBack="false" />
                    <ext:ToolbarSeparator ID="ToolbarSeparator11" runat="server" />
                    <ext:Button ID="New15" runat="server" Text="待办列表" EnablePostBack="false" />
                    <ext:ToolbarSeparator ID="ToolbarSeparator12" runat="server" />
                </ext:Toolbar>
                <ext:ContentPanel ID="ContentPanel15" runat="server"><div id="div15" runat="server"></div></ext:ContentPanel>
            </ext:Panel>
            <ext:Panel ID="Panel2" runat="server" Title="售前">
                <ext:Toolbar ID="Toolbar1" runat="server">
                    <ext:Button ID="New1" runat="server" Text="新增需求" EnablePostBack="false" />
                    <ext:ToolbarSeparator ID="ToolbarSeparator1" runat="server" />
                    <ext:Button ID="New2" runat="server" Text="新增方案" EnablePostBack="false" />
                    <ext:ToolbarSeparator ID="ToolbarSeparator2" runat="server" />
                    <ext:Button ID="New3" runat="server" Text="新增报价" EnablePostBack="false" />
                    <ext:ToolbarSeparator ID="ToolbarSeparator3" runat="server" />
                    <ext:Button ID="New4" runat="server" Text="新增竞争对手" EnablePostBack="false" />
                </ext:Toolbar>
                <ext:ContentPanel ID="ContentPanel1" runat="server" Title="项目需求"><div id="div1" runat="server"></div></ext:ContentPanel>
                <ext:ContentPanel ID="ContentPanel4" runat="server" Title="解决方案"><div id="div2" runat="server"></div></ext:ContentPanel>
                <ext:ContentPanel ID="ContentPanel5" runat="server" Title="报价单"><div id="div3" runat="server"></div></ext:ContentPanel>
                <ext:ContentPanel ID="ContentPanel6" runat="server" Title="竞争对手"><div id="div4" runat="server"></div></ext:ContentPanel>
            </ext:Panel>
            <ext:Panel ID="Panel3" runat="server" Title="合同与回款">
                <ext:Toolbar ID="Toolbar2" runat="server">
                    <ext:Button ID="New5" runat="server" Hidden="true" EnablePostBack="false" />
                    <ext:ToolbarSeparator ID="ToolbarSeparator4" runat="server" />
                    <ext:Button ID="New6" runat="server" Text="新增外包合同" EnablePostBack="false" />
                    <ext:Button ID="New13" runat="server" Text="新增运输合同" EnablePostBack="false" />
                    <ext:ToolbarSeparator ID="ToolbarSeparator5" runat="server" />
                    <ext:Button ID="New7" runat="server" Text="新增回款计划" EnablePostBack="false" />
                    <ext:ToolbarSeparator ID="ToolbarSeparator6" runat="server" />
                    <ext:Button ID="New8" runat="server" Text="新增回款记录" EnablePostBack="false" />
                    <ext:ToolbarSeparator ID="ToolbarSeparator9" runat="server" />
                    <ext:Button ID="New9" runat="server" Text="新增开票记录" EnablePostBack="false" />
                    <ext:ToolbarSeparator ID="ToolbarSeparator10" runat="server" />
                    <ext:Button ID="New10" runat="server" Hidden="true" EnablePostBack="false" />
                </ext:Toolbar>
                <ext:ContentPanel ID="ContentPanel2" runat="server" Hidden="true"><div id="div5" runat="server"></div></ext:ContentPanel>
                <ext:ContentPanel ID="ContentPanel7" runat="server" Title="外包与运输合同"><div id="div6" runat="server"></div></ext:ContentPanel>
                <ext:ContentPanel ID="ContentPanel8" runat="server" Title="回款计划"><div id="div7" runat="server"></div></ext:ContentPanel>
                <ext:ContentPanel ID="ContentPanel9" runat="server" Title="回款记录"><div id="div8" runat="server"></div></ext:ContentPanel>
                <ext:ContentPanel ID="ContentPanel10" runat="server" Title="开票记录"><div id="div9" runat="server"></div></ext:ContentPanel>
                <ext:ContentPanel ID="ContentPanel11" runat="server" Hidden="true"><div id="div10" runat="server"></div></ext:ContentPanel>
            </ext:Panel>
            <ext:Panel ID="Panel4" runat="server" Title="售后">
                <ext:Toolbar ID="Toolbar3" runat="server">
                    <ext:Button ID="New11" runat="server" Text="新增投诉" EnablePostBack="false" />
                    <ext:ToolbarSeparator ID="ToolbarSeparator7" runat="server" />
                    <ext:Button ID="New12" runat="server" Text="新增总结" EnablePostBack="false" />
                    <ext:ToolbarSeparator ID="ToolbarSeparator8" runat="server" />
                </ext:Toolbar>
                <ext:ContentPanel ID="ContentPanel12" runat="server" Title="项目投诉"><div id="div11" runat="server"></div></ext:ContentPanel>
                <ext:ContentPanel ID="ContentPanel13" runat="server" Title="项目总结"><div id="div12" runat="server"></div></ext:ContentPanel>
            </ext:Panel>
        </ext:Panel>
        <ext:Window ID="Window1" runat="server" Title="项目记录" />
    </form>
</body>
</html>
