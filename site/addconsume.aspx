<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="addconsume.aspx.cs" Inherits="FenveVex.Web.Member.Member_AddConsume" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>会员消费</title>
    <script type="text/javascript" src="dialog.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <p>会员：<asp:Label ID="lblUserName" runat="server" /> 存款：<asp:Label ID="lblMoney" runat="server" /></p>
        <p>消费金额：<asp:TextBox ID="txtConsumeMoney" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtConsumeMoney" ErrorMessage="请填写消费金额" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtConsumeMoney" ValidationExpression="^-?\d+(\.\d{1,2})?$" ErrorMessage="金额格式不正确" /></p>
        <p>使用存款：<asp:TextBox ID="txtUseMoney" runat="server" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtUseMoney" ValidationExpression="^-?\d+$" ErrorMessage="请填写整数金额" /></p>
        <asp:Button ID="btnAdd" runat="server" Text="消费" OnClick="btnAdd_Click" />
    </form>
</body>
</html>
