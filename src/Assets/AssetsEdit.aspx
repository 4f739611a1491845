<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AssetsEdit.aspx.cs" Inherits="PelriBex.Assets.AssetsEdit" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>资产</title></head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager1" runat="server" />
    <ext:Form ID="Form2" runat="server">
        <ext:FormRow ID="FormRow1" runat="server">
            <ext:TextBox ID="Assets_Name" runat="server" Label="资产名称" Required="true" />
        </ext:FormRow>
        <ext:FormRow ID="FormRow2" runat="server">
            <ext:TextBox ID="Assets_Code" runat="server" Label="编号" />
            <ext:DatePicker ID="Assets_PurchasingDate" runat="server" Label="购买日期" Required="true" />
        </ext:FormRow>
        <ext:FormRow ID="FormRow3" runat="server">
            <ext:DatePicker ID="Assets_UseDate" runat="server" Label="启用日期" Required="true" />
            <ext:NumberBox ID="Assets_ServiceLife" runat="server" Label="使用年限" />
        </ext:FormRow>
        <ext:FormRow ID="FormRow4" runat="server">
            <ext:TextArea ID="Assets_Note" runat="server" Label="备注" />
        </ext:FormRow>
        <ext:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" />
    </ext:Form>
</form>
</body>
</html>
