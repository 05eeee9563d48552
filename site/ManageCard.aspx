<%@ Page Language="C#" MasterPageFile="~/jm.master" AutoEventWireup="true" CodeBehind="ManageCard.aspx.cs" Inherits="FenveVex.Web.ManageCard" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>会员卡等级</h3>
    <p>等级名称：<asp:TextBox ID="txtCardName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtCardName" ErrorMessage="请填写等级名称" />
        积分比例：<asp:TextBox ID="txtPer" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPer" ErrorMessage="请填写积分比例" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtPer" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="比例须为数字" />
        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="images/add.gif" AlternateText="保存" OnClick="ImageButton1_Click" /></p>
    <asp:GridView ID="gvCard" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvCard_RowDataBound" OnRowCommand="gvCard_RowCommand">
        <Columns>
            <asp:BoundField DataField="CardName" HeaderText="等级名称" />
            <asp:BoundField DataField="CardPer" HeaderText="积分比例" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <a href='ManageCard.aspx?CardID=<%# Eval("CardID") %>'>修改</a>
                    <asp:LinkButton ID="lbkDelete" runat="server" Text="删除" CausesValidation="false" CommandName="CardDelete" CommandArgument='<%# Eval("CardID") %>' />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
