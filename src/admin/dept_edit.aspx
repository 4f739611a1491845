<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="dept_edit.aspx.cs" Inherits="PelriBex.admin.dept_edit" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>编辑部门</title></head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Toolbar ID="Toolbar1" runat="server">
            <ext:Button ID="btnClose" runat="server" Text="关闭" EnablePostBack="false" />
            <ext:ToolbarSeparator ID="ToolbarSeparator1" runat="server" />
            <ext:Button ID="btnSaveClose" runat="server" Text="保存后关闭" OnClick="btnSaveClose_Click" />
        </ext:Toolbar>
        <ext:SimpleForm ID="SimpleForm1" runat="server">
            <ext:TextBox ID="tbxName" runat="server" Label="名称" Required="true" />
            <ext:NumberBox ID="tbxSortIndex" runat="server" Label="排序" Required="true" Text="0" />
            <ext:DropDownList ID="ddlParent" runat="server" Label="上级部门" />
            <ext:TextArea ID="tbxRemark" runat="server" Label="备注" />
        </ext:SimpleForm>
    </form>
</body>
</html>
