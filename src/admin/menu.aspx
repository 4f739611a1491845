<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="menu.aspx.cs" Inherits="PelriBex.admin.menu" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>菜单管理</title></head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Panel ID="Panel1" runat="server" Title="菜单管理">
            <ext:Toolbar ID="Toolbar1" runat="server">
                <ext:ToolbarFill ID="ToolbarFill1" runat="server" />
                <ext:Button ID="btnNew" runat="server" Text="新增菜单" EnablePostBack="false" />
            </ext:Toolbar>
            <ext:Grid ID="Grid1" runat="server" DataKeyNames="Id" OnRowCommand="Grid1_RowCommand">
                <Columns>
                    <ext:BoundField DataField="Name" HeaderText="名称" />
                    <ext:BoundField DataField="TreeLevel" HeaderText="层级" />
                    <ext:BoundField DataField="NavigateUrl" HeaderText="链接" />
                    <ext:BoundField DataField="ImageUrl" HeaderText="图标" />
                    <ext:BoundField DataField="SortIndex" HeaderText="排序" />
                    <ext:LinkButtonField Text="删除" CommandName="Delete" ConfirmText="确定删除此菜单？" />
                </Columns>
            </ext:Grid>
        </ext:Panel>
        <ext:Window ID="Window1" runat="server" OnClose="Window1_Close" />
    </form>
</body>
</html>
