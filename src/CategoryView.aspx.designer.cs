namespace GardaVia
{
    public partial class CategoryView1
    {
        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel LoadingPanel;
        protected global::Telerik.Web.UI.RadTextBox SearchBox;
        protected global::Telerik.Web.UI.RadButton SearchButton;
        protected global::Telerik.Web.UI.RadButton ListViewButton;
        protected global::Telerik.Web.UI.RadButton GridButton;
        protected global::System.Web.UI.WebControls.Panel DisplayPlaceHolder;
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::Telerik.Web.UI.RadMenu QuickCategoryMenu;
    }
}
