namespace C2P.WebUserControls
{
    public partial class mod_marginReport
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divHelp;
        protected global::C2P.WebUserControls.mod_MaRepActData mod_MaRepActData1;
        protected global::System.Web.UI.WebControls.LinkButton lbHeader;
        protected global::System.Web.UI.WebControls.LinkButton lbCosts;
        protected global::System.Web.UI.WebControls.LinkButton lbExtrPar;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDataIn;
        protected global::C2P.WebUserControls.mod_fileUploader mod_fileUploader1;
        protected global::System.Web.UI.WebControls.Label lblUploadDone;
        protected global::System.Web.UI.WebControls.Button btnGoStep2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDataProc;
        protected global::C2P.WebUserControls.mod_MaRepNewData mod_MaRepNewData1;
        protected global::System.Web.UI.WebControls.Button btnDoAcquire;
        protected global::System.Web.UI.WebControls.Label lblAcqOut;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAnalisys;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink2;
    }
}
