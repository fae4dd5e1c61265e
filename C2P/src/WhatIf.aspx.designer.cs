namespace C2P
{
    public partial class WhatIf
    {
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;

        protected global::System.Web.UI.WebControls.HyperLink HyperLink2;
    }
}
