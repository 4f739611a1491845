<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ARPaymentEdit.aspx.cs" Inherits="PelriBex.Project.ARPaymentEdit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>回款记录</title></head>
<body>
<form id="form2" runat="server">
<ext:PageManager ID="PageManager1" runat="server" />
<ext:Form ID="Form1" runat="server">
    <ext:DropDownList ID="dlContract_ID" runat="server" Label="合同">
        <ext:ListItem Text="合同1" Value="0" />
        <ext:ListItem Text="合同2" Value="1" />
        <ext:ListItem Text="合同3" Value="2" />
        <ext:ListItem Text="合同4" Value="3" />
        <ext:ListItem Text="合同5" Value="4" />
        <ext:ListItem Text="合同6" Value="5" />
        <ext:ListItem Text="合同7" Value="6" />
        <ext:ListItem Text="合同8" Value="7" />
    </ext:DropDownList>
    <ext:DropDownList ID="ARPayment_Number" runat="server" Label="期数">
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
    <ext:DatePicker ID="Created_Date" runat="server" Label="回款日期" Required="true" />
    <ext:NumberBox ID="txtMoney" runat="server" Label="金额" Required="true" />
    <ext:RadioButtonList ID="ARPayment_InvoicedOrNot" runat="server" Label="是否开票">
        <ext:RadioItem Text="是" Value="1" />
        <ext:RadioItem Text="否" Value="2" Selected="true" />
        <ext:RadioItem Text="无需开票" Value="3" />
    </ext:RadioButtonList>
    <ext:DropDownList ID="dlPay" runat="server" Label="回款方式">
        <ext:ListItem Text="现金" Value="0" />
        <ext:ListItem Text="转账" Value="1" />
        <ext:ListItem Text="支票" Value="2" />
        <ext:ListItem Text="汇票" Value="3" />
        <ext:ListItem Text="信用证" Value="4" />
        <ext:ListItem Text="承兑" Value="5" />
        <ext:ListItem Text="托收" Value="6" />
        <ext:ListItem Text="其他" Value="7" />
    </ext:DropDownList>
    <ext:DropDownList ID="User_LoginName" runat="server" Label="负责人" DataTextField="Chs_Name" DataValueField="Login_Name" />
    <ext:DropDownList ID="DropDownList5" runat="server" Label="款项类别">
        <ext:ListItem Text="预付款" Value="0" />
        <ext:ListItem Text="进度款" Value="1" />
        <ext:ListItem Text="尾款" Value="2" />
        <ext:ListItem Text="质保金" Value="3" />
        <ext:ListItem Text="定金" Value="4" />
        <ext:ListItem Text="首付款" Value="5" />
        <ext:ListItem Text="中期款" Value="6" />
        <ext:ListItem Text="验收款" Value="7" />
        <ext:ListItem Text="退款" Value="8" />
        <ext:ListItem Text="其他" Value="9" />
    </ext:DropDownList>
    <ext:TextArea ID="TextBox3" runat="server" Label="备注" />
</ext:Form>
<ext:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
<ext:Label ID="Label1" runat="server" />
<ext:Label ID="Label2" runat="server" />
<ext:Label ID="Label3" runat="server" />
</form>
</body>
</html>
