<%@ Page Title="About" Language="C#" MasterPageFile="~/Site.Master" Inherits="IE9test.About" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>About</h2>
    <p>A grid of countries, states and cities, with accounts.</p>
</asp:Content>
