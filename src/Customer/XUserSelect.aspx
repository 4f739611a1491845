<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="XUserSelect.aspx.cs" Inherits="PelriBex.Customer.XUserSelect" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>选择用户</title></head>
<body>
<form id="form1" runat="server">
<ext:PageManager ID="PageManager1" runat="server" />
<ext:Panel ID="Panel1" runat="server">
<ext:Form ID="Form5" runat="server">
<ext:DropDownList ID="DeptId" runat="server" Label="部门" DataTextField="Name" DataValueField="Id" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
<ext:TwinTriggerBox ID="ttbSearch_Keyword" runat="server" Label="关键字" ShowTrigger1="false" OnTrigger1Click="ttbSearch_Keyword_Trigger1Click" OnTrigger2Click="ttbSearch_Keyword_Trigger2Click" />
</ext:Form>
<ext:ContentPanel ID="ContentPanel3" runat="server"><asp:Label ID="Label2" runat="server" Text="勾选用户后点“确定”。" /></ext:ContentPanel>
<ext:Grid ID="Grid1" runat="server" EnableCheckBoxSelect="true" AllowPaging="true" PageSize="20" OnPageIndexChange="Grid2_PageIndexChange" OnRowDataBound="Grid1_RowDataBound">
<Columns>
<ext:BoundField DataField="Id" Hidden="true" />
<ext:BoundField DataField="Name" HeaderText="用户名" />
<ext:BoundField DataField="RealName" HeaderText="姓名" />
<ext:BoundField DataField="DeptId" HeaderText="部门" />
</Columns>
</ext:Grid>
<ext:Button ID="New1" runat="server" Text="确定" OnClick="New1_Click" />
</ext:Panel>
</form>
</body>
</html>
