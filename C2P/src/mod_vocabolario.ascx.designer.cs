public partial class mod_vocabolario
{
    protected global::System.Web.UI.WebControls.Button btnNewLemma;
    protected global::System.Web.UI.WebControls.TextBox txtNewLemma;
    protected global::System.Web.UI.WebControls.GridView grView;
    protected global::System.Web.UI.WebControls.Label lblNumRec;
    protected global::System.Web.UI.WebControls.ObjectDataSource ods;
}
