<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DivForms.ascx.cs" Inherits="PelriBex.Customer.DivForms" %>
<div id="Divshow" runat="server"><div id="main" runat="server"></div></div>
