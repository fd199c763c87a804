<%@ Page Title="Log In" Language="C#" MasterPageFile="~/Site.Master" Inherits="IE9test.Account.Login" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Log In</h2>
    <p><asp:HyperLink ID="RegisterHyperLink" runat="server" Text="Register" /> if you don't have an account.</p>
    <asp:Login ID="LoginUser" runat="server" />
</asp:Content>
