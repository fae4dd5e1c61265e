/*
 * Works the master data pages as an administrator through the browser helper. Each test creates
 * values with a Db.NewCode prefix, finds them with the page's search box, and edits the first grid
 * row. The stored value is then read back with Db.Scalar. The checks cover how typed values are
 * stored: some fields divide a typed percentage by 100, others keep the number as typed, and a
 * decimal comma is accepted. They also cover the row count shown by the pager.
 */
using System;
using Xunit;

namespace C2P.Tests
{
    /// <summary>
    /// pagine delle anagrafiche, come le usa un amministratore: aggiunta, ricerca, modifica
    /// </summary>
    public class MasterDataTests
    {
        /// <summary>
        /// The search needs no button: posting the text field itself runs it.
        /// </summary>
        private static void cerca(Sito browser, string testo)
        {
            string campo = browser.Campo("mod_ricercaGenerica$txtCerca");
            browser.PostBack(campo, campo, testo);
        }

        /// <summary>
        /// aggiunge un valore con la casella del controllo, poi lo ritrova cercandolo
        /// </summary>
        private static Sito aggiungiECerca(string pagina, string valore)
        {
            var browser = Sito.Admin(pagina);
            string ctrl = "ctl00$Main$mod_" + pagina + "$";
            // The add link is posted together with the new value's textbox.
            browser.PostBack(ctrl + "lbtNew", ctrl + "txtNewVal", valore);
            cerca(browser, valore);
            Assert.Contains(valore, browser.Html);
            return browser;
        }

        [Fact]
        public void Agents_AddSearchEdit()
        {
            string k = Db.NewCode();
            var browser = aggiungiECerca("AgentsMan", k);
            // Perc keeps the value as typed, 0.035, with no division by 100.
            browser.EditFirstRow("ctl00$Main$mod_AgentsMan$grView", "Perc", "0.035");
            Assert.Equal(0.035m, Convert.ToDecimal(Db.Scalar("SELECT Perc FROM Agents WHERE Agente = @p0", k)));
            Assert.Contains("0.035", browser.Html);

            // come li invia lo ScriptManager: la griglia segue le righe per pagina e la ricerca
            Db.Scalar("INSERT INTO Agents VALUES (@p0, '-', '-', 0)", k + "B");
            string righe = browser.Campo("mod_righePag$txtNumRighe");
            // With one row per page and two matches, the partial response must carry a link to
            // Page$2.
            Assert.Contains("Page$2", browser.AsyncPostBack("ctl00$uppFeatured", righe, righe, "1"));
            string campo = browser.Campo("mod_ricercaGenerica$txtCerca");
            string delta = browser.AsyncPostBack("ctl00$uppFeatured", campo, campo, k + "B");
            // Searching for kB keeps only the kB row; the plain k row must not be in the delta.
            Assert.Contains("</i> " + k + "B</td>", delta);
            Assert.DoesNotContain("</i> " + k + "</td>", delta);
        }

        [Fact]
        public void Plants_ChargeTypedAsPercentIsStoredAsNumber()
        {
            string k = Db.NewCode();
            var browser = aggiungiECerca("PlantsMan", k);
            browser.PostBack("ctl00$Main$mod_PlantsMan$grView", "__EVENTARGUMENT", "Edit$0");
            browser.PostBack("ctl00$Main$mod_PlantsMan$grView", "__EVENTARGUMENT", "Cancel$0");
            // 12.5 typed as a percentage is stored as 0.125.
            browser.EditFirstRow("ctl00$Main$mod_PlantsMan$grView", "txtCharge", "12.5", "Descr", "Plant " + k);
            Assert.Equal(0.125m, Convert.ToDecimal(Db.Scalar("SELECT Charge FROM Plants WHERE CodPlant = @p0", k)));
            browser.PostBack("ctl00$Main$mod_PlantsMan$grView", "__EVENTARGUMENT", "Edit$0");
            // The edit box shows the stored number as a percentage again, 12.50. The pattern
            // accepts either order of the name and value attributes.
            Assert.Matches("name=\"[^\"]*txtCharge\"[^>]*value=\"12.50\"|value=\"12.50\"[^>]*name=\"[^\"]*txtCharge\"", browser.Html);
            Assert.Contains("Plant " + k, browser.Html);
        }

