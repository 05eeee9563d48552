<%@ Page Language="C#" MasterPageFile="~/jm.master" AutoEventWireup="true" CodeBehind="ConsumeHistory.aspx.cs" Inherits="FenveVex.Web.ConsumeHistory" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>消费记录</h3>
    <asp:Panel ID="Panel1" runat="server" Visible="false">
        <asp:HyperLink ID="hlkMoney" runat="server" Text="充值记录" />
        <asp:HyperLink ID="hlkConsume" runat="server" Text="消费记录" />
        <asp:HyperLink ID="hlkGifts" runat="server" Text="礼品交换记录" />
    </asp:Panel>
    <p>会员姓名：<asp:TextBox ID="txtUserName" runat="server" />
        <asp:CheckBox ID="CheckBox1" runat="server" Text="最新的在前" />
        <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /></p>
    <asp:GridView ID="GVConsume" runat="server" AutoGenerateColumns="false" OnRowDataBound="GVConsume_RowDataBound">
        <Columns>
            <asp:BoundField DataField="MName" HeaderText="会员" />
            <asp:BoundField DataField="AddOrConsume" HeaderText="消费金额" />
            <asp:BoundField DataField="Integral" HeaderText="积分" />
            <asp:BoundField DataField="AdminName" HeaderText="操作员" />
            <asp:BoundField DataField="CreatDate" HeaderText="时间" />
        </Columns>
    </asp:GridView>
    <webdiyer:AspNetPager ID="anp" runat="server" OnPageChanged="anp_PageChanged" />
</asp:Content>
