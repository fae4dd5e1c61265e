/*
 * Data access for master-data tables (alloys, agents, clients, item groups, plants, utilities,
 * plant costs, list values, packages), for prefix lookups and for the report ticket queue, each
 * adapter a thin class over adapterBase. Every method hands raw SQL to riempi (fills and returns
 * the DataTable it is given), esegui (returns an int) or scalare (one value), followed by
 * parameter names and values in alternating pairs. Grid searches share one pattern in which a null
 * or empty search text returns every row. Updates locate the row by its original key values, so
 * key columns are never changed. The SQL uses MySQL forms such as CONCAT, INSERT IGNORE and
 * LAST_INSERT_ID.
 */
namespace C2P_Data.c2pDataSetTableAdapters
{
    /// <summary>
    /// leghe / materie prime
    /// </summary>
    public class RawMatTableAdapter : adapterBase
    {
        /// <summary>
        /// elenco leghe (drop-down)
        /// </summary>
        public System.Data.DataTable getList()
        {
            // Label joins code and description, so code "A1" with description "Alloy" gives "A1 -
            // Alloy". In MySQL, CONCAT yields NULL if any part is NULL, so a NULL description
            // leaves the label empty.
            return riempi(new System.Data.DataTable("RawMat"), "SELECT RawMat, CONCAT(RawMat, ' - ', RawMatDescr) AS Label, ExtraMatCost FROM RawMat ORDER BY RawMat");
        }

        /// <summary>
        /// griglia: leghe che contengono il testo cercato
        /// </summary>
        public System.Data.DataTable GetData(string searchVal)
        {
            // COALESCE turns a null search into "", which makes the first test true and returns
            // the whole table; otherwise rows whose code or description contains the text match. A
            // % or _ in the text still acts as a LIKE wildcard.
            return riempi(new System.Data.DataTable("RawMat"), "SELECT * FROM RawMat WHERE (COALESCE(@s, '') = '' OR RawMat LIKE CONCAT('%', @s, '%') OR RawMatDescr LIKE CONCAT('%', @s, '%')) ORDER BY RawMat", "@s", searchVal);
        }

        public int Update(string RawMatDescr, decimal ExtraMatCost, decimal ProcYield, decimal CSR, decimal SSR, decimal SSVR, string original_RawMat)
        {
            // A null description is stored as "" rather than NULL. Only the descriptive and
            // coefficient columns are written; the row is found by original_RawMat.
            return esegui("UPDATE RawMat SET RawMatDescr = @d, ExtraMatCost = @e, ProcYield = @py, CSR = @csr, SSR = @ssr, SSVR = @ssvr WHERE RawMat = @k",
                "@d", RawMatDescr ?? "", "@e", ExtraMatCost, "@py", ProcYield, "@csr", CSR, "@ssr", SSR, "@ssvr", SSVR, "@k", original_RawMat);
        }

        public c2pDataSet.RawMatDataTable getByKey(string RawMat)
        {
            // Returns a typed table, which is empty when the code does not exist.
            return riempi(new c2pDataSet.RawMatDataTable(), "SELECT * FROM RawMat WHERE RawMat = @rm", "@rm", RawMat);
        }

        public int insertQuery(string RawMat)
        {
            // The same parameter fills both columns, so a new alloy starts with its code as its
            // description; every other column takes its database default.
            return esegui("INSERT INTO RawMat (RawMat, RawMatDescr) VALUES (@rm, @rm)", "@rm", RawMat);
        }
    }

    /// <summary>
    /// agenti
    /// </summary>
    public class AgentsTableAdapter : adapterBase
    {
        /// <summary>
        /// nomi degli agenti (drop-down)
        /// </summary>
        public System.Data.DataTable getNames()
        {
            // DISTINCT is needed because Update keys on Agente, ImpType and ProdType together, so
            // one agent can own several rows.
            return riempi(new System.Data.DataTable("Agents"), "SELECT DISTINCT Agente FROM Agents ORDER BY Agente");
        }

