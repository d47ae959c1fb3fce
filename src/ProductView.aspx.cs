/*
 * Runs the search named in the query string against the eBay service on every load, postbacks
 * included, and binds the items to the repeater.
 */
using System;
using System.Configuration;
using GardaVia.EbayService;

namespace GardaVia
{
    public partial class ProductView : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            EBayData ebayContext = new EBayData(new Uri(ConfigurationManager.AppSettings["EbayService"]));
            // Uri.EscapeDataString throws ArgumentNullException when the Search parameter is
            // absent.
            string searchUrl = "Items?search=" + Uri.EscapeDataString(Request.QueryString["Search"]);
            ResultsRepeater.DataSource = ebayContext.Execute<Item>(new Uri(searchUrl, UriKind.Relative));
            ResultsRepeater.DataBind();
        }
    }
}
