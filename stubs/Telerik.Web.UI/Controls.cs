// Stand-in for Telerik's RadControls: only the types and members that GardaVia uses, each on the ASP.NET control that does its work.
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadTextBox : TextBox
    {
    }

    public class RadButton : Button
    {
        private bool _autoPostBack = true;

        public bool AutoPostBack
        {
            get { return _autoPostBack; }
            set { _autoPostBack = value; }
        }

        public string OnClientClicked { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!AutoPostBack)
                OnClientClick = OnClientClicked + "(this);return false;";
        }
    }

    public class RadListView : ListView
    {
    }

    public class RadAjaxLoadingPanel : Panel
    {
    }

    public class RadCodeBlock : Control
    {
    }

    public class RadMenu : BulletedList
    {
        public string OnClientItemClicked { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (ListItem item in Items)
                writer.Write("<li onclick=\"" + OnClientItemClicked + "(this,{get_item:function(){return{get_value:function(){return '" + item.Value + "'}}}})\">" + HttpUtility.HtmlEncode(item.Text) + "</li>");
        }
    }

    public class AjaxRequestEventArgs : EventArgs
    {
        public string Argument;
    }

    // A full postback to this control stands in for the partial update of RadAjaxManager.
    public class RadAjaxManager : Control, IPostBackEventHandler
    {
        public event EventHandler<AjaxRequestEventArgs> AjaxRequest;

        public RadAjaxManager AjaxSettings
        {
            get { return this; }
        }

        /// <summary>
        /// The body is empty in this stub, so no setting is recorded; Telerik's RadAjaxManager
        /// keeps these pairs to decide which controls an AJAX request refreshes.
        /// </summary>
        public void AddAjaxSetting(Control initiator, Control updated, RadAjaxLoadingPanel loadingPanel)
        {
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            AjaxRequest(this, new AjaxRequestEventArgs { Argument = eventArgument });
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.GetPostBackEventReference(this, "");
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<script>var ajaxManager=new Sys.Component();ajaxManager.set_id('" + ClientID + "');ajaxManager.ajaxRequest=function(a){__doPostBack('" + UniqueID + "',a)};Sys.Application.addComponent(ajaxManager)</script>");
        }
    }
}
