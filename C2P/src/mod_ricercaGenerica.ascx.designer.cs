public partial class mod_ricercaGenerica
{
	protected global::System.Web.UI.WebControls.LinkButton lbnSearch;
	protected global::System.Web.UI.WebControls.TextBox txtCerca;
	protected global::System.Web.UI.WebControls.LinkButton lnkReset;
}
