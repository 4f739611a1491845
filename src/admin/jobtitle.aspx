<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="jobtitle.aspx.cs" Inherits="PelriBex.admin.jobtitle" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>职务管理</title></head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Panel ID="Panel1" runat="server" Title="职务管理">
            <ext:Form ID="Form2" runat="server">
                <ext:FormRow ID="FormRow1" runat="server">
                    <ext:TwinTriggerBox ID="ttbSearchMessage" runat="server" Label="名称" ShowTrigger1="false"
                        OnTrigger1Click="ttbSearchMessage_Trigger1Click" OnTrigger2Click="ttbSearchMessage_Trigger2Click" />
                </ext:FormRow>
            </ext:Form>
            <ext:Toolbar ID="Toolbar1" runat="server">
                <ext:ToolbarFill ID="ToolbarFill1" runat="server" />
                <ext:Button ID="btnNew" runat="server" Text="新增职务" EnablePostBack="false" />
            </ext:Toolbar>
            <ext:Grid ID="Grid1" runat="server" DataKeyNames="Id" AllowPaging="true" AllowSorting="true"
                OnRowCommand="Grid1_RowCommand" OnPageIndexChange="Grid1_PageIndexChange" OnSort="Grid1_Sort">
                <Columns>
                    <ext:BoundField DataField="Id" SortField="Id" HeaderText="ID" />
                    <ext:BoundField DataField="Name" SortField="Name" HeaderText="名称" />
                    <ext:BoundField DataField="Remark" HeaderText="备注" />
                    <ext:WindowField Text="编辑" WindowID="Window1" DataIFrameUrlFields="Id" DataIFrameUrlFormatString="~/admin/jobtitle_edit.aspx?id={0}" />
                    <ext:LinkButtonField Text="删除" CommandName="Delete" ConfirmText="确定删除此职务？" />
                </Columns>
            </ext:Grid>
        </ext:Panel>
        <ext:Window ID="Window1" runat="server" OnClose="Window1_Close" />
    </form>
</body>
</html>
