<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectSolutions.aspx.cs" Inherits="PelriBex.Project.ProjectSolutions" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>解决方案</title>
</head>
<body>
    <form id="form2" runat="server" enctype="multipart/form-data">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Form ID="Form1" runat="server">
            <ext:TextBox ID="ProjectSolutions_Name" runat="server" Label="方案名称" />
            <ext:TextArea ID="ProjectSolutions_Content" runat="server" Label="方案内容" />
            <ext:TextArea ID="ProjectSolutions_Feedback" runat="server" Label="客户反馈" />
            <ext:FormRow ID="FormRow11" runat="server"><ext:ContentPanel ID="ContentPanel10" runat="server"><asp:Label ID="Label10" runat="server" Text="附件：" /><asp:FileUpload ID="ProjectSolutions_FileName" runat="server" /></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow13" runat="server"><ext:ContentPanel ID="ContentPanel11" runat="server">创建：<asp:Label ID="Created_Date" runat="server" /> 修改：<asp:Label ID="Modified_Date" runat="server" /></ext:ContentPanel></ext:FormRow>
        </ext:Form>
        <ext:Panel ID="Panel1" runat="server"><ext:Button ID="btnSubmitForm1" runat="server" Text="保存" OnClick="btnSave_Click" /></ext:Panel>
    </form>
</body>
</html>
