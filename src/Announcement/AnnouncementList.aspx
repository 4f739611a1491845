<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AnnouncementList.aspx.cs" Inherits="PelriBex.Announcement.AnnouncementList" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>公告列表</title></head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager1" runat="server" />
    <ext:Button ID="btnAdd" runat="server" Text="添加公告" EnablePostBack="false" />
    <ext:Grid ID="Grid1" runat="server" AllowPaging="true" PageSize="20" OnPageIndexChange="Grid1_PageIndexChange">
        <Columns>
            <ext:BoundField DataField="Announcement_Title" HeaderText="标题" />
            <ext:BoundField DataField="Announcement_CreateDate" HeaderText="日期" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
            <ext:WindowField Text="查看" WindowID="Window1" Title="公告" DataIFrameUrlFields="Announcement_ID" DataIFrameUrlFormatString="AnnouncementDetail.aspx?id={0}" />
            <ext:WindowField Text="编辑" WindowID="Window1" Title="编辑公告" DataIFrameUrlFields="Announcement_ID" DataIFrameUrlFormatString="~/Maintain/AnnouncementEdit.aspx?id={0}" />
        </Columns>
    </ext:Grid>
    <ext:Window ID="Window1" runat="server" Title="公告" />
</form>
</body>
</html>
