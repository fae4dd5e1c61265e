namespace C2P.WebUserControls
{
    public partial class mod_listValues
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlTable;
        protected global::System.Web.UI.WebControls.LinkButton lbShowNew;
        protected global::System.Web.UI.WebControls.Label lblBtnShowNew;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInsert;
        protected global::System.Web.UI.WebControls.TextBox txtTableName;
        protected global::System.Web.UI.WebControls.TextBox txtFieldName;
        protected global::System.Web.UI.WebControls.TextBox txtvalue;
        protected global::System.Web.UI.WebControls.LinkButton btnDoInsert;
        protected global::System.Web.UI.WebControls.GridView grView;
        protected global::System.Web.UI.WebControls.Label lblNumRec;
        protected global::System.Web.UI.WebControls.Label lblWarning;
        protected global::System.Web.UI.WebControls.ObjectDataSource ods;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsTableName;
    }
}
