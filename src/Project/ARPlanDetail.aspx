<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ARPlanDetail.aspx.cs" Inherits="PelriBex.Project.ARPlanDetail" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>回款计划详细</title></head>
<body>
<form id="form2" runat="server">
<ext:PageManager ID="PageManager1" runat="server" />
<ext:Form ID="Form1" runat="server">
    <ext:DropDownList ID="Contract_ID" runat="server" Label="合同">
        <ext:ListItem Text="合同1" Value="0" />
        <ext:ListItem Text="合同2" Value="1" />
        <ext:ListItem Text="合同3" Value="2" />
        <ext:ListItem Text="合同4" Value="3" />
        <ext:ListItem Text="合同5" Value="4" />
        <ext:ListItem Text="合同6" Value="5" />
        <ext:ListItem Text="合同7" Value="6" />
        <ext:ListItem Text="合同8" Value="7" />
    </ext:DropDownList>
    <ext:Label ID="ARPlan_Date" runat="server" Label="回款日期" />
    <ext:DropDownList ID="ARPlan_Number" runat="server" Label="期数">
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
    <ext:Label ID="ARPlan_Amount" runat="server" Label="金额" />
    <ext:Label ID="ARPlan_PayOrNot" runat="server" Label="是否回款" />
    <ext:Label ID="User_LoginName" runat="server" Label="负责人" />
    <ext:TextArea ID="ARPlan_Note" runat="server" Label="备注" Readonly="true" />
    <ext:Label ID="Created_By" runat="server" Label="创建人" />
    <ext:Label ID="Created_Date" runat="server" Label="创建时间" />
    <ext:Label ID="Modified_By" runat="server" Label="修改人" />
    <ext:Label ID="Modified_Date" runat="server" Label="修改时间" />
</ext:Form>
<ext:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
</form>
</body>
</html>
