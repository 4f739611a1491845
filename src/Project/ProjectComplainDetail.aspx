<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectComplainDetail.aspx.cs" Inherits="PelriBex.Project.ProjectComplainDetail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>项目投诉</title>
</head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Form ID="Form2" runat="server">
            <ext:FormRow ID="FormRow1" runat="server">
                <ext:TextBox ID="txtComplainName" runat="server" Label="投诉题目" Required="true" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow2" runat="server">
                <ext:DropDownList ID="txtLoginname" runat="server" Label="经办人" DataTextField="Chs_Name" DataValueField="Login_Name" />
                <ext:DropDownList ID="DropDownList2" runat="server" Label="投诉主题">
                    <ext:ListItem Text="未选" Value="0" /> <ext:ListItem Text="产品投诉" Value="1" /> <ext:ListItem Text="服务投诉" Value="2" />
                    <ext:ListItem Text="供应商投诉" Value="3" /> <ext:ListItem Text="物流公司投诉" Value="4" />
                    <ext:ListItem Text="客户意见" Value="5" /> <ext:ListItem Text="其他" Value="6" />
                </ext:DropDownList>
            </ext:FormRow>
            <ext:FormRow ID="FormRow3" runat="server">
                <ext:TextArea ID="txtComplainDetails" runat="server" Label="投诉内容" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow4" runat="server">
                <ext:DatePicker ID="txtComplainDate" runat="server" Label="日期" Required="true" />
                <ext:DropDownList ID="dpdComplainTime" runat="server" Label="接收投诉时间">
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
            <ext:FormRow ID="FormRow5" runat="server">
                <ext:DropDownList ID="dpdCustomerUserCode" runat="server" Label="投诉客户接收人" DataTextField="Contact_Name" DataValueField="Contact_ID" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow6" runat="server">
                <ext:RadioButtonList ID="Rbtnlevel" runat="server" Label="投诉等级">
                    <ext:RadioItem Text="高" Value="0" /> <ext:RadioItem Text="中" Value="1" /> <ext:RadioItem Text="低" Value="2" />
                </ext:RadioButtonList>
            </ext:FormRow>
            <ext:FormRow ID="FormRow7" runat="server">
                <ext:TextArea ID="txtSolveDetails" runat="server" Label="解决办法" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow8" runat="server">
                <ext:RadioButtonList ID="rbtComplainStatus" runat="server" Label="状态">
                    <ext:RadioItem Text="未处理" Value="0" /> <ext:RadioItem Text="处理中" Value="1" /> <ext:RadioItem Text="已解决" Value="2" />
                </ext:RadioButtonList>
            </ext:FormRow>
            <ext:FormRow ID="FormRow9" runat="server">
                <ext:DropDownList ID="dpdSolvePeriod" runat="server" Label="解决时间">
                    <ext:ListItem Text="当天" Value="0" /> <ext:ListItem Text="3天内" Value="1" /> <ext:ListItem Text="1周内" Value="2" />
                    <ext:ListItem Text="1月内" Value="3" /> <ext:ListItem Text="更长" Value="4" />
                </ext:DropDownList>
            </ext:FormRow>
            <ext:FormRow ID="FormRow10" runat="server">
                <ext:TextBox ID="txtCustomerReply" runat="server" Label="客户回复" />
                <ext:TextBox ID="txtDoubleCheck" runat="server" Label="复查" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow11" runat="server">
                <ext:TextArea ID="txtNote" runat="server" Label="备注" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow12" runat="server">
                <ext:Button ID="btnsave" runat="server" Text="关闭" OnClick="btnsave_Click" />
            </ext:FormRow>
        </ext:Form>
        <a href="ProjectComplainEdit.aspx?id=<%: Request.QueryString["id"] %>&amp;pid=<%: Request.QueryString["pid"] %>&amp;action=modify">修改</a>
    </form>
</body>
</html>
