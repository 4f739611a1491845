<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomerADvSearch.cs" Inherits="PelriBex.Customer.CustomerADvSearch" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>客户高级搜索</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
