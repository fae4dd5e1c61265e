namespace C2P.WebUserControls
{
    public partial class mod_imgPreview
    {
        protected global::System.Web.UI.WebControls.HyperLink hlDraw;
        protected global::System.Web.UI.WebControls.Image imgDraw;
        protected global::System.Web.UI.WebControls.HyperLink hlSwProfili;
    }
}
