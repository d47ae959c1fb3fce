<%@ Page Language="C#" MasterPageFile="~/MasterPages/TwoColumn.Master" AutoEventWireup="true" CodeBehind="CategoryView.aspx.cs" Inherits="GardaVia.CategoryView1" %>
<asp:Content ContentPlaceHolderID="LeftColumn" runat="server">
    <asp:ObjectDataSource ID="CategorySource" runat="server" TypeName="GardaVia.Default" SelectMethod="GenerateCategories">
        <SelectParameters><asp:Parameter Name="startIndex" Type="Int32" DefaultValue="0" /></SelectParameters>
    </asp:ObjectDataSource>
    <telerik:RadMenu ID="QuickCategoryMenu" runat="server" DataSourceID="CategorySource" DataTextField="CategoryName" DataValueField="CategoryId" OnClientItemClicked="QuickCategoryMenuClicked" />
</asp:Content>
<asp:Content ContentPlaceHolderID="MainColumn" runat="server">
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadAjaxLoadingPanel ID="LoadingPanel" runat="server" />
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server">
        <script>
            function QuickCategoryMenuClicked(sender, args) { $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Category," + args.get_item().get_value()); }
            function BuyProduct(price) { $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Buy," + price); }
        </script>
    </telerik:RadCodeBlock>
    <telerik:RadTextBox ID="SearchBox" runat="server" />
    <telerik:RadButton ID="SearchButton" runat="server" Text="Search" OnClick="SearchButton_Click" />
    <telerik:RadButton ID="ListViewButton" runat="server" Text="List" OnClick="ListViewButton_Click" />
    <telerik:RadButton ID="GridButton" runat="server" Text="Grid" OnClick="GridButton_Click" />
    <asp:Panel ID="DisplayPlaceHolder" runat="server" />
</asp:Content>
