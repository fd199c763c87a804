<%@ Page Title="Home" Language="C#" MasterPageFile="~/Site.Master" Inherits="IE9test._Default" %>
<%@ Register Assembly="Infragistics.WebUI.UltraWebGrid" Namespace="Infragistics.WebUI.UltraWebGrid" TagPrefix="igtbl" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="pageView" runat="server">
        <igtbl:UltraWebGrid ID="UltraWebGrid1" runat="server" OnInitializeLayout="UltraWebGrid1_InitializeLayout" />
        <asp:Button ID="btNew" runat="server" Text="New" />
        <asp:Button ID="btSave" runat="server" Text="Save" />
        <asp:Button ID="Button1" runat="server" Text="Button" />
    </div>
</asp:Content>
