namespace C2P {
    public partial class DbSync {
        protected global::C2P.WebUserControls.mod_SyncVoc mod_SyncVoc;
    }
}
