// Stand-in for the SteamWare framework of the maker (not available here): memLayer, the single
// access point to config (appSettings), Session, cookies and query string.
using System;
using System.Configuration;
using System.Web;
using System.Web.SessionState;

namespace SteamWare
{
    /// <summary>
    /// memory layer: configurazione, sessione, cookie e query string
    /// </summary>
    public class memLayer
    {
        /// <summary>
        /// istanza unica
        /// </summary>
        public static memLayer ML = new memLayer();

        protected memLayer()
        {
        }

        private HttpSessionState sessione
        {
            get
            {
                return HttpContext.Current == null ? null : HttpContext.Current.Session;
            }
        }

        /// <summary>
        /// legge una chiave di appSettings (web.config o app.config); "" se manca
        /// </summary>
        public string confReadString(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? "";
        }

        /// <summary>
        /// legge un intero da appSettings: chiave mancante o non valida solleva eccezione
        /// </summary>
        public int confReadInt(string key)
        {
            return int.Parse(ConfigurationManager.AppSettings[key]);
        }

        /// <summary>
        /// legge un booleano da appSettings: chiave mancante o non valida solleva eccezione
        /// </summary>
        public bool confReadBool(string key)
        {
            return bool.Parse(ConfigurationManager.AppSettings[key]);
        }

        /// <summary>
        /// valore stringa della query string ("" se manca)
        /// </summary>
        public string QSS(string key)
        {
            return HttpContext.Current.Request.QueryString[key] ?? "";
        }

        /// <summary>
        /// oggetto in sessione (null se manca)
        /// </summary>
        public object objSessionObj(string key)
        {
            return sessione == null ? null : sessione[key];
        }

        public bool isInSessionObject(string key)
        {
            return objSessionObj(key) != null;
        }

        public string StringSessionObj(string key)
        {
            object val = objSessionObj(key);
            return val == null ? "" : val.ToString();
        }

        public int IntSessionObj(string key)
        {
            object val = objSessionObj(key);
            return val == null ? 0 : Convert.ToInt32(val);
        }

        public bool BoolSessionObj(string key)
        {
            object val = objSessionObj(key);
            return val != null && Convert.ToBoolean(val);
        }

        public void setSessionVal(string key, object value)
        {
            sessione[key] = value;
        }

        public void emptySessionVal(string key)
        {
            if (sessione != null)
            {
                sessione.Remove(key);
            }
        }

        /// <summary>
        /// scrive un cookie di risposta (valido un anno)
        /// </summary>
        public void setCookieVal(string name, string value)
        {
            HttpCookie cookie = new HttpCookie(name, value);
            cookie.Expires = DateTime.Now.AddYears(1);
            cookie.HttpOnly = true;
            HttpContext.Current.Response.Cookies.Set(cookie);
        }

        /// <summary>
        /// fa scadere il cookie
        /// </summary>
        public void emptyCookieVal(string name)
        {
            HttpCookie cookie = new HttpCookie(name, "");
            cookie.Expires = DateTime.Now.AddDays(-1);
            HttpContext.Current.Response.Cookies.Set(cookie);
        }
    }
}
