namespace C2P.WebUserControls
{
    public partial class mod_autocompleteShort
    {
        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference1;

        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference2;

        protected global::System.Web.UI.WebControls.Panel pnlAC;

        protected global::System.Web.UI.WebControls.LinkButton btnSearch;

        protected global::System.Web.UI.WebControls.Label lblField;

        protected global::System.Web.UI.WebControls.TextBox txtSel;

        protected global::System.Web.UI.WebControls.TextBox txtMinCharAutoCom;

        protected global::System.Web.UI.WebControls.TextBox txtServiceUrl;

        protected global::System.Web.UI.WebControls.LinkButton lnkReset;

        protected global::System.Web.UI.WebControls.TextBox hiddenFieldID;
    }
}
