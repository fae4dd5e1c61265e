namespace C2P.WebUserControls
{
    public partial class mod_S_Costs
    {
        protected global::C2P.WebUserControls.mod_Q_Costs mod_Q_Costs1;
    }
}
