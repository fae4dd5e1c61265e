namespace C2P.WebUserControls
{
    public partial class mod_fileUploader
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.FileUpload FileUploadControl;
        protected global::System.Web.UI.WebControls.Button btnUpload;
        protected global::System.Web.UI.WebControls.Label StatusLabel;
    }
}
