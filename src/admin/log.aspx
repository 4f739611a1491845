<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="log.aspx.cs" Inherits="PelriBex.admin.log" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>系统日志</title></head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Panel ID="Panel1" runat="server" Title="系统日志">
            <ext:Form ID="Form2" runat="server">
                <ext:FormRow ID="FormRow1" runat="server">
                    <ext:TwinTriggerBox ID="ttbSearchMessage" runat="server" Label="消息" ShowTrigger1="false"
                        OnTrigger1Click="ttbSearchMessage_Trigger1Click" OnTrigger2Click="ttbSearchMessage_Trigger2Click" />
                </ext:FormRow>
            </ext:Form>
            <ext:Grid ID="Grid1" runat="server" AllowPaging="true" AllowSorting="true"
                OnPageIndexChange="Grid1_PageIndexChange" OnSort="Grid1_Sort">
                <Columns>
                    <ext:BoundField DataField="Logid" SortField="Logid" HeaderText="ID" />
                    <ext:BoundField DataField="DatetimeX" SortField="DatetimeX" HeaderText="时间" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" />
                    <ext:BoundField DataField="LogLevel" SortField="LogLevel" HeaderText="级别" />
                    <ext:BoundField DataField="Logger" HeaderText="来源" />
                    <ext:BoundField DataField="Message" HeaderText="消息" />
                </Columns>
            </ext:Grid>
        </ext:Panel>
    </form>
</body>
</html>
