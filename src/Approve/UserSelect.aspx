<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserSelect.aspx.cs" Inherits="PelriBex.Approve.UserSelect" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>选择人员</title></head>
<body>
<form id="form1" runat="server">
    <ext:Grid ID="Grid1" runat="server">
        <Columns>
            <ext:BoundField DataField="Login_Name" HeaderText="用户名" />
            <ext:TemplateField HeaderText="姓名">
                <ItemTemplate><a href='<%# GetUrl(Eval("Login_Name")) %>' target="_parent"><%# HttpUtility.HtmlEncode(Eval("Chs_Name")) %></a></ItemTemplate>
            </ext:TemplateField>
        </Columns>
    </ext:Grid>
</form>
</body>
</html>
