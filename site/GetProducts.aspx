<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetProducts.aspx.cs" Inherits="GetProducts" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>物品入库</title>
    <script type="text/javascript" src="dialog.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <p>入库数量：<asp:TextBox ID="txtAmount" runat="server" /></p>
        <p>备注：<asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine" /></p>
        <asp:Button ID="btnAdd" runat="server" Text="入库" OnClick="btnAdd_Click" />
    </form>
</body>
</html>
