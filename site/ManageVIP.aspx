<%@ Page Language="C#" MasterPageFile="~/jm.master" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>会员管理</h3>
    <asp:ObjectDataSource ID="odsMember" runat="server" TypeName="FenveVex.BLL.Membership" SelectMethod="GetAllList" />
    <asp:GridView ID="GVMember" runat="server" DataSourceID="odsMember" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="MNumber" HeaderText="编号" />
            <asp:BoundField DataField="MName" HeaderText="姓名" />
            <asp:BoundField DataField="MMobile" HeaderText="手机" />
            <asp:BoundField DataField="MEnableMoney" HeaderText="存款" />
            <asp:BoundField DataField="MTotalConsume" HeaderText="消费总额" />
            <asp:BoundField DataField="MTotalIntegral" HeaderText="积分" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <a href='editvip.aspx?ID=<%# Eval("MID") %>'>修改</a>
                    <a href='addmoney.aspx?ID=<%# Eval("MID") %>' target="_blank">充值</a>
                    <a href='addconsume.aspx?ID=<%# Eval("MID") %>' target="_blank">消费</a>
                    <a href='changegifts.aspx?ID=<%# Eval("MID") %>' target="_blank">换礼品</a>
                    <a href='ConsumeHistory.aspx?MID=<%# Eval("MID") %>'>消费记录</a>
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
