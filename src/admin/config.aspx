<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="config.aspx.cs" Inherits="PelriBex.admin.config" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>系统配置</title></head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:SimpleForm ID="SimpleForm1" runat="server" Title="系统配置">
            <ext:TextBox ID="tbxTitle" runat="server" Label="网站标题" Required="true" />
            <ext:NumberBox ID="tbxPageSize" runat="server" Label="表格每页记录数" Required="true" />
            <ext:TextArea ID="tbxHelpList" runat="server" Label="帮助菜单" Required="true" />
            <ext:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_OnClick" />
        </ext:SimpleForm>
    </form>
</body>
</html>
