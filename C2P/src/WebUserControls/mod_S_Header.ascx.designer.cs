namespace C2P.WebUserControls
{
    public partial class mod_S_Header
    {
        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference1;
        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference2;
        protected global::System.Web.UI.WebControls.FormView frmView;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsQuotes;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsProducts;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsCustomers;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsRawMat;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsIncoterms;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsOfferResult;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsKoReason;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsAgente;
        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
