<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="自动生成控件Text.aspx.cs" Inherits="WebApplication1.自动生成控件Text" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>自动生成控件</title></head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager1" runat="server" />
    <ext:Form ID="Form2" runat="server" OnInit="Form2_Init" />
    <ext:Button ID="Button1" runat="server" Text="确定" OnClick="Button1_Click" />
</form>
</body>
</html>
