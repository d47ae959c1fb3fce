namespace GardaVia
{
    public partial class Default
    {
        protected global::Telerik.Web.UI.RadListView TempListView;
        protected global::Telerik.Web.UI.RadButton CategoryPreviousButton;
        protected global::Telerik.Web.UI.RadButton CategoryNextButton;
        protected global::Telerik.Web.UI.RadTextBox SearchBox;
        protected global::Telerik.Web.UI.RadButton SearchButton;
    }
}
