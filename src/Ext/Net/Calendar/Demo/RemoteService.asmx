<%@ WebService Language="C#" CodeBehind="RemoteService.asmx.cs" Class="Ext.Net.Calendar.Demo.RemoteService" %>
