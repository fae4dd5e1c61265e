// Stand-in for the SteamWare framework of the maker (not available here): device enrolment and
// access. Plain scheme: users, rights, pages and devices in tables; an enrolled device gets a
// random secret kept in the cookie AuthCookieName; no AD, no passwords.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;

namespace SteamWare
{
    /// <summary>
    /// autenticazione dispositivi, diritti utente e autorizzazione pagine
    /// </summary>
    public class devicesAuthProxy
    {
        /// <summary>
        /// nome del cookie con il segreto del dispositivo
        /// </summary>
        public const string AuthCookieName = "SW_DeviceAuth";

        public static devicesAuthProxy stObj = new devicesAuthProxy();

        public AnagDevicesTableAdapter taAnagDev = new AnagDevicesTableAdapter();
        public UtentiTableAdapter taUtenti = new UtentiTableAdapter();
        public DirittiTableAdapter taDiritti = new DirittiTableAdapter();
        public FunzioneTableAdapter taFunzione = new FunzioneTableAdapter();

        protected devicesAuthProxy()
        {
        }

        /// <summary>
        /// nome della pagina dell'url (senza estensione; Default per la radice)
        /// </summary>
        public static string getPage(Uri url)
        {
            string nome = System.IO.Path.GetFileNameWithoutExtension(url.LocalPath.TrimEnd('/'));
            return nome == "" ? "Default" : nome;
        }

        public static string pagCorrente
        {
            get { return memLayer.ML.StringSessionObj("_sw_pagCorrente"); }
            set { memLayer.ML.setSessionVal("_sw_pagCorrente", value); }
        }

        public static string pagPrecedente
        {
            get { return memLayer.ML.StringSessionObj("_sw_pagPrecedente"); }
            set { memLayer.ML.setSessionVal("_sw_pagPrecedente", value); }
        }

        /// <summary>
        /// chiave trasmessa codificata (Base64 UTF-8) nell'url; "" se non decodificabile
        /// </summary>
        public static string decodeKey(string authKey)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(authKey));
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// riga dell'utente corrente
        /// </summary>
        public DS_Auth.UtentiRow rigaUtente
        {
            get { return user_std.rigaSessione; }
        }

        /// <summary>
        /// utente riconosciuto e caricato in sessione
        /// </summary>
        public bool isAuth
        {
            get { return rigaUtente != null; }
        }

        /// <summary>
        /// carica l'utente (attivo) riconosciuto dal cookie del dispositivo
        /// </summary>
        public void startUpUtente(string userName)
        {
            DS_Auth.UtentiDataTable tab = taUtenti.getByEmail(userName);
            user_std.caricaInSessione(tab.Count > 0 && tab[0].Attivo ? tab[0] : null);
        }

        public void clearAllUserData()
        {
            user_std.caricaInSessione(null);
        }

        /// <summary>
        /// l'utente corrente ha il diritto (funzione) richiesto
        /// </summary>
        public bool userHasRight(string right)
        {
            if (!isAuth)
            {
                return false;
            }
            return Convert.ToInt32(dbLayer.scalare("SELECT COUNT(*) FROM Diritti WHERE USER_NAME = @u AND CodFunzione = @f",
                "@u", rigaUtente.USER_NAME, "@f", right)) > 0;
        }

        /// <summary>
        /// pagina autorizzata per l'utente corrente: le pagine elencate in Pagine chiedono uno dei
        /// diritti indicati, le altre sono aperte a ogni utente riconosciuto
        /// </summary>
        public bool isPageEnabled(string page)
        {
            if (!isAuth)
            {
                return false;
            }
            DataTable richiesti = dbLayer.riempi(new DataTable(), "SELECT CodFunzione FROM Pagine WHERE Pagina = @p", "@p", page);
            foreach (DataRow riga in richiesti.Rows)
            {
                if (userHasRight((string)riga["CodFunzione"]))
                {
                    return true;
                }
            }
            return richiesti.Rows.Count == 0;
        }

