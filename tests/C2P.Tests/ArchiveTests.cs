/*
 * Drives the offer archive, the revision history and the two print paths through the browser
 * helper. Quotes are created straight through the data layer with codes built from Db.NewCode.
 * Then the archive is filtered to that client, so only those quotes appear. Rows are picked by
 * posting their chkSelect checkboxes, and print, simulate and duplicate are checked by the page
 * each one redirects to. The last test counts the PDF copies that the server writes into a folder
 * for the current day.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace C2P.Tests
{
    /// <summary>
    /// archivio offerte, storico revisioni, stampe (sito report e stampa lato server)
    /// </summary>
    public class ArchiveTests
    {
        /// <summary>
        /// Name prefix of every control inside the archive user control, used to build postback
        /// targets.
        /// </summary>
        private const string arc = "ctl00$Main$mod_OffersArchive1$";

        private static long nuovaOfferta(string k, int lotto)
        {
            // The client, item and raw material codes are the ones Db.MasterData(k) creates.
            // insertNew returns a table, and the new quote's code is read from its first row.
            return C2P_Data.DtProxy.man.taQFQ.insertNew("Q", k + "C", k + "I", "", k + "R", 2.5m, 0.3m, lotto, "DAP", "archivio", "admin@c2p.local")[0].CodQuote;
        }

        /// <summary>
        /// archivio filtrato per il cliente e il tipo (Q se non indicato)
        /// </summary>
        private static Sito archivio(string k, string tipoOfferta = "Q")
        {
            // The filters are posted one at a time, and the search runs last, so that it sees the
            // client and the type already set.
            var browser = Sito.Admin("OffersArchive");
            string chiave = browser.Campo("acClient$hiddenFieldID");
            browser.PostBack(chiave, chiave, k + "C");
            string tipo = browser.Campo("rblTipo");
            browser.PostBack(tipo, tipo, tipoOfferta);
            browser.PostBack(arc + "lbtSearch");
            return browser;
        }

        [Fact]
        public void Archive_FindsTheQuotesOfClientAndPeriod_PrintsTheSelected()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            long q1 = nuovaOfferta(k, 5000), q2 = nuovaOfferta(k, 6000);
            var browser = archivio(k);
            // One chkSelect checkbox per found quote, so exactly the two created above.
            Assert.Equal(2, Regex.Matches(browser.Html, "name=\"[^\"]*chkSelect\"").Count);
            Assert.Contains("2 (2)", browser.Html);

            // Checking chkAll makes the page tick every row. The print postback below must still
            // send each row's checkbox as "on", together with chkAll, because a checkbox only
            // reaches the server when its name is in the posted form.
            string tutti = browser.Campo("chkAll");
            browser.PostBack(tutti, tutti, "on");
            var scelti = Regex.Matches(browser.Html, "name=\"([^\"]*chkSelect)\"").Cast<Match>().SelectMany(m => new[] { m.Groups[1].Value, "on" }).ToList();
            scelti.AddRange(new[] { tutti, "on" });
            browser.PostBack(arc + "lbPrint", scelti.ToArray());
            Assert.Equal("/RepOffers", browser.Url.AbsolutePath);
            // The report is rendered inside an iframe, so its page is loaded before the quote
            // codes are looked for.
            browser.ApriIframe();
            Assert.Contains("<td>" + q1 + "</td>", browser.Html);
            Assert.Contains("<td>" + q2 + "</td>", browser.Html);
            Assert.Contains("Authoriz: 3", browser.Html);
            // senza livello richiesto il report resta al livello di base
            browser.Get(browser.Url.PathAndQuery.TrimStart('/').Replace("&livAuth=3", ""));
            Assert.Contains("Authoriz: 1", browser.Html);
        }

        [Fact]
        public void Archive_APeriodWithoutQuotesShowsNone()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            nuovaOfferta(k, 5000);
            var browser = archivio(k);
            string periodo = browser.Campo("ddlSelPeriodo");
            // Picks a period option with no quotes for this client. btnUpdate applies it, then the
            // search runs again.
            browser.PostBack(periodo, periodo, "3");
            browser.PostBack(arc + "mod_selPeriodo1$btnUpdate");
            browser.PostBack(arc + "lbtSearch");
            Assert.Equal(0, Regex.Matches(browser.Html, "name=\"[^\"]*chkSelect\"").Count);
            Assert.Contains("0 (0)", browser.Html);

            // una data scritta male si respinge: il selettore torna alle date del periodo
            string inizio = browser.Campo("mod_selPeriodo1$txtInizio");
            browser.PostBack(inizio, inizio, "ieri");
            // The bad text is posted both on its own change and together with btnUpdate, so the
            // update sees it as well. The check expects yesterday, in invariant M/d/yyyy form,
            // back in the field.
            browser.PostBack(arc + "mod_selPeriodo1$btnUpdate", inizio, "ieri");
            Assert.Contains(DateTime.Now.AddDays(-1).ToString("M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture), browser.Html);
            Assert.DoesNotContain("value=\"ieri\"", browser.Html);
        }

        [Fact]
        public void Archive_SimulateIsOffOnlyWhenTheSelectedRowIsASimulation()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            long cod = nuovaOfferta(k, 5000);
            // Adds a simulation of the quote. The archive is then opened with type "*" so that
            // both the quote and its simulation are listed.
            C2P_Data.DtProxy.man.taQL.makeSim(cod, 0, "admin@c2p.local");
            var browser = archivio(k, "*");
            var righe = Regex.Matches(browser.Html, "name=\"([^\"]*chkSelect)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            // la simulazione, più recente, è la prima riga
            browser.PostBack(righe[0], righe[0], "on");
            Assert.Contains("class=\"btn btn-warning disabled\"", browser.Html);
            // A postback that omits the checkbox's value unticks it, so no row stays selected
            // before the second row is picked.
            browser.PostBack(righe[0]);
            browser.PostBack(righe[1], righe[1], "on");
            Assert.Contains("class=\"btn btn-warning\"", browser.Html);
            // The row's checkbox is sent again with the click, so the server knows which row to
            // simulate.
            browser.PostBack(arc + "lbSimulate", righe[1], "on");
            Assert.Equal("/NewProductOffer", browser.Url.AbsolutePath);
            Assert.Contains("QuoteType=S", browser.Url.Query);
        }

        [Fact]
        public void RevisionHistory_DuplicatesTheSelectedRevision()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            long cod = nuovaOfferta(k, 5000);
            var browser = Sito.Admin("RevisionHistory?QuoteType=Q&CodQuote=" + cod);
            string riga = browser.Campo("chkSelect");
            browser.PostBack(riga, riga, "on");
            browser.PostBack("ctl00$Main$lbDuplicate", riga, "on");
            Assert.Equal("/Quote", browser.Url.AbsolutePath);
            // The copy's code is read back from the redirect's query string and must differ from
            // the source.
            long copia = Convert.ToInt64(Regex.Match(browser.Url.Query, "CodQuote=([0-9]+)").Groups[1].Value);
            Assert.NotEqual(cod, copia);
            // The duplicate keeps the source's item, checked in the QuoteFull_S view.
            Assert.Equal(k + "I", Db.Scalar("SELECT CodItem FROM QuoteFull_S WHERE QuoteType = 'Q' AND CodQuote = @p0", copia));

            // Simulate sulla revisione di una simulazione apre la nuova simulazione
            long sim = C2P_Data.DtProxy.man.taQL.makeSim(cod, 0, "admin@c2p.local")[0].CodQuote;
            browser.Get("RevisionHistory?QuoteType=S&CodQuote=" + sim);
            riga = browser.Campo("chkSelect");
            browser.PostBack(riga, riga, "on");
            browser.PostBack("ctl00$Main$lbSimulate", riga, "on");
            Assert.Equal("/NewProductOffer", browser.Url.AbsolutePath);
            Assert.Contains("QuoteType=S", browser.Url.Query);
        }

        [Fact]
        public void ServerPrintTest_WritesItsPdfCopy()
        {
            // PDF copies go into a folder per day. Files already there are counted first so that
            // only new ones are compared.
            string oggi = "/var/lib/c2p/pdf/" + DateTime.Now.ToString("yyyy/MM/dd");
            int prima = Directory.Exists(oggi) ? Directory.GetFiles(oggi, "*.pdf").Length : 0;
            var browser = new Sito();
            browser.Get("C2PReport/Default.aspx");
            browser.PostBack("", "btnReport", "Print");
            Assert.Contains("Impiegati", browser.Html);
            Assert.Equal(prima + 1, Directory.GetFiles(oggi, "*.pdf").Length);
            // The newest copy is read as text only to check that it starts with the PDF header.
            Assert.StartsWith("%PDF", File.ReadAllText(Directory.GetFiles(oggi, "*.pdf").OrderBy(File.GetLastWriteTime).Last()));

            // stampe contemporanee: ognuna scrive la sua copia PDF completa
            var stampe = Enumerable.Range(0, 8).Select(i => new Sito()).ToList();
            stampe.ForEach(s => s.Get("C2PReport/Default.aspx"));
            var richieste = stampe.Select(s => new System.Threading.Thread(() => s.PostBack("", "btnReport", "Print"))).ToList();
            richieste.ForEach(t => t.Start());
            richieste.ForEach(t => t.Join());
            var copie = Directory.GetFiles(oggi, "*.pdf").OrderBy(File.GetLastWriteTime).ToList();
            // One copy from the first print plus eight concurrent ones, so nine more than before.
            Assert.Equal(prima + 9, copie.Count);
            // The files are ordered by write time, so the skip drops the older files and the first
            // print's copy. Each of the eight concurrent copies must begin with %PDF.
            Assert.All(copie.Skip(prima + 1), f => Assert.StartsWith("%PDF", File.ReadAllText(f)));
        }
    }
}
