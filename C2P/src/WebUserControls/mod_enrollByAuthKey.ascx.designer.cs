namespace C2P.WebUserControls
{
    public partial class mod_enrollByAuthKey
    {
        protected global::System.Web.UI.WebControls.TextBox txtEmailAK;
        protected global::System.Web.UI.WebControls.TextBox txtAuthKey;
        protected global::System.Web.UI.WebControls.LinkButton btnEnrollByAK;
        protected global::System.Web.UI.WebControls.Label lblOutRegAuthKey;
    }
}
