using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using Xunit;

namespace C2P.Tests
{
    /// <summary>
    /// offerte (tipo Q) dalle pagine: autocomplete, creazione, costi, workflow, revisioni, MakeSim
    /// </summary>
    public class QuotePagesTests
    {
        /// <summary>
        /// Prefix of the quote detail control's names; postback targets and form names are built by
        /// appending to it.
        /// </summary>
        private const string dett = "ctl00$Main$mod_QuoteDet1$";

        /// <summary>
        /// crea dalla pagina Quote un'offerta per l'articolo e la lega delle anagrafiche di prova
        /// </summary>
        private static Sito nuovaOfferta(string k)
        {
            // The master data must exist before the page loads, because the page fills its header
            // from the alloy and item in the query string.
            Db.MasterData(k);
            var browser = Sito.Admin(string.Format("Quote?RawMat={0}R&CodItem={0}I", k));
            // The page already shows 0.3 before the form is saved, the same extra cost the form
            // then submits.
            Assert.Contains("0.3", browser.Html);
            browser.SalvaForm(dett + "mod_Q_Header1$frmView", "ddlQuoteType", "Q", "ddlCodClient", k + "C", "txtRawMatCost", "2.5", "txtRawMatExtraCost", "0.3",
                "txtBatchQty", "5000", "ddlCodInco", "DAP", "txtNote", "test");
            // A successful save redirects back to /Quote, with QuoteType=Q and the new CodQuote in
            // the query.
            Assert.Equal("/Quote", browser.Url.AbsolutePath);
            Assert.Contains("QuoteType=Q", browser.Url.Query);
            return browser;
        }

        /// <summary>
        /// Parses CodQuote out of the current URL's query. If the parameter is missing, the group
        /// is empty and Convert.ToInt64 throws a FormatException.
        /// </summary>
        private static long codQuote(Sito browser)
        {
            // Regex is fully qualified because this file does not import
            // System.Text.RegularExpressions.
            return Convert.ToInt64(System.Text.RegularExpressions.Regex.Match(browser.Url.Query, "CodQuote=([0-9]+)").Groups[1].Value);
        }

        [Fact]
        public void AutocompleteService_AnswersByPrefix()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            var client = new HttpClient();
            // Calls the ASMX script service with a JSON body, so the reply comes wrapped in a "d"
            // member.
            var risposta = client.PostAsync(Sito.Base + "Services/WS_data.asmx/Clients", new StringContent("{\"prefixText\":\"" + k + "\"}", Encoding.UTF8, "application/json")).Result;
            // Each entry reads "code - name#code". The code is unique to this test, so the prefix
            // matches exactly one client.
            Assert.Equal("{\"d\":[\"" + k + "C - Cliente#" + k + "C\"]}", risposta.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void ExistingProduct_PickedArticleShowsItsAlloysWithTheirLinks()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            var browser = Sito.Admin("ExistingProductOffer");
            // Campo returns the name of the autocomplete's hidden field, which serves both as the
            // postback target and as the field that carries the picked item.
            string articolo = browser.Campo("acArticolo$hiddenFieldID");
            string delta = browser.AsyncPostBack("ctl00$Main$upSelettore", articolo, articolo, k + "I");
            // The partial-page response is HTML, so the link's ampersand arrives encoded as &amp;.
            Assert.Contains("?RawMat=" + k + "R&amp;CodItem=" + k + "I", delta);
        }