        [Fact]
        public void RawMaterials_AddSearchEditPercentages()
        {
            string k = Db.NewCode();
            var browser = aggiungiECerca("RawMatMan", k);
            // 92 is stored as 0.92, "1,5" with a decimal comma as 0.015, and ExtraMatCost as
            // typed, 0.25.
            browser.EditFirstRow("ctl00$Main$mod_RawMatMan$grView", "txtProcYield", "92", "txtSSR", "1,5", "ExtraMatCost", "0.25");
            Assert.Equal(0.92m, Convert.ToDecimal(Db.Scalar("SELECT ProcYield FROM RawMat WHERE RawMat = @p0", k)));
            Assert.Equal(0.015m, Convert.ToDecimal(Db.Scalar("SELECT SSR FROM RawMat WHERE RawMat = @p0", k)));
            Assert.Contains("0.25", browser.Html);
        }

        [Fact]
        public void Packages_AddSearchEdit()
        {
            string k = Db.NewCode();
            var browser = aggiungiECerca("PackageMan", k);
            browser.EditFirstRow("ctl00$Main$mod_PackageMan$grView", "PkgCost", "0.045", "PkgDesc", "Cassa " + k);
            Assert.Contains("Cassa " + k, browser.Html);
            Assert.Equal(0.045m, Convert.ToDecimal(Db.Scalar("SELECT PkgCost FROM Packages WHERE CodPackag = @p0", k)));

            // tre righe trovate, due per pagina: la prima pagina conta il totale vero
            Db.Scalar("INSERT INTO Packages (CodPackag) VALUES (@p0), (@p1)", k + "B", k + "C");
            cerca(browser, k);
            string righe = browser.Campo("mod_righePag$txtNumRighe");
            browser.PostBack(righe, righe, "2");
            // Two rows are shown out of three found, so the total counts every match and not just
            // the page.
            Assert.Contains("2 (3)", browser.Html);
        }

        [Fact]
        public void UtilitiesAndCostToPlant_AddTheMissingRowsThenEdit()
        {
            string k = Db.NewCode();
            Db.Scalar("INSERT INTO Plants (CodPlant) VALUES (@p0)", k + "P");
            Db.Scalar("INSERT INTO Items (CodItem, CodItemGroup) VALUES (@p0, @p1)", k + "I", k + "G");
            var browser = Sito.Admin("Utilities");
            // The add link takes no value: it creates the rows that are still missing, here the
            // one for the new plant.
            browser.PostBack("ctl00$Main$mod_Utilities$lbtNew");
            cerca(browser, k + "P");
            browser.EditFirstRow("ctl00$Main$mod_Utilities$grView", "EECost", "0.09");
            Assert.Equal(0.09m, Convert.ToDecimal(Db.Scalar("SELECT EECost FROM Utilities WHERE CodPlant = @p0", k + "P")));

            browser.Get("Cost2Plant");
            browser.PostBack("ctl00$Main$mod_Cost2Plant$lbtNew");
            cerca(browser, k + "P");
            // lo stabilimento ha una riga per ogni gruppo del database: tutte in una pagina
            string righe = browser.Campo("mod_righePag$txtNumRighe");
            browser.PostBack(righe, righe, "1000");
            Assert.Contains(k + "G", browser.Html);
            browser.EditFirstRow("ctl00$Main$mod_Cost2Plant$grView", "NetProd01", "950");
            // The plant has many rows, and the edited first row may not be the k group, so the
            // check takes the maximum over all of them.
            Assert.Equal(950m, Convert.ToDecimal(Db.Scalar("SELECT MAX(NetProd01) FROM Cost2Plant WHERE CodPlant = @p0", k + "P")));
        }

        [Fact]
        public void ListValues_TableChoiceFiltersAndNewValuesAppear()
        {
            string k = Db.NewCode();
            // Two tables with one value each, so choosing T1 must hide T2.
            Db.Scalar("INSERT INTO ListValues (TableName, FieldName, Value, Label) VALUES (@p0, 'F', 'A', 'A'), (@p1, 'F', 'B', 'B')", k + "T1", k + "T2");
            var browser = Sito.Admin("listValues");
            string ddl = browser.Campo("ddlTable");
            browser.PostBack(ddl, ddl, k + "T1");
            Assert.Contains("<td>" + k + "T1</td>", browser.Html);
            Assert.DoesNotContain("<td>" + k + "T2</td>", browser.Html);

            browser.PostBack("ctl00$Main$mod_listValues1$lbShowNew");
            browser.PostBack("ctl00$Main$mod_listValues1$btnDoInsert", "ctl00$Main$mod_listValues1$txtFieldName", "F", "ctl00$Main$mod_listValues1$txtvalue", "NEWVAL");
            Assert.Contains("NEWVAL", browser.Html);
            // The new value is stored under the table chosen in the dropdown, k+"T1", exactly
            // once.
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM ListValues WHERE TableName = @p0 AND Value = 'NEWVAL'", k + "T1")));
        }
    }
}
