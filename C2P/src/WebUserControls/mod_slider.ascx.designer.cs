namespace C2P.WebUserControls
{
    public partial class mod_slider
    {
        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference1;

        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference2;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Slider;

        protected global::System.Web.UI.WebControls.TextBox valMinSel;

        protected global::System.Web.UI.WebControls.TextBox valMaxSel;

        protected global::System.Web.UI.WebControls.TextBox txtMin;

        protected global::System.Web.UI.WebControls.TextBox txtMax;
    }
}
