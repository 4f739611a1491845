<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TransportationList.aspx.cs" Inherits="PelriBex.Project.TransportationList" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>运输管理</title></head>
<body>
<form id="form1" runat="server">
<ext:PageManager ID="PageManager2" runat="server" />
<ext:Panel ID="Panel7" runat="server">
    <ext:Form ID="Form5" runat="server">
        <ext:TwinTriggerBox ID="Transportation_Name" runat="server" Label="合同名称" ShowTrigger1="false"
            OnTrigger1Click="TransportationName_Trigger1Click" OnTrigger2Click="TransportationName_Trigger2Click" />
        <ext:TwinTriggerBox ID="Transportation_Number" runat="server" Label="合同编号" ShowTrigger1="false"
            OnTrigger1Click="TransportationNumber_Trigger1Click" OnTrigger2Click="TransportationNumber_Trigger2Click" />
    </ext:Form>
</ext:Panel>
<ext:Panel ID="Panel2" runat="server">
    <ext:Toolbar ID="Toolbar2" runat="server">
        <ext:Button ID="btnTransportationAdd" runat="server" Text="新增运输合同" EnablePostBack="false" />
    </ext:Toolbar>
    <ext:Grid ID="Transportation" runat="server" DataKeyNames="Transportation_Code" AllowPaging="true" PageSize="20"
        OnRowCommand="Transportation_RowCommand" OnPageIndexChange="Grid2_PageIndexChange">
        <Columns>
            <ext:BoundField DataField="Transportation_Code" HeaderText="合同代码" />
            <ext:BoundField DataField="Transportation_Name" HeaderText="合同名称" />
            <ext:BoundField DataField="Transportation_Number" HeaderText="合同编号" />
            <ext:BoundField DataField="Transportation_Company" HeaderText="运输公司" />
            <ext:BoundField DataField="Transportation_Status" HeaderText="状态" />
            <ext:WindowField Text="查看" WindowID="Window1" Title="运输合同详细" DataIFrameUrlFields="Transportation_Code" DataIFrameUrlFormatString="TransportationDetail.aspx?code={0}" />
            <ext:WindowField Text="编辑" WindowID="Window1" Title="编辑运输合同" DataIFrameUrlFields="Transportation_Code" DataIFrameUrlFormatString="TransportationEdit.aspx?code={0}" />
            <ext:LinkButtonField Text="删除" CommandName="删除" ConfirmText="确定删除？" />
        </Columns>
    </ext:Grid>
</ext:Panel>
<ext:Window ID="Window1" runat="server" Title="运输合同" OnClose="Window1_Close" />
</form>
</body>
</html>
