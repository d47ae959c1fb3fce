/*
 * Fills the master page's total labels from session state, only on the first GET.
 */
using System;

namespace GardaVia.MasterPages
{
    public partial class TwoColumn : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // When the session has no value yet, the label shows 0.
                ItemsTotalLabel.Text = (Session["ItemsTotal"] ?? 0).ToString();
                PriceTotalLabel.Text = (Session["PriceTotal"] ?? 0).ToString();
            }
        }
    }
}
