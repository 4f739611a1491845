<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ContactDetail.aspx.cs" Inherits="PelriBex.Customer.ContactDetail" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>联系人</title></head>
<body>
<form id="form1" runat="server">
<ext:PageManager ID="PageManager1" runat="server" />
<ext:Form ID="Form2" runat="server">
<ext:FormRow ID="FormRow1" runat="server"><ext:Label ID="Label1" runat="server" Text="基本信息" /></ext:FormRow>
<ext:FormRow ID="FormRow2" runat="server">
<ext:Label ID="Customer_Code" runat="server" Label="客户编号" />
</ext:FormRow>
<ext:FormRow ID="FormRow3" runat="server">
<ext:Label ID="Contact_Name" runat="server" Label="姓名" />
<ext:RadioButtonList ID="Contact_Sex" runat="server" Label="性别"><ext:RadioItem Text="男" Value="0" /><ext:RadioItem Text="女" Value="1" /></ext:RadioButtonList>
</ext:FormRow>
<ext:FormRow ID="FormRow4" runat="server">
<ext:DropDownList ID="Contact_Classify" runat="server" Label="部门类型"><ext:ListItem Text="管理" Value="0" /><ext:ListItem Text="技术" Value="1" /><ext:ListItem Text="采购" Value="2" /><ext:ListItem Text="财务" Value="3" /><ext:ListItem Text="其他" Value="4" /></ext:DropDownList>
<ext:Label ID="Contact_Charged" runat="server" Label="负责范围" />
</ext:FormRow>
<ext:FormRow ID="FormRow5" runat="server"><ext:Label ID="Label2" runat="server" Text="职位" /></ext:FormRow>
<ext:FormRow ID="FormRow6" runat="server">
<ext:Label ID="Contact_Appellation" runat="server" Label="称谓" />
<ext:RadioButtonList ID="Contact_Category" runat="server" Label="联系人类别"><ext:RadioItem Text="主联系人" Value="0" /><ext:RadioItem Text="联系人" Value="1" /></ext:RadioButtonList>
</ext:FormRow>
<ext:FormRow ID="FormRow7" runat="server">
<ext:Label ID="Contact_department" runat="server" Label="所属部门" />
<ext:Label ID="Contact_Job" runat="server" Label="职务" />
</ext:FormRow>
<ext:FormRow ID="FormRow15" runat="server"><ext:Label ID="Label3" runat="server" Text="联系方式" /></ext:FormRow>
<ext:FormRow ID="FormRow8" runat="server">
<ext:Label ID="Contact_CallNumber" runat="server" Label="手机" />
<ext:Label ID="Contact_Email" runat="server" Label="电子邮箱" />
</ext:FormRow>
<ext:FormRow ID="FormRow9" runat="server">
<ext:Label ID="Contact_Telephone" runat="server" Label="办公电话" />
<ext:Label ID="Contact_MSN" runat="server" Label="MSN" />
</ext:FormRow>
<ext:FormRow ID="FormRow10" runat="server">
<ext:Label ID="Contact_FamilyPhoneCall" runat="server" Label="家庭电话" />
<ext:Label ID="Contact_QQ" runat="server" Label="QQ" />
</ext:FormRow>
<ext:FormRow ID="FormRow11" runat="server">
<ext:Label ID="Contact_FaxNumber" runat="server" Label="传真" />
<ext:Label ID="Contact_Skype" runat="server" Label="Skype" />
</ext:FormRow>
<ext:FormRow ID="FormRow12" runat="server">
<ext:Label ID="Zip_code" runat="server" Label="邮编" />
<ext:Label ID="Contact_WangWang" runat="server" Label="旺旺" />
</ext:FormRow>
<ext:FormRow ID="FormRow13" runat="server">
<ext:Label ID="Contact_Address" runat="server" Label="地址" />
</ext:FormRow>
<ext:FormRow ID="FormRow14" runat="server">
<ext:TextArea ID="Contact_Note" runat="server" Label="备注" />
</ext:FormRow>
<ext:FormRow ID="FormRow16" runat="server">
<ext:Button ID="blank" runat="server" Text="关闭" EnablePostBack="false" />
</ext:FormRow>
<a href="ContactEdit.aspx?action=modify&code=<%= Request.QueryString["code"] %>">修改</a>
</ext:Form>
</form>
</body>
</html>
