public partial class mod_lemmiVocab
{
	protected global::System.Web.UI.WebControls.GridView grView;
	protected global::System.Web.UI.WebControls.Label lblNumRec;
	protected global::System.Web.UI.WebControls.ObjectDataSource ods;
}
