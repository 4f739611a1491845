<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SupplierList.aspx.cs" Inherits="PelriBex.Supplier.SupplierList" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>供应商</title></head>
<body>
<form id="form3" runat="server">
<ext:PageManager ID="PageManager2" runat="server" />
<ext:Panel ID="Panel7" runat="server">
<ext:Form ID="Form5" runat="server">
<ext:DropDownList ID="DropDownList1" runat="server" Label="信用等级" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
<ext:TwinTriggerBox ID="ttbSearch_Name" runat="server" Label="供应商名称" OnTrigger1Click="ttbSearch_Trigger1Click" OnTrigger2Click="ttbSearch_Trigger2Click" />
<ext:TwinTriggerBox ID="ttbSearch_Keyword" runat="server" Label="关键字" ShowTrigger1="false" OnTrigger2Click="ttbSearch_Trigger2Click" />
<ext:Button ID="btnIcon" runat="server" Text="高级搜索" OnClick="btnIcon_Click" />
</ext:Form>
</ext:Panel>
<ext:Panel ID="Panel8" runat="server">
<ext:Toolbar ID="Toolbar2" runat="server">
<ext:Button ID="btnPopupWindow" runat="server" Text="新增供应商" />
<ext:ToolbarSeparator ID="ToolbarSeparator1" runat="server" />
<ext:ToolbarSeparator ID="ToolbarSeparator2" runat="server" />
<ext:Button ID="btnConfirmButton" runat="server" Text="选中数" EnablePostBack="false" />
</ext:Toolbar>
<ext:Grid ID="Supplier" runat="server" EnableCheckBoxSelect="true" AllowPaging="true" PageSize="10" AllowSorting="true" OnRowCommand="Supplier_RowCommand" OnPageIndexChange="Grid2_PageIndexChange" OnSort="Grid2_Sort" OnRowDataBound="Grid1_RowDataBound">
<Columns>
<ext:BoundField DataField="Supplier_ID" Hidden="true" />
<ext:BoundField DataField="Supplier_Code" HeaderText="供应商编号" />
<ext:WindowField DataTextField="Supplier_Name" HeaderText="供应商名称" WindowID="Window1" Title="供应商详细" DataIFrameUrlFields="Supplier_Code" DataIFrameUrlFormatString="SupplierDetail.aspx?code={0}" />
<ext:BoundField DataField="Keyword" HeaderText="关键字" />
<ext:BoundField DataField="Supplier_Credit" HeaderText="信用等级" />
<ext:TemplateField HeaderText="修改"><ItemTemplate><a href="<%# GetEditUrl(Eval("Supplier_Code")) %>">修改</a></ItemTemplate></ext:TemplateField>
<ext:LinkButtonField Text="删除" CommandName="删除" ConfirmText="确定删除？" />
</Columns>
</ext:Grid>
</ext:Panel>
<ext:Window ID="Window1" runat="server" Title="供应商" OnClose="Window1_Close" />
</form>
</body>
</html>
