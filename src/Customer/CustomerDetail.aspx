<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomerDetail.aspx.cs" Inherits="PelriBex.Customer.CustomerDetail" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>客户详细</title><script>function Detail(c) { EAN.show('Window1', 'ContactDetail.aspx?code=' + c, '联系人'); }</script></head>
<body>
<form id="form2" runat="server">
<ext:PageManager ID="PageManager1" runat="server" />
<ext:Form ID="Form1" runat="server">
<ext:Label ID="Customer_Code" runat="server" Label="客户编号" />
<ext:DropDownList ID="Charged" runat="server" Label="负责人" DataTextField="Chs_Name" DataValueField="Login_Name" />
<ext:Label ID="Customer_Name" runat="server" Label="客户名称" />
<ext:Label ID="Customer_ShortName" runat="server" Label="简称" />
<ext:DropDownList ID="Customer_Category" runat="server" Label="客户类别" DataTextField="List_Name" DataValueField="List_ID" />
<ext:DropDownList ID="Customers_Valuation" runat="server" Label="客户价值"><ext:ListItem Text="无" Value="0" /><ext:ListItem Text="一般" Value="1" /><ext:ListItem Text="重要" Value="2" /><ext:ListItem Text="关键" Value="3" /></ext:DropDownList>
<ext:DropDownList ID="Customer_Credit" runat="server" Label="信用等级"><ext:ListItem Text="无" Value="0" /><ext:ListItem Text="良好" Value="1" /><ext:ListItem Text="一般" Value="2" /><ext:ListItem Text="差" Value="3" /></ext:DropDownList>
<ext:TextBox ID="xxx" runat="server" Hidden="true" />
<ext:DropDownList ID="Customers_Source" runat="server" Label="客户来源" DataTextField="List_Name" DataValueField="List_ID" />
<ext:DropDownList ID="Customers_Industry" runat="server" Label="所属行业" DataTextField="List_Name" DataValueField="List_ID" />
<ext:Label ID="Keyword" runat="server" Label="关键字" />
<ext:DropDownList ID="Staff_size" runat="server" Label="员工人数"><ext:ListItem Text="无" Value="0" /><ext:ListItem Text="50人以下" Value="1" /><ext:ListItem Text="50-200人" Value="2" /><ext:ListItem Text="200-500人" Value="3" /><ext:ListItem Text="500-1000人" Value="4" /><ext:ListItem Text="1000人以上" Value="5" /></ext:DropDownList>
<ext:TextArea ID="Customer_Profile" runat="server" Label="公司简介" />
<ext:Label ID="Customer_phoneNumber" runat="server" Label="电话" />
<ext:Label ID="Customer_FaxNumber" runat="server" Label="传真" />
<ext:Label ID="Company_Website" runat="server" Label="网址" />
<ext:Label ID="Customers_Email" runat="server" Label="电子邮箱" />
<ext:DropDownList ID="ddlSheng" runat="server" Label="省" />
<ext:DropDownList ID="ddlShi" runat="server" Label="市" />
<ext:DropDownList ID="ddlXian" runat="server" Label="县" />
<ext:NumberBox ID="Zip_code" runat="server" Label="邮编" />
<ext:Label ID="Customer_Address" runat="server" Label="地址" />
<ext:TextArea ID="Customer_Note" runat="server" Label="备注" />
<ext:FormRow ID="FormRow15" runat="server"><ext:Label ID="Created_Date" runat="server" Label="创建时间" /><ext:Label ID="Modified_Date" runat="server" Label="修改时间" /></ext:FormRow>
<ext:FormRow ID="FormRow16" runat="server"><ext:Label ID="Label4" runat="server" Text="联系人" /></ext:FormRow>
<ext:FormRow ID="FormRow17" runat="server" />
<a href="javascript:EAN.show('Window1', 'ContactEdit.aspx?code=<%= Request.QueryString["code"] %>', '新增联系人')">新增联系人</a>
</ext:Form>
<ext:Grid ID="Project" runat="server" Title="进行中的项目" OnRowDataBound="Grid1_RowDataBound"><Columns><ext:BoundField DataField="Project_Name" HeaderText="项目名称" /><ext:BoundField DataField="Project_Stage" HeaderText="阶段" /></Columns></ext:Grid>
<ext:Grid ID="Project1" runat="server" Title="已关闭的项目" OnRowDataBound="Grid1_RowDataBound" OnDataBound="Project1_DataBound"><Columns><ext:BoundField DataField="Project_Name" HeaderText="项目名称" /><ext:BoundField DataField="Project_Stage" HeaderText="阶段" /></Columns></ext:Grid>
<ext:Window ID="Window1" runat="server" />
</form>
</body>
</html>
