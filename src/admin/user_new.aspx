<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="user_new.aspx.cs" Inherits="PelriBex.admin.user_new" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>新增用户</title></head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Toolbar ID="Toolbar1" runat="server">
            <ext:Button ID="btnClose" runat="server" Text="关闭" EnablePostBack="false" />
            <ext:ToolbarSeparator ID="ToolbarSeparator1" runat="server" />
            <ext:Button ID="btnSaveClose" runat="server" Text="保存后关闭" OnClick="btnSaveClose_Click" />
        </ext:Toolbar>
        <ext:Form ID="SimpleForm1" runat="server">
            <ext:TextBox ID="tbxName" runat="server" Label="用户名" Required="true" />
            <ext:TextBox ID="tbxRealName" runat="server" Label="姓名" />
            <ext:TextBox ID="tbxPassword" runat="server" Label="密码" TextMode="Password" Required="true" />
            <ext:DropDownList ID="ddlGender" runat="server" Label="性别">
                <ext:ListItem Text="男" Value="男" />
                <ext:ListItem Text="女" Value="女" />
            </ext:DropDownList>
            <ext:CheckBox ID="cbxEnabled" runat="server" Label="启用" Checked="true" />
            <ext:TextBox ID="tbxEmail" runat="server" Label="邮箱" />
            <ext:TextBox ID="tbxCellPhone" runat="server" Label="手机" />
            <ext:TextBox ID="tbxOfficePhone" runat="server" Label="办公电话" />
            <ext:TextBox ID="tbxHomePhone" runat="server" Label="家庭电话" />
            <ext:DropDownList ID="ddlRole" runat="server" Label="角色" />
            <ext:DropDownList ID="ddlDept" runat="server" Label="部门" />
            <ext:TextArea ID="tbxRemark" runat="server" Label="备注" />
        </ext:Form>
    </form>
</body>
</html>