        public bool checkUserEmail(string email)
        {
            return taUtenti.getByEmail(email).Count > 0;
        }

        /// <summary>
        /// coppia email + chiave valida per un utente attivo
        /// </summary>
        public bool checkUserEmailAK(string email, string authKey)
        {
            DS_Auth.UtentiDataTable tab = taUtenti.getByEmail(email);
            return tab.Count > 0 && tab[0].Attivo && tab[0].authKey != "" && tab[0].authKey == authKey;
        }

        /// <summary>
        /// registra la richiesta di (nuova) chiave e avvisa l'amministratore
        /// </summary>
        public void reqResetAuthKey(string email, string adminEmail)
        {
            dbLayer.esegui("UPDATE Utenti SET reqReset = 1, dtReqReset = NOW() WHERE USER_NAME = @e", "@e", email);
            gestEmail.geAuth.mandaEmail(memLayer.ML.confReadString("_fromEmail"), adminEmail, "AuthKey request",
                string.Format("L'utente {0} ha richiesto una nuova chiave di autenticazione.", HttpUtility.HtmlEncode(email)));
        }

        /// <summary>
        /// registra il dispositivo corrente per l'utente (chiave valida, dispositivi entro il
        /// numero ammesso) e ne scrive il segreto nel cookie
        /// </summary>
        public bool enrollDevice(string authKey, string ipAddress, string reverseHost, string userAgent, string userName)
        {
            if (!checkUserEmailAK(userName, authKey))
            {
                return false;
            }
            int registrati = Convert.ToInt32(dbLayer.scalare("SELECT COUNT(*) FROM AnagDevices WHERE USER_NAME = @u", "@u", userName));
            if (registrati >= taUtenti.getByEmail(userName)[0].numAuth)
            {
                return false;
            }
            string segreto = SteamwareStrings.pseudoRandomString(40);
            dbLayer.esegui("INSERT INTO AnagDevices (USER_NAME, deviceSecret, lastIPv4, reverseHost, Description, dtIns, dtLast) VALUES (@u, @s, @ip, @h, @ua, NOW(), NOW())",
                "@u", userName, "@s", segreto, "@ip", ipAddress, "@h", reverseHost, "@ua", userAgent ?? "");
            memLayer.ML.setCookieVal(AuthCookieName, segreto);
            startUpUtente(userName);
            return true;
        }

