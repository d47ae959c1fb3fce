/*
 * Shows a category's products in a list or grid user control and adds bought items to totals shown
 * on the master page. Page_Load rebuilds the current view on every request from two
 * ViewState-backed properties, which fall back to the list view and to the "Category" query
 * string. Buttons and Telerik AJAX requests switch the view or category through LoadView, which
 * stores the chosen view so the next request rebuilds the same one. Purchases arrive as AJAX
 * requests and update both the master-page labels and the session totals.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GardaVia.Views;
using GardaVia.MasterPages;
using GardaVia.EbayService;
using System.Data.Services.Client;
using Telerik.Web.UI;

namespace GardaVia
{
    public partial class CategoryView1 : System.Web.UI.Page
    {
        #region Class Members

        /// <summary>
        /// Base address of the eBay data service, read from the "EbayService" app setting once per
        /// application domain.
        /// </summary>
        private static readonly string ebayString = System.Configuration.ConfigurationManager.AppSettings["EbayService"];
        private static readonly string ViewFolder = "~/Views/";
        private static readonly string DefaultView = "ProductList_ListView.ascx";

        private static EBayData ebayContext;

        #endregion

        #region Properties

        private String LoadedViewName
        {
            set { ViewState["LoadedView"]=value; }
            // When nothing is stored yet, as on the first request, the list view is used.
            get { return (String)ViewState["LoadedView"] ?? DefaultView; }
        }

        private String CurrentCategory
        {
            set { ViewState["CurrentCategory"] = value; }
            // A category chosen through AJAX is kept in ViewState and takes precedence over the
            // query string on later postbacks.
            get { return (String)ViewState["CurrentCategory"] ?? Request.QueryString["Category"] ; }
        }

        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            TwoColumn currentMasterPage= (TwoColumn)Master;
            Control itemsTotal=currentMasterPage.FindControl("ItemsTotalLabel");
            Control priceTotal=currentMasterPage.FindControl("PriceTotalLabel");
            // Makes DisplayPlaceHolder an AJAX initiator that also refreshes the master page's
            // total labels, so purchases made inside the view update those labels without a full
            // postback.
            RadAjaxManager1.AjaxSettings.AddAjaxSetting(DisplayPlaceHolder, itemsTotal, null);
            RadAjaxManager1.AjaxSettings.AddAjaxSetting(DisplayPlaceHolder, priceTotal, null);
            // The view is a dynamically loaded control, so it is rebuilt on every request,
            // postbacks included, before handlers such as RadAjaxManager1_AjaxRequest replace it.
            LoadView();
            ebayContext = new GardaVia.EbayService.EBayData(new Uri(ebayString));
        }

        #region Event Handlers

        protected void ListViewButton_Click(object sender, EventArgs e)
        {

            LoadView("ProductList_ListView.ascx", CurrentCategory);
        }

        protected void GridButton_Click(object sender, EventArgs e)
        {
            
            LoadView("ProductList_Grid.ascx", CurrentCategory);
        }
        protected void SearchButton_Click(object sender, EventArgs e)
        {
            Response.Redirect("ProductView.aspx?Search=" + Server.UrlEncode(SearchBox.Text));
        }

        protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {
  
            Session["Products"] = null;

            // The argument is "Category,<id>" to switch category. Any other first token is treated
            // as a purchase with the price second, for example "Buy,12.5".
            string[] argumentList= e.Argument.Split(",".ToCharArray());
            if (argumentList[0]=="Category")
            {

                CurrentCategory = argumentList[1];
                LoadView(LoadedViewName, argumentList[1]);
                
            }
            else
            {
                double productPrice = Convert.ToDouble(argumentList[1]);
                BuyProduct(productPrice);
            }
        }

        #endregion

        #region Helper Methods
        private void BuyProduct(double productPrice)
        {

            TwoColumn currentMasterPage =  (TwoColumn)Master;
            Label PriceTotalLabel = (Label)currentMasterPage.FindControl("PriceTotalLabel");
            Label ItemsTotalLabel = (Label)currentMasterPage.FindControl("ItemsTotalLabel");

            // Convert.ToInt16 limits the count to 32767, and larger label text throws
            // OverflowException. For example, labels "2" and "10.5" with a price of 4.5 become "3"
            // and "15".
            int itemAmount = Convert.ToInt16(ItemsTotalLabel.Text);
            itemAmount++;
            ItemsTotalLabel.Text = itemAmount.ToString();

            double priceTotal = Convert.ToDouble(PriceTotalLabel.Text);
            priceTotal += productPrice;
            PriceTotalLabel.Text = priceTotal.ToString();

            // The same totals are kept in session as numbers alongside the label text.
            HttpContext.Current.Session["PriceTotal"] = priceTotal;
            HttpContext.Current.Session["ItemsTotal"] = itemAmount;

        }
        private void LoadView()
        {
            LoadView(LoadedViewName, CurrentCategory );
        }

        private void LoadView(string viewName,string categoryID)
        {

            // Only these two names load a control. Any other name leaves both the placeholder and
            // LoadedViewName unchanged.
            if (viewName == "ProductList_ListView.ascx")
            {

                ProductList_ListView ctrl = this.LoadControl(ViewFolder + viewName) as ProductList_ListView;
                // Using the file name as the ID gives the control the same ID each time it is
                // rebuilt, so its state and events line up across postbacks.
                ctrl.ID = viewName;
                ctrl.CategoryID = categoryID;
                LoadedViewName = viewName;

                // Clearing first keeps exactly one view in the placeholder.
                DisplayPlaceHolder.Controls.Clear();
                DisplayPlaceHolder.Controls.Add(ctrl);
            }
            else if (viewName == "ProductList_Grid.ascx")
            {

                ProductList_Grid ctrl = this.LoadControl(ViewFolder + viewName) as ProductList_Grid;
                ctrl.ID = viewName;
                ctrl.CategoryID = categoryID;
                LoadedViewName = viewName;

                DisplayPlaceHolder.Controls.Clear();
                DisplayPlaceHolder.Controls.Add(ctrl);
            }
        }

        #endregion
    }
}
