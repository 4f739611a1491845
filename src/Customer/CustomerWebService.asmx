<%@ WebService Language="C#" CodeBehind="CustomerWebService.asmx.cs" Class="PelriBex.Customer.CustomerWebService" %>
