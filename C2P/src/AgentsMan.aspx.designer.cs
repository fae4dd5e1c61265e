namespace C2P
{
    public partial class AgentsMan
    {
        protected global::mod_ricercaGenerica mod_ricercaGenerica;
        protected global::mod_righePag mod_righePag;
        protected global::C2P.WebUserControls.mod_AgentsMan mod_AgentsMan;
    }
}
