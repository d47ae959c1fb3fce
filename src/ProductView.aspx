<%@ Page Language="C#" MasterPageFile="~/MasterPages/TwoColumn.Master" AutoEventWireup="true" CodeBehind="ProductView.aspx.cs" Inherits="GardaVia.ProductView" %>
<asp:Content ContentPlaceHolderID="MainColumn" runat="server">
    <asp:Repeater ID="ResultsRepeater" runat="server">
        <ItemTemplate><p><%# Eval("Title") %> <%# Eval("CurrentPrice") %></p></ItemTemplate>
    </asp:Repeater>
</asp:Content>
