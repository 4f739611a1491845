<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomerList.aspx.cs" Inherits="PelriBex.Customer.CustomerList" %>
<!DOCTYPE html>
<html>
<head id="Head2" runat="server"><meta charset="utf-8" /><title>客户</title></head>
<body>
<form id="form3" runat="server">
<ext:PageManager ID="PageManager2" runat="server" />
<ext:Panel ID="Panel7" runat="server">
<ext:Form ID="Form5" runat="server">
<ext:DropDownList ID="Customer_Category" runat="server" Label="客户类别" DataTextField="List_Name" DataValueField="List_ID" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
<ext:TwinTriggerBox ID="ttbSearch_Name" runat="server" Label="客户名称" OnTrigger1Click="ttbSearch_Trigger1Click" OnTrigger2Click="ttbSearch_Trigger2Click" />
<ext:TwinTriggerBox ID="ttbSearch_Keyword" runat="server" Label="关键字" ShowTrigger1="false" OnTrigger2Click="ttbSearch_Trigger2Click" />
<ext:Button ID="btnIcon" runat="server" Text="高级搜索" OnClick="btnIcon_Click" />
</ext:Form>
</ext:Panel>
<ext:Panel ID="Panel8" runat="server">
<ext:Toolbar ID="Toolbar2" runat="server">
<ext:Button ID="btnPopupWindow" runat="server" Text="新增客户" />
<ext:ToolbarSeparator ID="ToolbarSeparator1" runat="server" />
<ext:Button ID="btnCheckSelection" runat="server" Text="新建项目" OnClick="btnCheckSelection1_Click" />
<ext:ToolbarSeparator ID="ToolbarSeparator2" runat="server" />
<ext:Button ID="btnConfirmButton" runat="server" Text="选中数" EnablePostBack="false" />
</ext:Toolbar>
<ext:Grid ID="Customer" runat="server" EnableCheckBoxSelect="true" AllowPaging="true" PageSize="10" OnRowCommand="Customer_RowCommand" OnPageIndexChange="Grid2_PageIndexChange" OnRowDataBound="Grid1_RowDataBound">
<Columns>
<ext:BoundField DataField="Customer_ID" Hidden="true" />
<ext:BoundField DataField="Customer_Code" HeaderText="客户编号" />
<ext:WindowField DataTextField="Customer_Name" HeaderText="客户名称" WindowID="Window1" Title="客户详细" DataIFrameUrlFields="Customer_Code" DataIFrameUrlFormatString="CustomerDetail.aspx?code={0}" />
<ext:BoundField DataField="Keyword" HeaderText="关键字" />
<ext:BoundField DataField="Customer_Category" HeaderText="客户类别" />
<ext:TemplateField HeaderText="修改"><ItemTemplate><a href="<%# GetEditUrl(Eval("Customer_Code")) %>">修改</a></ItemTemplate></ext:TemplateField>
<ext:LinkButtonField Text="删除" CommandName="删除" ConfirmText="确定删除？" />
</Columns>
</ext:Grid>
</ext:Panel>
<ext:Window ID="Window1" runat="server" Title="客户" OnClose="Window1_Close" />
</form>
</body>
</html>
