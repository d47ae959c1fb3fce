namespace GardaVia.MasterPages
{
    public partial class TwoColumn
    {
        protected global::System.Web.UI.WebControls.Label ItemsTotalLabel;
        protected global::System.Web.UI.WebControls.Label PriceTotalLabel;
    }
}
