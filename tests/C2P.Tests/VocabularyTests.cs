/*
 * Tests the translation vocabulary three ways: through its admin page, through the web service's
 * SOAP and script calls, and through the sync page. The first test shows a translation saved on
 * the page reaching the menu on the very next request. The second writes a lemma with a SOAP call
 * and reads it back through the JSON list. The third syncs against this machine's own service and
 * expects equal counts on both sides.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace C2P.Tests
{
    /// <summary>
    /// vocabolario: lemmi e traduzioni dalle pagine, servizio web, sincronizzazione
    /// </summary>
    public class VocabularyTests
    {
        [Fact]
        public void NewLemmaAndItsTranslation_AreUsedByThePagesAtOnce()
        {
            var browser = Sito.Admin("Vocabolario");
            browser.PostBack("ctl00$Main$Mod_vocabolario1$btnNewLemma", "ctl00$Main$Mod_vocabolario1$txtNewLemma", "Reports", "ctl00$Main$Mod_vocabolario1$btnNewLemma", "x");
            Assert.Contains("<td>Reports</td>", browser.Html);
            // Selecting grid row 0 opens the translation grid for the new lemma.
            browser.PostBack("ctl00$Main$Mod_vocabolario1$grView", "__EVENTARGUMENT", "Select$0");
            Assert.Contains("Mod_lemmiVocab1", browser.Html);
            // The translation is stored under language EN.
            browser.EditFirstRow("ctl00$Main$Mod_lemmiVocab1$grView", "Traduzione", "Analisi");
            Assert.Equal("Analisi", Db.Scalar("SELECT Traduzione FROM Vocabolario WHERE Lingua = 'EN' AND Lemma = 'Reports'"));

            browser.Get("Default");
            // The next page already shows the translation in the menu.
            Assert.Contains("Analisi <span class=\"caret\">", browser.Html);
        }

        [Fact]
        public void WebService_ScriptAndSoapCalls()
        {
            string k = Db.NewCode();
            var client = new HttpClient();
            // The lemma is the test's unique code, so it can be found in the full list afterwards.
            var soap = new StringContent("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<updateLemma xmlns=\"http://www.vendor.example/\"><lingua>EN</lingua><lemma>" + k + "</lemma><traduzione>via soap</traduzione></updateLemma></soap:Body></soap:Envelope>",
                Encoding.UTF8, "text/xml");
            soap.Headers.Add("SOAPAction", "\"http://www.vendor.example/updateLemma\"");
            Assert.True(client.PostAsync(Sito.Base + "Services/WS_data.asmx", soap).Result.IsSuccessStatusCode);

            string json = client.PostAsync(Sito.Base + "Services/WS_data.asmx/Vocabolario", new StringContent("{}", Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result;
            // Each entry reads "language#lemma#translation".
            Assert.Contains("\"EN#" + k + "#via soap\"", json);
        }

        [Fact]
        public void SyncWithThisMachinesService_ReportsCountsAndLeavesBothEqual()
        {
            var browser = Sito.Admin("DbSync");
            browser.PostBack("ctl00$Main$mod_SyncVoc$btnSync", "ctl00$Main$mod_SyncVoc$btnSync", "Sync");
            string locali = Regex.Match(browser.Html, "lblNumLoc\">([0-9]+) record").Groups[1].Value;
            // An empty string means the local count was not found on the page.
            Assert.NotEqual("", locali);
            // Syncing with its own service leaves the remote count equal to the local one, and no
            // new terms are uploaded.
            Assert.Contains("lblNumRem\">" + locali + " record", browser.Html);
            Assert.Contains("0 termini nuovi caricati in remoto", browser.Html);
            Assert.Contains("Sync effettuato", browser.Html);
        }
    }
}
