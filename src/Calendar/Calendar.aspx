<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Calendar.aspx.cs" Inherits="PelriBex.Calendar.Calendar" %>
<%@ Register Assembly="Ext.Net" Namespace="Ext.Net" TagPrefix="extnet" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>日程</title>
    <extnet:ResourcePlaceHolder ID="ResourcePlaceHolder1" runat="server" Mode="Script" />
    <extnet:ResourcePlaceHolder ID="ResourcePlaceHolder2" runat="server" Mode="Style" />
</head>
<body>
    <form id="Form1" runat="server">
        <extnet:ResourceManager ID="ResourceManager1" runat="server" />
        <extnet:Viewport ID="Viewport1" runat="server">
            <extnet:Panel ID="Panel1" runat="server" Title="日程">
                <extnet:Panel ID="Panel2" runat="server">
                    <extnet:DatePicker ID="DatePicker1" runat="server" />
                </extnet:Panel>
                <extnet:Panel ID="Panel3" runat="server">
                    <extnet:Toolbar ID="Toolbar1" runat="server">
                        <extnet:Button ID="Button1" runat="server" Text="消息" OnClientClick="CompanyX.ShowMsg('日程已载入');" />
                    </extnet:Toolbar>
                    <extnet:CalendarPanel ID="CalendarPanel1" runat="server" />
                </extnet:Panel>
            </extnet:Panel>
        </extnet:Viewport>
        <extnet:EventEditWindow ID="EventEditWindow1" runat="server" Title="新建日程" EventStoreID="EventStore1" />
    </form>
</body>
</html>
