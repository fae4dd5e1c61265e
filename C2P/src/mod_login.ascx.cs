/*
 * Logs a user into the application for its host page and reports the outcome through Login_ok or
 * Login_Error. Every load empties the session first. In AD mode it runs AdLogin, which takes the
 * domain and user from the authenticated Windows identity, checks that pair and starts the user
 * session; when auto-enroll is on, a configured default account serves as a fallback. In force
 * mode a panel asks for a key, domain and user. Its button runs ForceUserIdentity, which starts
 * the session as the typed user only for an authenticated caller, with the feature enabled and the
 * matching key.
 */
using SteamWare;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// modulo di login tutto in uno...
/// </summary>
/// <remarks></remarks>
public partial class mod_login : SteamWare.ApplicationUserControl
{

    /// <summary>
    /// eventi per login ok/noOk
    /// </summary>
    /// <remarks></remarks>
    public event EventHandler Login_ok;
    /// <summary>
    /// eventi per login NOT ok
    /// </summary>
    /// <remarks></remarks>
    public event EventHandler Login_Error;
    /// <summary>
    /// imposta modalità di login x aprire auth form
    /// 
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    /// <remarks></remarks>
    private loginMode _isForceUser = loginMode.adLogin;

    /// <summary>
    /// imposta modalità di login x aprire auth form
    /// 
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    /// <remarks></remarks>
    public loginMode modoLogin
    {
        // Defaults to AD login; the host page sets it on each request before this control's load
        // reads it.
        get { return _isForceUser; }
        set { _isForceUser = value; }
    }
    /// <summary>
    /// aggiorna label in modalità aperta di login
    /// </summary>
    /// <remarks></remarks>
    private void setLoginMode()
    {
        // The force panel is shown only in forceLogin mode.
        if (_isForceUser == loginMode.forceLogin)
        {
            pnlForceUser.Visible = true;
        }
        else
        {
            this.pnlForceUser.Visible = false;
        }
    }

    /// <summary>
    /// traduce tutti i pezzi che hanno lemma...
    /// </summary>
    /// <remarks></remarks>
    protected override void traduciObj()
    {
        this.lblPwd.Text = user_std.UtSn.Traduci("lblPwd");
        this.lblUser.Text = user_std.UtSn.Traduci("lblUser");
        this.lblDominio.Text = user_std.UtSn.Traduci("lblDominio");
        this.lblTitolo.Text = user_std.UtSn.Traduci("ForzaUtente");
        this.btnOk.Text = user_std.UtSn.Traduci("btnCommit");
    }

