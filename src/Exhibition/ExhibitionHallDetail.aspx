<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExhibitionHallDetail.aspx.cs" Inherits="PelriBex.Exhibition.ExhibitionHallDetail" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>展馆详情</title></head>
<body>
<form id="form2" runat="server">
    <ext:PageManager ID="PageManager1" runat="server" />
    <ext:Form ID="Form1" runat="server">
        <ext:TextBox ID="ExHall_Name" runat="server" Label="展馆名称" Readonly="true" />
        <ext:TextBox ID="ExHall_Address" runat="server" Label="地址" Readonly="true" />
        <ext:TextBox ID="ExHall_Zip" runat="server" Label="邮编" Readonly="true" />
        <ext:TextBox ID="ExHall_Phone" runat="server" Label="电话" Readonly="true" />
        <ext:TextBox ID="ExHall_Fax" runat="server" Label="传真" Readonly="true" />
        <ext:TextBox ID="User_LoginName" runat="server" Label="联系人" Readonly="true" />
        <ext:TextBox ID="ExHall_MobilePhone" runat="server" Label="手机" Readonly="true" />
        <ext:TextBox ID="ExHall_Email" runat="server" Label="邮箱" Readonly="true" />
        <ext:TextBox ID="ExHall_Url" runat="server" Label="网址" Readonly="true" />
        <ext:TextArea ID="ExHall_Introduction" runat="server" Label="简介" Readonly="true" />
        <ext:TextArea ID="ExHall_Scale" runat="server" Label="规模" Readonly="true" />
        <ext:TextArea ID="ExHall_Conference" runat="server" Label="会议设施" Readonly="true" />
        <ext:TextArea ID="ExHall_Technology" runat="server" Label="技术参数" Readonly="true" />
        <ext:Image ID="ExHall_Image" runat="server" Hidden="true" />
    </ext:Form>
</form>
</body>
</html>
