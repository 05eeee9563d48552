<%@ Page Language="C#" MasterPageFile="~/jm.master" AutoEventWireup="true" CodeBehind="getprolog.aspx.cs" Inherits="GetProLog" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>入库记录</h3>
    <p>物品编号：<asp:TextBox ID="txtPID" runat="server" /> 添加人：<asp:TextBox ID="txtAddUser" runat="server" />
        <asp:CheckBox ID="CheckBox1" runat="server" Text="最新的在前" />
        <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /></p>
    <asp:GridView ID="GVProHis" runat="server" AutoGenerateColumns="false" OnRowDataBound="GVProHis_RowDataBound">
        <Columns>
            <asp:BoundField DataField="PID" HeaderText="物品编号" />
            <asp:BoundField DataField="Amount" HeaderText="数量" />
            <asp:BoundField DataField="Remark" HeaderText="备注" />
            <asp:BoundField DataField="AddUser" HeaderText="添加人" />
            <asp:BoundField DataField="AddTime" HeaderText="时间" />
        </Columns>
    </asp:GridView>
    <webdiyer:AspNetPager ID="anp" runat="server" OnPageChanged="anp_PageChanged" />
</asp:Content>
