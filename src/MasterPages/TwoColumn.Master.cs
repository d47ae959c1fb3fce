using System;

namespace GardaVia.MasterPages
{
    public partial class TwoColumn : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ItemsTotalLabel.Text = (Cache["ItemsTotal"] ?? 0).ToString();
                PriceTotalLabel.Text = (Cache["PriceTotal"] ?? 0).ToString();
            }
        }
    }
}
