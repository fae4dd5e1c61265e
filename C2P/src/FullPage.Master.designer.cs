namespace C2P
{
    public partial class FullPage
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder FeaturedContent;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
