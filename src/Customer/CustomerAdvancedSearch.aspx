<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomerAdvancedSearch.aspx.cs" Inherits="PelriBex.Customer.CustomerAdvancedSearch" %>
<%@ Register Src="DivForms.ascx" TagName="DivForms" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head" runat="server"><meta charset="utf-8" /><title>客户高级搜索</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lbl1" runat="server" Text="客户高级搜索" />
<ext:PageManager ID="PageManager2" runat="server" />
<ext:Toolbar ID="Toolbar1" runat="server">
<ext:Image ID="Image1" runat="server" />
<ext:HyperLink ID="HyperLink1" runat="server" Text="返回" NavigateUrl="CustomerList.aspx" />
</ext:Toolbar>
<ext:TextBox ID="textBox1" runat="server" />
<ext:TextBox ID="xxx" runat="server" />
<ext:TextBox ID="textBox2" runat="server" />
<ext:TextBox ID="xxx1" runat="server" />
<ext:DropDownList ID="Customer_Category" runat="server" />
<ext:TextBox ID="xxx2" runat="server" />
<ext:DropDownList ID="DropDownList1" runat="server" />
<ext:TextBox ID="xxx3" runat="server" />
<ext:DropDownList ID="Customers_Source" runat="server" />
<ext:TextBox ID="xxx4" runat="server" />
<ext:DropDownList ID="DropDownList2" runat="server" />
<ext:TextBox ID="xxx5" runat="server" />
<ext:DropDownList ID="Customers_Valuation" runat="server" />
<ext:TextBox ID="xxx6" runat="server" />
<ext:DropDownList ID="Customer_Credit" runat="server" />
<ext:TextBox ID="xxx7" runat="server" />
<ext:DropDownList ID="Customers_Industry" runat="server" />
<ext:TextBox ID="xxx8" runat="server" />
<ext:TextBox ID="textBox12" runat="server" />
<ext:TextBox ID="xxx9" runat="server" />
<ext:TextBox ID="textBox13" runat="server" />
<ext:TextBox ID="xxx10" runat="server" />
<ext:TextBox ID="textBox3" runat="server" />
<ext:TextBox ID="textBox5" runat="server" />
<ext:DropDownList ID="DropDownList3" runat="server" />
<ext:TextBox ID="xxx11" runat="server" />
<ext:DropDownList ID="DropDownList4" runat="server" />
<ext:TextBox ID="xxx12" runat="server" />
<ext:TextBox ID="textBox4" runat="server" />
<ext:TextBox ID="xxx13" runat="server" />
<ext:TextBox ID="textBox6" runat="server" />
<ext:TextBox ID="xxx14" runat="server" />
<ext:TextBox ID="textBox7" runat="server" />
<ext:TextBox ID="xxx15" runat="server" />
<ext:TextBox ID="textBox9" runat="server" />
<ext:TextBox ID="xxx16" runat="server" />
<ext:TextBox ID="textBox8" runat="server" />
<ext:TextBox ID="textBox11" runat="server" />
<uc1:DivForms ID="DivForms1" runat="server" />
</form>
</body>
</html>
