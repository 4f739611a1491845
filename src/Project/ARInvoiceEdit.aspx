<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ARInvoiceEdit.aspx.cs" Inherits="PelriBex.Project.ARInvoiceEdit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>开票记录</title></head>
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
    <ext:TextBox ID="ARInvoice_Content" runat="server" Label="开票内容" />
    <ext:DropDownList ID="ARInvoice_Class" runat="server" Label="发票类型">
        <ext:ListItem Text="增值税专用发票" Value="1" />
        <ext:ListItem Text="增值税普通发票" Value="2" />
        <ext:ListItem Text="服务业发票" Value="3" />
        <ext:ListItem Text="收据" Value="4" />
        <ext:ListItem Text="其他" Value="5" />
    </ext:DropDownList>
    <ext:NumberBox ID="ARInvoice_Amount" runat="server" Label="金额" Required="true" />
    <ext:TextBox ID="ARInvoice_InvoiceNo" runat="server" Label="发票号" />
    <ext:DatePicker ID="Created_Date" runat="server" Label="开票日期" Required="true" />
    <ext:DropDownList ID="ARInvoice_Number" runat="server" Label="期数">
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
    <ext:DropDownList ID="User_LoginName" runat="server" Label="负责人" DataTextField="Chs_Name" DataValueField="Login_Name" />
    <ext:DropDownList ID="ARInvoice_PayOrNot" runat="server" Label="是否回款">
        <ext:ListItem Text="未回" Value="0" />
        <ext:ListItem Text="已回" Value="1" />
    </ext:DropDownList>
    <ext:TextArea ID="ARInvoice_Note" runat="server" Label="备注" />
</ext:Form>
<ext:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
<ext:Label ID="Label1" runat="server" />
<ext:Label ID="Label2" runat="server" />
<ext:Label ID="Label3" runat="server" />
</form>
</body>
</html>
