<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExHallList.aspx.cs" Inherits="PelriBex.Exhibition.ExHallList" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>展馆简介</title>
    <script>
        function del(id) { if (confirm('确定删除？')) post('ExHallList.aspx?del=' + id); }
        function post(url) { var f = document.createElement('form'); f.method = 'post'; f.action = url; document.body.appendChild(f); f.submit(); }
    </script>
</head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager2" runat="server" />
    <ext:Panel ID="Panel7" runat="server">
        <ext:Form ID="Form5" runat="server">
            <ext:TwinTriggerBox ID="ttbSearch_Name" runat="server" Label="展馆名称" ShowTrigger1="false"
                OnTrigger1Click="ttbSearch_Trigger1Click" OnTrigger2Click="ttbSearch_Trigger2Click" />
        </ext:Form>
    </ext:Panel>
    <ext:Panel ID="Panel2" runat="server">
        <ext:Toolbar ID="Toolbar2" runat="server">
            <ext:Button ID="btnExhallAdd" runat="server" Text="添加展馆" EnablePostBack="false" />
        </ext:Toolbar>
        <ext:Grid ID="ExHall" runat="server" AllowPaging="true" PageSize="20" OnPageIndexChange="Grid2_PageIndexChange">
            <Columns>
                <ext:BoundField DataField="ExHall_ID" HeaderText="编号" />
                <ext:BoundField DataField="ExHall_Name" HeaderText="展馆名称" />
                <ext:BoundField DataField="ExHall_Address" HeaderText="地址" />
                <ext:BoundField DataField="ExHall_Phone" HeaderText="电话" />
                <ext:WindowField Text="查看" WindowID="Window1" Title="展馆详情" DataIFrameUrlFields="ExHall_ID" DataIFrameUrlFormatString="ExhibitionHallDetail.aspx?id={0}" />
                <ext:WindowField Text="编辑" WindowID="Window1" Title="编辑展馆" DataIFrameUrlFields="ExHall_ID" DataIFrameUrlFormatString="ExhibitionHall.aspx?id={0}" />
                <ext:HyperLinkField Text="删除" DataNavigateUrlFields="ExHall_ID" DataNavigateUrlFormatString="javascript:del({0})" />
            </Columns>
        </ext:Grid>
    </ext:Panel>
    <ext:Window ID="Window1" runat="server" Title="展馆" OnClose="Window1_Close" />
</form>
</body>
</html>
