<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ProductList_ListView.ascx.cs" Inherits="GardaVia.Views.ProductList_ListView" %>
<telerik:RadListView ID="ProductListView" runat="server">
    <LayoutTemplate><ul><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
    <ItemTemplate><li><%# Eval("Title") %> <%# Eval("CurrentPrice") %> <a href="#" onclick="BuyProduct('<%# Eval("CurrentPrice") %>');return false">Buy</a></li></ItemTemplate>
</telerik:RadListView>
