<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExhibitionHall.aspx.cs" Inherits="PelriBex.Exhibition.ExhibitionHall" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>展馆</title></head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager1" runat="server" />
    <ext:Form ID="Form2" runat="server">
        <ext:TextBox ID="ExHall_Name" runat="server" Label="展馆名称" Required="true" />
        <ext:TextBox ID="ExHall_Address" runat="server" Label="地址" />
        <ext:TextBox ID="ExHall_Zip" runat="server" Label="邮编" Required="true" />
        <ext:TextBox ID="ExHall_Phone" runat="server" Label="电话" />
        <ext:TextBox ID="ExHall_Fax" runat="server" Label="传真" />
        <ext:TextBox ID="User_LoginName" runat="server" Label="联系人" />
        <ext:TextBox ID="ExHall_MobilePhone" runat="server" Label="手机" />
        <ext:TextBox ID="ExHall_Email" runat="server" Label="邮箱" />
        <ext:TextBox ID="ExHall_Url" runat="server" Label="网址" />
        <ext:TextArea ID="ExHall_Introduction" runat="server" Label="简介" />
        <ext:TextArea ID="ExHall_Scale" runat="server" Label="规模" />
        <ext:TextArea ID="ExHall_Conference" runat="server" Label="会议设施" />
        <ext:TextArea ID="ExHall_Technology" runat="server" Label="技术参数" />
        <ext:Image ID="ExHall_Image" runat="server" Hidden="true" />
        <ext:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
    </ext:Form>
</form>
</body>
</html>
