/*
 * Base for the product view controls: derived controls bind Products, which loads a category's
 * items from the eBay service and keeps them in session so postbacks reuse them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using GardaVia.EbayService;

namespace GardaVia.Views
{
    public class ProductList : System.Web.UI.UserControl
    {
        /// <summary>
        /// Must be set before Products is first read, because its value goes into the $filter
        /// query.
        /// </summary>
        public String CategoryID { get; set; }

        // The category's items, fetched again on a fresh GET and when the category changes.
        protected List<Item> Products
        {
            get
            {
                if (!IsPostBack || Session["Products"] == null)
                {
                    EBayData ebayContext = new EBayData(new Uri(ConfigurationManager.AppSettings["EbayService"]));
                    string itemsUrl = "Items?$filter=PrimaryCategoryId eq '" + CategoryID + "'";
                    Session["Products"] = ebayContext.Execute<Item>(new Uri(itemsUrl, UriKind.Relative)).ToList();
                }
                return (List<Item>)Session["Products"];
            }
        }
    }
}
