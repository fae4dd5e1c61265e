namespace C2P.WebUserControls
{
    public partial class mod_testata
    {
        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference1;
        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference2;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor A4;
        protected global::System.Web.UI.HtmlControls.HtmlImage imgLogo;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aSettings;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liImport;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liListValues;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liDivider0;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liPlants;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liAgents;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liRawMat;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liPackage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liUtilities;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liCost2Plant;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liDivider1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liDiesGroup;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liTranspCostMan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liDivider2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liGestVoc;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liUpdateVoc;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liDivider3;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liUserAdmin;
    }
}
