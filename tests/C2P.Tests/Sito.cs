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

        /// <summary>
        /// invia la richiesta; una risposta 5xx si ripete una volta: Mono 6.8 a volte perde una
        /// richiesta per un ThreadAbort di Response.Redirect (ThreadStateException dell'host)
        /// </summary>
        private string invia(Func<HttpResponseMessage> richiesta)
        {
            HttpResponseMessage risposta = richiesta();
            return leggi((int)risposta.StatusCode >= 500 ? richiesta() : risposta);
        }

        private string leggi(HttpResponseMessage risposta)
        {
            Url = risposta.RequestMessage.RequestUri;
            Html = risposta.Content.ReadAsStringAsync().Result;
            return Html;
        }

        public string Get(string url)
        {
            return invia(() => client.GetAsync(new Uri(new Uri(Base), url)).Result);
        }

        /// <summary>
        /// postback della form corrente: i campi hidden della pagina, __EVENTTARGET e i campi
        /// indicati (nome UniqueID, valore)
        /// </summary>
        public string PostBack(string eventTarget, params string[] campi)
        {
            var valori = campiPostBack(eventTarget, campi);
            Uri destinazione = azione();
            return invia(() => client.PostAsync(destinazione, new FormUrlEncodedContent(valori)).Result);
        }

        /// <summary>
        /// lo stesso postback come lo invia lo ScriptManager della pagina dall'UpdatePanel indicato:
        /// risponde il delta dei pannelli; la pagina corrente resta quella di prima
        /// </summary>
        public string AsyncPostBack(string pannello, string eventTarget, params string[] campi)
        {
            var valori = campiPostBack(eventTarget, campi);
            valori["ctl00$ScriptManager1"] = pannello + "|" + eventTarget;
            valori["__ASYNCPOST"] = "true";
            var richiesta = new HttpRequestMessage(HttpMethod.Post, azione()) { Content = new FormUrlEncodedContent(valori) };
            richiesta.Headers.Add("X-MicrosoftAjax", "Delta=true");
            return client.SendAsync(richiesta).Result.Content.ReadAsStringAsync().Result;
        }

        private Dictionary<string, string> campiPostBack(string eventTarget, string[] campi)
        {
            var valori = campiNascosti(eventTarget);
            for (int i = 0; i + 1 < campi.Length; i += 2)
            {
                valori[campi[i]] = campi[i + 1];
            }
            return valori;
        }

        private Dictionary<string, string> campiNascosti(string eventTarget)
        {
            var valori = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\"[^>]*value=\"([^\"]*)\""))
            {
                valori[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            valori["__EVENTTARGET"] = eventTarget;
            valori["__EVENTARGUMENT"] = "";
            return valori;
        }

        private Uri azione()
        {
            return new Uri(Url, WebUtility.HtmlDecode(Regex.Match(Html, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value));
        }

        /// <summary>
        /// invio di un file con il pulsante indicato (form multipart)
        /// </summary>
        public string Upload(string pulsante, string campoFile, string nomeFile, string contentType, string contenuto)
        {
            var nascosti = campiNascosti("");
            Uri destinazione = azione();
            return invia(() =>
            {
                var form = new MultipartFormDataContent();
                foreach (var campo in nascosti)
                {
                    form.Add(new StringContent(campo.Value), "\"" + campo.Key + "\"");
                }
                form.Add(new StringContent("Upload"), "\"" + pulsante + "\"");
                var file = new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(contenuto));
                file.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(contentType);
                form.Add(file, "\"" + campoFile + "\"", "\"" + nomeFile + "\"");
                return client.PostAsync(destinazione, form).Result;
            });
        }

        /// <summary>
        /// nome completo del campo della pagina il cui nome finisce per suffisso, o il cui title
        /// (colonne di una griglia in modifica) è quello indicato
        /// </summary>
        public string Campo(string suffisso)
        {
            Match m = Regex.Match(Html, "<(?:input|select|textarea)[^>]*name=\"([^\"]*(?:\\$" + Regex.Escape(suffisso) + "))\"");
            if (!m.Success)
            {
                m = Regex.Match(Html, "<input[^>]*name=\"([^\"]+)\"[^>]*title=\"" + Regex.Escape(suffisso) + "\"");
            }
            return m.Groups[1].Value;
        }

        /// <summary>
        /// apre la pagina dell'iframe della pagina corrente (il sito report)
        /// </summary>
        public string ApriIframe()
        {
            return Get(WebUtility.HtmlDecode(Regex.Match(Html, "<iframe[^>]*src=\"([^\"]*)\"").Groups[1].Value).TrimStart('/'));
        }

        /// <summary>
        /// salva la FormView in modifica (o inserimento) del controllo indicato con i valori dei campi
        /// (suffisso, valore)
        /// </summary>
        public string SalvaForm(string formView, params string[] campi)
        {
            string salva = Regex.Match(Html, "__doPostBack\\(&#39;(" + Regex.Escape(formView) + "\\$ctl[0-9]+)&#39;").Groups[1].Value;
            var valori = new List<string>();
            for (int i = 0; i + 1 < campi.Length; i += 2)
            {
                valori.Add(formView + "$" + campi[i]);
                valori.Add(campi[i + 1]);
            }
            return PostBack(salva, valori.ToArray());
        }

        /// <summary>
        /// modifica la prima riga della griglia: Edit, i campi indicati (suffisso o title,
        /// valore), Update
        /// </summary>
        public string EditFirstRow(string griglia, params string[] campi)
        {
            PostBack(griglia, "__EVENTARGUMENT", "Edit$0");
            var valori = new List<string>();
            for (int i = 0; i + 1 < campi.Length; i += 2)
            {
                valori.Add(Campo(campi[i]));
                valori.Add(campi[i + 1]);
            }
            string update = Regex.Match(Html, "__doPostBack\\(&#39;(" + Regex.Escape(griglia) + "\\$ctl02\\$[^&]+)&#39;").Groups[1].Value;
            return PostBack(update, valori.ToArray());
        }

        private static readonly Lazy<string> segretoAdmin = new Lazy<string>(() =>
        {
            var browser = new Sito();
            browser.Enrol("admin@c2p.local", "C2P-FIRST-ACCESS");
            return browser.Cookies.GetCookies(new Uri(Base))["SW_DeviceAuth"].Value;
        });

        /// <summary>
        /// un browser sul dispositivo dell'amministratore (registrato una volta sola: i
        /// dispositivi ammessi sono contati), aperto sulla pagina indicata
        /// </summary>
        public static Sito Admin(string pagina)
        {
            var browser = new Sito();
            browser.Cookies.Add(new Uri(Base), new Cookie("SW_DeviceAuth", segretoAdmin.Value));
            browser.Get(pagina);
            return browser;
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
