<%@ Page Language="C#" MasterPageFile="~/jm.master" AutoEventWireup="true" CodeBehind="EditProducts.aspx.cs" Inherits="FenveVex.Web.EditProducts" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>修改物品</h3>
    <p>物品名称：<asp:TextBox ID="TxtProductName" runat="server" /></p>
    <p>物品类别：<asp:DropDownList ID="ddlCID" runat="server" /></p>
    <p>单位：<asp:TextBox ID="TxtUnit" runat="server" /></p>
    <asp:Button ID="TxtBut" runat="server" Text="保存" OnClick="TxtBut_Click" />
</asp:Content>