    /// <summary>
    /// eseguo login
    /// </summary>
    /// <remarks></remarks>
    private void AdLogin()
    {
        // The not-authorized text is set up front and overwritten only by failure branches; on
        // success it stays, but the login page redirects away.
        this.lblMessage.Text = this.traduci("UserNotAuth");
        // Tracks whether a branch already handled the request, so the fallback and final blocks
        // run only when none did.
        bool loginDone = false;

        // se sono autenticato in AD...
        if (this.Page.User.Identity.IsAuthenticated)
        {
            // Marked done even if the pair is later rejected, because each branch below raises its
            // own outcome or redirects.
            loginDone = true;
            string currentUserAD = this.Page.User.Identity.Name;
            char[] sepDomUser = @"\".ToCharArray();
            string[] domUserArr = currentUserAD.Split(sepDomUser, 2);

            // verifica coppia dominio-utente vs. db

            user_std utente = new user_std();
            // The domain and user pair must be known to the application before startUpUtente loads
            // the user into the session.
            if (utente.ADuserOk(domUserArr[0], domUserArr[1]))
            {
                // parte la routine di assegnazione
                if (utente.startUpUtente(domUserArr[0], domUserArr[1]))
                {
                    // Client host name or address, recorded only in the login log line.
                    string userIP = this.Request.UserHostName;

                    httpLog(string.Format("L'utente {0} ({1}) ha effettuato il login correttamente dall'IP {2}", utente.CognomeNome, utente.userNameAD, userIP), tipoLog.LoggedIn);
                    // Raising an event with no subscribers would throw, hence the null check
                    // before every raise in this control.
                    if ((Login_ok != null))
                    {
                        Login_ok(this, new System.EventArgs());
                    }
                }
                else
                {
                    this.lblMessage.Text = string.Format("{0}<br>There are some problems instatiating user: {1}/{2}", user_std.UtSn.Traduci("AccessFail"), domUserArr[0], domUserArr[1]);
                    httpLog(string.Format("Accesso fallito, problemi ad istanziare l'utente {0}/{1}", domUserArr[0], domUserArr[1]), tipoLog.critical);
                    if ((Login_Error != null))
                    {
                        Login_Error(this, new System.EventArgs());
                    }
                }
            }
            else if (memLayer.ML.confReadBool("autoEnrollEnabled"))
            {
                // An authenticated user who is not yet known is sent to autoEnroll.aspx when
                // auto-enroll is on; neither event is raised.
                this.Response.Redirect("autoEnroll.aspx");
            }
            else
            {
                this.lblMessage.Text = string.Format("{0}<br>user not allowed: {1}/{2}", user_std.UtSn.Traduci("AccessFail"), domUserArr[0], domUserArr[1]);
                httpLog(string.Format("Utente non autorizzato: {0}/{1}", domUserArr[0], domUserArr[1]), tipoLog.security);
                if ((Login_Error != null))
                {
                    Login_Error(this, new System.EventArgs());
                }
            }
        }
        // Runs only when the request has no authenticated identity and auto-enroll is on; the
        // defaultDomain and defaultUser settings are then tried as a fallback account.
        if (!loginDone && memLayer.ML.confReadBool("autoEnrollEnabled"))
        {
            // login default per utenti senza autenticazione IntraWeb o AD Sessione Windows (es IE 6.0 e similari)
            // e' buona norma assegnargli i privilegi minimi...
            user_std utente = new user_std();

            {
                string dominio_def = memLayer.ML.confReadString("defaultDomain");
                string user_def = memLayer.ML.confReadString("defaultUser");
                if (utente.ADuserOk(dominio_def, user_def))
                {
                    bool loginUser = utente.startUpUtente(dominio_def, user_def);
                    // Set before the start-up result is checked, so a failed start raises
                    // Login_Error once here and not again in the final block.
                    loginDone = true;
                    if (loginUser)
                    {
                        string userIP = this.Request.UserHostName;
                        httpLog(string.Format("L'utente {0} ({1}) ha effettuato il login correttamente dall'IP {2}", utente.CognomeNome, utente.userNameAD, userIP), tipoLog.LoggedIn);
                        if ((Login_ok != null))
                        {
                            Login_ok(this, new System.EventArgs());
                        }
                    }
                    else
                    {
                        this.lblMessage.Text = string.Format("{0}<br>There are some problems instatiating user: {1}/{2}", user_std.UtSn.Traduci("AccessFail"), dominio_def, user_def);
                        httpLog(string.Format("Accesso fallito, problemi ad istanziare l'utente {0}/{1}", dominio_def, user_def), tipoLog.critical);
                        if ((Login_Error != null))
                        {
                            Login_Error(this, new System.EventArgs());
                        }
                    }
                }
            }
        }
        // ancora niente?!? che succede???
        if (!loginDone)
        {
            // Reached when nobody was authenticated and either auto-enroll is off or the default
            // account was not accepted.
            this.lblMessage.Text = user_std.UtSn.Traduci("AccessFail") + user_std.UtSn.Traduci("UsrNotAuth");
            httpLog(string.Format("Accesso fallito, utente non autenticato"), tipoLog.security);
            if ((Login_Error != null))
            {
                Login_Error(this, new System.EventArgs());
            }
        }

    }

