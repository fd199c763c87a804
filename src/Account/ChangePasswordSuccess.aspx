<%@ Page Title="Change Password" Language="C#" MasterPageFile="~/Site.Master" Inherits="IE9test.Account.ChangePasswordSuccess" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <p>Your password has been changed.</p>
</asp:Content>
