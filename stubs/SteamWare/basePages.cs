// Stand-in for the SteamWare framework of the maker (not available here): base classes of pages
// and user controls, with translation, log and mail helpers.
using System;

namespace SteamWare
{
    /// <summary>
    /// pagina base con traduzione
    /// </summary>
    public class UserPage : System.Web.UI.Page
    {
        public string traduci(string lemma)
        {
            return user_std.UtSn.Traduci(lemma);
        }
    }

    /// <summary>
    /// controllo utente base con traduzione
    /// </summary>
    public class UserControl : System.Web.UI.UserControl
    {
        public string traduci(string lemma)
        {
            return user_std.UtSn.Traduci(lemma);
        }
    }

    /// <summary>
    /// controllo applicativo: defaults da config, log http, email, traduzione delle etichette
    /// </summary>
    public class ApplicationUserControl : System.Web.UI.UserControl
    {
        protected string _fromEmail = "";
        protected string _adminEmail = "";

        protected virtual void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// traduzione delle etichette, chiamata prima del render
        /// </summary>
        protected virtual void traduciObj()
        {
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            traduciObj();
        }

        /// <summary>
        /// legge i defaults (mittente e amministratore) da config
        /// </summary>
        protected void loadDefaultsWebConfig()
        {
            _fromEmail = memLayer.ML.confReadString("_fromEmail");
            _adminEmail = memLayer.ML.confReadString("adminEmail");
        }

        public string traduci(string lemma)
        {
            return user_std.UtSn.Traduci(lemma);
        }

        /// <summary>
        /// log con IP e pagina della richiesta
        /// </summary>
        protected void httpLog(string message, tipoLog tipo)
        {
            logger.lg.scriviLog(string.Format("[{0} {1}] {2}", Request.UserHostAddress, Request.Url.AbsolutePath, message), tipo);
        }

        protected bool mandaEmail(string from, string to, string subject, string body)
        {
            return gestEmail.geAuth.mandaEmail(from, to, subject, body);
        }
    }
}
