<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AssetsList.aspx.cs" Inherits="PelriBex.Assets.AssetsList" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>资产列表</title></head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager1" runat="server" />
    <ext:Panel ID="Panel1" runat="server">
        <ext:ToolbarSeparator ID="ToolbarSeparator4" runat="server" />
        <ext:Button ID="del" runat="server" Text="删除选中" ConfirmText="确定删除选中的资产及其使用记录？" OnClick="del_Click" />
        <ext:Grid ID="Assets" runat="server" EnableCheckBoxSelect="true">
            <Columns>
                <ext:BoundField DataField="Assets_Name" HeaderText="资产名称" />
                <ext:BoundField DataField="Assets_Code" HeaderText="编号" />
                <ext:BoundField DataField="Assets_PurchasingDate" HeaderText="购买日期" DataFormatString="{0:yyyy-MM-dd}" />
                <ext:BoundField DataField="Assets_ServiceLife" HeaderText="使用年限" />
                <ext:BoundField DataField="Assets_ID" Hidden="true" />
                <ext:HyperLinkField Text="详情" DataNavigateUrlFields="Assets_ID" DataNavigateUrlFormatString="AssetsDetail.aspx?id={0}" />
                <ext:WindowField Text="编辑" WindowID="Window1" Title="编辑资产" DataIFrameUrlFields="Assets_ID" DataIFrameUrlFormatString="AssetsEdit.aspx?action=modify&amp;id={0}" />
            </Columns>
        </ext:Grid>
    </ext:Panel>
    <ext:Window ID="Window1" runat="server" Title="资产" />
</form>
</body>
</html>
