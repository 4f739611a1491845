<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectTravelCostEdit.aspx.cs" Inherits="PelriBex.Project.ProjectTravelCostEdit" %>
<%@ Register Assembly="FarPoint.Web.Spread" Namespace="FarPoint.Web.Spread" TagPrefix="FarPoint" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>差旅费用</title></head>
<body>
<form id="form2" runat="server">
<ext:PageManager ID="PageManager1" runat="server" />
<ext:Form ID="Form1" runat="server">
    <ext:TextBox ID="Project_Id" runat="server" Label="项目编号" AutoPostBack="true" OnTextChanged="Project_Id_TextChanged" />
    <ext:TextBox ID="Project_Name" runat="server" Label="项目名称" />
    <ext:TextBox ID="Project_Size" runat="server" Label="项目规模" />
    <ext:TextBox ID="PlannedWorkerNumber" runat="server" Label="计划人数" />
    <ext:TextBox ID="TextBox1" runat="server" Label="实际人数" />
    <ext:TextBox ID="ApplyBy" runat="server" Label="申请人" />
    <ext:TextBox ID="Project_Manager" runat="server" Label="项目经理" />
    <ext:TextBox ID="Project_Place" runat="server" Label="地点" />
    <ext:DatePicker ID="CreatedDate" runat="server" Label="申请日期" />
    <ext:DatePicker ID="PlannedStartDate" runat="server" Label="计划开始" />
    <ext:DatePicker ID="PlannedEndDate" runat="server" Label="计划结束" />
    <ext:TextBox ID="PlannedDays" runat="server" Label="计划天数" />
    <ext:DatePicker ID="ActualStartDate" runat="server" Label="实际开始" />
    <ext:DatePicker ID="ActualEndDate" runat="server" Label="实际结束" />
    <ext:TextBox ID="ActualDays" runat="server" Label="实际天数" />
    <ext:TextBox ID="MoneyDate" runat="server" Label="借款日期" />
</ext:Form>
<ext:ContentPanel ID="ContentPanel1" runat="server" Title="费用">
    <FarPoint:FpSpread ID="FpSpread1" runat="server" RowCount="10" ColumnCount="5"
        ColumnHeaders="费用项目,人数,天数,标准,金额" ColumnFormulas="E=B*C*D" />
</ext:ContentPanel>
<ext:Panel ID="Panel1" runat="server">
    <ext:Button ID="btnSubmitForm1" runat="server" Text="保存" OnClick="save_Click" />
    <ext:Button ID="btnSubmitForm2" runat="server" Text="计算" OnClick="test_Click" />
</ext:Panel>
</form>
</body>
</html>
