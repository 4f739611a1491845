<%@ Application Codebehind="Global.asax.cs" Inherits="PelriBex.Global" Language="C#" %>
