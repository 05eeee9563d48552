<%@ Page Language="C#" MasterPageFile="~/jm.master" AutoEventWireup="true" CodeBehind="EditProductClass.aspx.cs" Inherits="FenveVex.Web.EditProductClass" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Label ID="lblTitle" runat="server" Text="修改物品类别" /></h3>
    <p>类别名称：<asp:TextBox ID="txtClassName" runat="server" /></p>
    <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
</asp:Content>
