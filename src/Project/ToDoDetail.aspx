<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ToDoDetail.aspx.cs" Inherits="PelriBex.Project.ToDoDetail" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>待办任务</title>
</head>
<body>
    <form id="form2" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Form ID="Form3" runat="server">
            <ext:FormRow ID="FormRow1" runat="server">
                <ext:TextBox ID="txtToDoName" runat="server" Label="任务名称" Readonly="true" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow2" runat="server">
                <ext:TextBox ID="dpdChsName" runat="server" Label="执行人" Readonly="true" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow10" runat="server">
                <ext:TextBox ID="DPStartDate" runat="server" Label="开始日期" Readonly="true" />
                <ext:DropDownList ID="dpdStartTime" runat="server" Label="开始时间">
                    <ext:ListItem Text="00：00" Value="0" /> <ext:ListItem Text="00：30" Value="1" /> <ext:ListItem Text="01：00" Value="2" /> <ext:ListItem Text="01：30" Value="3" />
                    <ext:ListItem Text="02：00" Value="4" /> <ext:ListItem Text="02：30" Value="5" /> <ext:ListItem Text="03：00" Value="6" /> <ext:ListItem Text="03：30" Value="7" />
                    <ext:ListItem Text="04：00" Value="8" /> <ext:ListItem Text="04：30" Value="9" /> <ext:ListItem Text="05：00" Value="10" /> <ext:ListItem Text="05：30" Value="11" />
                    <ext:ListItem Text="06：00" Value="12" /> <ext:ListItem Text="06：30" Value="13" /> <ext:ListItem Text="07：00" Value="14" /> <ext:ListItem Text="07：30" Value="15" />
                    <ext:ListItem Text="08：00" Value="16" /> <ext:ListItem Text="08：30" Value="17" /> <ext:ListItem Text="09：00" Value="18" /> <ext:ListItem Text="09：30" Value="19" />
                    <ext:ListItem Text="10：00" Value="20" /> <ext:ListItem Text="10：30" Value="21" /> <ext:ListItem Text="11：00" Value="22" /> <ext:ListItem Text="11：30" Value="23" />
                    <ext:ListItem Text="12：00" Value="24" /> <ext:ListItem Text="12：30" Value="25" /> <ext:ListItem Text="13：00" Value="26" /> <ext:ListItem Text="13：30" Value="27" />
                    <ext:ListItem Text="14：00" Value="28" /> <ext:ListItem Text="14：30" Value="29" /> <ext:ListItem Text="15：00" Value="30" /> <ext:ListItem Text="15：30" Value="31" />
                    <ext:ListItem Text="16：00" Value="32" /> <ext:ListItem Text="16：30" Value="33" /> <ext:ListItem Text="17：00" Value="34" /> <ext:ListItem Text="17：30" Value="35" />
                    <ext:ListItem Text="18：00" Value="36" /> <ext:ListItem Text="18：30" Value="37" /> <ext:ListItem Text="19：00" Value="38" /> <ext:ListItem Text="19：30" Value="39" />
                    <ext:ListItem Text="20：00" Value="40" /> <ext:ListItem Text="20：30" Value="41" /> <ext:ListItem Text="21：00" Value="42" /> <ext:ListItem Text="21：30" Value="43" />
                    <ext:ListItem Text="22：00" Value="44" /> <ext:ListItem Text="22：30" Value="45" /> <ext:ListItem Text="23：00" Value="46" /> <ext:ListItem Text="23：30" Value="47" />
                </ext:DropDownList>
            </ext:FormRow>
            <ext:FormRow ID="FormRow3" runat="server">
                <ext:TextBox ID="DPToDoDate" runat="server" Label="截止日期" Readonly="true" />
                <ext:DropDownList ID="dpdToDoTime" runat="server" Label="截止时间">
                    <ext:ListItem Text="00：00" Value="0" /> <ext:ListItem Text="00：30" Value="1" /> <ext:ListItem Text="01：00" Value="2" /> <ext:ListItem Text="01：30" Value="3" />
                    <ext:ListItem Text="02：00" Value="4" /> <ext:ListItem Text="02：30" Value="5" /> <ext:ListItem Text="03：00" Value="6" /> <ext:ListItem Text="03：30" Value="7" />
                    <ext:ListItem Text="04：00" Value="8" /> <ext:ListItem Text="04：30" Value="9" /> <ext:ListItem Text="05：00" Value="10" /> <ext:ListItem Text="05：30" Value="11" />
                    <ext:ListItem Text="06：00" Value="12" /> <ext:ListItem Text="06：30" Value="13" /> <ext:ListItem Text="07：00" Value="14" /> <ext:ListItem Text="07：30" Value="15" />
                    <ext:ListItem Text="08：00" Value="16" /> <ext:ListItem Text="08：30" Value="17" /> <ext:ListItem Text="09：00" Value="18" /> <ext:ListItem Text="09：30" Value="19" />
                    <ext:ListItem Text="10：00" Value="20" /> <ext:ListItem Text="10：30" Value="21" /> <ext:ListItem Text="11：00" Value="22" /> <ext:ListItem Text="11：30" Value="23" />
                    <ext:ListItem Text="12：00" Value="24" /> <ext:ListItem Text="12：30" Value="25" /> <ext:ListItem Text="13：00" Value="26" /> <ext:ListItem Text="13：30" Value="27" />
                    <ext:ListItem Text="14：00" Value="28" /> <ext:ListItem Text="14：30" Value="29" /> <ext:ListItem Text="15：00" Value="30" /> <ext:ListItem Text="15：30" Value="31" />
                    <ext:ListItem Text="16：00" Value="32" /> <ext:ListItem Text="16：30" Value="33" /> <ext:ListItem Text="17：00" Value="34" /> <ext:ListItem Text="17：30" Value="35" />
                    <ext:ListItem Text="18：00" Value="36" /> <ext:ListItem Text="18：30" Value="37" /> <ext:ListItem Text="19：00" Value="38" /> <ext:ListItem Text="19：30" Value="39" />
                    <ext:ListItem Text="20：00" Value="40" /> <ext:ListItem Text="20：30" Value="41" /> <ext:ListItem Text="21：00" Value="42" /> <ext:ListItem Text="21：30" Value="43" />
                    <ext:ListItem Text="22：00" Value="44" /> <ext:ListItem Text="22：30" Value="45" /> <ext:ListItem Text="23：00" Value="46" /> <ext:ListItem Text="23：30" Value="47" />
                </ext:DropDownList>
            </ext:FormRow>
            <ext:FormRow ID="FormRow4" runat="server">
                <ext:Label ID="rtbStatus" runat="server" Label="状态" />
                <ext:Label ID="rtbUrgent" runat="server" Label="紧急程度" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow5" runat="server">
                <ext:TextBox ID="txtToDoLoginName" runat="server" Label="创建人" Readonly="true" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow6" runat="server">
                <ext:TextBox ID="dpCreatedDate" runat="server" Label="创建时间" Readonly="true" />
                <ext:TextBox ID="dpdType" runat="server" Label="任务类型" Readonly="true" />
                <ext:DropDownList ID="DDL1" runat="server" Label="项目阶段" DataTextField="List_Name" DataValueField="List_ID" />
                <ext:TextArea ID="DPDstage" runat="server" Label="阶段内容" Readonly="true" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow7" runat="server">
                <ext:TextArea ID="txtNote" runat="server" Label="备注" Readonly="true" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow8" runat="server">
                <ext:Button ID="btnSave" runat="server" Text="关闭" EnablePostBack="false" />
            </ext:FormRow>
        </ext:Form>
        <a href="ToDoEdit.aspx?id=<%: Request.QueryString["id"] %>&amp;pid=<%: Request.QueryString["pid"] %>&amp;action=modify">修改</a>
    </form>
</body>
</html>
