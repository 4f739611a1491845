<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OutsourcingDetail.aspx.cs" Inherits="PelriBex.Project.OutsourcingDetail" %>
<%@ Register Assembly="FarPoint.Web.Spread" Namespace="FarPoint.Web.Spread" TagPrefix="FarPoint" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>外包合同详细</title></head>
<body>
<form id="form2" runat="server">
<ext:PageManager ID="PageManager1" runat="server" />
<ext:Form ID="Form1" runat="server">
    <ext:Label ID="Outsourcing_Name" runat="server" Label="合同名称" />
    <ext:Label ID="Outsourcing_Number" runat="server" Label="合同编号" />
    <ext:Label ID="User_LoginName" runat="server" Label="负责人" />
    <ext:Label ID="Label1" runat="server" Label="供应商" />
    <ext:DropDownList ID="DropDownList1" runat="server" Label="联系人" />
    <ext:Label ID="Delivery_Address" runat="server" Label="交货地址" />
    <ext:DropDownList ID="Outsourcing_Status" runat="server" Label="状态">
        <ext:ListItem Text="计划中" Value="0" />
        <ext:ListItem Text="进行中" Value="1" />
        <ext:ListItem Text="已完成" Value="2" />
    </ext:DropDownList>
    <ext:Label ID="Delivery_Mail" runat="server" Label="邮编" />
    <ext:Label ID="Delivery_Date" runat="server" Label="交货日期" />
    <ext:TextArea ID="Outsourcing_Note" runat="server" Label="备注" Readonly="true" />
</ext:Form>
<ext:ContentPanel ID="ContentPanel1" runat="server" Title="产品">
    <FarPoint:FpSpread ID="FpSpread1" runat="server" RowCount="10" ColumnCount="6" ReadOnly="true"
        ColumnHeaders="产品,数量,成本,合计,合同代码,单价" ColumnFormulas="D=B*C" />
</ext:ContentPanel>
<ext:Panel ID="Panel1" runat="server">
    <ext:Button ID="btnSubmitForm2" runat="server" Text="计算" OnClick="test_Click" />
</ext:Panel>
</form>
</body>
</html>
