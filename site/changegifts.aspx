<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="changegifts.aspx.cs" Inherits="FenveVex.Web.Member.Member_ChangeGifts" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>交换礼品</title>
    <script type="text/javascript" src="dialog.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <p>会员：<asp:Label ID="lblUserName" runat="server" /> 积分：<asp:Label ID="lblIntegral" runat="server" /></p>
        <p>礼品：<asp:DropDownList ID="ddlGifts" runat="server" AppendDataBoundItems="true">
            <asp:ListItem Value="0" Text="请选择礼品" /></asp:DropDownList></p>
        <p>数量：<asp:TextBox ID="txtGiftCount" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtGiftCount" ErrorMessage="请填写数量" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtGiftCount" ValidationExpression="^\d+$" ErrorMessage="请填写整数" /></p>
        <asp:Button ID="btnAdd" runat="server" Text="交换" OnClick="btnAdd_Click" />
    </form>
</body>
</html>
