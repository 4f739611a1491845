<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectQuotationEdit.aspx.cs" Inherits="PelriBex.Project.ProjectQuotationEdit" %>
<%@ Register Assembly="FarPoint.Web.Spread" Namespace="FarPoint.Web.Spread" TagPrefix="FarPoint" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>报价单</title></head>
<body>
<form id="form2" runat="server">
<ext:PageManager ID="PageManager1" runat="server" />
<ext:Form ID="Form1" runat="server">
    <ext:TextBox ID="Quote_Title" runat="server" Label="报价标题" />
    <ext:TextBox ID="Quote_Code" runat="server" Label="报价编号" Required="true" />
    <ext:TextBox ID="Created_By" runat="server" Label="创建人" Readonly="true" />
    <ext:DropDownList ID="Contact_Code" runat="server" Label="联系人" />
    <ext:TextBox ID="Quote_Amount" runat="server" Label="报价金额" Required="true" />
    <ext:RadioButtonList ID="Quote_toOrder" runat="server" Label="转订单">
        <ext:RadioItem Text="否" Value="0" Selected="true" />
        <ext:RadioItem Text="是" Value="1" />
    </ext:RadioButtonList>
    <ext:TextArea ID="Quote_Note" runat="server" Label="备注" />
</ext:Form>
<ext:ContentPanel ID="ContentPanel1" runat="server" Title="报价明细">
    <FarPoint:FpSpread ID="FpSpread1" runat="server" RowCount="10" ColumnCount="14"
        ColumnHeaders="类别1,类别2,类别3,序号,描述,单位,数量,单价,金额,去年单价,单位成本,成本金额,毛利,备注" ColumnFormulas="I=G*H;L=G*K;M=I-L" />
</ext:ContentPanel>
<ext:Panel ID="Panel1" runat="server">
    <ext:Button ID="btnSubmitForm1" runat="server" Text="保存" OnClick="save_Click" />
    <ext:Button ID="btnSubmitForm2" runat="server" Text="计算" OnClick="test_Click" />
</ext:Panel>
</form>
</body>
</html>
