<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectSolutionsDetail.aspx.cs" Inherits="PelriBex.Project.ProjectSolutionsDetail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>方案详细</title>
</head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Form ID="Form2" runat="server">
            <ext:Label ID="ProjectSolutions_Name" runat="server" Label="方案名称" />
            <ext:TextArea ID="ProjectSolutions_Content" runat="server" Label="方案内容" Readonly="true" />
            <ext:TextArea ID="ProjectSolutions_Feedback" runat="server" Label="客户反馈" Readonly="true" />
            <ext:FormRow ID="FormRow11" runat="server"><ext:ContentPanel ID="ContentPanel10" runat="server"><asp:Label ID="Label10" runat="server" Text="附件：" /><asp:Label ID="ProjectSolutions_FileName" runat="server" /> <asp:HyperLink ID="HyperLink1" runat="server" Visible="false" Text="下载" /></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow13" runat="server"><ext:ContentPanel ID="ContentPanel11" runat="server">创建：<asp:Label ID="Created_Date" runat="server" /> 修改：<asp:Label ID="Modified_Date" runat="server" /></ext:ContentPanel></ext:FormRow>
        </ext:Form>
        <a href="ProjectSolutions.aspx?id=<%: Request.QueryString["id"] %>&amp;pid=<%: Request.QueryString["pid"] %>&amp;action=modify">修改</a>
        <ext:Panel ID="Panel1" runat="server"><ext:Button ID="Button1" runat="server" Text="关闭" EnablePostBack="false" /></ext:Panel>
    </form>
</body>
</html>