        public System.Data.DataTable GetData(string searchVal)
        {
            // Only the agent name is searched; the rows are ordered by the full three-part key.
            return riempi(new System.Data.DataTable("Agents"), "SELECT * FROM Agents WHERE (COALESCE(@s, '') = '' OR Agente LIKE CONCAT('%', @s, '%')) ORDER BY Agente, ImpType, ProdType", "@s", searchVal);
        }

        public int Update(decimal Perc, string original_Agente, string original_ImpType, string original_ProdType)
        {
            // Perc is the only column that changes; all three original key parts must match for a
            // row to be touched.
            return esegui("UPDATE Agents SET Perc = @p WHERE Agente = @a AND ImpType = @i AND ProdType = @pt",
                "@p", Perc, "@a", original_Agente, "@i", original_ImpType, "@pt", original_ProdType);
        }

        public int insertQuery(string Agente, string ImpType, string ProdType, decimal Perc)
        {
            return esegui("INSERT INTO Agents (Agente, ImpType, ProdType, Perc) VALUES (@ag, @it, @pt, @perc)", "@ag", Agente, "@it", ImpType, "@pt", ProdType, "@perc", Perc);
        }
    }

    /// <summary>
    /// clienti (drop-down)
    /// </summary>
    public class ClientsTableAdapter : adapterBase
    {
        public System.Data.DataTable GetData()
        {
            // Sorted by client name, even though the label begins with the code.
            return riempi(new System.Data.DataTable("Clients"), "SELECT CodClient, CONCAT(CodClient, ' - ', ClientName) AS Label FROM Clients ORDER BY ClientName");
        }
    }

    /// <summary>
    /// gruppi prodotto degli articoli (drop-down)
    /// </summary>
    public class ItemsTableAdapter : adapterBase
    {
        public System.Data.DataTable getGroups()
        {
            // Groups come from both Items and Cost2Plant, so a group that has cost rows but no
            // items still appears. Rows with an empty group are dropped.
            return riempi(new System.Data.DataTable("ItemGroups"), "SELECT DISTINCT CodItemGroup FROM (SELECT CodItemGroup FROM Items UNION SELECT CodItemGroup FROM Cost2Plant) g WHERE CodItemGroup <> '' ORDER BY CodItemGroup");
        }

        /// <summary>
        /// gruppo prodotto dell'articolo ("" se non c'è)
        /// </summary>
        public string getGroup(string CodItem)
        {
            // Convert.ToString turns both null and DBNull into "", so a missing item and a NULL
            // group give the same empty result.
            return System.Convert.ToString(scalare("SELECT CodItemGroup FROM Items WHERE CodItem = @ci", "@ci", CodItem));
        }
    }

    /// <summary>
    /// stabilimenti
    /// </summary>
    public class PlantsTableAdapter : adapterBase
    {
        public System.Data.DataTable getList()
        {
            return riempi(new System.Data.DataTable("Plants"), "SELECT CodPlant, CONCAT(CodPlant, ' - ', Descr) AS Label FROM Plants ORDER BY CodPlant");
        }

        public System.Data.DataTable GetData(string searchVal)
        {
            // Same search rule as the alloy grid, matching on plant code or description.
            return riempi(new System.Data.DataTable("Plants"), "SELECT * FROM Plants WHERE (COALESCE(@s, '') = '' OR CodPlant LIKE CONCAT('%', @s, '%') OR Descr LIKE CONCAT('%', @s, '%')) ORDER BY CodPlant", "@s", searchVal);
        }

        public int Update(string Descr, decimal Charge, string original_CodPlant)
        {
            // A null Descr becomes ""; the plant code itself cannot be changed here.
            return esegui("UPDATE Plants SET Descr = @d, Charge = @ch WHERE CodPlant = @k", "@d", Descr ?? "", "@ch", Charge, "@k", original_CodPlant);
        }

        public int insertQuery(string CodPlant, string Descr, decimal Charge)
        {
            return esegui("INSERT INTO Plants (CodPlant, Descr, Charge) VALUES (@cp, @d, @ch)", "@cp", CodPlant, "@d", Descr, "@ch", Charge);
        }
    }

