namespace C2P.WebUserControls
{
    public partial class mod_S_ExtrPar
    {
        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference1;

        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference2;

        protected global::System.Web.UI.WebControls.FormView frmView;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsQuotes;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsPlant;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsTipoDies;
    }
}
