/*
 * Binds the category items from ProductList to the RadListView on every load.
 */
using System;

namespace GardaVia.Views
{
    public partial class ProductList_ListView : ProductList
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ProductListView.DataSource = Products;
            ProductListView.DataBind();
        }
    }
}
