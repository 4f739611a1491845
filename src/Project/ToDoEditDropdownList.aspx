<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ToDoEditDropdownList.aspx.cs" Inherits="PelriBex.Project.ToDoEditDropdownList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>项目阶段</title>
</head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:ContentPanel ID="ContentPanel1" runat="server">
            <ext:Panel ID="Panel1" runat="server" OnInit="Panel1_Init">
                <ext:Form ID="Form2" runat="server" />
                <ext:Button ID="Btn_Save" runat="server" Text="确定" OnClick="Button1_Click" />
            </ext:Panel>
        </ext:ContentPanel>
    </form>
</body>
</html>
