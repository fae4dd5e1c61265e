namespace C2P.WebUserControls
{
    public partial class mod_OffersArchive
    {
        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference1;
        protected global::System.Web.UI.WebControls.TextBox txtSearch;
        protected global::System.Web.UI.WebControls.RadioButtonList rblQState;
        protected global::System.Web.UI.WebControls.ObjectDataSource ods_rblQState;
        protected global::System.Web.UI.WebControls.RadioButtonList rblTipo;
        protected global::System.Web.UI.WebControls.ObjectDataSource ods_rblTipo;
        protected mod_selPeriodo mod_selPeriodo1;
        protected mod_autocomplete acClient;
        protected mod_autocomplete acMaterial;
        protected mod_autocomplete acItem;
        protected mod_range mod_range1;
        protected global::System.Web.UI.WebControls.LinkButton lbtSearch;
        protected global::System.Web.UI.WebControls.LinkButton lbtReset;
        protected global::System.Web.UI.WebControls.LinkButton lbOpen;
        protected global::System.Web.UI.WebControls.LinkButton lbDuplicate;
        protected global::System.Web.UI.WebControls.LinkButton lbDelete;
        protected global::System.Web.UI.WebControls.LinkButton lbSimulate;
        protected global::System.Web.UI.WebControls.LinkButton lbPrint;
        protected global::System.Web.UI.WebControls.DropDownList ddlTypeDoc;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsTipoDoc;
        protected global::System.Web.UI.WebControls.GridView grView;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsQuotes;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl numRes;
        protected global::System.Web.UI.WebControls.Label lblResults;
        protected global::System.Web.UI.WebControls.TextBox txtPageSize;
    }
}
