<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="PelriBex.WebForm1" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>生成下拉表</title></head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager1" runat="server" />
    <ext:DropDownList ID="DDL1" runat="server" Label="活动" DataTextField="List_Name" DataValueField="List_ID"
        AutoPostBack="true" OnSelectedIndexChanged="Changed" />
    <ext:Window ID="Window1" runat="server" Title="下拉表" />
</form>
</body>
</html>
