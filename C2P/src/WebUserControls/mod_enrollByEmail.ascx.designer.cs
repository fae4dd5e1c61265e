namespace C2P.WebUserControls
{
    public partial class mod_enrollByEmail
    {
        protected global::System.Web.UI.WebControls.TextBox txtEmailReq;
        protected global::System.Web.UI.WebControls.LinkButton btnReqNewKey;
        protected global::System.Web.UI.WebControls.Label lblOutUnauth;
    }
}
