/*
 * Runs the user administration page as an administrator and follows one new user through its whole
 * lifecycle. The user is created, given a key by mail, enrolled from a separate session, and then
 * deactivated. That session's enrolment cookie then lands on the enrolment page, where the user
 * requests a new key that the administrator rejects. The comando helper finds the command link for
 * a user's row by its title and posts back to it. Admin state persists in the admin Sito session
 * across all these steps.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace C2P.Tests
{
    /// <summary>
    /// amministrazione utenti (SuperAdmin): nuovo utente, chiave, dispositivi, disattivazione,
    /// richieste di nuova chiave
    /// </summary>
    public class UserAdminTests
    {
        /// <summary>
        /// Prefix of the user list control's names.
        /// </summary>
        private const string elenco = "ctl00$Main$mod_elencoRichResetUtenti1$";

        /// <summary>
        /// comando (title del pulsante) sulla riga dell'utente
        /// </summary>
        private static void comando(Sito browser, string utente, string titolo)
        {
            // Takes the first table row containing the user text. The tempered pattern stops a
            // match from running across a closing </tr>.
            string riga = Regex.Match(browser.Html, "<tr>((?:(?!</tr>).)*?" + Regex.Escape(utente) + ".*?)</tr>", RegexOptions.Singleline).Groups[1].Value;
            // Inside that row, finds the link whose title is the command.
            string tag = Regex.Match(riga, "<a [^>]*title=\"" + Regex.Escape(titolo) + "\"[^>]*>").Value;
            // The postback target sits in the link's __doPostBack call, with its quotes
            // HTML-encoded as &#39;. If nothing matched, the target is empty.
            browser.PostBack(Regex.Match(tag, "__doPostBack\\(&#39;([^&]+)&#39;").Groups[1].Value);
        }

        private static Sito amministrazione()
        {
            // The Default page is loaded before UserAdmin.
            var browser = Sito.Admin("Default");
            browser.Get("UserAdmin");
            return browser;
        }

        [Fact]
        public void NewUser_GetsItsKey_Enrols_IsDeactivated_AndAKeyRequestCanBeRejected()
        {
            string email = Db.NewCode().ToLower() + "@c2p.local";
            var admin = amministrazione();
            admin.PostBack(elenco + "lnbAddNewUser");
            // The new row gets a generated placeholder name, and the greatest such name on the
            // page is taken as the new row.
            string segnaposto = Regex.Matches(admin.Html, "[0-9]{8}-[0-9]{6}@cyravo\\.net").Cast<Match>().Select(m => m.Value).Max();
            comando(admin, segnaposto, "Edit");
            admin.SalvaForm(elenco + "frmDetail", "txtUserName", email, "txtCognome", "Rossi");
            Assert.Contains(email, admin.Html);
            // A new user starts with the User right.
            Assert.Equal("User", Db.Scalar("SELECT CodFunzione FROM Diritti WHERE USER_NAME = @p0", email));

            // un utente nuovo non ha chiave: la riceve dal reset, poi per e-mail
            comando(admin, email, "ResetKeyAndDevices");
            comando(admin, email, "SendMail");
            // Single also fails if this new address received more than one key mail.
            string mail = Directory.GetFiles("/var/lib/c2p/mail", "*.eml").Select(File.ReadAllText).Single(t => t.Contains("To: " + email) && t.Contains("AuthKey"));
            string chiave = Regex.Match(mail, "AuthKey: <b>([A-Za-z0-9]+)</b>").Groups[1].Value;
            // The key is 20 letters or digits.
            Assert.Equal(20, chiave.Length);
            var dispositivo = new Sito();
            // A fresh session with no cookies enrols with the mailed key and lands on /Default.
            dispositivo.Enrol(email, chiave);
            Assert.Equal("/Default", dispositivo.Url.AbsolutePath);

            comando(admin, email, "Disattiva");
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT Attivo FROM Utenti WHERE USER_NAME = @p0", email)));
            var stessoDispositivo = new Sito();
            // Only the device cookie is copied, so the new session presents the same device as the
            // enrolled one.
            stessoDispositivo.Cookies.Add(new Uri(Sito.Base), dispositivo.Cookies.GetCookies(new Uri(Sito.Base))["SW_DeviceAuth"]);
            stessoDispositivo.Get("Default");
            // Once the user is deactivated, that device is sent to /UserAdmin instead of Default.
            Assert.Equal("/UserAdmin", stessoDispositivo.Url.AbsolutePath);

            stessoDispositivo.PostBack("ctl00$Main$mod_enrollByEmail1$btnReqNewKey", "ctl00$Main$mod_enrollByEmail1$txtEmailReq", email);
            Assert.Contains("Request sent", stessoDispositivo.Html);
            admin.Get("UserAdmin");
            // The admin reloads the list to see the request, and rejecting it sets reqReset back
            // to 0.
            comando(admin, email, "NoReset");
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT reqReset FROM Utenti WHERE USER_NAME = @p0", email)));
        }
    }
}
