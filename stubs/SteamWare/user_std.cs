// Stand-in for the SteamWare framework of the maker (not available here): the current user,
// kept in the session (row of table Utenti), and its translations.
using System;
using System.Web;

namespace SteamWare
{
    /// <summary>
    /// utente standard: i dati dell'utente corrente stanno in sessione
    /// </summary>
    public class user_std
    {
        /// <summary>
        /// chiave di sessione della riga utente
        /// </summary>
        internal const string chiaveUtente = "_sw_rigaUtente";

        public static user_std UtSn = new user_std();

        public user_std()
        {
        }

        /// <summary>
        /// riga dell'utente della sessione (null se nessuno)
        /// </summary>
        internal static DS_Auth.UtentiRow rigaSessione
        {
            get
            {
                return memLayer.ML.objSessionObj(chiaveUtente) as DS_Auth.UtentiRow;
            }
        }

        /// <summary>
        /// carica in sessione l'utente (null = nessuno)
        /// </summary>
        internal static void caricaInSessione(DS_Auth.UtentiRow riga)
        {
            if (riga == null)
            {
                memLayer.ML.emptySessionVal(chiaveUtente);
            }
            else
            {
                memLayer.ML.setSessionVal(chiaveUtente, riga);
            }
        }

        /// <summary>
        /// pagina corrente (nome della pagina dell'url richiesto)
        /// </summary>
        public static string pagCorrente
        {
            get
            {
                return HttpContext.Current == null ? "" : devicesAuthProxy.getPage(HttpContext.Current.Request.Url);
            }
        }

        /// <summary>
        /// pagina chiamante (Default se ignota)
        /// </summary>
        public static string pagPrecedente
        {
            get
            {
                Uri prec = HttpContext.Current.Request.UrlReferrer;
                return prec == null ? "Default" : prec.ToString();
            }
        }

        public string lingua
        {
            get
            {
                DS_Auth.UtentiRow riga = rigaSessione;
                return riga == null || string.IsNullOrEmpty(riga.lingua) ? "EN" : riga.lingua;
            }
        }

        /// <summary>
        /// nome utente registrato nei dati (USER_NAME)
        /// </summary>
        public string utente
        {
            get
            {
                DS_Auth.UtentiRow riga = rigaSessione;
                return riga == null ? "" : riga.USER_NAME;
            }
        }

        /// <summary>
        /// utenza di login: dominio\utente se nota, altrimenti USER_NAME
        /// </summary>
        public string userNameAD
        {
            get
            {
                DS_Auth.UtentiRow riga = rigaSessione;
                if (riga == null)
                {
                    return "";
                }
                return riga.UserAD == "" ? riga.USER_NAME : string.Format("{0}\\{1}", riga.Dominio, riga.UserAD);
            }
        }

        public string CognomeNome
        {
            get
            {
                DS_Auth.UtentiRow riga = rigaSessione;
                return riga == null ? "" : string.Format("{0} {1}", riga.Cognome, riga.Nome).Trim();
            }
        }

        /// <summary>
        /// utente forzato: non si verifica lo stato attivo dell'utenza
        /// </summary>
        public bool isForcedUser
        {
            get
            {
                return memLayer.ML.BoolSessionObj("_sw_forcedUser");
            }
            set
            {
                memLayer.ML.setSessionVal("_sw_forcedUser", value);
            }
        }

        /// <summary>
        /// traduzione del lemma nella lingua dell'utente (il lemma stesso se manca)
        /// </summary>
        public string Traduci(string lemma)
        {
            string answ;
            if (DataWrap.DW.dictVocabolario.TryGetValue(lingua + "#" + lemma, out answ))
            {
                return answ;
            }
            return lemma;
        }

        /// <summary>
        /// email dell'utente dato il nome utente ("" se non trovato)
        /// </summary>
        public string emailDaUsername(string userName)
        {
            object answ = dbLayer.scalare("SELECT USER_NAME FROM Utenti WHERE USER_NAME = @u OR CONCAT(Dominio, '\\\\', UserAD) = @u OR UserAD = @u LIMIT 1", "@u", userName);
            return answ == null ? "" : answ.ToString();
        }

        private DS_Auth.UtentiDataTable cercaAD(string dominio, string user)
        {
            return dbLayer.riempi(new DS_Auth.UtentiDataTable(), "SELECT * FROM Utenti WHERE Dominio = @d AND UserAD = @u", "@d", dominio, "@u", user);
        }

        /// <summary>
        /// verifica coppia dominio-utente vs. db (utente attivo)
        /// </summary>
        public bool ADuserOk(string dominio, string user)
        {
            DS_Auth.UtentiDataTable tab = cercaAD(dominio, user);
            return tab.Count > 0 && tab[0].Attivo;
        }

        /// <summary>
        /// carica l'utente in sessione; vero se trovato (e attivo, salvo utente forzato)
        /// </summary>
        public bool startUpUtente(string dominio, string user)
        {
            DS_Auth.UtentiDataTable tab = cercaAD(dominio, user);
            if (tab.Count == 0 || !(tab[0].Attivo || isForcedUser))
            {
                return false;
            }
            caricaInSessione(tab[0]);
            return true;
        }
    }
}
