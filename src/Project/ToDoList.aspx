<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ToDoList.aspx.cs" Inherits="PelriBex.Project.ToDoList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>我的任务</title>
</head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Grid ID="Grid1" runat="server" DataKeyNames="ToDo_Id">
            <Columns>
                <ext:RowNumberField />
                <ext:BoundField DataField="ToDo_Name" HeaderText="任务名称" />
                <ext:BoundField DataField="ToDo_StartDate" HeaderText="开始日期" DataFormatString="{0:yyyy-MM-dd}" />
                <ext:BoundField DataField="ToDo_Date" HeaderText="截止日期" DataFormatString="{0:yyyy-MM-dd}" />
                <ext:BoundField DataField="ToDo_Clicks" HeaderText="查看次数" />
                <ext:WindowField Text="查看" HeaderText="详情" WindowID="Window1" Title="待办任务详细" DataIFrameUrlFields="ToDo_Id,Project_Id" DataIFrameUrlFormatString="ToDoDetail.aspx?id={0}&pid={1}" />
            </Columns>
        </ext:Grid>
        <ext:Window ID="Window1" runat="server" Title="待办任务详细" />
    </form>
</body>
</html>
