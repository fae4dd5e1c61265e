namespace C2P.WebUserControls
{
    public partial class mod_S_PackPar
    {
        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference1;
        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference2;
        protected global::System.Web.UI.WebControls.FormView frmView;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsQuotes;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsPackage;
    }
}
