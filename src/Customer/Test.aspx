<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Test.aspx.cs" Inherits="PelriBex.Customer.Test" %>
<!DOCTYPE html>
<html id="Html1" runat="server">
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Test</title></head>
<body>
<form id="form1" runat="server">
<asp:TextBox ID="TextBox1" runat="server" />
<asp:TextBox ID="TextBox2" runat="server" />
<asp:TextBox ID="TextBox3" runat="server" />
<asp:TextBox ID="TextBox4" runat="server" />
</form>
</body>
</html>
