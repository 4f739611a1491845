<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectRequirementEdit.aspx.cs" Inherits="PelriBex.Project.ProjectRequirementEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>项目需求</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:Form ID="Form2" runat="server">
            <ext:FormRow ID="FormRow1" runat="server"><ext:TextBox ID="ProjectRequirement_Name" runat="server" Label="需求名称" /></ext:FormRow>
            <ext:FormRow ID="FormRow2" runat="server"><ext:ContentPanel ID="ContentPanel1" runat="server"><asp:Label ID="Label1" runat="server" Text="展台主题：" />
                <asp:CheckBoxList ID="ProjectRequirement_Subject" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">1.突出公司形象</asp:ListItem><asp:ListItem Value="1">2.突出产品展示</asp:ListItem><asp:ListItem Value="2">3.突出品牌展示</asp:ListItem><asp:ListItem Value="3">4.形象产品两者并重</asp:ListItem></asp:CheckBoxList></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow3" runat="server"><ext:ContentPanel ID="ContentPanel2" runat="server"><asp:Label ID="Label2" runat="server" Text="风格：" />
                <asp:CheckBoxList ID="ProjectRequirement_Style" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">1.古典</asp:ListItem><asp:ListItem Value="1">2.现代</asp:ListItem><asp:ListItem Value="2">3.高科</asp:ListItem><asp:ListItem Value="3">4.生态</asp:ListItem><asp:ListItem Value="4">5.欧式</asp:ListItem><asp:ListItem Value="5">6.使用</asp:ListItem><asp:ListItem Value="6">7.简洁大方、时尚</asp:ListItem><asp:ListItem Value="7">8.豪华气派</asp:ListItem></asp:CheckBoxList></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow4" runat="server"><ext:ContentPanel ID="ContentPanel3" runat="server"><asp:Label ID="Label3" runat="server" Text="空间：" />
                <asp:CheckBoxList ID="ProjectRequirement_Space" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">1.开放</asp:ListItem><asp:ListItem Value="1">2.封闭</asp:ListItem><asp:ListItem Value="2">3.半封闭</asp:ListItem><asp:ListItem Value="3">4.其他类型</asp:ListItem></asp:CheckBoxList></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow5" runat="server"><ext:ContentPanel ID="ContentPanel4" runat="server"><asp:Label ID="Label4" runat="server" Text="色彩：" />
                <asp:CheckBoxList ID="ProjectRequirement_Color" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">1.主色调</asp:ListItem><asp:ListItem Value="1">2.辅色调</asp:ListItem><asp:ListItem Value="2">3.色彩无特定要求</asp:ListItem><asp:ListItem Value="3">4.其他</asp:ListItem></asp:CheckBoxList></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow6" runat="server"><ext:ContentPanel ID="ContentPanel5" runat="server"><asp:Label ID="Label5" runat="server" Text="功能区：" />
                <asp:CheckBoxList ID="ProjectRequirement_Features" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">1.接待区</asp:ListItem><asp:ListItem Value="1">2.独立会客区</asp:ListItem><asp:ListItem Value="2">3.表演区</asp:ListItem><asp:ListItem Value="3">4.形象区</asp:ListItem><asp:ListItem Value="4">5.洽谈区</asp:ListItem><asp:ListItem Value="5">6.储藏室</asp:ListItem><asp:ListItem Value="6">7.产品展示区</asp:ListItem><asp:ListItem Value="7">8.精品展示区</asp:ListItem><asp:ListItem Value="8">9.图文展示区</asp:ListItem><asp:ListItem Value="9">10.橱窗</asp:ListItem><asp:ListItem Value="10">11.休闲区</asp:ListItem><asp:ListItem Value="11">12.其他</asp:ListItem></asp:CheckBoxList></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow7" runat="server"><ext:ContentPanel ID="ContentPanel6" runat="server"><asp:Label ID="Label6" runat="server" Text="展具：" />
                <asp:CheckBoxList ID="ProjectRequirement_Object" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">1.接待台</asp:ListItem><asp:ListItem Value="1">2.洽谈桌椅</asp:ListItem><asp:ListItem Value="2">3.等离子电视</asp:ListItem><asp:ListItem Value="3">4.植物</asp:ListItem></asp:CheckBoxList></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow8" runat="server"><ext:ContentPanel ID="ContentPanel7" runat="server"><asp:Label ID="Label7" runat="server" Text="灯光：" />
                <asp:CheckBoxList ID="ProjectRequirement_Lighting" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">1.冷色灯光</asp:ListItem><asp:ListItem Value="1">2.暖色灯光</asp:ListItem><asp:ListItem Value="2">3.其他灯光要求</asp:ListItem></asp:CheckBoxList></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow9" runat="server"><ext:ContentPanel ID="ContentPanel8" runat="server"><asp:Label ID="Label8" runat="server" Text="材质：" />
                <asp:CheckBoxList ID="ProjectRequirement_Material" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">1.钢架结构</asp:ListItem><asp:ListItem Value="1">2.木质结构</asp:ListItem><asp:ListItem Value="2">3.金属材料结构</asp:ListItem><asp:ListItem Value="3">4.钢木结构</asp:ListItem><asp:ListItem Value="4">5.其他材质</asp:ListItem></asp:CheckBoxList></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow10" runat="server"><ext:ContentPanel ID="ContentPanel9" runat="server"><asp:Label ID="Label9" runat="server" Text="视听：" />
                <asp:CheckBoxList ID="ProjectRequirement_AV" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">1.AV设备</asp:ListItem><asp:ListItem Value="1">2.电视墙壁</asp:ListItem><asp:ListItem Value="2">3.等离子电视</asp:ListItem><asp:ListItem Value="3">4.现场推广</asp:ListItem></asp:CheckBoxList></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow11" runat="server"><ext:ContentPanel ID="ContentPanel10" runat="server"><asp:Label ID="Label10" runat="server" Text="附件：" /><asp:FileUpload ID="ProjectRequirement_FileName" runat="server" /></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow12" runat="server"><ext:TextArea ID="ProjectDetails_Note" runat="server" Label="说明" /></ext:FormRow>
            <ext:FormRow ID="FormRow13" runat="server"><ext:ContentPanel ID="ContentPanel11" runat="server">创建：<asp:Label ID="Created_Date" runat="server" /> 修改：<asp:Label ID="Modified_Date" runat="server" /></ext:ContentPanel></ext:FormRow>
            <ext:FormRow ID="FormRow14" runat="server"><ext:Button ID="Button1" runat="server" Text="保存" OnClick="Save_Click" /><ext:Button ID="Button2" runat="server" Text="保存并新增待办" OnClick="Button2_Click" /></ext:FormRow>
        </ext:Form>
    </form>
</body>
</html>
