<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="EventsViewer.ascx.cs" Inherits="Ext.Net.Calendar.Demo.EventsViewer" %>
<%@ Register Assembly="Ext.Net" Namespace="Ext.Net" TagPrefix="extnet" %>
<extnet:EventStore ID="EventStore1" runat="server" />
<extnet:Window ID="Window1" runat="server" Title="提交的日程" Hidden="true">
    <extnet:DataView ID="DataView1" runat="server" StoreID="EventStore1" />
</extnet:Window>
