<%@ Page Language="C#" MasterPageFile="~/jm.master" AutoEventWireup="true" CodeBehind="ManageProducts.aspx.cs" Inherits="ManageProducts" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>物品管理</h3>
    <script type="text/javascript">
        function AddConsume(pid) { window.open('GetProducts.aspx?ID=' + pid); }
        function ChangeGifts(pid) { window.open('loseproducts.aspx?ID=' + pid); }
    </script>
    <p>物品名称：<asp:TextBox ID="txtProductName" runat="server" /> 类别编号：<asp:TextBox ID="txtCID" runat="server" />
        <asp:CheckBox ID="CheckBox1" runat="server" Text="最新的在前" />
        <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /></p>
    <asp:GridView ID="GVProducts" runat="server" AutoGenerateColumns="false" OnRowDataBound="GVProducts_RowDataBound">
        <Columns>
            <asp:BoundField DataField="PID" HeaderText="编号" />
            <asp:BoundField DataField="ProductName" HeaderText="物品名称" />
            <asp:TemplateField HeaderText="类别"><ItemTemplate><%# BindClassName() %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Unit" HeaderText="单位" />
            <asp:BoundField DataField="Amount" HeaderText="库存" />
            <asp:BoundField DataField="AddUser" HeaderText="添加人" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:HyperLink ID="hlkEdit" runat="server" Text="修改" />
                    <asp:HyperLink ID="hlkAdd" runat="server" Text="入库" />
                    <asp:HyperLink ID="hlkOut" runat="server" Text="报损" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <webdiyer:AspNetPager ID="anp" runat="server" OnPageChanged="anp_PageChanged" />
</asp:Content>
