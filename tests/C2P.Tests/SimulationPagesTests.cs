/*
 * Builds a type S simulation on the NewProductOffer page, one section at a time, and checks the
 * values stored in QuoteFull_S after each save. The sezione helper opens a section, switches it to
 * edit and saves it. The colonna helper reads a single column of the simulation back from the
 * database. The offered-price section appears only once the sections make the simulation complete.
 * The run ends by sending the simulation through approval and counting the mails that produces.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace C2P.Tests
{
    /// <summary>
    /// simulazioni (tipo S) dalle pagine: creazione, sezioni, completezza, workflow
    /// </summary>
    public class SimulationPagesTests
    {
        private const string sim = "ctl00$Main$mod_newProduct1$";

        /// <summary>
        /// The column name is pasted into the SQL, so only the literal names used in this file are
        /// passed.
        /// </summary>
        private static decimal colonna(string col, long cod)
        {
            return Convert.ToDecimal(Db.Scalar("SELECT " + col + " FROM QuoteFull_S WHERE QuoteType = 'S' AND CodQuote = @p0", cod));
        }

        /// <summary>
        /// apre la sezione (due clic: la mostra, poi la mette in modifica) e la salva
        /// </summary>
        private static void sezione(Sito browser, string pulsante, string controllo, params string[] campi)
        {
            browser.PostBack(sim + pulsante);
            browser.PostBack(sim + pulsante);
            // The form's name is the section control plus $frmView, and campi holds alternating
            // field names and values.
            browser.SalvaForm(sim + controllo + "$frmView", campi);
        }

        [Fact]
        public void Simulation_SectionsCompleteIt_ThenQuotationAndWorkflow()
        {
            var inizio = DateTime.UtcNow.AddSeconds(-1);
            string k = Db.NewCode();
            Db.MasterData(k);
            var browser = Sito.Admin(string.Format("NewProductOffer?RawMat={0}R&CodItem={0}I", k));
            // The product group of the item in the query string is preselected.
            Assert.Contains("<option selected=\"selected\" value=\"" + k + "G\">", browser.Html);
            browser.SalvaForm(sim + "mod_S_Header1$frmView", "ddlQuoteType", "S", "ddlProducts", k + "G", "ddlRawMat", k + "R", "txtRawMatCost", "2.5",
                "txtRawMatExtraCost", "0.3", "txtBatchQty", "5000", "ddlCodInco", "EXW", "txtNote", "sim");
            Assert.Equal("/NewProductOffer", browser.Url.AbsolutePath);
            long cod = Convert.ToInt64(System.Text.RegularExpressions.Regex.Match(browser.Url.Query, "CodQuote=([0-9]+)").Groups[1].Value);
            // The price section is hidden while the simulation is still incomplete.
            Assert.DoesNotContain("Offered price", browser.Html);

            sezione(browser, "lbDiesPar", "mod_S_Dies1", "txtDiesPrice", "3000", "txtDiesTecLife", "50000");
            // 3000 / 50000 = 0.06 per kg.
            Assert.Equal(0.06m, colonna("DiesCost", cod));
            // 12,5 is entered with a comma, is stored as 0.125, and is copied into WSR01 as well.
            sezione(browser, "lbExtrPar", "mod_S_ExtrPar1", "ddlPlant", k + "P", "txtUnitWeight", "1.1", "txtWSR01_sim", "12,5", "txtMSR01_sim", "2");
            Assert.Equal(0.125m, colonna("WSR01_sim", cod));
            Assert.Equal(0.125m, colonna("WSR01", cod));
            browser.PostBack(sim + "lbExtrPar");
            browser.PostBack(sim + "lbExtrPar");
            // Reopening the section shows the same value as 12.50. The third click below closes it
            // again.
            Assert.Contains("value=\"12.50\"", browser.Html);
            browser.PostBack(sim + "lbExtrPar");
            decimal primaDiImballo = colonna("FVC", cod);
            sezione(browser, "lbPackPar", "mod_S_PackPar1", "ddlPackage", k + "K", "txtDSR_sim", "1");
            // 1 is stored as 0.01.
            Assert.Equal(0.01m, colonna("DSR", cod));
            // Packaging adds 0.04 to the full cost.
            Assert.Equal(primaDiImballo + 0.04m, colonna("FVC", cod), 4);
            Assert.Contains("Offered price", browser.Html);

            browser.PostBack(sim + "lbQuotation");
            browser.SalvaForm(sim + "mod_S_Quot1$frmView", "txtPriceOff", "6");
            browser.PostBack(sim + "lbCreateOffer");
            browser.PostBack(sim + "lbApprove");
            Assert.Equal(2m, colonna("IdxQState", cod));
            Assert.Contains("Approved", browser.Html);
            var mail = Directory.GetFiles("/var/lib/c2p/mail", "*.eml").Where(f => File.GetLastWriteTimeUtc(f) >= inizio).Select(File.ReadAllText).Where(t => t.Contains("QuoteType=S&CodQuote=" + cod + "&")).ToList();
            // Two state changes, create and approve, give two mails that carry this simulation's
            // key.
            Assert.Equal(2, mail.Count);
        }
    }
}
