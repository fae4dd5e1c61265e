namespace C2P
{
    public partial class Bootstrap
    {
        protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolder1;
        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference1;
        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference2;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel uppNavbar;
        protected global::C2P.WebUserControls.mod_testata mod_testata;
        protected global::System.Web.UI.UpdatePanel uppFeatured;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Featured;
        protected global::System.Web.UI.UpdatePanel uppContainer;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Main;
        protected global::System.Web.UI.UpdatePanel uppFooter;
        protected global::System.Web.UI.Timer Timer1;
        protected global::System.Web.UI.WebControls.Label lblDateTime;
        protected global::System.Web.UI.WebControls.Label lblVers;
        protected global::System.Web.UI.UpdateProgress updtRicerca;
        protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolder2;
    }
}
