<%@ Page Language="C#" MasterPageFile="~/jm.master" AutoEventWireup="true" CodeBehind="addproductclass.aspx.cs" Inherits="AddProductclass" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>添加物品类别</h3>
    <p>类别名称：<asp:TextBox ID="TxtCName" runat="server" /></p>
    <asp:Button ID="TxtBut" runat="server" Text="添加" OnClick="TxtBut_Click" />
</asp:Content>
