<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectList.aspx.cs" Inherits="PelriBex.Project.ProjectList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>项目列表</title>
</head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Toolbar ID="Toolbar1" runat="server">
            <ext:Button ID="btnProjectAdd" runat="server" Text="新增项目" EnablePostBack="false" />
        </ext:Toolbar>
        <ext:Grid ID="Project" runat="server" AllowPaging="true" PageSize="20">
            <Columns>
                <ext:BoundField DataField="Project_ID" HeaderText="编号" />
                <ext:HyperLinkField HeaderText="项目名称" DataTextField="Project_Name" DataNavigateUrlFields="Project_ID" DataNavigateUrlFormatString="ProjectDetail.aspx?pid={0}" />
                <ext:BoundField DataField="Customer_Code" HeaderText="客户代码" />
                <ext:BoundField DataField="Project_Date" HeaderText="项目日期" DataFormatString="{0:yyyy-MM-dd}" />
                <ext:BoundField DataField="Project_SalesLoginName" HeaderText="销售人员" />
                <ext:BoundField DataField="Project_Manager" HeaderText="项目经理" />
            </Columns>
        </ext:Grid>
        <ext:Window ID="Window1" runat="server" Title="项目" OnClose="Window1_Close" />
    </form>
</body>
</html>
