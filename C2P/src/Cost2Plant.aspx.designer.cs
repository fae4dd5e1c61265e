namespace C2P
{
    public partial class Cost2Plant
    {
        protected global::mod_ricercaGenerica mod_ricercaGenerica;
        protected global::mod_righePag mod_righePag;
        protected global::C2P.WebUserControls.mod_Cost2Plant mod_Cost2Plant;
    }
}
