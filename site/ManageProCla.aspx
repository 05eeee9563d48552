<%@ Page Language="C#" MasterPageFile="~/jm.master" AutoEventWireup="true" CodeBehind="ManageProCla.aspx.cs" Inherits="FenveVex.Web.ManageProCla" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>物品类别</h3>
    <asp:GridView ID="GVProductClass" runat="server" AutoGenerateColumns="false" OnRowDataBound="GVProductClass_RowDataBound" OnRowCommand="GVProductClass_RowCommand">
        <Columns>
            <asp:BoundField DataField="CID" HeaderText="编号" />
            <asp:BoundField DataField="ClassName" HeaderText="类别名称" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:HyperLink ID="hlkEdit" runat="server" Text="修改" />
                    <asp:LinkButton ID="lbkDelete" runat="server" Text="删除" CommandName="ClassDelete" CommandArgument='<%# Eval("CID") %>' />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <webdiyer:AspNetPager ID="anp" runat="server" OnPageChanged="anp_PageChanged" />
</asp:Content>
