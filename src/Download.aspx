<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Download.aspx.cs" Inherits="PelriBex.Download" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>下载</title></head>
<body>
<form id="form1" runat="server">文件不存在。</form>
</body>
</html>
