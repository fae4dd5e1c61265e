namespace C2P.WebUserControls
{
    public partial class mod_MaRepActData
    {
        protected global::System.Web.UI.WebControls.FormView frmView;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsStats;
    }
}
