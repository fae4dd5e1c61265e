namespace C2P.WebUserControls
{
    public partial class mod_SyncVoc
    {
        protected global::System.Web.UI.WebControls.Button btnSync;

        protected global::System.Web.UI.WebControls.Label lblNumLoc;

        protected global::System.Web.UI.WebControls.Label lblNumRem;

        protected global::System.Web.UI.WebControls.Label lblUpdLoc;

        protected global::System.Web.UI.WebControls.Label lblInsRem;

        protected global::System.Web.UI.WebControls.Label lblRes;
    }
}