    /// <summary>
    /// utilities per stabilimento
    /// </summary>
    public class UtilitiesTableAdapter : adapterBase
    {
        public System.Data.DataTable GetData(string searchVal)
        {
            // Only CodPlant is searched; there is one utility row per plant.
            return riempi(new System.Data.DataTable("Utilities"), "SELECT * FROM Utilities WHERE (COALESCE(@s, '') = '' OR CodPlant LIKE CONCAT('%', @s, '%')) ORDER BY CodPlant", "@s", searchVal);
        }

        public int Update(decimal EECost, decimal GasCost, string original_CodPlant)
        {
            // Only the two cost columns are written.
            return esegui("UPDATE Utilities SET EECost = @ee, GasCost = @gas WHERE CodPlant = @k", "@ee", EECost, "@gas", GasCost, "@k", original_CodPlant);
        }

        /// <summary>
        /// aggiunge la riga degli stabilimenti che non l'hanno
        /// </summary>
        public int insMissing()
        {
            // INSERT IGNORE skips rows that would break a unique key instead of failing. With
            // CodPlant unique, a repeat call adds only the plants still missing, each with default
            // costs.
            return esegui("INSERT IGNORE INTO Utilities (CodPlant) SELECT CodPlant FROM Plants");
        }
    }

    /// <summary>
    /// costi di stabilimento per gruppo articoli
    /// </summary>
    public class Cost2PlantTableAdapter : adapterBase
    {
        public System.Data.DataTable GetData(string searchVal)
        {
            // The search text matches either plant code or item group.
            return riempi(new System.Data.DataTable("Cost2Plant"), "SELECT * FROM Cost2Plant WHERE (COALESCE(@s, '') = '' OR CodPlant LIKE CONCAT('%', @s, '%') OR CodItemGroup LIKE CONCAT('%', @s, '%')) ORDER BY CodPlant, CodItemGroup", "@s", searchVal);
        }

        public int Update(decimal NetProd01, decimal WSR01, decimal MSR01, decimal FC4UG01, decimal VC4UG01, decimal OH4UG01, decimal SC4UG01,
            decimal NetProd04, decimal DSR, decimal FC4UG04, decimal VC4UG04, string original_CodPlant, string original_CodItemGroup)
        {
            // All eleven cost values are overwritten together; the row is found by the plant and
            // item group pair.
            return esegui("UPDATE Cost2Plant SET NetProd01 = @np1, WSR01 = @wsr, MSR01 = @msr, FC4UG01 = @fc1, VC4UG01 = @vc1, OH4UG01 = @oh1, SC4UG01 = @sc1,"
                + " NetProd04 = @np4, DSR = @dsr, FC4UG04 = @fc4, VC4UG04 = @vc4 WHERE CodPlant = @k1 AND CodItemGroup = @k2",
                "@np1", NetProd01, "@wsr", WSR01, "@msr", MSR01, "@fc1", FC4UG01, "@vc1", VC4UG01, "@oh1", OH4UG01, "@sc1", SC4UG01,
                "@np4", NetProd04, "@dsr", DSR, "@fc4", FC4UG04, "@vc4", VC4UG04, "@k1", original_CodPlant, "@k2", original_CodItemGroup);
        }

        /// <summary>
        /// aggiunge le coppie stabilimento / gruppo articoli che mancano
        /// </summary>
        public int insMissing()
        {
            // Builds every plant-by-group pair: for example 2 plants and 3 non-empty item groups
            // give 6 candidate rows, and pairs already present are ignored under a unique key.
            // Groups are taken only from Items here, whereas getGroups also reads Cost2Plant.
            return esegui("INSERT IGNORE INTO Cost2Plant (CodPlant, CodItemGroup) SELECT p.CodPlant, g.CodItemGroup FROM Plants p CROSS JOIN (SELECT DISTINCT CodItemGroup FROM Items WHERE CodItemGroup <> '') g");
        }
    }

