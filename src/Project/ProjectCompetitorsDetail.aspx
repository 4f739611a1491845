<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectCompetitorsDetail.aspx.cs" Inherits="PelriBex.Project.ProjectCompetitorsDetail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>竞争对手详细</title>
</head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Form ID="Form2" runat="server">
            <ext:FormRow ID="FormRow1" runat="server"><ext:Label ID="ProjectCompetitors_CompanyName" runat="server" Label="公司名称" /></ext:FormRow>
            <ext:FormRow ID="FormRow2" runat="server"><ext:Label ID="ProjectCompetitors_Amount" runat="server" Label="报价金额" /></ext:FormRow>
            <ext:FormRow ID="FormRow3" runat="server"><ext:DropDownList ID="ProjectCompetitors_Competitiveness" runat="server" Label="竞争力"><ext:ListItem Text="弱" Value="0" /><ext:ListItem Text="中" Value="1" /><ext:ListItem Text="强" Value="2" /></ext:DropDownList></ext:FormRow>
            <ext:FormRow ID="FormRow4" runat="server"><ext:TextArea ID="ProjectCompetitors_Advantages" runat="server" Label="优势" Readonly="true" /></ext:FormRow>
            <ext:FormRow ID="FormRow5" runat="server"><ext:TextArea ID="ProjectCompetitors_Inferior" runat="server" Label="劣势" Readonly="true" /></ext:FormRow>
            <ext:FormRow ID="FormRow6" runat="server"><ext:TextArea ID="ProjectCompetitors_Content" runat="server" Label="方案内容" Readonly="true" /></ext:FormRow>
            <ext:FormRow ID="FormRow7" runat="server"><ext:TextArea ID="ProjectCompetitors_Strategy" runat="server" Label="应对策略" Readonly="true" /></ext:FormRow>
            <ext:FormRow ID="FormRow8" runat="server"><ext:TextArea ID="ProjectCompetitors_Remarks" runat="server" Label="备注" Readonly="true" /></ext:FormRow>
            <ext:FormRow ID="FormRow13" runat="server"><ext:Label ID="Created_Date" runat="server" Label="创建" /><ext:Label ID="Modified_Date" runat="server" Label="修改" /></ext:FormRow>
            <ext:FormRow ID="FormRow9" runat="server"><ext:Button ID="black" runat="server" Text="关闭" EnablePostBack="false" /></ext:FormRow>
        </ext:Form>
        <a href="ProjectCompetitorsEdit.aspx?id=<%: Request.QueryString["id"] %>&amp;pid=<%: Request.QueryString["pid"] %>&amp;action=modify">修改</a>
    </form>
</body>
</html>
