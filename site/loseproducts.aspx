<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="loseproducts.aspx.cs" Inherits="LoseProducts" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript" src="dialog.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <asp:TextBox ID="txtAmount" runat="server"></asp:TextBox>
            <asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine"></asp:TextBox>
            <asp:Button ID="btnAdd" runat="server" Text="OK" OnClick="btnAdd_Click" />
        </div>
    </form>
</body>
</html>
