/*
 * Binds the category items from ProductList to the DataList on every load.
 */
using System;

namespace GardaVia.Views
{
    public partial class ProductList_Grid : ProductList
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ProductGrid.DataSource = Products;
            ProductGrid.DataBind();
        }
    }
}
