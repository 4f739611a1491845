<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectEdit.aspx.cs" Inherits="PelriBex.Project.ProjectEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>项目</title>
</head>
<body>
    <form id="form2" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Form ID="Form1" runat="server">
            <ext:TextBox ID="Project_Name" runat="server" Label="项目名称" Required="true" />
            <ext:DropDownList ID="Customer_Name" runat="server" Label="客户" DataTextField="Customer_Name" DataValueField="Customer_Code"
                AutoPostBack="true" OnSelectedIndexChanged="CustomerName_SelectedIndexChanged" />
            <ext:DropDownList ID="Project_Status" runat="server" Label="项目状态" DataTextField="List_Name" DataValueField="List_ID" />
            <ext:DropDownList ID="Project_Stage" runat="server" Label="项目阶段" DataTextField="List_Name" DataValueField="List_ID" />
            <ext:DropDownList ID="Project_PresalesStage" runat="server" Label="售前阶段" DataTextField="List_Name" DataValueField="List_ID" />
            <ext:TwinTriggerBox ID="Project_Manager" runat="server" Label="项目经理" OnTrigger1Click="Project_Manager_Trigger1Click" OnTrigger2Click="key1_Click" />
            <ext:Label ID="Manager" runat="server" />
            <ext:TwinTriggerBox ID="Project_SalesLoginName" runat="server" Label="销售人员" OnTrigger1Click="Project_SalesLoginName_Trigger1Click" OnTrigger2Click="key2_Click" />
            <ext:Label ID="Label1" runat="server" />
            <ext:DatePicker ID="Project_Date" runat="server" Label="项目日期" />
            <ext:DatePicker ID="Project_StartDate" runat="server" Label="开始日期" />
            <ext:DatePicker ID="Project_EndDate" runat="server" Label="结束日期" />
            <ext:TwinTriggerBox ID="Exhibition_Name" runat="server" Label="展会" Required="true" OnTrigger1Click="Exhibition_Name_Trigger1Click" OnTrigger2Click="key3_Click" />
            <ext:TextBox ID="ExHall_Name" runat="server" Label="展馆" />
            <ext:TextBox ID="Exhibition_Address" runat="server" Label="展馆地址" />
            <ext:TextBox ID="Exhibition_Position" runat="server" Label="展位" />
            <ext:DatePicker ID="Project_EstimatedSignDate" runat="server" Label="预计签约日期" />
            <ext:NumberBox ID="Project_EstimatedSignAmount" runat="server" Label="预计签约金额" />
            <ext:DropDownList ID="Project_Possibility" runat="server" Label="机会级别">
                <ext:ListItem Text="低" Value="0" />
                <ext:ListItem Text="中" Value="1" />
                <ext:ListItem Text="高" Value="2" />
            </ext:DropDownList>
            <ext:TextArea ID="Project_StageNote" runat="server" Label="阶段说明" />
            <ext:TextArea ID="Project_Note" runat="server" Label="备注" />
        </ext:Form>
        <ext:Panel ID="Panel1" runat="server">
            <ext:Button ID="btnSubmitForm1" runat="server" Text="保存" OnClick="btnSave_Click" />
        </ext:Panel>
        <ext:Window ID="Window1" runat="server" Title="选择" />
    </form>
</body>
</html>
