<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AssetsDetail.aspx.cs" Inherits="PelriBex.Assets.AssetsDetail" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>资产详情</title></head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager1" runat="server" />
    <ext:Form ID="Form2" runat="server">
        <ext:Button ID="back" runat="server" Text="返回" EnablePostBack="false" OnClientClick="history.back();" />
        <ext:ToolbarSeparator ID="ToolbarSeparator1" runat="server" />
        <ext:Button ID="Update" runat="server" Text="编辑" EnablePostBack="false"
            OnClientClick="location.href='AssetsEdit.aspx?action=modify&amp;id='+new URLSearchParams(location.search).get('id');" />
        <ext:TextBox ID="Assets_Name" runat="server" Label="资产名称" Readonly="true" />
        <ext:TextBox ID="Assets_Code" runat="server" Label="编号" Readonly="true" />
        <ext:DatePicker ID="Assets_PurchasingDate" runat="server" Label="购买日期" Readonly="true" />
        <ext:DatePicker ID="Assets_UseDate" runat="server" Label="启用日期" Readonly="true" />
        <ext:TextBox ID="Assets_ServiceLife" runat="server" Label="使用年限" Readonly="true" />
        <ext:TextArea ID="Assets_Note" runat="server" Label="备注" Readonly="true" />
    </ext:Form>
    <ext:Button ID="Add" runat="server" Text="添加使用记录" EnablePostBack="false" />
    <ext:ToolbarSeparator ID="ToolbarSeparator4" runat="server" />
    <ext:Button ID="del" runat="server" Text="删除选中记录" ConfirmText="确定删除选中的使用记录？" OnClick="del_Click" />
    <ext:Grid ID="Detail" runat="server" EnableCheckBoxSelect="true">
        <Columns>
            <ext:BoundField DataField="Login_Name" HeaderText="使用人" />
            <ext:BoundField DataField="AssetsDetail_BeginDate" HeaderText="开始" DataFormatString="{0:yyyy-MM-dd}" />
            <ext:BoundField DataField="AssetsDetail_EndDate" HeaderText="结束" DataFormatString="{0:yyyy-MM-dd}" />
            <ext:BoundField DataField="AssetsDetail_Note" HeaderText="备注" />
            <ext:BoundField DataField="AssetsDetail_ID" Hidden="true" />
        </Columns>
    </ext:Grid>
    <ext:Window ID="Window1" runat="server" Title="使用记录" />
</form>
</body>
</html>
