/*
 * Lets a user who already exists ask for a new authentication key by email. After the same address
 * check as mod_enrollByAuthKey, devicesAuthProxy sends a reset request that carries the configured
 * adminEmail. The outcome is shown as a translated message in lblOutUnauth.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SteamWare;
using C2P;

namespace C2P.WebUserControls
{
    public partial class mod_enrollByEmail : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {


        }

        protected void btnReqNewKey_Click(object sender, EventArgs e)
        {
            String emAddr = txtEmailReq.Text.Trim();
            // The address must be non-empty and contain "@" after at least one character;
            // otherwise the ErrorEAE03 message is shown.
            if (emAddr != "" && emAddr.IndexOf("@") > 0)
            {
                // A reset is requested only for a known user; an unknown address gets ErrorEAE02
                // and nothing is sent.
                if (SteamWare.devicesAuthProxy.stObj.checkUserEmail(emAddr))
                {
                    // eseguo se utente esiste
                    SteamWare.devicesAuthProxy.stObj.reqResetAuthKey(emAddr, memLayer.ML.confReadString("adminEmail"));
                    // assegno messaggio di richiesta inviata correttamente
                    lblOutUnauth.Text = traduci("ErrorEAE01");
                    lblOutUnauth.Visible = true;
                }
                else
                {
                    // assegno messaggio di errore se utente non esiste
                    lblOutUnauth.Text = traduci("ErrorEAE02");
                    lblOutUnauth.Visible = true;
                }
            }
            else
            {
                // assegno messaggio di errore
                lblOutUnauth.Text = traduci("ErrorEAE03");
                lblOutUnauth.Visible = true;
            }
        }

        public string traduci(string lemma)
        {
            return SteamWare.user_std.UtSn.Traduci(lemma);
        }
    }
}
