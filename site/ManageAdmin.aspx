<%@ Page Language="C#" MasterPageFile="~/jm.master" AutoEventWireup="true" CodeBehind="ManageAdmin.aspx.cs" Inherits="FenveVex.Web.ManageAdmin" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>管理员</h3>
    <p>用户名：<asp:TextBox ID="txtUserName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtUserName" ErrorMessage="请填写用户名" /></p>
    <p>密码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPwd" ErrorMessage="请填写密码" /></p>
    <p>确认密码：<asp:TextBox ID="txtAgainPwd" runat="server" TextMode="Password" />
        <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtAgainPwd" ControlToCompare="txtPwd" ErrorMessage="两次密码不一致" /></p>
    <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="images/add.gif" AlternateText="添加" OnClick="ImageButton1_Click" />
    <asp:GridView ID="gvAdminUser" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvAdminUser_RowDataBound" OnRowCommand="gvAdminUser_RowCommand">
        <Columns>
            <asp:BoundField DataField="UserName" HeaderText="用户名" />
            <asp:BoundField DataField="CreatDate" HeaderText="添加时间" />
            <asp:BoundField DataField="LoginCount" HeaderText="登录次数" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:LinkButton ID="lkb_File" runat="server" Text="删除" CausesValidation="false" CommandName="AdminUserDelete" CommandArgument='<%# Eval("ID") %>' />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
