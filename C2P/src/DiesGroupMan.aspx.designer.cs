namespace C2P {
    public partial class DiesGroupMan {
        protected global::C2P.WebUserControls.mod_DiesGroupMan mod_DiesGroupMan;
    }
}
