namespace C2P.WebUserControls
{
    public partial class mod_elencoRichResetUtenti
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDetail;

        protected global::System.Web.UI.WebControls.FormView frmDetail;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsUserDet;

        protected global::System.Web.UI.WebControls.GridView grViewDiritti;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsDiritti;

        protected global::System.Web.UI.WebControls.GridView grViewDevices;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsDevices;

        protected global::System.Web.UI.WebControls.GridView grView;

        protected global::System.Web.UI.WebControls.ObjectDataSource ods;
    }
}
