<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="login.aspx.cs" Inherits="FenveVex.Web.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>用户名：<asp:TextBox ID="txtUserName" runat="server" /></p>
        <p>密　码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /></p>
        <asp:ImageButton ID="ibtn_Login" runat="server" ImageUrl="images/login.gif" AlternateText="登录" OnClick="ibtn_Login_Click" />
    </form>
</body>
</html>
