<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ApproveEdit.aspx.cs" Inherits="PelriBex.Approve.ApproveEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" /><title>审批流程</title>
    <style>.ButtonTop, .ButtonRight, .ButtonDelete { width: 18px; height: 18px; } .ButtonTop { background: #9cf; } .ButtonRight { background: #9c9; } .ButtonDelete { background: #f99; }</style>
    <script>
        function up(code, s) { EAN.show('Window1', 'UserSelect.aspx?id=' + code + '&s=' + s, '选择人员'); }
        function row(code, s) { up(code, s); }
        function del(id) { if (confirm('确定删除？')) post('ApproveEdit.aspx?del=' + id); }
        function post(url) { var f = document.createElement('form'); f.method = 'post'; f.action = url; document.body.appendChild(f); f.submit(); }
    </script>
</head>
<body>
<form id="form1" runat="server">
    <ext:Toolbar ID="Toolbar2" runat="server">
        <ext:Button ID="Button1" runat="server" Text="添加审批人" EnablePostBack="false" />
        <ext:ToolbarSeparator ID="ToolbarSeparator4" runat="server" />
        <ext:Button ID="New2" runat="server" Text="刷新" EnablePostBack="false" OnClientClick="location.href='ApproveEdit.aspx';" />
    </ext:Toolbar>
    <ext:ContentPanel ID="ContentPanel10" runat="server">
        <div id="container" runat="server"></div>
    </ext:ContentPanel>
    <ext:Window ID="Window1" runat="server" Title="选择人员" />
</form>
</body>
</html>
