<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="user_view.aspx.cs" Inherits="PelriBex.admin.user_view" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>查看用户</title></head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Toolbar ID="Toolbar1" runat="server">
            <ext:Button ID="btnClose" runat="server" Text="关闭" EnablePostBack="false" />
        </ext:Toolbar>
        <ext:Form ID="SimpleForm1" runat="server">
            <ext:Label ID="labName" runat="server" Label="用户名" />
            <ext:Label ID="labRealName" runat="server" Label="姓名" />
            <ext:Label ID="labGender" runat="server" Label="性别" />
            <ext:Label ID="labEnabled" runat="server" Label="状态" />
            <ext:Label ID="labEmail" runat="server" Label="邮箱" />
            <ext:Label ID="labCellPhone" runat="server" Label="手机" />
            <ext:Label ID="labOfficePhone" runat="server" Label="办公电话" />
            <ext:Label ID="labHomePhone" runat="server" Label="家庭电话" />
            <ext:Label ID="labRole" runat="server" Label="角色" />
            <ext:Label ID="labDept" runat="server" Label="部门" />
            <ext:Label ID="labRemark" runat="server" Label="备注" />
        </ext:Form>
    </form>
</body>
</html>
