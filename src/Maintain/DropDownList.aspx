<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DropDownList.aspx.cs" Inherits="PelriBex.Maintain.DropDownList" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>下拉列表维护</title></head>
<body>
<form id="form1" runat="server">
    <ext:DropDownList ID="dp" runat="server" Label="维护项" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
    <ext:HiddenField ID="ID" runat="server" />
    <ext:Form ID="Project" runat="server" Title="项目维护">
        <ext:Button ID="Button1" runat="server" Text="添加" OnClick="Save_Click" />
        <ext:Button ID="Button6" runat="server" Text="修改" OnClick="Update_Click" />
        <ext:TextBox ID="Status" runat="server" Label="项目状态" />
        <ext:TextBox ID="Stage" runat="server" Label="项目阶段" />
        <ext:TextBox ID="PresalesStage" runat="server" Label="售前阶段" />
            <ext:Grid ID="Project_Status" runat="server" Title="项目状态" AllowPaging="true" PageSize="10"
                OnRowCommand="Status_RowCommand" OnPageIndexChange="Status_PageIndexChange">
                <Columns>
                    <ext:BoundField DataField="List_ID" HeaderText="编号" />
                    <ext:BoundField DataField="List_Name" HeaderText="名称" />
                    <ext:LinkButtonField Text="修改" CommandName="修改" />
                    <ext:LinkButtonField Text="删除" CommandName="删除" ConfirmText="确定删除？" />
                </Columns>
            </ext:Grid>
            <ext:Grid ID="Project_Stage" runat="server" Title="项目阶段" AllowPaging="true" PageSize="10"
                OnRowCommand="Stage_RowCommand" OnPageIndexChange="Stage_PageIndexChange">
                <Columns>
                    <ext:BoundField DataField="List_ID" HeaderText="编号" />
                    <ext:BoundField DataField="List_Name" HeaderText="名称" />
                    <ext:LinkButtonField Text="修改" CommandName="修改" />
                    <ext:LinkButtonField Text="删除" CommandName="删除" ConfirmText="确定删除？" />
                </Columns>
            </ext:Grid>
            <ext:Grid ID="Project_PresalesStage" runat="server" Title="售前阶段" AllowPaging="true" PageSize="10"
                OnRowCommand="PresalesStage_RowCommand" OnPageIndexChange="PresalesStage_PageIndexChange">
                <Columns>
                    <ext:BoundField DataField="List_ID" HeaderText="编号" />
                    <ext:BoundField DataField="List_Name" HeaderText="名称" />
                    <ext:LinkButtonField Text="修改" CommandName="修改" />
                    <ext:LinkButtonField Text="删除" CommandName="删除" ConfirmText="确定删除？" />
                </Columns>
            </ext:Grid>
    </ext:Form>
    <ext:Form ID="Customer" runat="server" Title="客户维护" Hidden="true">
        <ext:Toolbar ID="Toolbar1" runat="server">
            <ext:Button ID="Button2" runat="server" Text="添加" OnClick="Save_Click" />
            <ext:Button ID="Button7" runat="server" Text="修改" OnClick="Update_Click" />
        </ext:Toolbar>
        <ext:FormRow ID="FormRow1" runat="server">
            <ext:TextBox ID="Category" runat="server" Label="客户类别" />
            <ext:TextBox ID="Source" runat="server" Label="客户来源" />
            <ext:TextBox ID="Industry" runat="server" Label="所属行业" />
        </ext:FormRow>
        <ext:FormRow ID="FormRow2" runat="server">
            <ext:Grid ID="Customer_Category" runat="server" Title="客户类别" AllowPaging="true" PageSize="10"
                OnRowCommand="Category_RowCommand" OnPageIndexChange="Category_PageIndexChange">
                <Columns>
                    <ext:BoundField DataField="List_ID" HeaderText="编号" />
                    <ext:BoundField DataField="List_Name" HeaderText="名称" />
                    <ext:LinkButtonField Text="修改" CommandName="修改" />
                    <ext:LinkButtonField Text="删除" CommandName="删除" ConfirmText="确定删除？" />
                </Columns>
            </ext:Grid>
            <ext:Grid ID="Customers_Source" runat="server" Title="客户来源" AllowPaging="true" PageSize="10"
                OnRowCommand="Source_RowCommand" OnPageIndexChange="Source_PageIndexChange">
                <Columns>
                    <ext:BoundField DataField="List_ID" HeaderText="编号" />
                    <ext:BoundField DataField="List_Name" HeaderText="名称" />
                    <ext:LinkButtonField Text="修改" CommandName="修改" />
                    <ext:LinkButtonField Text="删除" CommandName="删除" ConfirmText="确定删除？" />
                </Columns>
            </ext:Grid>
            <ext:Grid ID="Customers_Industry" runat="server" Title="所属行业" AllowPaging="true" PageSize="10"
                OnRowCommand="Industry_RowCommand" OnPageIndexChange="Customers_PageIndexChange">
                <Columns>
                    <ext:BoundField DataField="List_ID" HeaderText="编号" />
                    <ext:BoundField DataField="List_Name" HeaderText="名称" />
                    <ext:LinkButtonField Text="修改" CommandName="修改" />
                    <ext:LinkButtonField Text="删除" CommandName="删除" ConfirmText="确定删除？" />
                </Columns>
            </ext:Grid>
        </ext:FormRow>
    </ext:Form>
    <ext:Form ID="Activity" runat="server" Title="活动内容" Hidden="true">
        <ext:Toolbar ID="Toolbar2" runat="server">
            <ext:Button ID="Button9" runat="server" Text="修改" OnClick="Update_Click" />
        </ext:Toolbar>
        <ext:TextBox ID="ActivityFid" runat="server" Label="活动" />
        <ext:Button ID="Button3" runat="server" Text="添加活动" OnClick="Save_Click" />
        <ext:Form ID="Form2" runat="server">
            <ext:FormRow ID="FormRow3" runat="server">
                <ext:TextBox ID="Field" runat="server" Label="字段" />
                <ext:Button ID="Button4" runat="server" Text="添加字段" OnClick="Button1_Click" />
            </ext:FormRow>
        </ext:Form>
        <ext:Form ID="Form3" runat="server">
            <ext:FormRow ID="FormRow4" runat="server">
                <ext:TextBox ID="Drop" runat="server" Label="值" />
                <ext:Button ID="Button5" runat="server" Text="添加值" OnClick="Button2_Click" />
            </ext:FormRow>
        </ext:Form>
            <ext:Grid ID="ActivityList" runat="server" Title="活动" AllowPaging="true" PageSize="10" EnableCheckBoxSelect="true" EnableRowClickEvent="true" OnRowClick="ActivityList_RowClick"
                OnRowCommand="ActivityList_RowCommand" OnPageIndexChange="ActivityList_PageIndexChange">
                <Columns>
                    <ext:BoundField DataField="List_ID" HeaderText="编号" />
                    <ext:BoundField DataField="List_Name" HeaderText="名称" />
                    <ext:LinkButtonField Text="修改" CommandName="修改" />
                    <ext:LinkButtonField Text="删除" CommandName="删除" ConfirmText="确定删除？" />
                </Columns>
            </ext:Grid>
            <ext:Grid ID="FieldList" runat="server" Title="字段" AllowPaging="true" PageSize="10" EnableCheckBoxSelect="true" EnableRowClickEvent="true" OnRowClick="FieldList_RowClick"
                OnRowCommand="FieldList_RowCommand" OnPageIndexChange="FieldList_PageIndexChange">
                <Columns>
                    <ext:BoundField DataField="ListHeader_ID" HeaderText="编号" />
                    <ext:BoundField DataField="ListHeader_Name" HeaderText="名称" />
                    <ext:LinkButtonField Text="修改" CommandName="修改" />
                    <ext:LinkButtonField Text="删除" CommandName="删除" ConfirmText="确定删除？" />
                </Columns>
            </ext:Grid>
            <ext:Grid ID="DropList" runat="server" Title="值" AllowPaging="true" PageSize="10"
                OnRowCommand="DropList_RowCommand" OnPageIndexChange="DropList_PageIndexChange">
                <Columns>
                    <ext:BoundField DataField="List_ID" HeaderText="编号" />
                    <ext:BoundField DataField="List_Name" HeaderText="名称" />
                    <ext:LinkButtonField Text="修改" CommandName="修改" />
                    <ext:LinkButtonField Text="删除" CommandName="删除" ConfirmText="确定删除？" />
                </Columns>
            </ext:Grid>
    </ext:Form>
</form>
</body>
</html>
