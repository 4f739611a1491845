<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectSummaryDetail.aspx.cs" Inherits="PelriBex.Project.ProjectSummaryDetail" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>项目总结</title>
</head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Form ID="Form2" runat="server">
            <ext:FormRow ID="FormRow1" runat="server">
                <ext:TextBox ID="txtSumaryName" runat="server" Label="总结名称" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow2" runat="server">
                <ext:DropDownList ID="ddlCustomerCredit" runat="server" Label="客户信用度">
                    <ext:ListItem Text="0" Value="0" /> <ext:ListItem Text="1" Value="1" /> <ext:ListItem Text="2" Value="2" /> <ext:ListItem Text="3" Value="3" /> <ext:ListItem Text="4" Value="4" /> <ext:ListItem Text="5" Value="5" />
                </ext:DropDownList>
                <ext:DropDownList ID="ddlCustomerCorp" runat="server" Label="客户合作度">
                    <ext:ListItem Text="0" Value="0" /> <ext:ListItem Text="1" Value="1" /> <ext:ListItem Text="2" Value="2" /> <ext:ListItem Text="3" Value="3" /> <ext:ListItem Text="4" Value="4" /> <ext:ListItem Text="5" Value="5" />
                </ext:DropDownList>
            </ext:FormRow>
            <ext:FormRow ID="FormRow3" runat="server">
                <ext:TextArea ID="txtCustomerDetails" runat="server" Label="客户详情" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow4" runat="server">
                <ext:DropDownList ID="ddlDesign" runat="server" Label="设计">
                    <ext:ListItem Text="0" Value="0" /> <ext:ListItem Text="1" Value="1" /> <ext:ListItem Text="2" Value="2" /> <ext:ListItem Text="3" Value="3" /> <ext:ListItem Text="4" Value="4" /> <ext:ListItem Text="5" Value="5" />
                </ext:DropDownList>
                <ext:DropDownList ID="ddlWork" runat="server" Label="施工">
                    <ext:ListItem Text="0" Value="0" /> <ext:ListItem Text="1" Value="1" /> <ext:ListItem Text="2" Value="2" /> <ext:ListItem Text="3" Value="3" /> <ext:ListItem Text="4" Value="4" /> <ext:ListItem Text="5" Value="5" />
                </ext:DropDownList>
            </ext:FormRow>
            <ext:FormRow ID="FormRow5" runat="server">
                <ext:TextArea ID="taService" runat="server" Label="服务" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow6" runat="server">
                <ext:DropDownList ID="ddlProduct" runat="server" Label="产品">
                    <ext:ListItem Text="0" Value="0" /> <ext:ListItem Text="1" Value="1" /> <ext:ListItem Text="2" Value="2" /> <ext:ListItem Text="3" Value="3" /> <ext:ListItem Text="4" Value="4" /> <ext:ListItem Text="5" Value="5" />
                </ext:DropDownList>
                <ext:DropDownList ID="ddlLogistic" runat="server" Label="物流">
                    <ext:ListItem Text="0" Value="0" /> <ext:ListItem Text="1" Value="1" /> <ext:ListItem Text="2" Value="2" /> <ext:ListItem Text="3" Value="3" /> <ext:ListItem Text="4" Value="4" /> <ext:ListItem Text="5" Value="5" />
                </ext:DropDownList>
            </ext:FormRow>
            <ext:FormRow ID="FormRow7" runat="server">
                <ext:TextArea ID="taOutsourcing" runat="server" Label="外协" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow8" runat="server">
                <ext:TextArea ID="taSummary" runat="server" Label="备注" />
            </ext:FormRow>
            <ext:FormRow ID="FormRow12" runat="server">
                <ext:Button ID="btnsave" runat="server" Text="关闭" OnClick="Button1_Click" />
            </ext:FormRow>
        </ext:Form>
        <a href="ProjectSummaryEdit.aspx?id=<%: Request.QueryString["id"] %>&amp;pid=<%: Request.QueryString["pid"] %>&amp;action=modify">修改</a>
    </form>
</body>
</html>
