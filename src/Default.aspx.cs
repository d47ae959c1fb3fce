/*
 * Renders the home page. On the first request it fetches three deals from the eBay OData service
 * and binds them to TempListView, and it skips that query on postbacks. Search and category clicks
 * leave the page by redirect, carrying either the URL-encoded search text or the button's
 * CommandArgument in the query string. GenerateCategories is a static web method that pages
 * through a fixed list of eBay categories, returning at most fourteen entries starting at a given
 * index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Services.Client;
using GardaVia.EbayService;
using System.Web.Services;
namespace GardaVia
{
    public partial class Default : System.Web.UI.Page
    {
        #region Class Members
        /// <summary>
        /// Root address of the OData service, read from the "EbayService" app setting.
        /// </summary>
        private static readonly string ebayString = System.Configuration.ConfigurationManager.AppSettings["EbayService"];
        /// <summary>
        /// Page size used by GenerateCategories.
        /// </summary>
        private static readonly int maximumCategories = 14;
        private static readonly int maximumPages = 3;
        private static DataServiceContext context;
        private GardaVia.EbayService.EBayData ebayContext;

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Deals are loaded only on the first request, and this handler does not query them
            // again on postbacks.
            if (!IsPostBack)
            {
                #region Deals
                ebayContext = new GardaVia.EbayService.EBayData(new Uri(ebayString));
                // Builds the relative OData query "Deals?$top=3". Execute resolves it against the
                // context's base address, so the service returns at most three deals.
                string dealsUrl = String.Concat("Deals?$top=", 3);
                  // ToList runs the query and materializes the results before binding.
                  List <Deal >dealsItems =ebayContext.Execute<Deal>(new Uri(dealsUrl, UriKind.Relative)).ToList();
                TempListView.DataSource = dealsItems;
                TempListView.DataBind();
                #endregion
            }
        }

        protected void SearchButtonClick(object sender, System.EventArgs e)
        {
            Response.Redirect("ProductView.aspx?Search=" + Server.UrlEncode(SearchBox.Text));
        }

        protected void Category_Click(object sender, System.EventArgs e)
        {
            LinkButton currentButton = (LinkButton)sender;
            // CommandArgument holds the category ID and is passed unencoded to CategoryView.aspx,
            // which reads it from the "Category" query string when no category is stored in
            // ViewState.
            string categoryID = currentButton.CommandArgument;

            Response.Redirect("CategoryView.aspx?Category=" + categoryID);
        }

        /// <summary>
        /// Name and ID pair returned to callers of the GenerateCategories web method.
        /// </summary>
        public class CategoryItem
        {
            private string _name;
            private string _id;

            public string CategoryName
            {
                get { return _name; }
                set { _name = value; }
            }

            public string CategoryId
            {
                get { return _id; }
                set { _id = value; }
            }
        }
        //Refresh the categories
        [WebMethod]
        public static List<CategoryItem> GenerateCategories(int startIndex)
        {
            // The list is rebuilt on every call and holds 33 categories in alphabetical order.
            List<CategoryItem> categories = new List<CategoryItem>();
            categories.Add(new CategoryItem() { CategoryName="Antiques", CategoryId="20081"});
            categories.Add(new CategoryItem() { CategoryName = "Art", CategoryId = "550" });
            categories.Add(new CategoryItem() { CategoryName = "Baby", CategoryId = "2984" });
            categories.Add(new CategoryItem() { CategoryName = "Books", CategoryId = "267" });
            categories.Add(new CategoryItem() { CategoryName = "Business & Industrial", CategoryId = "12576" });
            categories.Add(new CategoryItem() { CategoryName = "Cameras & Photo", CategoryId = "625" });
            categories.Add(new CategoryItem() { CategoryName = "Cell Phones & PDAs", CategoryId = "15032" });
            categories.Add(new CategoryItem() { CategoryName = "Clothing, Shoes & Accessories", CategoryId = "11450" });
            categories.Add(new CategoryItem() { CategoryName = "Coins & Paper Money", CategoryId = "11116" });
            categories.Add(new CategoryItem() { CategoryName = "Collectibles", CategoryId = "1" });
            categories.Add(new CategoryItem() { CategoryName = "Computers & Networking", CategoryId = "58058" });
            categories.Add(new CategoryItem() { CategoryName = "Consumer Electronics", CategoryId = "293" });
            categories.Add(new CategoryItem() { CategoryName = "Crafts", CategoryId = "14339" });
            categories.Add(new CategoryItem() { CategoryName = "Dolls & Bears", CategoryId = "237" });
            categories.Add(new CategoryItem() { CategoryName = "DVDs & Movies", CategoryId = "11232" });
            categories.Add(new CategoryItem() { CategoryName = "Entertainment Memorabilia", CategoryId = "45100" });
            categories.Add(new CategoryItem() { CategoryName = "Gift Cards & Coupons", CategoryId = "172008" });
            categories.Add(new CategoryItem() { CategoryName = "Health & Beauty", CategoryId = "26395" });
            categories.Add(new CategoryItem() { CategoryName = "Home & Garden", CategoryId = "11700" });
            categories.Add(new CategoryItem() { CategoryName = "Jewelry & Watches", CategoryId = "281" });
            categories.Add(new CategoryItem() { CategoryName = "Music", CategoryId = "11233" });
            categories.Add(new CategoryItem() { CategoryName = "Musical Instruments", CategoryId = "619" });
            categories.Add(new CategoryItem() { CategoryName = "Pet Supplies", CategoryId = "1281" });
            categories.Add(new CategoryItem() { CategoryName = "Pottery & Glass", CategoryId = "870" });
            categories.Add(new CategoryItem() { CategoryName = "Real Estate", CategoryId = "10542" });
            categories.Add(new CategoryItem() { CategoryName = "Specialty Services", CategoryId = "316" });
            categories.Add(new CategoryItem() { CategoryName = "Sporting Goods", CategoryId = "382" });
            categories.Add(new CategoryItem() { CategoryName = "Sports Mem, Cards & Fan Shop", CategoryId = "64482" });
            categories.Add(new CategoryItem() { CategoryName = "Stamps", CategoryId = "260" });
            categories.Add(new CategoryItem() { CategoryName = "Tickets", CategoryId = "1305" });
            categories.Add(new CategoryItem() { CategoryName = "Toys & Hobbies", CategoryId = "220" });
            categories.Add(new CategoryItem() { CategoryName = "Travel", CategoryId = "3252" });
            categories.Add(new CategoryItem() { CategoryName = "Video Games", CategoryId = "1249" });
            // When a full page would run past the end, only the remaining tail is returned. With
            // 33 items, startIndex 19 gives 19 + 14 = 33, which is not past the end, so a full
            // page of 14 is returned.
            if (startIndex + maximumCategories > categories.Count)
            {
                // With startIndex 28, diff is 5 and items 28 to 32 are returned. With startIndex
                // 33, diff is 0 and the result is an empty list. A larger startIndex makes diff
                // negative, and GetRange then throws ArgumentOutOfRangeException.
                int diff=categories.Count - startIndex;
           return categories.GetRange(startIndex,diff);
            }
            
// GetRange also throws ArgumentOutOfRangeException for a negative startIndex.
return categories.GetRange(startIndex, maximumCategories);
        }
    }
}
