/*
 * Tests the quote data layer through the DtProxy.man table adapters, without going through the web
 * pages. The newQuote helper inserts a type Q quote for the seeded codes with extra cost 0.3. It
 * then reloads the quote by key at revision 0, so every test works with the computed columns of
 * QuoteFull_Q. The cost assertions trace the formula with concrete numbers. Other tests cover
 * revisions, clones and simulations built from one quote, prefix lookups, print tickets and
 * archive counts, and a raw insert into QuoteFull_S.
 */
using C2P_Data;
using C2P_Data.DS_QuotesTableAdapters;
using System;
using System.Linq;
using Xunit;

namespace C2P.Tests
{
    /// <summary>
    /// data layer: offerte, calcolo del costo, revisioni e copie, ricerche, stampe
    /// </summary>
    public class QuotesTests
    {
        /// <summary>
        /// The insert returns only the key. Reloading through getByKey gives the row with all
        /// computed columns filled. codItem lets a test pass an item code that is missing from
        /// master data.
        /// </summary>
        private static DS_Quotes.QuoteFull_QRow newQuote(string k, decimal rawMatCost, int batchQty, string codItem = null)
        {
            var creata = DtProxy.man.taQFQ.insertNew("Q", k + "C", codItem ?? k + "I", "", k + "R", rawMatCost, 0.3m, batchQty, "DAP", "nota", "tester");
            return DtProxy.man.taQFQ.getByKey("Q", creata[0].CodQuote, 0, "N")[0];
        }

        /// <summary>
        /// Reads a column by name and converts it to decimal, so the precision overload of
        /// Assert.Equal can compare it after rounding.
        /// </summary>
        private static decimal col(DS_Quotes.QuoteFull_QRow riga, string nome)
        {
            return Convert.ToDecimal(riga[nome]);
        }

        [Fact]
        public void InsertNew_ComesBackByKeyWithCostsOfTheFormula()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            var q = newQuote(k, 2.5m, 5000);

            Assert.Equal(0, q.IdxQState);
            Assert.Equal("TBD", q.OfferResult);
            // The item group comes from the item's master data, not from an insert argument.
            Assert.Equal(k + "G", q["CodItemGroup"]);
            // metallo: 2.8 / ((1 - 0.05) * (1 - 0.02))
            Assert.Equal(3.007519m, col(q, "RawMatFullCost"), 5);
            // estrusione: 600 EUR/h su 1000 kg/h al 90% + attrezzaggio 500 EUR su 5000 kg
            Assert.Equal(0.766667m, col(q, "SellCost01"), 5);
            Assert.Equal(0.050505m, col(q, "SellCost04"), 5);
            Assert.Equal(0.055m, col(q, "DiesCost"), 5);
            Assert.Equal(0.06m, col(q, "TranspCost"), 5);
            // The sum is 4.109691, which the Quote page shows as 4.1097.
            decimal fvc = 3.007519m + 0.08m + 0.05m + 0.766667m + 0.050505m + 0.055m + 0.04m + 0.06m;
            Assert.Equal(fvc, col(q, "FVC"), 5);
            // prezzo offerto ancora 0: margine = - costo pieno con ricarico del 10%
            Assert.Equal(-fvc * 1.1m, q.NetMar, 4);
            // A quote built from complete master data passes the completeness check.
            Assert.True(DtProxy.man.taCVQ.GetData("Q", q.CodQuote, 0)[0].checkOk);
        }

        [Fact]
        public void ChangedInputs_ChangeTheCostAsTheFormulaSays()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            var prima = newQuote(k, 2.5m, 5000);
            var dopo = newQuote(k, 3.0m, 10000);

