using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace C2P.Tests
{
    /// <summary>
    /// un browser per i siti serviti da scripts/start.sh (http://127.0.0.1:8080): cookie propri,
    /// redirect seguiti, postback con il __VIEWSTATE e __EVENTVALIDATION della pagina
    /// </summary>
    public class Sito
    {
        public const string Base = "http://127.0.0.1:8080/";
        private readonly HttpClient client;
        public readonly CookieContainer Cookies = new CookieContainer();
        public string Html { get; private set; }
        public Uri Url { get; private set; }

        public Sito()
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = true });
        }

        private string leggi(HttpResponseMessage risposta)
        {
            Url = risposta.RequestMessage.RequestUri;
            Html = risposta.Content.ReadAsStringAsync().Result;
            return Html;
        }

        public string Get(string url)
        {
            return leggi(client.GetAsync(new Uri(new Uri(Base), url)).Result);
        }

        /// <summary>
        /// postback della form corrente: i campi hidden della pagina, __EVENTTARGET e i campi
        /// indicati (nome UniqueID, valore)
        /// </summary>
        public string PostBack(string eventTarget, params string[] campi)
        {
            var valori = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\"[^>]*value=\"([^\"]*)\""))
            {
                valori[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            valori["__EVENTTARGET"] = eventTarget;
            valori["__EVENTARGUMENT"] = "";
            for (int i = 0; i + 1 < campi.Length; i += 2)
            {
                valori[campi[i]] = campi[i + 1];
            }
            string azione = WebUtility.HtmlDecode(Regex.Match(Html, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value);
            return leggi(client.PostAsync(new Uri(Url, azione), new FormUrlEncodedContent(valori)).Result);
        }

        /// <summary>
        /// registra questo dispositivo con e-mail e chiave, dalla pagina UserAdmin
        /// </summary>
        public string Enrol(string email, string authKey)
        {
            Get("UserAdmin?addDeviceByKey=lvabe");
            return PostBack("ctl00$Main$mod_enrollByAuthKey1$btnEnrollByAK",
                "ctl00$Main$mod_enrollByAuthKey1$txtEmailAK", email, "ctl00$Main$mod_enrollByAuthKey1$txtAuthKey", authKey);
        }
    }
}
