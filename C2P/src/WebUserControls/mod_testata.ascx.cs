/*
 * Acts as the page header and access gate. On the first load of a page it records the current and
 * previous page titles. On every request it checks the user and page rights, unless the title
 * appears in the "PageNoIndex" setting. An unauthenticated user is sent to "UserAdmin". An
 * authenticated user without rights to the page goes back to the previous page if that page is
 * allowed, and to "Home" if not. A user not yet loaded in devicesAuthProxy is restored from the
 * device cookie. The menu entries are then shown according to the Admin and SuperAdmin rights.
 */
using C2P_Data;
using SteamWare;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C2P.WebUserControls
{
    public partial class mod_testata : System.Web.UI.UserControl
    {
        /// <summary>
        /// The last URL segment, so "/app/Quote" gives "Quote".
        /// </summary>
        protected string currPage
        {
            get
            {
                return Request.Url.LocalPath.Split('/').Last();
            }
        }

        /// <summary>
        /// The logo is hidden only on the page named "Default".
        /// </summary>
        public bool logoVisible
        {
            get
            {
                return currPage != "Default";
            }
        }

        public string titolo
        {
            get
            {
                return devicesAuthProxy.getPage(Request.Url);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Page tracking runs only on the first load, so postbacks never overwrite the previous
            // page.
            if (!Page.IsPostBack)
            {
                Page.Title = Request.Url.ToString();
                if (devicesAuthProxy.pagCorrente != titolo)
                {
                    // The previous page changes only when the title changes. A reload of the same
                    // page keeps the earlier one, which the redirect below depends on.
                    devicesAuthProxy.pagPrecedente = devicesAuthProxy.pagCorrente;
                }
                devicesAuthProxy.pagCorrente = titolo;
                imgLogo.Visible = logoVisible;
                // Clears any stored search value whenever a page is newly opened.
                SteamWare.memLayer.ML.emptySessionVal("searchVal");
            }
            // A substring test on the setting: any title found inside the "PageNoIndex" string
            // skips both checks.
            if (SteamWare.memLayer.ML.confReadString("PageNoIndex").IndexOf(titolo) < 0)
            {
                // checkUser runs first because it can load the user from the cookie, and
                // checkPageIsAuth needs that user to read page rights.
                bool isUserAuth = checkUser();
                bool isPageAuth = checkPageIsAuth();
                if (isUserAuth)
                {
                    // se non sono autorizzato ritorno indietro...
                    if (!isPageAuth)
                    {
                        if (devicesAuthProxy.stObj.isPageEnabled(devicesAuthProxy.pagPrecedente))
                        {
                            // Redirects back only if the previous page is itself enabled for the
                            // user. Otherwise the user goes to "Home", so the redirects cannot
                            // loop between two denied pages.
                            Response.Redirect(devicesAuthProxy.pagPrecedente);
                        }
                        else
                        {
                            Response.Redirect("Home");
                        }
                    }
                }
                else
                {
                    Response.Redirect("UserAdmin");
                }
            }
            // Runs on every request, postbacks included, since visibility is not stored for these
            // controls.
            fixMenuItemsVis();
        }

        private void fixMenuItemsVis()
        {
            // aSettings is hidden for non-admins. The list entries are changed only for admins,
            // and for everyone else they keep their markup defaults. The SuperAdmin-only entries
            // are shown only when the user also holds Admin.
            aSettings.Visible = userIsAdmin;
            if (userIsAdmin)
            {
                liImport.Visible = userIsAdmin;
                liPlants.Visible = userIsAdmin;
                liAgents.Visible = userIsAdmin;
                liRawMat.Visible = userIsAdmin;
                liPackage.Visible = userIsAdmin;
                liDiesGroup.Visible = userIsAdmin;
                liTranspCostMan.Visible = userIsAdmin;

                liListValues.Visible = userIsSuperAdmin;
                liDivider2.Visible = userIsSuperAdmin;
                liGestVoc.Visible = userIsSuperAdmin;
                liUpdateVoc.Visible = userIsSuperAdmin;
                liDivider3.Visible = userIsSuperAdmin;
                liUserAdmin.Visible = userIsSuperAdmin;
            }
        }

        /// <summary>
        /// controlla se la pagina sia autorizzata in render x utente corrente
        /// </summary>
        /// <returns></returns>
        private bool checkPageIsAuth()
        {
            // True when the page is exempt through PageNoIndex or enabled for the current user.
            bool pageIsInNoIndex = SteamWare.memLayer.ML.confReadString("PageNoIndex").IndexOf(titolo) >= 0;
            bool pageIsAuth = devicesAuthProxy.stObj.isPageEnabled(titolo);
            return pageIsInNoIndex || pageIsAuth;
        }

        /// <summary>
        /// controlla se l'autente sia stato riconosciuto come valido
        /// </summary>
        /// <returns></returns>
        private bool checkUser()
        {
            // Falls back to the device cookie only when no authenticated user is loaded yet. If
            // that fails too, the user data and cookie are cleared.
            bool userIsEnabled = devicesAuthProxy.stObj.isAuth;
            if (!devicesAuthProxy.stObj.isAuth)
            {
                userIsEnabled = checkAuthCookieC2P();
                if (!userIsEnabled)
                {
                    // se non ho autenticazione resetto oggetto utente x assicurarmi che sia disabilitato
                    ResetUser();
                }
            }
            return userIsEnabled;
        }

        /// <summary>
        /// Rilegge i cookie eventualmente presentati dal client
        /// </summary>
        private bool checkAuthCookieC2P()
        {
            bool answ = false;
            try
            {
                // controllo se il client abbia invitato cookie (oggetto)...
                HttpCookie xperCookieReceived = Request.Cookies[devicesAuthProxy.AuthCookieName];
                if (xperCookieReceived != null && xperCookieReceived.Value != "")
                {
                    string currUA = "";
                    string currIP = "";
                    string deviceSecret = xperCookieReceived.Value;
                    DS_Auth.AnagDevicesRow rigaDev = null;
                    string userName = "";
                    try
                    {
                        // An unknown secret yields no row. Index 0 then throws, the empty catch
                        // swallows it, and userName stays "" so the login is skipped.
                        rigaDev = devicesAuthProxy.stObj.taAnagDev.getByDeviceSecret(deviceSecret)[0];
                        userName = rigaDev.USER_NAME;
                    }
                    catch
                    {
                    }
                    if (userName != "")
                    {
                        currUA = Request.UserAgent;
                        currIP = Request.UserHostAddress;
                        if (rigaDev.lastIPv4 != currIP || rigaDev.Description != currUA)
                        {
                            // Written only when the IP or user agent differ from the stored
                            // values, to avoid an update on every request.
                            devicesAuthProxy.stObj.taAnagDev.updateIP(rigaDev.IdxDevice, DateTime.Now, currIP, currUA);
                        }
                        SteamWare.memLayer.ML.setSessionVal("email", userName);
                        devicesAuthProxy.stObj.startUpUtente(userName);
                        if (devicesAuthProxy.stObj.isAuth)
                        {
                            SteamWare.memLayer.ML.setSessionVal("Gruppo", devicesAuthProxy.stObj.rigaUtente.CodGruppo);
                            answ = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                SteamWare.logger.lg.scriviLog(string.Format("Errore in checkAuthCookie:{0}{1}", Environment.NewLine, exc), tipoLog.ERROR);
            }
            return answ;
        }

        /// <summary>
        /// resetta oggetto utente e sue preferenze
        /// </summary>
        private void ResetUser()
        {
            // resetto oggetto...
            devicesAuthProxy.stObj.clearAllUserData();
            // The cookie is first set to "" and then emptied through memLayer, so no device secret
            // remains on either side.
            SteamWare.memLayer.ML.setCookieVal(devicesAuthProxy.AuthCookieName, "");
            SteamWare.memLayer.ML.emptyCookieVal(devicesAuthProxy.AuthCookieName);
        }

        /// <summary>
        /// Returns "active" when the element name contains the current page as a substring, so page
        /// "Quote" also marks an element named "QuoteList". A null name is caught and gives "".
        /// </summary>
        public string liClass(string nomeElem)
        {
            string liClass = "";
            if (SteamWare.user_std.pagCorrente != "")
            {
                try
                {
                    if (nomeElem.IndexOf(SteamWare.user_std.pagCorrente) >= 0)
                    {
                        liClass = "active";
                    }
                }
                catch
                {
                }
            }
            return liClass;
        }

        /// <summary>
        /// Calls ToString on the lemma, so a null lemma throws.
        /// </summary>
        public string traduci(object lemma)
        {
            return SteamWare.user_std.UtSn.Traduci(lemma.ToString());
        }

        /// <summary>
        /// Used to show the vocabulary and user administration entries, and only together with
        /// Admin.
        /// </summary>
        public bool userIsSuperAdmin
        {
            get
            {
                return devicesAuthProxy.stObj.userHasRight("SuperAdmin");
            }
        }

        public bool userIsAdmin
        {
            get
            {
                return devicesAuthProxy.stObj.userHasRight("Admin");
            }
        }
    }
}