            // Raising the alloy cost by 0.5 raises the full metal cost by 0.5 / 0.931 = 0.53706.
            Assert.Equal(0.5m / (0.95m * 0.98m), col(dopo, "RawMatFullCost") - col(prima, "RawMatFullCost"), 5);
            // l'attrezzaggio si divide sul lotto doppio
            Assert.Equal(0.05m, col(prima, "SellCost01") - col(dopo, "SellCost01"), 5);
        }

        [Fact]
        public void MissingMasterData_MakesTheQuoteIncomplete()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            // An item code that is not in master data still produces a row, but errorScore becomes
            // positive and checkOk becomes false.
            var q = newQuote(k, 2.5m, 5000, k + "NOITEM");

            Assert.True(Convert.ToInt32(q["errorScore"]) > 0);
            Assert.False(DtProxy.man.taCVQ.GetData("Q", q.CodQuote, 0)[0].checkOk);
        }

        [Fact]
        public void NewRevCloneMakeSimAndState_GiveTheRowsTheCallersExpect()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            var q = newQuote(k, 2.5m, 5000);
            // Moves rev 0 to state 2 first, so the test can show that a new revision does not
            // inherit the state.
            DtProxy.man.taQFQ.updateQState("Q", q.CodQuote, 0, 2, "approver");
            Assert.Equal(2, DtProxy.man.taQFQ.getByKey("Q", q.CodQuote, 0, "N")[0].IdxQState);

            var rev = DtProxy.man.taQL.newRev("Q", q.CodQuote, 0, "editor");
            Assert.Equal(q.CodQuote, rev[0].CodQuote);
            Assert.Equal(1, rev[0].QuoteRev);
            Assert.Equal("editor", rev[0].UserMod);
            Assert.Equal(0, DtProxy.man.taQFQ.getByKey("Q", q.CodQuote, 1, "N")[0].IdxQState);
            // The client's quote list now reports 1 as the latest revision.
            Assert.Equal(1, DtProxy.man.taCLQ.GetData("Q", q.CodQuote)[0].lastRev);

            // Cloning rev 1 gives a new quote number above the source, restarting at rev 0 with
            // the same item.
            var copia = DtProxy.man.taQL.clone("Q", "editor", "Q", q.CodQuote, 1);
            Assert.True(copia[0].CodQuote > q.CodQuote);
            Assert.Equal(0, copia[0].QuoteRev);
            Assert.Equal(k + "I", copia[0].CodItem);

            // The simulation is built from rev 0. It carries WSR01_sim 0.1 and keeps the source's
            // margin unchanged.
            var sim = DtProxy.man.taQL.makeSim(q.CodQuote, 0, "editor");
            Assert.Equal("S", sim[0].QuoteType);
            var s = DtProxy.man.taQFQ.getByKey("S", sim[0].CodQuote, 0, "N")[0];
            Assert.Equal(0.1m, col(s, "WSR01_sim"), 5);
            Assert.Equal(q.NetMar, s.NetMar);
        }

        [Fact]
        public void Lookups_FindByPrefixOfCodeOrName()
        {
            string k = Db.NewCode();
            Db.MasterData(k);

            var clienti = DtProxy.man.taVSCli.searchLike(k);
            // Exactly one client starts with this test's code, and its value is the client code.
            Assert.Equal(new[] { k + "C" }, clienti.Select(r => r.value).ToArray());
            Assert.Equal(k + "C - Cliente", clienti[0].label);
            Assert.Equal(k + "I", DtProxy.man.taVSItm.searchLike(k + "I")[0].value);
            Assert.Equal(k + "R", DtProxy.man.taVSRM.searchLike(k)[0].value);
            // solo prefisso: una parte interna del codice non basta
            Assert.Equal(0, DtProxy.man.taVSCli.searchLike(k.Substring(2)).Count);
        }

        [Fact]
        public void PrintTicket_ListsItsQuotesInOrder()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            var q1 = newQuote(k, 2.5m, 5000);
            var q2 = newQuote(k, 2.6m, 5000);
            // A ticket is reserved first. Both print rows are then written under it in the order
            // q2, q1.
            int ticket = DtProxy.man.taRPT.reserveTicket("SchedaCosto", "tester")[0].Ticket;
            foreach (var q in new[] { q2, q1 })
            {
                DtProxy.man.taRPT.insertNew(ticket, "SchedaCosto", string.Format("QuoteType=Q&CodQuote={0}&QuoteRev=0", q.CodQuote), "tester", DateTime.Now, q == q2);
            }

            var righe = DtProxy.man.taQFQ.repOffersByTicket(ticket);
            // The rows come back in insertion order, q2 before q1, even though q2 has the higher
            // quote number.
            Assert.Equal(new[] { q2.CodQuote, q1.CodQuote }, righe.Select(r => r.CodQuote).ToArray());
            Assert.Equal(2, DtProxy.man.taPQuot.GetData(ticket, "").Count);
            // With ticket 0, the lookup instead uses the parameter string, which picks out q1
            // alone.
            Assert.Equal(q1.CodQuote, DtProxy.man.taPQuot.GetData(0, string.Format("QuoteType=Q&CodQuote={0}&QuoteRev=0", q1.CodQuote))[0].CodQuote);
        }

        [Fact]
        public void ArchiveCount_AppliesEachFilter()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            var q = newQuote(k, 2.5m, 5000);
            newQuote(k, 2.5m, 20000);
            DtProxy.man.taQL.makeSim(q.CodQuote, 0, "tester");
            // The arguments are client, two empty filters, a date range covering today, minimum
            // batch 0, maximum batch, type, state and text. The asserts show that "*" means any
            // type and -1 means any state.
            Func<string, int, int, string, int> conta = (tipo, stato, batchMax, testo) => Convert.ToInt32(DtProxy.man.taQFQ.fullDataCount(
                k + "C", "", "", DateTime.Today, DateTime.Today.AddDays(1), 0, batchMax, tipo, stato, testo));

            // Three rows in all: quotes with batch 5000 and 20000, plus the simulation made from
            // the first.
            Assert.Equal(3, conta("*", -1, 100000, ""));
            Assert.Equal(2, conta("Q", -1, 100000, ""));
            // A ceiling of 10000 drops the 20000 quote, leaving the first quote and its
            // simulation.
            Assert.Equal(2, conta("*", -1, 10000, ""));
            // All three rows are still in state 0, so filtering on state 1 finds none.
            Assert.Equal(0, conta("*", 1, 100000, ""));
            Assert.Equal(3, conta("*", 0, 100000, "Profilo"));
            Assert.Equal(0, conta("*", -1, 100000, "assente"));
        }

        [Fact]
        public void FragmentInsert_WritesAllColumnsOfQuoteFull_S()
        {
            // The quote number is drawn between 900000000 and 900999999, apart from the numbers
            // the other tests create.
            long cod = 900000000 + new Random().Next(1000000);
            // A positional insert covering every column of QuoteFull_S. The values below are the
            // ones read back through getByKey.
            new QuoteFull_STableAdapter().Insert("1", "Q", cod, 0, 1, "CL", "Cliente", "IT", "G", "6060", 1.5m, 100, "EXW", "Z", "AM", "nota", 5m,
                null, null, "descr", null, null, null, null, null, null, null, 10m, 0m, 0m, null, null, 1000m, 0m, 0, null, null, null, "P", null,
                null, null, null, null, null, null, null, null, 2.5m, 0.3m, null, "PK", null, null, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m,
                0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, null, 0m, 0m, 0m, null, 0.1m, true, 0);

            var q = DtProxy.man.taQFQ.getByKey("Q", cod, 0, "N")[0];
            Assert.Equal(1, q.IdxQState);
            Assert.Equal(5m, q.PriceOff);
            Assert.Equal("descr", q["ItemDescr"]);
            // The 0.1 near the end of the argument list comes back as Charge.
            Assert.Equal(0.1m, col(q, "Charge"));
        }
    }
}
