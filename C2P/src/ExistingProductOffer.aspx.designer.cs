namespace C2P {
    public partial class ExistingProductOffer {
        protected global::System.Web.UI.UpdatePanel upSelettore;
        protected global::C2P.WebUserControls.mod_autocomplete acArticolo;
        protected global::System.Web.UI.UpdatePanel upItems;
        protected global::System.Web.UI.WebControls.Repeater repView;
        protected global::System.Web.UI.WebControls.ObjectDataSource ods;
        protected global::C2P.WebUserControls.mod_imgPreview mod_imgPreview;
    }
}
