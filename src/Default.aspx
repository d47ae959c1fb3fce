<%@ Page Language="C#" MasterPageFile="~/MasterPages/TwoColumn.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="GardaVia.Default" %>
<asp:Content ContentPlaceHolderID="LeftColumn" runat="server">
    <asp:ObjectDataSource ID="CategorySource" runat="server" TypeName="GardaVia.Default" SelectMethod="GenerateCategories">
        <SelectParameters><asp:Parameter Name="startIndex" Type="Int32" DefaultValue="0" /></SelectParameters>
    </asp:ObjectDataSource>
    <div id="Categories">
        <asp:Repeater runat="server" DataSourceID="CategorySource">
            <ItemTemplate><asp:LinkButton runat="server" Text='<%# Eval("CategoryName") %>' CommandArgument='<%# Eval("CategoryId") %>' OnClick="Category_Click" /><br /></ItemTemplate>
        </asp:Repeater>
    </div>
    <telerik:RadButton ID="CategoryPreviousButton" runat="server" Text="Previous" AutoPostBack="false" OnClientClicked="PreviousCategories" />
    <telerik:RadButton ID="CategoryNextButton" runat="server" Text="Next" AutoPostBack="false" OnClientClicked="NextCategories" />
    <script>
        var categoryPage = 0;
        function PreviousCategories() { if (categoryPage > 0) ShowCategories(categoryPage - 1); }
        function NextCategories() { if (categoryPage < 2) ShowCategories(categoryPage + 1); }
        function ShowCategories(page) {
            PageMethods.GenerateCategories(page * 14, function (categories) {
                var html = "";
                for (var i = 0; i < categories.length; i++)
                    html += '<a href="CategoryView.aspx?Category=' + categories[i].CategoryId + '">' + categories[i].CategoryName + '</a><br />';
                document.getElementById("Categories").innerHTML = html;
                categoryPage = page;
            });
        }
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainColumn" runat="server">
    <telerik:RadTextBox ID="SearchBox" runat="server" />
    <telerik:RadButton ID="SearchButton" runat="server" Text="Search" OnClick="SearchButtonClick" />
    <telerik:RadListView ID="TempListView" runat="server">
        <LayoutTemplate><ul><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
        <ItemTemplate><li><%# Eval("Title") %> <%# Eval("ConvertedCurrentPrice") %></li></ItemTemplate>
    </telerik:RadListView>
</asp:Content>
