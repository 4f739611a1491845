<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="online.aspx.cs" Inherits="PelriBex.admin.online" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>在线用户</title></head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Panel ID="Panel1" runat="server" Title="在线用户">
            <ext:Form ID="Form2" runat="server">
                <ext:FormRow ID="FormRow1" runat="server">
                    <ext:TwinTriggerBox ID="ttbSearchMessage" runat="server" Label="用户名" ShowTrigger1="false"
                        OnTrigger1Click="ttbSearchMessage_Trigger1Click" OnTrigger2Click="ttbSearchMessage_Trigger2Click" />
                    <ext:Label ID="Label1" runat="server" Text="点击列标题排序" />
                </ext:FormRow>
            </ext:Form>
            <ext:Grid ID="Grid1" runat="server" AllowPaging="true" AllowSorting="true"
                OnPageIndexChange="Grid1_PageIndexChange" OnSort="Grid1_Sort">
                <Columns>
                    <ext:BoundField DataField="LoginTime" SortField="LoginTime" HeaderText="登录时间" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" />
                    <ext:BoundField DataField="UserName" SortField="UserName" HeaderText="用户名" />
                    <ext:BoundField DataField="UserRealName" SortField="UserRealName" HeaderText="姓名" />
                    <ext:BoundField DataField="IPAdddress" HeaderText="IP地址" />
                    <ext:BoundField DataField="UpdateTime" SortField="UpdateTime" HeaderText="最后活动时间" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" />
                </Columns>
            </ext:Grid>
        </ext:Panel>
        <ext:Window ID="Window1" runat="server" />
    </form>
</body>
</html>
