<%@ Page Language="C#" MasterPageFile="~/jm.master" AutoEventWireup="true" CodeBehind="error.aspx.cs" Inherits="FenveVex.Web.Error" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>出错了</h3>
    <p><asp:Label ID="lblMessage" runat="server" /></p>
    <p><asp:Label ID="lblStackTrace" runat="server" /></p>
</asp:Content>