    /// <summary>
    /// eseguo login forzato
    /// </summary>
    /// <remarks></remarks>
    private void ForceUserIdentity()
    {
        // Forcing needs a caller already authenticated by Windows; the typed key alone is not
        // enough.
        if (this.Page.User.Identity.IsAuthenticated)
        {
            // devo cmq avere effettuato il login
            bool allowUserForce = false;
            // A missing or unreadable _allowForceUser setting counts as disabled.
            try
            {
                allowUserForce = memLayer.ML.confReadBool("_allowForceUser");
            }
            catch
            {
                allowUserForce = false;
            }
            // With the feature on, the typed key must match a fixed string before
            // UtSn.isForcedUser is set and the typed domain and user are started.
            if (allowUserForce)
            {
                // solo se autorizzato!...
                if (this.authKey.Text == "FORCE_USER_AUTH_KEY_PLACEHOLDER")
                {
                    // PWD ok, individuo cmq l'utente richiesto
                    user_std utente = new user_std();
                    // con questo non verifico l'utenza tramite password o AD o o o
                    user_std.UtSn.isForcedUser = true;
                    // con questo faccio l'aggancio all'utente richiesto (cercando nel db utenti)
                    if (utente.startUpUtente(this.dominio.Text, this.user.Text))
                    {
                        // e' andata bene, l'utente e' caricato nei dati di sessione.
                        string Log = string.Format("User {0} has forced user identity ok: logged as \t {1}\\{2}", this.Page.User.Identity.Name, this.dominio.Text, this.user.Text);
                        // The log keeps both the real Windows identity and the account it now acts
                        // as.
                        httpLog(Log, tipoLog.LoggedIn);
                        // tutto ok, posso procedere!!!
                        if ((Login_ok != null))
                        {
                            Login_ok(this, new System.EventArgs());
                        }
                    }
                }
                else
                {
                    // A wrong key shows an error, mails the administrator address with the
                    // caller's name and the translated defaultApp name, and writes a security log
                    // entry.
                    this.lblMessage.Text = string.Format("{0}<br>key not allowed for operation!!! operation logged!!!", user_std.UtSn.Traduci("AccessFail"));
                    base.mandaEmail(_fromEmail, _adminEmail, "Attenzione: tentativo di accesso non autorizzato!", string.Format("Tentativo di forcing user non autorizzato!<br>L'utente {0} ha tentato di accedere a {1} forzando l'utente ma la sua key autorizzativa e' sbagliata...", Page.User.Identity.Name, user_std.UtSn.Traduci(memLayer.ML.confReadString("defaultApp"))));
                    string Log = string.Format("User {0}\t tried to force user - wrong password - he tried to log as \t {1}\\{2}", this.Page.User.Identity.Name, this.dominio.Text, this.user.Text);
                    httpLog(Log, tipoLog.security);
                    if ((Login_Error != null))
                    {
                        Login_Error(this, new System.EventArgs());
                    }
                }
            }
            else
            {
                // When forcing is disabled the attempt is still mailed and logged and Login_Error
                // is raised, but no message is shown.
                base.mandaEmail(_fromEmail, _adminEmail, "Attenzione: tentativo di accesso non autorizzato!", string.Format("Tentativo di forcing user non autorizzato!<br>L'utente {0} ha tentato di accedere a {1} forzando l'utente ma la funzione e' disabilitata...", Page.User.Identity.Name, user_std.UtSn.Traduci(memLayer.ML.confReadString("defaultApp"))));
                string Log = string.Format("User {0}\t tried to force user - access disabled - he tried to log as \t {1}\\{2}", this.Page.User.Identity.Name, this.dominio.Text, this.user.Text);
                httpLog(Log, tipoLog.security);
                if ((Login_Error != null))
                {
                    Login_Error(this, new System.EventArgs());
                }
            }
        }
        else
        {
            // utente non loggato
            this.lblMessage.Text = string.Format("{0}<br>user not authenticated!<br>", user_std.UtSn.Traduci("AccessFail"));
            if ((Login_Error != null))
            {
                Login_Error(this, new System.EventArgs());
            }
            // The caller has no identity, so only the requested domain and user are logged.
            string Log = string.Format("\t Someone tried to force user - real user: \t  - not autenticated - \t tried to log as \t {0}\\{1}", this.dominio.Text, this.user.Text);
            httpLog(Log, tipoLog.security);
        }
    }

    /// <summary>
    /// login forzato
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    protected void btnOk_Click(object sender, EventArgs e)
    {
        // On a postback the control's Page_Load has already emptied the session before this click
        // handler runs, and in force mode it skipped AdLogin.
        this.ForceUserIdentity();
    }

    /// <summary>
    /// Page Load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    protected override void Page_Load(object sender, System.EventArgs e)
    {
        // controllo i defaults...
        this.loadDefaultsWebConfig();

        // Panel visibility must follow the mode on every request, since the mode lives in a plain
        // field that the host page sets each time.
        this.setLoginMode();
        // svuoto la sessione prima del login
        Session.RemoveAll();
        // Se non richiesto forcing utente vado di AD
        if (_isForceUser == loginMode.adLogin)
        {
            // Only AD mode logs in automatically; force mode waits for the button.
            this.AdLogin();
        }
    }
}
