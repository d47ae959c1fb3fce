<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ProductList_Grid.ascx.cs" Inherits="GardaVia.Views.ProductList_Grid" %>
<asp:DataList ID="ProductGrid" runat="server" RepeatColumns="3">
    <ItemTemplate><%# Eval("Title") %> <%# Eval("CurrentPrice") %> <a href="#" onclick="BuyProduct('<%# Eval("CurrentPrice") %>');return false">Buy</a></ItemTemplate>
</asp:DataList>
