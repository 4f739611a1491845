<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="user.aspx.cs" Inherits="PelriBex.admin.user" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>用户管理</title></head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Panel ID="Panel1" runat="server" Title="用户管理">
            <ext:Form ID="Form2" runat="server">
                <ext:FormRow ID="FormRow1" runat="server">
                    <ext:TwinTriggerBox ID="ttbSearchMessage" runat="server" Label="用户名" ShowTrigger1="false"
                        OnTrigger1Click="ttbSearchMessage_Trigger1Click" OnTrigger2Click="ttbSearchMessage_Trigger2Click" />
                </ext:FormRow>
            </ext:Form>
            <ext:Toolbar ID="Toolbar1" runat="server">
                <ext:ToolbarFill ID="ToolbarFill1" runat="server" />
                <ext:Button ID="btnNew" runat="server" Text="新增用户" EnablePostBack="false" />
            </ext:Toolbar>
            <ext:Grid ID="Grid1" runat="server" DataKeyNames="Id,Name" AllowPaging="true" AllowSorting="true"
                OnRowCommand="Grid1_RowCommand" OnPageIndexChange="Grid1_PageIndexChange" OnSort="Grid1_Sort">
                <Columns>
                    <ext:BoundField DataField="Id" SortField="Id" HeaderText="ID" />
                    <ext:BoundField DataField="Name" SortField="Name" HeaderText="用户名" />
                    <ext:BoundField DataField="RealName" SortField="RealName" HeaderText="姓名" />
                    <ext:BoundField DataField="Gender" HeaderText="性别" />
                    <ext:CheckBoxField DataField="Enabled" SortField="Enabled" CommandName="Enabled" RenderAsStaticField="false" HeaderText="启用" />
                    <ext:BoundField DataField="Email" HeaderText="邮箱" />
                    <ext:WindowField Text="查看" WindowID="Window1" DataIFrameUrlFields="Id" DataIFrameUrlFormatString="~/admin/user_view.aspx?id={0}" />
                    <ext:WindowField Text="编辑" WindowID="Window1" DataIFrameUrlFields="Id" DataIFrameUrlFormatString="~/admin/user_edit.aspx?id={0}" />
                    <ext:LinkButtonField Text="删除" CommandName="Delete" ConfirmText="确定删除此用户？" />
                </Columns>
            </ext:Grid>
        </ext:Panel>
        <ext:Window ID="Window1" runat="server" OnClose="Window1_Close" />
    </form>
</body>
</html>
