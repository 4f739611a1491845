<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectRequirementDetail.aspx.cs" Inherits="PelriBex.Project.ProjectRequirementDetail" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>需求详细</title>
</head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Form ID="Form2" runat="server">
            <ext:FormRow ID="FormRow1" runat="server"><ext:TextBox ID="ProjectRequirement_Name" runat="server" Label="需求名称" Readonly="true" /></ext:FormRow>
            <ext:FormRow ID="FormRow2" runat="server"><ext:ContentPanel ID="ContentPanel1" runat="server"><asp:Label ID="Label1" runat="server" Text="展台主题：" /><div id="div1" runat="server"></div></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow3" runat="server"><ext:ContentPanel ID="ContentPanel2" runat="server"><asp:Label ID="Label2" runat="server" Text="风格：" /><div id="div2" runat="server"></div></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow4" runat="server"><ext:ContentPanel ID="ContentPanel3" runat="server"><asp:Label ID="Label3" runat="server" Text="空间：" /><div id="div3" runat="server"></div></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow5" runat="server"><ext:ContentPanel ID="ContentPanel4" runat="server"><asp:Label ID="Label4" runat="server" Text="色彩：" /><div id="div4" runat="server"></div></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow6" runat="server"><ext:ContentPanel ID="ContentPanel5" runat="server"><asp:Label ID="Label5" runat="server" Text="功能区：" /><div id="div5" runat="server"></div></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow7" runat="server"><ext:ContentPanel ID="ContentPanel6" runat="server"><asp:Label ID="Label6" runat="server" Text="展具：" /><div id="div6" runat="server"></div></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow8" runat="server"><ext:ContentPanel ID="ContentPanel7" runat="server"><asp:Label ID="Label7" runat="server" Text="灯光：" /><div id="div7" runat="server"></div></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow9" runat="server"><ext:ContentPanel ID="ContentPanel8" runat="server"><asp:Label ID="Label8" runat="server" Text="材质：" /><div id="div8" runat="server"></div></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow10" runat="server"><ext:ContentPanel ID="ContentPanel9" runat="server"><asp:Label ID="Label9" runat="server" Text="视听：" /><div id="div9" runat="server"></div></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow11" runat="server"><ext:ContentPanel ID="ContentPanel10" runat="server"><asp:Label ID="Label10" runat="server" Text="附件：" /><asp:Label ID="download" runat="server" /> <asp:HyperLink ID="HyperLink2" runat="server" Visible="false" Text="下载" /></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow12" runat="server"><ext:TextArea ID="ProjectDetails_Note" runat="server" Label="说明" Readonly="true" /></ext:FormRow>
            <ext:FormRow ID="FormRow13" runat="server"><ext:ContentPanel ID="ContentPanel11" runat="server">创建：<asp:Label ID="Created_Date" runat="server" /> 修改：<asp:Label ID="Modified_Date" runat="server" /></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow14" runat="server"><ext:Button ID="back" runat="server" Text="返回" EnablePostBack="false" /></ext:FormRow>
        </ext:Form>
        <a href="ProjectRequirementEdit.aspx?id=<%: Request.QueryString["id"] %>&amp;pid=<%: Request.QueryString["pid"] %>&amp;action=modify">修改</a>
    </form>
</body>
</html>
