/*
 * Login page that lets mod_login run the Active Directory login and then redirects. Success goes
 * to the session's nextPage. Failure goes to Default.aspx when auto-enroll is on, otherwise to
 * unauthorized.aspx.
 */
using SteamWare;
using System;

/// <summary>
/// pagina di login sfruttando il modulo
/// </summary>
public partial class login : System.Web.UI.Page
{
    /// <summary>
    /// pagina richiesta in uscita dopo il login
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    /// <remarks></remarks>
    protected string _nextPage
    {
        get
        {
            // definisce la pagina di default a cui andare se non funziona tutto...
            string ret = memLayer.ML.StringSessionObj("nextPage");
            // A missing or empty nextPage falls back to Default.aspx.
            if (ret == "")
            {
                ret = "Default.aspx";
            }
            return ret;
        }
    }

    /// <summary>
    /// Page Load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Set here because the page's Load runs before the child control's Load, where mod_login
        // reads this mode and starts the login.
        Mod_login1.modoLogin = loginMode.adLogin;
        reportPrinter.obj.pulisciDir();
    }

    /// <summary>
    /// eventi OnInit
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Attached in OnInit so the handlers exist before mod_login raises the events from its own
        // load.
        Mod_login1.Login_ok += Mod_login1_Login_ok;
        Mod_login1.Login_Error += Mod_login1_Login_Error;
    }

    private void Mod_login1_Login_Error(object sender, System.EventArgs e)
    {
        if (memLayer.ML.confReadBool("autoEnrollEnabled"))
        {
            // reload della pagina default in caso di auto enroll attivo
            Response.Redirect("./Default.aspx");
        }
        else
        {
            // Login_Error
            Response.Redirect("./unauthorized.aspx");
        }
    }

    private void Mod_login1_Login_ok(object sender, System.EventArgs e)
    {
        // login_OK
        Response.Redirect(_nextPage);
    }

    /// <summary>
    /// elimino eventi quando non attivi
    /// </summary>
    /// <param name="e"></param>
    protected override void OnUnload(EventArgs e)
    {
        base.OnUnload(e);
        // Detaching at unload drops the page's handlers from the control once the request is done.
        Mod_login1.Login_ok -= Mod_login1_Login_ok;
        Mod_login1.Login_Error -= Mod_login1_Login_Error;
    }
}
