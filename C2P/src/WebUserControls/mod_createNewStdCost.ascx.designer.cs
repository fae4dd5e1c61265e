namespace C2P.WebUserControls
{
    public partial class mod_createNewStdCost
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNewData;

        protected global::System.Web.UI.WebControls.TextBox txtBase6060;

        protected global::System.Web.UI.WebControls.TextBox txtBatchQty;

        protected global::System.Web.UI.WebControls.LinkButton btnNew;

        protected global::System.Web.UI.WebControls.Label lblBtnNew;

        protected global::System.Web.UI.WebControls.Label lblAcqOut;
    }
}
