namespace C2P.WebUserControls
{
    public partial class mod_PlantsMan
    {
        protected global::System.Web.UI.WebControls.LinkButton lbtNew;
        protected global::System.Web.UI.WebControls.TextBox txtNewVal;
        protected global::System.Web.UI.WebControls.GridView grView;
        protected global::System.Web.UI.WebControls.Label lblNumRec;
        protected global::System.Web.UI.WebControls.ObjectDataSource ods;
    }
}
