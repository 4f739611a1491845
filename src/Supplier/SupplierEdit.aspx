<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SupplierEdit.aspx.cs" Inherits="PelriBex.Supplier.SupplierEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>供应商编辑</title></head>
<body>
<form id="form1" runat="server">
<ext:PageManager ID="PageManager1" runat="server" />
<ext:Form ID="Form2" runat="server">
<ext:Label ID="Supplier_Code" runat="server" Label="供应商编号" />
<ext:TextBox ID="Charged" runat="server" Label="负责人" />
<ext:TextBox ID="Supplier_Name" runat="server" Label="供应商名称" Required="true" />
<ext:TextBox ID="Supplier_ShortName" runat="server" Label="简称" />
<ext:DropDownList ID="Supplier_Credit" runat="server" Label="信用等级"><ext:ListItem Text="无" Value="0" /><ext:ListItem Text="优秀" Value="1" /><ext:ListItem Text="良好" Value="2" /><ext:ListItem Text="普通" Value="3" /><ext:ListItem Text="差" Value="4" /></ext:DropDownList>
<ext:DropDownList ID="Supplier_Industry" runat="server" Label="所属行业" DataTextField="List_Name" DataValueField="List_ID" />
<ext:TextBox ID="Keyword" runat="server" Label="关键字" />
<ext:DropDownList ID="Staff_size" runat="server" Label="员工人数"><ext:ListItem Text="无" Value="0" /><ext:ListItem Text="50人以下" Value="1" /><ext:ListItem Text="50-200人" Value="2" /><ext:ListItem Text="200-500人" Value="3" /><ext:ListItem Text="500-1000人" Value="4" /><ext:ListItem Text="1000人以上" Value="5" /></ext:DropDownList>
<ext:TextArea ID="Company_Profile" runat="server" Label="公司简介" />
<ext:TextBox ID="Supplier_phoneNumber" runat="server" Label="电话" />
<ext:TextBox ID="Supplier_FaxNumber" runat="server" Label="传真" />
<ext:TextBox ID="Company_Website" runat="server" Label="网址" />
<ext:TextBox ID="Supplier_Email" runat="server" Label="电子邮箱" />
<ext:TextBox ID="Zip_code" runat="server" Label="邮编" />
<ext:TextBox ID="Company_Address" runat="server" Label="地址" />
<ext:TextArea ID="Supplier_Note" runat="server" Label="备注" />
<ext:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" />
</ext:Form>
</form>
</body>
</html>
