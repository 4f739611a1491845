<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExHallSelect.aspx.cs" Inherits="PelriBex.Exhibition.ExHallSelect" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>选择展会</title></head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager1" runat="server" />
    <ext:Panel ID="Panel1" runat="server">
        <ext:Form ID="Form5" runat="server">
            <ext:TwinTriggerBox ID="ttbSearch_Name" runat="server" Label="展会名称" ShowTrigger1="false"
                OnTrigger1Click="ttbSearchName_Trigger1Click" OnTrigger2Click="ttbSearchName_Trigger2Click" />
            <ext:TwinTriggerBox ID="ttbSearch_Keyword" runat="server" Label="关键字" ShowTrigger1="false"
                OnTrigger1Click="ttbSearch_Trigger1Click" OnTrigger2Click="ttbSearch_Trigger2Click" />
        </ext:Form>
        <ext:ContentPanel ID="ContentPanel3" runat="server">
            <asp:Label ID="Label2" runat="server" Text="勾选一个展会后点确定" />
        </ext:ContentPanel>
        <ext:Grid ID="Grid1" runat="server" EnableCheckBoxSelect="true" AllowPaging="true" PageSize="20" OnPageIndexChange="Grid2_PageIndexChange">
            <Columns>
                <ext:BoundField DataField="Ex_ID" HeaderText="编号" />
                <ext:BoundField DataField="Ex_Name" HeaderText="展会名称" />
                <ext:BoundField DataField="Ex_StartDate" HeaderText="开展" DataFormatString="{0:yyyy-MM-dd}" />
            </Columns>
        </ext:Grid>
        <ext:Button ID="New1" runat="server" Text="确定" OnClick="New1_Click" />
    </ext:Panel>
</form>
</body>
</html>
