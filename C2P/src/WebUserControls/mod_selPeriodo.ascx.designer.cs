namespace C2P.WebUserControls
{
    public partial class mod_selPeriodo
    {
        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference1;

        protected global::System.Web.UI.WebControls.DropDownList ddlSelPeriodo;

        protected global::System.Web.UI.WebControls.ObjectDataSource ods_ddlSelPeriodo;

        protected global::System.Web.UI.WebControls.TextBox txtInizio;

        protected global::System.Web.UI.WebControls.Label lblPeriodo;

        protected global::System.Web.UI.WebControls.TextBox txtFine;

        protected global::System.Web.UI.WebControls.Button btnUpdate;
    }
}
