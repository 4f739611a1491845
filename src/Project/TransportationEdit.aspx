<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TransportationEdit.aspx.cs" Inherits="PelriBex.Project.TransportationEdit" %>
<%@ Register Assembly="FarPoint.Web.Spread" Namespace="FarPoint.Web.Spread" TagPrefix="FarPoint" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>运输合同</title></head>
<body>
<form id="form2" runat="server">
<ext:PageManager ID="PageManager1" runat="server" />
<ext:Form ID="Form1" runat="server">
    <ext:TextBox ID="Transportation_Name" runat="server" Label="合同名称" />
    <ext:TextBox ID="Transportation_Number" runat="server" Label="合同编号" />
    <ext:TextBox ID="User_LoginName" runat="server" Label="负责人" />
    <ext:TextBox ID="Transportation_Company" runat="server" Label="运输公司" />
    <ext:TextBox ID="Transportation_Linkman" runat="server" Label="联系人" />
    <ext:DropDownList ID="Truck_Size" runat="server" Label="车型">
        <ext:ListItem Text="小型" Value="0" />
        <ext:ListItem Text="中型" Value="1" />
        <ext:ListItem Text="大型" Value="2" />
    </ext:DropDownList>
    <ext:DropDownList ID="Transportation_Status" runat="server" Label="状态">
        <ext:ListItem Text="计划中" Value="0" />
        <ext:ListItem Text="进行中" Value="1" />
        <ext:ListItem Text="已完成" Value="2" />
    </ext:DropDownList>
    <ext:TextBox ID="Transportation_Desparture" runat="server" Label="出发地" />
    <ext:DatePicker ID="Transportation_LoadingTime" runat="server" Label="装货时间" Required="true" />
    <ext:TextBox ID="Transportation_Destination" runat="server" Label="目的地" />
    <ext:DatePicker ID="Transportation_UnloadingTime" runat="server" Label="卸货时间" Required="true" />
    <ext:TextArea ID="Transportation_Note" runat="server" Label="备注" />
</ext:Form>
<ext:ContentPanel ID="ContentPanel1" runat="server" Title="货物">
    <FarPoint:FpSpread ID="FpSpread1" runat="server" RowCount="10" ColumnCount="6"
        ColumnHeaders="货物,数量,运费,保险,总价,合同代码" ColumnFormulas="E=C+D" />
</ext:ContentPanel>
<ext:Panel ID="Panel1" runat="server">
    <ext:Button ID="btnSubmitForm1" runat="server" Text="保存" OnClick="btnSubmitForm1_Click" />
    <ext:Button ID="btnSubmitForm2" runat="server" Text="计算" OnClick="test_Click" />
</ext:Panel>
</form>
</body>
</html>
