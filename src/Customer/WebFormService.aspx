<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebFormService.aspx.cs" Inherits="PelriBex.Customer.WebFormService" %>
