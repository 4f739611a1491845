<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DivForms.ascx.cs" Inherits="PelriBex.Supplier.DivForms" %>
<div id="Divshow" runat="server"><div id="main" runat="server"></div></div>
