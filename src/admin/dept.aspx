<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="dept.aspx.cs" Inherits="PelriBex.admin.dept" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>部门管理</title></head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Panel ID="Panel1" runat="server" Title="部门管理">
            <ext:Toolbar ID="Toolbar1" runat="server">
                <ext:ToolbarFill ID="ToolbarFill1" runat="server" />
                <ext:Button ID="btnNew" runat="server" Text="新增部门" EnablePostBack="false" />
            </ext:Toolbar>
            <ext:Grid ID="Grid1" runat="server" DataKeyNames="Id" OnRowCommand="Grid1_RowCommand">
                <Columns>
                    <ext:BoundField DataField="Name" HeaderText="名称" />
                    <ext:BoundField DataField="TreeLevel" HeaderText="层级" />
                    <ext:BoundField DataField="SortIndex" HeaderText="排序" />
                    <ext:BoundField DataField="Remark" HeaderText="备注" />
                    <ext:WindowField Text="编辑" WindowID="Window1" DataIFrameUrlFields="Id" DataIFrameUrlFormatString="~/admin/dept_edit.aspx?id={0}" />
                    <ext:LinkButtonField Text="删除" CommandName="Delete" ConfirmText="确定删除此部门？" />
                </Columns>
            </ext:Grid>
        </ext:Panel>
        <ext:Window ID="Window1" runat="server" OnClose="Window1_Close" />
    </form>
</body>
</html>
