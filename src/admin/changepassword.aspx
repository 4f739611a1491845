<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="changepassword.aspx.cs" Inherits="PelriBex.admin.changepassword" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>修改密码</title></head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:SimpleForm ID="SimpleForm1" runat="server" Title="修改密码">
            <ext:TextBox ID="tbxOldPassword" runat="server" Label="当前密码" TextMode="Password" Required="true" />
            <ext:TextBox ID="tbxNewPassword" runat="server" Label="新密码" TextMode="Password" Required="true" />
            <ext:TextBox ID="tbxConfirmNewPassword" runat="server" Label="确认新密码" TextMode="Password" Required="true" />
            <ext:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_OnClick" />
        </ext:SimpleForm>
    </form>
</body>
</html>
