public partial class mod_login
{
    protected global::System.Web.UI.WebControls.Panel pnlForceUser;
    protected global::System.Web.UI.WebControls.Label lblTitolo;
    protected global::System.Web.UI.WebControls.Label lblPwd;
    protected global::System.Web.UI.WebControls.TextBox authKey;
    protected global::System.Web.UI.WebControls.Label lblDominio;
    protected global::System.Web.UI.WebControls.TextBox dominio;
    protected global::System.Web.UI.WebControls.Label lblUser;
    protected global::System.Web.UI.WebControls.TextBox user;
    protected global::System.Web.UI.WebControls.Button btnOk;
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::System.Web.UI.WebControls.HyperLink HypLinkSSO;
}
