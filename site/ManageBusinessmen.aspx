<%@ Page Language="C#" MasterPageFile="~/jm.master" AutoEventWireup="true" CodeBehind="ManageBusinessmen.aspx.cs" Inherits="FenveVex.Web.ManageBusinessmen" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>商家管理</h3>
    <p>商家名称：<asp:TextBox ID="txtBName" runat="server" /> 商家编号：<asp:TextBox ID="txtPID" runat="server" />
        <asp:CheckBox ID="CheckBox1" runat="server" Text="按编号倒序" />
        <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /></p>
    <asp:GridView ID="GVVIP" runat="server" AutoGenerateColumns="false" OnRowDataBound="GVVIP_RowDataBound" OnRowCommand="GVVIP_RowCommand">
        <Columns>
            <asp:BoundField DataField="PID" HeaderText="编号" />
            <asp:BoundField DataField="BName" HeaderText="商家名称" />
            <asp:BoundField DataField="BContact" HeaderText="联系人" />
            <asp:BoundField DataField="BMobile" HeaderText="手机" />
            <asp:BoundField DataField="BTel" HeaderText="电话" />
            <asp:BoundField DataField="BJoinTime" HeaderText="加入时间" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:HyperLink ID="hlkEdit" runat="server" Text="修改" />
                    <asp:LinkButton ID="lbkDelete" runat="server" Text="删除" CommandName="MemberDelete" CommandArgument='<%# Eval("BID") %>' />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <webdiyer:AspNetPager ID="anp" runat="server" OnPageChanged="anp_PageChanged" />
</asp:Content>
