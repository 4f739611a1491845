<%@ WebService Language="C#" CodeBehind="SupplierWebService.asmx.cs" Class="PelriBex.Supplier.SupplierWebService" %>