    /// <summary>
    /// valori delle liste
    /// </summary>
    public class ListValuesTableAdapter : adapterBase
    {
        /// <summary>
        /// valori della tabella scelta ("" = tutte) che contengono il testo cercato
        /// </summary>
        public System.Data.DataTable GetData(string TableName, string searchVal)
        {
            // The two filters are independent: an empty TableName means all tables, and an empty
            // search means every value; otherwise the text may match Value, Label or FieldName.
            return riempi(new System.Data.DataTable("ListValues"), "SELECT * FROM ListValues WHERE (COALESCE(@t, '') = '' OR TableName = @t) AND (COALESCE(@s, '') = '' OR Value LIKE CONCAT('%', @s, '%') OR Label LIKE CONCAT('%', @s, '%') OR FieldName LIKE CONCAT('%', @s, '%')) ORDER BY TableName, FieldName, Ordinal, Value",
                "@t", TableName, "@s", searchVal);
        }

        /// <summary>
        /// tabelle presenti
        /// </summary>
        public System.Data.DataTable getTableNames()
        {
            return riempi(new System.Data.DataTable("TableNames"), "SELECT DISTINCT TableName FROM ListValues ORDER BY TableName");
        }

        /// <summary>
        /// valori di una lista (drop-down) in ordine
        /// </summary>
        public System.Data.DataTable getList(string TableName, string FieldName)
        {
            // Needs an exact TableName and FieldName. Order is by Ordinal first, then Label, so
            // equal ordinals fall back to alphabetical order.
            return riempi(new System.Data.DataTable("ListValues"), "SELECT Value, Label FROM ListValues WHERE TableName = @t AND FieldName = @f ORDER BY Ordinal, Label",
                "@t", TableName, "@f", FieldName);
        }

        public int Update(string Label, int Ordinal, string original_TableName, string original_FieldName, string original_Value)
        {
            // Value is part of the key, so only Label (null becomes "") and Ordinal can change.
            return esegui("UPDATE ListValues SET Label = @l, Ordinal = @o WHERE TableName = @t AND FieldName = @f AND Value = @v",
                "@l", Label ?? "", "@o", Ordinal, "@t", original_TableName, "@f", original_FieldName, "@v", original_Value);
        }

        public int insertQuery(string TableName, string FieldName, string Value, string Label, int Ordinal)
        {
            // Label is stored as given; there is no null-to-empty conversion here, unlike Update.
            return esegui("INSERT INTO ListValues (TableName, FieldName, Value, Label, Ordinal) VALUES (@t, @f, @v, @l, @o)",
                "@t", TableName, "@f", FieldName, "@v", Value, "@l", Label, "@o", Ordinal);
        }
    }
}

namespace C2P_Data.DS_PackagesTableAdapters
{
    /// <summary>
    /// imballi
    /// </summary>
    public class PackagesTableAdapter : adapterBase
    {
        public System.Data.DataTable getList()
        {
            return riempi(new System.Data.DataTable("Packages"), "SELECT CodPackag, CONCAT(CodPackag, ' - ', PkgDesc) AS Label FROM Packages ORDER BY CodPackag");
        }

        public System.Data.DataTable GetData(string searchVal)
        {
            // Same search rule, matching on package code or description.
            return riempi(new System.Data.DataTable("Packages"), "SELECT * FROM Packages WHERE (COALESCE(@s, '') = '' OR CodPackag LIKE CONCAT('%', @s, '%') OR PkgDesc LIKE CONCAT('%', @s, '%')) ORDER BY CodPackag", "@s", searchVal);
        }

        public int Update(string PkgDesc, decimal PkgCost, int Num, string original_CodPackag)
        {
            // A null PkgDesc becomes ""; cost and Num are written as given.
            return esegui("UPDATE Packages SET PkgDesc = @d, PkgCost = @c, Num = @n WHERE CodPackag = @k", "@d", PkgDesc ?? "", "@c", PkgCost, "@n", Num, "@k", original_CodPackag);
        }

