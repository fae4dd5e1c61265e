namespace C2P.WebUserControls
{
    public partial class mod_display
    {
        protected global::System.Web.UI.WebControls.Label lblLab;

        protected global::System.Web.UI.WebControls.Label lblVal;
    }
}