        /// <summary>
        /// invio chiave di autenticazione all'utente
        /// </summary>
        public void sendEmailAuthKey(string email, string authKey, string subject)
        {
            gestEmail.geAuth.mandaEmail(memLayer.ML.confReadString("_fromEmail"), email, subject,
                string.Format("AuthKey: <b>{0}</b><br>Email: {1}<br><a href=\"{2}/UserAdmin?addDeviceByKey=lvabe\">{2}/UserAdmin?addDeviceByKey=lvabe</a>",
                    HttpUtility.HtmlEncode(authKey), HttpUtility.HtmlEncode(email), memLayer.ML.confReadString("baseUrl")));
        }
    }

    /// <summary>
    /// anagrafica dispositivi
    /// </summary>
    public class AnagDevicesTableAdapter
    {
        public DataTable getByUser(string userName)
        {
            return dbLayer.riempi(new DataTable("AnagDevices"), "SELECT IdxDevice, lastIPv4, reverseHost, Description, dtIns, dtLast FROM AnagDevices WHERE USER_NAME = @u ORDER BY IdxDevice", "@u", userName);
        }

        public DS_Auth.AnagDevicesDataTable getByDeviceSecret(string deviceSecret)
        {
            return dbLayer.riempi(new DS_Auth.AnagDevicesDataTable(), "SELECT * FROM AnagDevices WHERE deviceSecret = @s", "@s", deviceSecret);
        }

        public int updateIP(int idxDevice, DateTime when, string ip, string userAgent)
        {
            return dbLayer.esegui("UPDATE AnagDevices SET dtLast = @d, lastIPv4 = @ip, Description = @ua WHERE IdxDevice = @i",
                "@d", when, "@ip", ip, "@ua", userAgent ?? "", "@i", idxDevice);
        }
    }

    /// <summary>
    /// un utente come lo mostrano le griglie dell'amministrazione (oggetto, non riga: le griglie
    /// lo rilegano più volte per richiesta)
    /// </summary>
    public class utente
    {
        public string USER_NAME { get; set; }
        public string Cognome { get; set; }
        public string Nome { get; set; }
        public string Code { get; set; }
        public string CodGruppo { get; set; }
        public string CodCDC { get; set; }
        public string lingua { get; set; }
        public int numAuth { get; set; }
        public bool Attivo { get; set; }
        public bool reqReset { get; set; }
        public int numDevices { get; set; }
    }

    /// <summary>
    /// utenti
    /// </summary>
    public class UtentiTableAdapter
    {
        private static List<utente> elenco(string filtro, params object[] parametri)
        {
            var answ = new List<utente>();
            foreach (DataRow r in dbLayer.riempi(new DataTable("Utenti"), "SELECT u.*, (SELECT COUNT(*) FROM AnagDevices d WHERE d.USER_NAME = u.USER_NAME) AS numDevices FROM Utenti u "
                + filtro + " ORDER BY u.reqReset DESC, u.USER_NAME", parametri).Rows)
            {
                answ.Add(new utente
                {
                    USER_NAME = (string)r["USER_NAME"], Cognome = (string)r["Cognome"], Nome = (string)r["Nome"], Code = (string)r["Code"],
                    CodGruppo = (string)r["CodGruppo"], CodCDC = (string)r["CodCDC"], lingua = (string)r["lingua"], numAuth = Convert.ToInt32(r["numAuth"]),
                    Attivo = Convert.ToBoolean(r["Attivo"]), reqReset = Convert.ToBoolean(r["reqReset"]), numDevices = Convert.ToInt32(r["numDevices"])
                });
            }
            return answ;
        }

        /// <summary>
        /// tutti gli utenti, prima quelli con una richiesta di nuova chiave
        /// </summary>
        public List<utente> GetData()
        {
            return elenco("");
        }

        public List<utente> getDetail(string USER_NAME)
        {
            return elenco("WHERE u.USER_NAME = @u", "@u", USER_NAME ?? "");
        }

        /// <summary>
        /// dati anagrafici dell'utente; un nuovo USER_NAME (e-mail) passa anche a diritti e dispositivi
        /// </summary>
        public int UpdateUser(string USER_NAME, string Cognome, string Nome, string Code, string CodGruppo, string CodCDC, string lingua, string original_USER_NAME)
        {
            foreach (string tabella in new[] { "Diritti", "AnagDevices" })
            {
                dbLayer.esegui("UPDATE " + tabella + " SET USER_NAME = @u WHERE USER_NAME = @o", "@u", USER_NAME, "@o", original_USER_NAME);
            }
            return dbLayer.esegui("UPDATE Utenti SET USER_NAME = @u, Cognome = @c, Nome = @n, Code = @code, CodGruppo = @g, CodCDC = @cdc, lingua = @l WHERE USER_NAME = @o",
                "@u", USER_NAME, "@c", Cognome ?? "", "@n", Nome ?? "", "@code", Code ?? "", "@g", CodGruppo ?? "", "@cdc", CodCDC ?? "", "@l", lingua ?? "EN", "@o", original_USER_NAME);
        }

        /// <summary>
        /// elimina un utente senza diritti
        /// </summary>
        public int DeleteUser(string original_USER_NAME)
        {
            dbLayer.esegui("DELETE FROM AnagDevices WHERE USER_NAME = @u", "@u", original_USER_NAME);
            return dbLayer.esegui("DELETE FROM Utenti WHERE USER_NAME = @u AND NOT EXISTS (SELECT 1 FROM Diritti d WHERE d.USER_NAME = @u)", "@u", original_USER_NAME);
        }

        public DS_Auth.UtentiDataTable getByEmail(string email)
        {
            return dbLayer.riempi(new DS_Auth.UtentiDataTable(), "SELECT * FROM Utenti WHERE USER_NAME = @e", "@e", email);
        }

        /// <summary>
        /// aumenta o diminuisce il numero di dispositivi ammessi (minimo 0)
        /// </summary>
        public int UpdateNumAuth(int delta, string email)
        {
            return dbLayer.esegui("UPDATE Utenti SET numAuth = GREATEST(0, numAuth + @d) WHERE USER_NAME = @e", "@d", delta, "@e", email);
        }

        /// <summary>
        /// attiva / disattiva l'utente assegnando una nuova chiave
        /// </summary>
        public int ToggleAttivo(string newAuthKey, string email)
        {
            return dbLayer.esegui("UPDATE Utenti SET Attivo = 1 - Attivo, authKey = @k WHERE USER_NAME = @e", "@k", newAuthKey, "@e", email);
        }

        public int rejectResetAK(string email)
        {
            return dbLayer.esegui("UPDATE Utenti SET reqReset = 0, dtReqReset = NULL WHERE USER_NAME = @e", "@e", email);
        }

        /// <summary>
        /// nuova chiave, dispositivi rimossi, richiesta evasa
        /// </summary>
        public int ResetKeyAndDevices(string newAuthKey, string email)
        {
            dbLayer.esegui("DELETE FROM AnagDevices WHERE USER_NAME = @e", "@e", email);
            return dbLayer.esegui("UPDATE Utenti SET authKey = @k, reqReset = 0, dtReqReset = NULL WHERE USER_NAME = @e", "@k", newAuthKey, "@e", email);
        }

        /// <summary>
        /// nuovo utente con il suo diritto di default
        /// </summary>
        public int InsertQueryAndRight(string userName, string cognome, string nome, string code, int n, string codGruppo, string codCDC, string codModulo, string codFunzione)
        {
            dbLayer.esegui("INSERT INTO Utenti (USER_NAME, Cognome, Nome, Code, numAuth, CodGruppo, CodCDC) VALUES (@u, @c, @n, @code, @num, @g, @cdc)",
                "@u", userName, "@c", cognome, "@n", nome, "@code", code, "@num", n, "@g", codGruppo, "@cdc", codCDC);
            return dbLayer.esegui("INSERT INTO Diritti (USER_NAME, CodModulo, CodFunzione) VALUES (@u, @m, @f)", "@u", userName, "@m", codModulo, "@f", codFunzione);
        }
    }

    /// <summary>
    /// diritti utente per modulo
    /// </summary>
    public class DirittiTableAdapter
    {
        /// <summary>
        /// aggiunge all'utente, nel modulo, le funzioni del catalogo che non ha ancora
        /// </summary>
        public int AddMissing(string userName, string codFunzione, string codModulo)
        {
            return dbLayer.esegui("INSERT IGNORE INTO Diritti (USER_NAME, CodModulo, CodFunzione) SELECT @u, @m, CodFunzione FROM Funzioni", "@u", userName, "@m", codModulo);
        }

        public DataTable getByUserModulo(string userName, string codModulo)
        {
            return dbLayer.riempi(new DataTable("Diritti"), "SELECT * FROM Diritti WHERE USER_NAME = @u AND CodModulo = @m ORDER BY CodFunzione", "@u", userName, "@m", codModulo);
        }
    }

    /// <summary>
    /// catalogo funzioni (diritti)
    /// </summary>
    public class FunzioneTableAdapter
    {
        public DataTable GetData()
        {
            return dbLayer.riempi(new DataTable("Funzioni"), "SELECT * FROM Funzioni ORDER BY CodFunzione");
        }
    }
}