        [Fact]
        public void NewQuote_ShowsItsComputedCosts_AndABatchChangeChangesThem()
        {
            string k = Db.NewCode();
            var browser = nuovaOfferta(k);
            // Worked costs for alloy cost 2.5 and batch 5000: 4.1097 is the full cost summed in
            // QuotesTests. 0.7667 is extrusion, 600/(1000*0.9) plus 500/5000 set-up.
            browser.PostBack(dett + "lbCosts");
            Assert.Contains("4.1097", browser.Html);
            Assert.Contains("0.7667", browser.Html);

            // The header is clicked twice, once to show it and once to put it in edit mode, before
            // it can be saved.
            browser.PostBack(dett + "lbHeader");
            browser.PostBack(dett + "lbHeader");
            browser.SalvaForm(dett + "mod_Q_Header1$frmView", "txtBatchQty", "10000");
            browser.PostBack(dett + "lbCosts");
            // Doubling the batch to 10000 halves the set-up share: 0.6667 + 500/10000 = 0.7167.
            Assert.Contains("0.7167", browser.Html);
            Assert.Equal(10000, Convert.ToInt32(Db.Scalar("SELECT BatchQty FROM QuoteFull_S WHERE QuoteType = 'Q' AND CodQuote = @p0", codQuote(browser))));

            // scheda costi: Edit, Save, poi il comando successivo ha effetto
            browser.SalvaForm(dett + "mod_Q_Costs1$frmView");
            // The first SalvaForm (just above) switches the costs form to edit. This second one
            // saves 0.11 as the transport cost.
            browser.SalvaForm(dett + "mod_Q_Costs1$frmView", "txtTranspCost", "0.11");
            Assert.Equal(0.11m, Convert.ToDecimal(Db.Scalar("SELECT TranspCost FROM QuoteFull_S WHERE QuoteType = 'Q' AND CodQuote = @p0", codQuote(browser))));
            // Checks that the page still accepts the next command after the save.
            browser.PostBack(dett + "lbQuotation");
            Assert.Contains("txtPriceOff", browser.Html);

            // base e lotto lasciati vuoti arrivano come null: l'offerta nasce con lotto 0
            browser.Get(string.Format("Quote?RawMat={0}R&CodItem={0}I", k));
            // Base cost and batch are submitted empty, as are the note and the extra-cost field.
            browser.SalvaForm(dett + "mod_Q_Header1$frmView", "ddlQuoteType", "Q", "ddlCodClient", k + "C", "txtRawMatCost", "", "txtBatchQty", "", "ddlCodInco", "DAP", "txtNote", "");
            Assert.Equal("/Quote", browser.Url.AbsolutePath);
            // CONCAT gives "0 -": the batch is stored as 0 and the empty note comes back as a
            // dash.
            Assert.Equal("0 -", Db.Scalar("SELECT CONCAT(BatchQty, ' ', Note) FROM QuoteFull_S WHERE QuoteType = 'Q' AND CodQuote = @p0", codQuote(browser)));
        }

        [Fact]
        public void Workflow_OpenSentApprovedReleased_WithItsMails_ThenNewRevision()
        {
            // One second is subtracted so that mail files written within the same second as the
            // start still pass the timestamp filter.
            var inizio = DateTime.UtcNow.AddSeconds(-1);
            string k = Db.NewCode();
            var browser = nuovaOfferta(k);
            long cod = codQuote(browser);
            browser.PostBack(dett + "lbQuotation");
            browser.SalvaForm(dett + "mod_Q_Quot1$frmView", "txtPriceOff", "6.5");
            Assert.Equal(6.5m, Convert.ToDecimal(Db.Scalar("SELECT PriceOff FROM QuoteFull_S WHERE QuoteType = 'Q' AND CodQuote = @p0", cod)));

            // Each step gives the button, the IdxQState it must leave (1, 2, 3) and the label the
            // page must then show.
            foreach (var passo in new[] { Tuple.Create("lbCreateOffer", 1, "Sent for approval"), Tuple.Create("lbApprove", 2, "Approved"), Tuple.Create("lbRelease", 3, "Released") })
            {
                browser.PostBack(dett + passo.Item1);
                Assert.Equal(passo.Item2, Convert.ToInt32(Db.Scalar("SELECT IdxQState FROM QuoteFull_S WHERE QuoteType = 'Q' AND CodQuote = @p0", cod)));
                Assert.Contains(passo.Item3, browser.Html);
            }
            // Only mail files written since the start and carrying this quote's CodQuote are kept.
            // The trailing & stops quote 12 from also matching quote 123.
            var mail = Directory.GetFiles("/var/lib/c2p/mail", "*.eml").Where(f => File.GetLastWriteTimeUtc(f) >= inizio).Select(File.ReadAllText).Where(t => t.Contains("CodQuote=" + cod + "&")).ToList();
            // One mail for each of the three state changes.
            Assert.Equal(3, mail.Count);
            Assert.Contains(mail, t => t.Contains("offer approved") && t.Contains("To: admin@c2p.local"));

            // A new revision opens rev 1 in state 0, while rev 0 keeps its released state.
            browser.PostBack(dett + "lbNewRev");
            Assert.Contains("QuoteRev=1", browser.Url.Query);
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT IdxQState FROM QuoteFull_S WHERE QuoteType = 'Q' AND CodQuote = @p0 AND QuoteRev = 1", cod)));
        }

