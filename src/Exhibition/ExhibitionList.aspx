<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExhibitionList.aspx.cs" Inherits="PelriBex.Exhibition.ExhibitionList" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>会展概况</title></head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager2" runat="server" />
    <ext:Panel ID="Panel7" runat="server">
        <ext:Form ID="Form5" runat="server">
            <ext:DropDownList ID="ExHall_ID" runat="server" Label="展馆" DataTextField="ExHall_Name" DataValueField="ExHall_ID"
                AutoPostBack="true" OnSelectedIndexChanged="ExHall_ID_SelectedIndexChanged" />
            <ext:TwinTriggerBox ID="ttbSearch_Name" runat="server" Label="展会名称" ShowTrigger1="false"
                OnTrigger1Click="ttbSearchName_Trigger1Click" OnTrigger2Click="ttbSearchName_Trigger2Click" />
            <ext:TwinTriggerBox ID="ttbSearch_Keyword" runat="server" Label="关键字" ShowTrigger1="false"
                OnTrigger1Click="ttbSearch_Trigger1Click" OnTrigger2Click="ttbSearch_Trigger2Click" />
        </ext:Form>
    </ext:Panel>
    <ext:Panel ID="Panel2" runat="server">
        <ext:Toolbar ID="Toolbar2" runat="server">
            <ext:Button ID="btnExAdd" runat="server" Text="添加展会" EnablePostBack="false" />
        </ext:Toolbar>
        <ext:Grid ID="Exhibition" runat="server" AllowPaging="true" PageSize="20"
            OnRowCommand="Exhibition_RowCommand" OnPageIndexChange="Grid2_PageIndexChange">
            <Columns>
                <ext:BoundField DataField="Ex_ID" HeaderText="编号" />
                <ext:BoundField DataField="Ex_Name" HeaderText="展会名称" />
                <ext:BoundField DataField="Ex_StartDate" HeaderText="开展" DataFormatString="{0:yyyy-MM-dd}" />
                <ext:BoundField DataField="Ex_EndDate" HeaderText="闭展" DataFormatString="{0:yyyy-MM-dd}" />
                <ext:BoundField DataField="Ex_Organizer" HeaderText="主办方" />
                <ext:WindowField Text="查看" WindowID="Window1" Title="展会详情" DataIFrameUrlFields="Ex_ID" DataIFrameUrlFormatString="ExhibitionDetail.aspx?id={0}" />
                <ext:WindowField Text="编辑" WindowID="Window1" Title="编辑展会" DataIFrameUrlFields="Ex_ID" DataIFrameUrlFormatString="ExhibitionEdit.aspx?id={0}" />
                <ext:LinkButtonField Text="删除" CommandName="删除" ConfirmText="确定删除？" />
            </Columns>
        </ext:Grid>
    </ext:Panel>
    <ext:Window ID="Window1" runat="server" Title="展会" OnClose="Window1_Close" />
</form>
</body>
</html>
