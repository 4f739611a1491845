<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ARPlanEdit.aspx.cs" Inherits="PelriBex.Project.ARPlanEdit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>回款计划</title></head>
<body>
<form id="form2" runat="server">
<ext:PageManager ID="PageManager1" runat="server" />
<ext:Form ID="Form1" runat="server">
    <ext:DropDownList ID="DropDownList2" runat="server" Label="合同">
        <ext:ListItem Text="合同1" Value="0" />
        <ext:ListItem Text="合同2" Value="1" />
        <ext:ListItem Text="合同3" Value="2" />
        <ext:ListItem Text="合同4" Value="3" />
        <ext:ListItem Text="合同5" Value="4" />
        <ext:ListItem Text="合同6" Value="5" />
        <ext:ListItem Text="合同7" Value="6" />
        <ext:ListItem Text="合同8" Value="7" />
    </ext:DropDownList>
    <ext:DatePicker ID="Created_Date" runat="server" Label="回款日期" Required="true" />
    <ext:DropDownList ID="DropDownList3" runat="server" Label="期数">
        <ext:ListItem Text="0" Value="0" />
        <ext:ListItem Text="1" Value="1" />
        <ext:ListItem Text="2" Value="2" />
        <ext:ListItem Text="3" Value="3" />
        <ext:ListItem Text="4" Value="4" />
        <ext:ListItem Text="5" Value="5" />
        <ext:ListItem Text="6" Value="6" />
        <ext:ListItem Text="7" Value="7" />
        <ext:ListItem Text="8" Value="8" />
        <ext:ListItem Text="9" Value="9" />
        <ext:ListItem Text="10" Value="10" />
        <ext:ListItem Text="11" Value="11" />
        <ext:ListItem Text="12" Value="12" />
    </ext:DropDownList>
    <ext:NumberBox ID="NumberBox1" runat="server" Label="金额" Required="true" />
    <ext:RadioButtonList ID="RadioButtonList1" runat="server" Label="是否回款">
        <ext:RadioItem Text="已回" Value="1" />
        <ext:RadioItem Text="未回" Value="2" Selected="true" />
        <ext:RadioItem Text="不提醒" Value="3" />
    </ext:RadioButtonList>
    <ext:DropDownList ID="User_LoginName" runat="server" Label="负责人" DataTextField="Chs_Name" DataValueField="Login_Name" />
    <ext:TextArea ID="TextBox3" runat="server" Label="备注" />
</ext:Form>
<ext:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
<ext:Label ID="Label1" runat="server" />
<ext:Label ID="Label2" runat="server" />
<ext:Label ID="Label3" runat="server" />
</form>
</body>
</html>