        [Fact]
        public void StartPage_ListsTheQuotesOfThePickedClient_LoadsAndOpensOne()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            // The quote is inserted through the data layer rather than the page, with batch 7000
            // so that the load step below can be recognised.
            long cod = C2P_Data.DtProxy.man.taQFQ.insertNew("Q", k + "C", k + "I", "", k + "R", 2.5m, 0.3m, 7000, "DAP", "n", "admin@c2p.local")[0].CodQuote;
            var browser = Sito.Admin("Default");
            string cliente = browser.Campo("acCliente$hiddenFieldID");
            // Picking the client posts back the autocomplete's hidden field with the client code,
            // which fills the quote list.
            browser.PostBack(cliente, cliente, k + "C");
            Assert.Contains("<td>" + cod + "</td>", browser.Html);
            // The first command on grid row ctl02 loads the quote into the page, so its batch 7000
            // shows up as an input value.
            browser.PostBack("ctl00$Main$mod_QuoteList1$grView$ctl02$ctl00");
            Assert.Matches("value=\"7000\"", browser.Html);
            // The second command on the same row goes to /QuoteDet for that quote.
            browser.PostBack("ctl00$Main$mod_QuoteList1$grView$ctl02$ctl01");
            Assert.Equal("/QuoteDet", browser.Url.AbsolutePath);
            Assert.Contains("CodQuote=" + cod, browser.Url.Query);
        }

        [Fact]
        public void MakeSim_ChecksItsInputs_ThenOpensTheSimulation()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            var browser = Sito.Admin("MakeSim?CodItem=" + k + "I");
            // A zero batch is rejected before the alloy is checked.
            browser.PostBack("ctl00$Main$btnNew", "ctl00$Main$txtBase6060", "2.5", "ctl00$Main$txtBatchQty", "0");
            Assert.Contains("Batch and base cost must be greater than zero.", browser.Html);
            // Batch and base cost now pass, but no alloy is chosen.
            browser.PostBack("ctl00$Main$btnNew", "ctl00$Main$txtBase6060", "2.5", "ctl00$Main$txtBatchQty", "5000", "ctl00$Main$ddlCodCustomer", k + "C");
            Assert.Contains("Choose an alloy.", browser.Html);
            // un costo base fuori misura: l'inserimento fallisce e la pagina lo dice
            browser.PostBack("ctl00$Main$btnNew", "ctl00$Main$txtBase6060", "10000000000000", "ctl00$Main$txtBatchQty", "5000", "ctl00$Main$ddlCodCustomer", k + "C", "ctl00$Main$ddlRawMat", k + "R");
            Assert.Equal("/MakeSim", browser.Url.AbsolutePath);
            Assert.Contains("Out of range value", browser.Html);

            // Valid inputs create a type S quote and redirect to /NewProductOffer.
            browser.PostBack("ctl00$Main$btnNew", "ctl00$Main$txtBase6060", "2.5", "ctl00$Main$txtBatchQty", "5000", "ctl00$Main$ddlCodCustomer", k + "C", "ctl00$Main$ddlRawMat", k + "R");
            Assert.Equal("/NewProductOffer", browser.Url.AbsolutePath);
            Assert.Contains("QuoteType=S", browser.Url.Query);
        }
    }
}
