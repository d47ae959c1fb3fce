namespace GardaVia
{
    public partial class ProductView
    {
        protected global::System.Web.UI.WebControls.Repeater ResultsRepeater;
    }
}
