<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExhibitionDetail.aspx.cs" Inherits="PelriBex.Exhibition.ExhibitionDetail" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>展会详情</title></head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager1" runat="server" />
    <ext:Form ID="Form2" runat="server">
        <ext:TextBox ID="Ex_Name" runat="server" Label="展会名称" Readonly="true" />
        <ext:Label ID="Ex_startingStartDate" runat="server" Label="布展开始" />
        <ext:Label ID="Ex_startingEndDate" runat="server" Label="布展结束" />
        <ext:Label ID="Ex_StartDate" runat="server" Label="开展" />
        <ext:Label ID="Ex_EndDate" runat="server" Label="闭展" />
        <ext:Label ID="Ex_endingStartDate" runat="server" Label="撤展开始" />
        <ext:Label ID="Ex_endingEndDate" runat="server" Label="撤展结束" />
        <ext:DropDownList ID="ExHall_ID" runat="server" Label="展馆" DataTextField="ExHall_Name" DataValueField="ExHall_ID" Readonly="true" />
        <ext:TextBox ID="Ex_Organizer" runat="server" Label="主办方" Readonly="true" />
        <ext:TextBox ID="Ex_Sponsors" runat="server" Label="承办方" Readonly="true" />
        <ext:TextBox ID="Ex_Sector" runat="server" Label="行业" Readonly="true" />
        <ext:TextBox ID="Ex_Industry" runat="server" Label="产业" Readonly="true" />
        <ext:TextBox ID="Ex_Region" runat="server" Label="地区" Readonly="true" />
        <ext:DropDownList ID="Ex_Cycle" runat="server" Label="周期" Readonly="true">
            <ext:ListItem Text="一年一届" Value="0" />
            <ext:ListItem Text="一年两届" Value="1" />
            <ext:ListItem Text="两年一届" Value="2" />
            <ext:ListItem Text="其他" Value="3" />
        </ext:DropDownList>
        <ext:TextBox ID="Ex_CycleNote" runat="server" Label="周期说明" Readonly="true" />
        <ext:TextArea ID="Ex_Description" runat="server" Label="展会介绍" Readonly="true" />
        <ext:TextArea ID="Ex_Range" runat="server" Label="展品范围" Readonly="true" />
        <ext:TextArea ID="Ex_Cost" runat="server" Label="费用" Readonly="true" />
        <ext:TextArea ID="Ex_Advertising" runat="server" Label="广告" Readonly="true" />
        <ext:TextArea ID="Ex_Scale" runat="server" Label="规模" Readonly="true" />
        <ext:TextArea ID="Ex_Note" runat="server" Label="备注" Readonly="true" />
        <ext:TextArea ID="Ex_Contact" runat="server" Label="联系方式" Readonly="true" />
    </ext:Form>
</form>
</body>
</html>
