namespace C2P.WebUserControls
{
    public partial class mod_TranspCostMan
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divHelp;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAnalisys;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;
        protected mod_fileUploader mod_fileUploader1;
        protected global::System.Web.UI.WebControls.Label lblOut;
        protected global::System.Web.UI.WebControls.Label lblUploadDone;
    }
}
