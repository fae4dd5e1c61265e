namespace C2P.WebUserControls
{
    public partial class mod_range
    {
        protected global::System.Web.UI.WebControls.Label lblMin;

        protected global::System.Web.UI.WebControls.Label valMin;

        protected global::System.Web.UI.WebControls.TextBox txtMin;

        protected global::System.Web.UI.WebControls.Label lblRange;

        protected global::System.Web.UI.WebControls.Label lblMax;

        protected global::System.Web.UI.WebControls.Label valMax;

        protected global::System.Web.UI.WebControls.TextBox txtMax;
    }
}