        public int insertQuery(string CodPackag, string PkgDesc, decimal PkgCost, int Num)
        {
            return esegui("INSERT INTO Packages (CodPackag, PkgDesc, PkgCost, Num) VALUES (@cp, @d, @c, @n)", "@cp", CodPackag, "@d", PkgDesc, "@c", PkgCost, "@n", Num);
        }
    }
}

namespace C2P_Data.DS_UtilityTableAdapters
{
    using System;

    /// <summary>
    /// ricerca clienti per prefisso di codice o nome
    /// </summary>
    public class v_selClientTableAdapter : adapterBase
    {
        public DS_Utility.v_selClientDataTable searchLike(string prefixText)
        {
            // A prefix match, not a substring match: "al" finds "alpha" but not "metal". It
            // searches either the code (value) or descr, and returns only label and value.
            return riempi(new DS_Utility.v_selClientDataTable(), "SELECT label, value FROM v_selClient WHERE value LIKE CONCAT(@p, '%') OR descr LIKE CONCAT(@p, '%') ORDER BY value", "@p", prefixText);
        }
    }

    /// <summary>
    /// ricerca articoli per prefisso di codice o descrizione
    /// </summary>
    public class v_selItemsTableAdapter : adapterBase
    {
        public DS_Utility.v_selItemsDataTable searchLike(string prefixText)
        {
            // Same prefix rule as the client lookup, applied to items.
            return riempi(new DS_Utility.v_selItemsDataTable(), "SELECT label, value FROM v_selItems WHERE value LIKE CONCAT(@p, '%') OR descr LIKE CONCAT(@p, '%') ORDER BY value", "@p", prefixText);
        }
    }

    /// <summary>
    /// ricerca leghe per prefisso di codice o descrizione
    /// </summary>
    public class v_selRawMatTableAdapter : adapterBase
    {
        public DS_Utility.v_selRawMatDataTable searchLike(string prefixText)
        {
            // Same prefix rule, applied to alloys.
            return riempi(new DS_Utility.v_selRawMatDataTable(), "SELECT label, value FROM v_selRawMat WHERE value LIKE CONCAT(@p, '%') OR descr LIKE CONCAT(@p, '%') ORDER BY value", "@p", prefixText);
        }
    }

    /// <summary>
    /// coda delle stampe: un ticket per richiesta, una riga per offerta
    /// </summary>
    public class ReportTicketsTableAdapter : adapterBase
    {
        /// <summary>
        /// riserva un nuovo numero di ticket
        /// </summary>
        public DS_Utility.ReportTicketsDataTable reserveTicket(string reportType, string userName)
        {
            // The insert and the SELECT travel as one command on one connection. LAST_INSERT_ID is
            // per connection, so this returns the new Ticket number from this insert, not another
            // user's.
            return riempi(new DS_Utility.ReportTicketsDataTable(), "INSERT INTO ReportTickets (ReportType, UserName) VALUES (@rt, @u); SELECT LAST_INSERT_ID() AS Ticket",
                "@rt", reportType, "@u", userName);
        }

        /// <summary>
        /// aggiunge al ticket l'offerta di param ("QuoteType=..&amp;CodQuote=..&amp;QuoteRev=..")
        /// </summary>
        public int insertNew(int ticket, string reportType, string param, string userName, DateTime dtReq, bool firstRow)
        {
            // leggiParam splits the query-string-style param into named values. The full param
            // string is stored too, next to the three values taken from it.
            var par = leggiParam(param);
            // CodQuote is converted to a 64-bit integer and QuoteRev to a 32-bit one before the
            // insert. Non-numeric text makes Convert throw FormatException, and then nothing is
            // written.
            return esegui("INSERT INTO ReportQueue (Ticket, ReportType, Param, QuoteType, CodQuote, QuoteRev, UserName, DtReq, firstRow) VALUES (@t, @rt, @p, @qt, @cq, @qr, @u, @d, @f)",
                "@t", ticket, "@rt", reportType, "@p", param, "@qt", par["QuoteType"], "@cq", Convert.ToInt64(par["CodQuote"]),
                "@qr", Convert.ToInt32(par["QuoteRev"]), "@u", userName, "@d", dtReq, "@f", firstRow);
        }
    }
}
