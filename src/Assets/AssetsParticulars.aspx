<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AssetsParticulars.aspx.cs" Inherits="PelriBex.Assets.AssetsParticulars" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>使用记录</title></head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager1" runat="server" />
    <ext:Form ID="form2" runat="server">
        <ext:DropDownList ID="Login_Name" runat="server" Label="使用人" DataTextField="Chs_Name" DataValueField="Login_Name" />
        <ext:DatePicker ID="AssetsDetail_BeginDate" runat="server" Label="开始" Required="true" />
        <ext:DatePicker ID="AssetsDetail_EndDate" runat="server" Label="结束" Required="true" />
        <ext:TextArea ID="AssetsDetail_Note" runat="server" Label="备注" />
        <ext:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" />
    </ext:Form>
</form>
</body>
</html>
