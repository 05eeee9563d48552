<%@ Page Language="C#" MasterPageFile="~/jm.master" AutoEventWireup="true" CodeBehind="addvip.aspx.cs" Inherits="FenveVex.Web.AddVIP" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Label ID="lblTitle" runat="server" Text="添加会员" /></h3>
    <p>会员姓名：<asp:TextBox ID="txtName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请填写会员姓名" /></p>
    <p>会员编号：<asp:TextBox ID="txtNum" runat="server" ReadOnly="true" /></p>
    <p>性别：<asp:RadioButton ID="rbnMan" runat="server" GroupName="sex" Text="男" Checked="true" />
        <asp:RadioButton ID="rbnwoman" runat="server" GroupName="sex" Text="女" /></p>
    <p>会员级别：<asp:DropDownList ID="ddlCard" runat="server" AppendDataBoundItems="true">
        <asp:ListItem Value="0" Text="请选择" /></asp:DropDownList></p>
    <p>证件类型：<asp:DropDownList ID="ddlCardType" runat="server">
        <asp:ListItem Value="0" Text="请选择" /><asp:ListItem Value="身份证" /><asp:ListItem Value="护照" /><asp:ListItem Value="驾驶证" />
        </asp:DropDownList> 证件号码：<asp:TextBox ID="txtCardNum" runat="server" /></p>
    <p>手机：<asp:TextBox ID="txtMobile" runat="server" /> 电话：<asp:TextBox ID="txtTel" runat="server" /></p>
    <p>单位：<asp:TextBox ID="txtCompany" runat="server" /> 邮箱：<asp:TextBox ID="txtEmail" runat="server" /></p>
    <p>生日：<wf:Calendar ID="txtBirthday" runat="server" /> 推荐人：<asp:TextBox ID="txtRecommender" runat="server" /></p>
    <p>地址：<asp:TextBox ID="txtAddress" runat="server" /></p>
    <p>备注：<asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine" /></p>
    <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="images/add.gif" AlternateText="添加" OnClick="ImageButton1_Click" />
</asp:Content>
