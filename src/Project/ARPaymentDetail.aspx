<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ARPaymentDetail.aspx.cs" Inherits="PelriBex.Project.ARPaymentDetail" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>回款记录详细</title></head>
<body>
<form id="form2" runat="server">
<ext:PageManager ID="PageManager1" runat="server" />
<ext:Form ID="Form1" runat="server">
    <ext:Label ID="User_LoginName" runat="server" Label="负责人" />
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
    <ext:Label ID="ARPayment_Date" runat="server" Label="回款日期" />
    <ext:Label ID="ARPayment_Amount" runat="server" Label="金额" />
    <ext:Label ID="ARPayment_InvoicedOrNot" runat="server" Label="是否开票" />
    <ext:DropDownList ID="ARPayment_Term" runat="server" Label="回款方式">
        <ext:ListItem Text="现金" Value="0" />
        <ext:ListItem Text="转账" Value="1" />
        <ext:ListItem Text="支票" Value="2" />
        <ext:ListItem Text="汇票" Value="3" />
        <ext:ListItem Text="信用证" Value="4" />
        <ext:ListItem Text="承兑" Value="5" />
        <ext:ListItem Text="托收" Value="6" />
        <ext:ListItem Text="其他" Value="7" />
    </ext:DropDownList>
    <ext:DropDownList ID="ARPayment_Class" runat="server" Label="款项类别">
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
    <ext:Label ID="ARPayment_Note" runat="server" Label="备注" />
    <ext:Label ID="Created_By" runat="server" Label="创建人" />
    <ext:Label ID="Created_Date" runat="server" Label="创建时间" />
    <ext:Label ID="Modified_By" runat="server" Label="修改人" />
    <ext:Label ID="Modified_Date" runat="server" Label="修改时间" />
</ext:Form>
<ext:Button ID="lbtnModfiy" runat="server" Text="修改" OnClick="lbtnModfiy_Click" />
</form>
</body>
</html>
