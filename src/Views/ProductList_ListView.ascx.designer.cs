namespace GardaVia.Views
{
    public partial class ProductList_ListView
    {
        protected global::Telerik.Web.UI.RadListView ProductListView;
    }
}
