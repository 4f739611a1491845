<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AnnouncementDetail.aspx.cs" Inherits="PelriBex.Announcement.AnnouncementDetail" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>公告</title></head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager1" runat="server" />
    <ext:Panel ID="Panel" runat="server">
        <ext:Form ID="Form2" runat="server">
            <ext:FormRow ID="FormRow1" runat="server">
                <ext:TextBox ID="Announcement_Title" runat="server" Label="标题" Readonly="true" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow2" runat="server">
                <ext:TextArea ID="Announcement_Content" runat="server" Label="内容" Readonly="true" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow3" runat="server">
                <ext:DropDownList ID="Public" runat="server" Label="发布范围" Readonly="true">
                    <ext:ListItem Text="公开" Value="0" />
                    <ext:ListItem Text="部门" Value="1" />
                    <ext:ListItem Text="个人" Value="2" />
                    <ext:ListItem Text="角色" Value="3" />
                </ext:DropDownList>
            </ext:FormRow>
            <ext:FormRow ID="FormRow4" runat="server">
                <ext:ContentPanel ID="Panl" runat="server" Hidden="true">
                    <asp:ListBox ID="lstPreContractUsers" runat="server" Rows="6" />
                </ext:ContentPanel>
            </ext:FormRow>
            <ext:FormRow ID="FormRow5" runat="server">
                <ext:Label ID="Announcement_CreateDate" runat="server" Label="发布时间" />
            </ext:FormRow>
        </ext:Form>
    </ext:Panel>
</form>
</body>
</html>
