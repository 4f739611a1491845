<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="_default.aspx.cs" Inherits="PelriBex._default" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <%-- Mono's RedirectFromLoginPage ignores defaultUrl when no ReturnUrl is asked for; a ReturnUrl
             in the query string still wins over this one. --%>
        <input type="hidden" name="ReturnUrl" value="<%= System.Web.Security.FormsAuthentication.DefaultUrl %>" />
        <ext:SimpleForm ID="SimpleForm1" runat="server" Title="登录">
            <ext:TextBox ID="tbxUserName" runat="server" Label="用户名" Required="true" />
            <ext:TextBox ID="tbxPassword" runat="server" Label="密码" TextMode="Password" Required="true" />
            <ext:Button ID="btnSubmit" runat="server" Text="登录" OnClick="btnSubmit_Click" />
        </ext:SimpleForm>
        <ext:Window ID="Window1" runat="server" />
        <ext:Panel ID="Panel1" runat="server">
            <ext:Panel ID="Panel2" runat="server" />
            <ext:Panel ID="Panel3" runat="server" />
            <ext:Panel ID="Panel4" runat="server" />
            <ext:Panel ID="Panel5" runat="server" />
            <ext:Panel ID="Panel6" runat="server" />
            <ext:Panel ID="Panel7" runat="server">
                <ext:Form ID="Form5" runat="server"><ext:FormRow ID="FormRow1" runat="server" /></ext:Form>
            </ext:Panel>
            <ext:SimpleForm ID="SimpleForm2" runat="server" />
            <ext:TabStrip ID="TabStrip1" runat="server">
                <ext:Tab ID="Tab1" runat="server" />
                <ext:Tab ID="Tab2" runat="server" />
            </ext:TabStrip>
            <ext:Panel ID="Panel12" runat="server" />
        </ext:Panel>
    </form>
</body>
</html>
