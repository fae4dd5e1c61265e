public partial class login
{
    protected global::mod_login Mod_login1;
}
