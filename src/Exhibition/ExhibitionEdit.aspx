<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExhibitionEdit.aspx.cs" Inherits="PelriBex.Exhibition.ExhibitionEdit" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>编辑展会</title></head>
<body>
<form id="form1" runat="server">
    <ext:PageManager ID="PageManager1" runat="server" />
    <ext:Form ID="Form2" runat="server">
        <ext:TextBox ID="Ex_Name" runat="server" Label="展会名称" Required="true" />
        <ext:DatePicker ID="Ex_startingStartDate" runat="server" Label="布展开始" Required="true" />
        <ext:DatePicker ID="Ex_startingEndDate" runat="server" Label="布展结束" Required="true" />
        <ext:DatePicker ID="Ex_StartDate" runat="server" Label="开展" Required="true" />
        <ext:DatePicker ID="Ex_EndDate" runat="server" Label="闭展" Required="true" />
        <ext:DatePicker ID="Ex_endingStartDate" runat="server" Label="撤展开始" Required="true" />
        <ext:DatePicker ID="Ex_endingEndDate" runat="server" Label="撤展结束" Required="true" />
        <ext:DropDownList ID="ExHall_ID" runat="server" Label="展馆" DataTextField="ExHall_Name" DataValueField="ExHall_ID" />
        <ext:TextBox ID="Ex_Organizer" runat="server" Label="主办方" />
        <ext:TextBox ID="Ex_Sponsors" runat="server" Label="承办方" />
        <ext:TextBox ID="Ex_Sector" runat="server" Label="行业" />
        <ext:TextBox ID="Ex_Industry" runat="server" Label="产业" />
        <ext:TextBox ID="Ex_Region" runat="server" Label="地区" />
        <ext:DropDownList ID="Ex_Cycle" runat="server" Label="周期">
            <ext:ListItem Text="一年一届" Value="0" />
            <ext:ListItem Text="一年两届" Value="1" />
            <ext:ListItem Text="两年一届" Value="2" />
            <ext:ListItem Text="其他" Value="3" />
        </ext:DropDownList>
        <ext:TextBox ID="Ex_CycleNote" runat="server" Label="周期说明" />
        <ext:TextArea ID="Ex_Description" runat="server" Label="展会介绍" />
        <ext:TextArea ID="Ex_Range" runat="server" Label="展品范围" />
        <ext:TextArea ID="Ex_Cost" runat="server" Label="费用" />
        <ext:TextArea ID="Ex_Advertising" runat="server" Label="广告" />
        <ext:TextArea ID="Ex_Scale" runat="server" Label="规模" />
        <ext:TextArea ID="Ex_Note" runat="server" Label="备注" />
        <ext:TextArea ID="Ex_Contact" runat="server" Label="联系方式" />
        <ext:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
    </ext:Form>
</form>
</body>
</html>
