<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OutsourcingList.aspx.cs" Inherits="PelriBex.Project.OutsourcingList" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>外包管理</title></head>
<body>
<form id="form1" runat="server">
<ext:PageManager ID="PageManager2" runat="server" />
<ext:Panel ID="Panel7" runat="server">
    <ext:Form ID="Form5" runat="server">
        <ext:TwinTriggerBox ID="Outsourcing_Name" runat="server" Label="合同名称" ShowTrigger1="false"
            OnTrigger1Click="OutsourcingName_Trigger1Click" OnTrigger2Click="OutsourcingName_Trigger2Click" />
        <ext:TwinTriggerBox ID="Outsourcing_Number" runat="server" Label="合同编号" ShowTrigger1="false"
            OnTrigger1Click="OutsourcingNumber_Trigger1Click" OnTrigger2Click="OutsourcingNumber_Trigger2Click" />
    </ext:Form>
</ext:Panel>
<ext:Panel ID="Panel2" runat="server">
    <ext:Toolbar ID="Toolbar2" runat="server">
        <ext:Button ID="btnOutsourcingAdd" runat="server" Text="新增外包合同" EnablePostBack="false" />
    </ext:Toolbar>
    <ext:Grid ID="Outsourcing" runat="server" DataKeyNames="Outsourcing_Code" AllowPaging="true" PageSize="20"
        OnRowCommand="Outsourcing_RowCommand" OnPageIndexChange="Grid2_PageIndexChange">
        <Columns>
            <ext:BoundField DataField="Outsourcing_Code" HeaderText="合同代码" />
            <ext:BoundField DataField="Outsourcing_Name" HeaderText="合同名称" />
            <ext:BoundField DataField="Outsourcing_Number" HeaderText="合同编号" />
            <ext:BoundField DataField="Delivery_Date" HeaderText="交货日期" DataFormatString="{0:yyyy-MM-dd}" />
            <ext:BoundField DataField="Outsourcing_Status" HeaderText="状态" />
            <ext:WindowField Text="查看" WindowID="Window1" Title="外包合同详细" DataIFrameUrlFields="Outsourcing_Code" DataIFrameUrlFormatString="OutsourcingDetail.aspx?code={0}" />
            <ext:WindowField Text="编辑" WindowID="Window1" Title="编辑外包合同" DataIFrameUrlFields="Outsourcing_Code" DataIFrameUrlFormatString="OutsourcingEdit.aspx?code={0}" />
            <ext:LinkButtonField Text="删除" CommandName="删除" ConfirmText="确定删除？" />
        </Columns>
    </ext:Grid>
</ext:Panel>
<ext:Window ID="Window1" runat="server" Title="外包合同" OnClose="Window1_Close" />
</form>
</body>
</html>
