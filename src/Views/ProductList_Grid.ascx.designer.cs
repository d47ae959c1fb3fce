namespace GardaVia.Views
{
    public partial class ProductList_Grid
    {
        protected global::System.Web.UI.WebControls.DataList ProductGrid;
    }
}
