<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SupplierDetail.aspx.cs" Inherits="PelriBex.Supplier.SupplierDetail" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>供应商详细</title><script>function Detail(c) { location.href = 'SupplierContanctDetail.aspx?code=' + c; }</script></head>
<body>
<form id="form2" runat="server">
<ext:PageManager ID="PageManager1" runat="server" />
<ext:Form ID="Form1" runat="server">
<ext:Label ID="Supplier_Code" runat="server" Label="供应商编号" />
<ext:Label ID="Charged" runat="server" Label="负责人" />
<ext:Label ID="Supplier_Name" runat="server" Label="供应商名称" />
<ext:Label ID="Supplier_ShortName" runat="server" Label="简称" />
<ext:DropDownList ID="Supplier_Credit" runat="server" Label="信用等级"><ext:ListItem Text="无" Value="0" /><ext:ListItem Text="优秀" Value="1" /><ext:ListItem Text="良好" Value="2" /><ext:ListItem Text="普通" Value="3" /><ext:ListItem Text="差" Value="4" /></ext:DropDownList>
<ext:DropDownList ID="Supplier_Industry" runat="server" Label="所属行业" DataTextField="List_Name" DataValueField="List_ID" />
<ext:Label ID="Keyword" runat="server" Label="关键字" />
<ext:DropDownList ID="Staff_size" runat="server" Label="员工人数"><ext:ListItem Text="无" Value="0" /><ext:ListItem Text="50人以下" Value="1" /><ext:ListItem Text="50-200人" Value="2" /><ext:ListItem Text="200-500人" Value="3" /><ext:ListItem Text="500-1000人" Value="4" /><ext:ListItem Text="1000人以上" Value="5" /></ext:DropDownList>
<ext:TextArea ID="Company_Profile" runat="server" Label="公司简介" />
<ext:Label ID="Supplier_phoneNumber" runat="server" Label="电话" />
<ext:Label ID="Supplier_FaxNumber" runat="server" Label="传真" />
<ext:Label ID="Company_Website" runat="server" Label="网址" />
<ext:Label ID="Supplier_Email" runat="server" Label="电子邮箱" />
<ext:DropDownList ID="ddlSheng" runat="server" Label="省" />
<ext:DropDownList ID="ddlShi" runat="server" Label="市" />
<ext:DropDownList ID="ddlXian" runat="server" Label="县" />
<ext:NumberBox ID="Zip_code" runat="server" Label="邮编" />
<ext:Label ID="Company_Address" runat="server" Label="地址" />
<ext:TextArea ID="Supplier_Note" runat="server" Label="备注" />
<ext:FormRow ID="FormRow15" runat="server"><ext:Label ID="Created_Date" runat="server" Label="创建时间" /><ext:Label ID="Modified_Date" runat="server" Label="修改时间" /></ext:FormRow>
<ext:FormRow ID="FormRow16" runat="server"><ext:Label ID="Label4" runat="server" Text="联系人" /></ext:FormRow>
<ext:FormRow ID="FormRow17" runat="server" />
<a href="SupplierContanctEdit.aspx?code=<%= Request.QueryString["code"] %>">新增联系人</a>
</ext:Form>
<ext:Button ID="btnSubmitForm1" runat="server" Text="关闭" EnablePostBack="false" />
</form>
</body>
</html>
