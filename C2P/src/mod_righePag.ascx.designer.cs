public partial class mod_righePag
{
    protected global::System.Web.UI.WebControls.Label lblNumRighe;
    protected global::System.Web.UI.WebControls.TextBox txtNumRighe;
}
