<%@ Page Language="C#" MasterPageFile="~/jm.master" AutoEventWireup="true" CodeBehind="help.aspx.cs" Inherits="FenveVex.Web.Help" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>帮助</h3>
    <p>物品：先添加物品类别，再添加物品；在物品管理中可修改物品、入库和报损，入库记录中可查询入库历史。</p>
    <p>会员：先设置会员卡等级（积分比例），再添加会员；会员可充值、消费积分和交换礼品，有邮箱的会员会收到邮件通知。</p>
    <p>商家与管理员：在商家管理和管理员页面中添加、修改和删除。</p>
</asp:Content>
