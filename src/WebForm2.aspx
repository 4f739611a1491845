<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebForm2.aspx.cs" Inherits="PelriBex.WebForm2" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>下拉表</title></head>
<body>
<form id="form1" runat="server">
    <ext:ContentPanel ID="ContentPanel1" runat="server">
        <ext:Panel ID="Panel1" runat="server" OnInit="Panel1_Init" />
        <ext:Button ID="Btn_Save" runat="server" Text="保存" OnClick="Button1_Click" />
    </ext:ContentPanel>
</form>
</body>
</html>
