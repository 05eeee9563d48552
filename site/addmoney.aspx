<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="addmoney.aspx.cs" Inherits="FenveVex.Web.Member.Member_AddMoney" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>会员充值</title>
    <script type="text/javascript" src="dialog.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <p>会员：<asp:Label ID="lblUserName" runat="server" /></p>
        <p>充值金额：<asp:TextBox ID="txtMoney" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtMoney" ErrorMessage="请填写金额" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtMoney" ValidationExpression="^\d+(\.\d{1,2})?$" ErrorMessage="金额格式不正确" /></p>
        <asp:Button ID="btnAdd" runat="server" Text="充值" OnClick="btnAdd_Click" />
    </form>
</body>
</html>
