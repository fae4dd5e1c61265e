/*
 * Signs a user in from an email address and authentication key typed into the form.
 * btnEnrollByAK_Click validates the address, asks devicesAuthProxy whether the user exists and
 * whether the key matches, and on success hands both values to the jumper page. Each failure shows
 * a different translated message in lblOutRegAuthKey.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SteamWare;
using C2P;

namespace C2P.WebUserControls
{
    public partial class mod_enrollByAuthKey : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {


        }

        protected void btnEnrollByAK_Click(object sender, EventArgs e)
        {
            String emAddr = txtEmailAK.Text.Trim();
            String authKey = txtAuthKey .Text .Trim ();

            // IndexOf("@") > 0 needs an "@" that is not the first character: "a@b" passes, while
            // "@b" and "ab" fall to the ErrorEAK03 branch.
            if (emAddr != "" && emAddr.IndexOf("@") > 0)
            {
                // The existence check comes first so that an unknown address (ErrorEAK02) and a
                // wrong key (ErrorEAK01) give different messages.
                if (SteamWare.devicesAuthProxy.stObj.checkUserEmail(emAddr))
                {
                    // eseguo se utente esiste, autenticazione e redirect 
                    if (SteamWare.devicesAuthProxy.stObj.checkUserEmailAK(emAddr, authKey))
                    {
                        // Both values are URL-encoded into the query parameters UserAuthkey and
                        // USER_NAME, the same names that mod_enrollByJumperAuthKey.tryAutoEnroll
                        // reads.
                        Response.Redirect(String.Format("jumper?UserAuthkey={0}&USER_NAME={1}", Server.UrlEncode(authKey), Server.UrlEncode(emAddr)));
                    }
                    else
                    {
                        // assegno messaggio di errore
                        lblOutRegAuthKey.Text = traduci("ErrorEAK01");
                        lblOutRegAuthKey.Visible = true;
                    }
                }
                else
                {
                    // assegno messaggio di errore
                    lblOutRegAuthKey.Text = traduci("ErrorEAK02");
                    lblOutRegAuthKey.Visible = true;
                }
            }
            else
            {
                // assegno messaggio di errore
                lblOutRegAuthKey.Text = traduci("ErrorEAK03");
                lblOutRegAuthKey.Visible = true;
            }
        }

        public string traduci(string lemma)
        {
            return SteamWare.user_std.UtSn.Traduci(lemma);
        }
    }
}
