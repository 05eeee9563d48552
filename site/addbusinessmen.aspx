<%@ Page Language="C#" MasterPageFile="~/jm.master" AutoEventWireup="true" CodeBehind="addbusinessmen.aspx.cs" Inherits="FenveVex.Web.AddBusinessmen" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>添加商家</h3>
    <p>商家名称：<asp:TextBox ID="txtBName" runat="server" OnTextChanged="txtBName_TextChanged" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtBName" ErrorMessage="请填写商家名称" /></p>
    <p>商家编号：<asp:TextBox ID="txtPID" runat="server" ReadOnly="true" /></p>
    <p>联系人：<asp:TextBox ID="txtBContact" runat="server" /></p>
    <p>邮箱：<asp:TextBox ID="txtBMail" runat="server" /></p>
    <p>手机：<asp:TextBox ID="txtBMobile" runat="server" /></p>
    <p>电话：<asp:TextBox ID="txtBTel" runat="server" /></p>
    <p>推荐人：<asp:TextBox ID="txtBRecommender" runat="server" /></p>
    <p>地址：<asp:TextBox ID="txtBAddress" runat="server" /></p>
    <p>备注：<asp:TextBox ID="txtBRemark" runat="server" TextMode="MultiLine" /></p>
    <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="images/add.gif" AlternateText="添加" OnClick="ImageButton1_Click" />
</asp:Content>
