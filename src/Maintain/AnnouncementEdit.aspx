<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AnnouncementEdit.aspx.cs" Inherits="PelriBex.Maintain.AnnouncementEdit" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>编辑公告</title></head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager1" runat="server" />
    <ext:Panel ID="Panel" runat="server">
        <ext:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" />
        <ext:TextBox ID="Announcement_Title" runat="server" Label="标题" Required="true" />
        <ext:TextArea ID="Announcement_Content" runat="server" Label="内容" />
        <ext:DropDownList ID="Public" runat="server" Label="发布范围" AutoPostBack="true" OnSelectedIndexChanged="Public_SelectedIndexChanged">
            <ext:ListItem Text="公开" Value="0" />
            <ext:ListItem Text="部门" Value="1" />
            <ext:ListItem Text="个人" Value="2" />
            <ext:ListItem Text="角色" Value="3" />
        </ext:DropDownList>
        <ext:TwinTriggerBox ID="Name" runat="server" Label="查找" Hidden="true"
            OnTrigger1Click="ttbSearch_Trigger1Click" OnTrigger2Click="ttbSearch_Trigger2Click" />
        <ext:Grid ID="List" runat="server" Hidden="true" AllowPaging="true" PageSize="10"
            OnRowCommand="List_RowCommand" OnPageIndexChange="List_PageIndexChange">
            <Columns>
                <ext:BoundField DataField="Id" HeaderText="编号" />
                <ext:BoundField DataField="Name" HeaderText="名称" />
                <ext:LinkButtonField Text="选中" CommandName="选中" />
            </Columns>
        </ext:Grid>
        <ext:ContentPanel ID="Panl" runat="server" Hidden="true" Title="已选">
            <asp:ListBox ID="lstPreContractUsers" runat="server" Rows="6" />
            <ext:Button ID="Delete" runat="server" Text="移除" OnClick="Delete_Click" />
        </ext:ContentPanel>
        <ext:Label ID="Announcement_CreateDate" runat="server" Label="发布时间" />
    </ext:Panel>
</form>
</body>
</html>
