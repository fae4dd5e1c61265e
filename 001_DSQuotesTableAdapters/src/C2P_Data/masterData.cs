namespace C2P_Data.c2pDataSetTableAdapters
{
    /// <summary>
    /// leghe / materie prime
    /// </summary>
    public class RawMatTableAdapter : adapterBase
    {
        public c2pDataSet.RawMatDataTable getByKey(string RawMat)
        {
            return riempi(new c2pDataSet.RawMatDataTable(), "SELECT * FROM RawMat WHERE RawMat = @rm", "@rm", RawMat);
        }

        public int insertQuery(string RawMat)
        {
            return esegui("INSERT INTO RawMat (RawMat, RawMatDescr) VALUES (@rm, @rm)", "@rm", RawMat);
        }
    }

    /// <summary>
    /// agenti
    /// </summary>
    public class AgentsTableAdapter : adapterBase
    {
        public int insertQuery(string Agente, string ImpType, string ProdType, decimal Perc)
        {
            return esegui("INSERT INTO Agents (Agente, ImpType, ProdType, Perc) VALUES (@ag, @it, @pt, @perc)", "@ag", Agente, "@it", ImpType, "@pt", ProdType, "@perc", Perc);
        }
    }

    /// <summary>
    /// stabilimenti
    /// </summary>
    public class PlantsTableAdapter : adapterBase
    {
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
        /// <summary>
        /// aggiunge la riga degli stabilimenti che non l'hanno
        /// </summary>
        public int insMissing()
        {
            return esegui("INSERT IGNORE INTO Utilities (CodPlant) SELECT CodPlant FROM Plants");
        }
    }

    /// <summary>
    /// costi di stabilimento per gruppo articoli
    /// </summary>
    public class Cost2PlantTableAdapter : adapterBase
    {
        /// <summary>
        /// aggiunge le coppie stabilimento / gruppo articoli che mancano
        /// </summary>
        public int insMissing()
        {
            return esegui("INSERT IGNORE INTO Cost2Plant (CodPlant, CodItemGroup) SELECT p.CodPlant, g.CodItemGroup FROM Plants p CROSS JOIN (SELECT DISTINCT CodItemGroup FROM Items WHERE CodItemGroup <> '') g");
        }
    }

    /// <summary>
    /// valori delle liste
    /// </summary>
    public class ListValuesTableAdapter : adapterBase
    {
        public int insertQuery(string TableName, string FieldName, string Value, string Label, int Ordinal)
        {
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
            return riempi(new DS_Utility.ReportTicketsDataTable(), "INSERT INTO ReportTickets (ReportType, UserName) VALUES (@rt, @u); SELECT LAST_INSERT_ID() AS Ticket",
                "@rt", reportType, "@u", userName);
        }

        /// <summary>
        /// aggiunge al ticket l'offerta di param ("QuoteType=..&amp;CodQuote=..&amp;QuoteRev=..")
        /// </summary>
        public int insertNew(int ticket, string reportType, string param, string userName, DateTime dtReq, bool firstRow)
        {
            var par = leggiParam(param);
            return esegui("INSERT INTO ReportQueue (Ticket, ReportType, Param, QuoteType, CodQuote, QuoteRev, UserName, DtReq, firstRow) VALUES (@t, @rt, @p, @qt, @cq, @qr, @u, @d, @f)",
                "@t", ticket, "@rt", reportType, "@p", param, "@qt", par["QuoteType"], "@cq", Convert.ToInt64(par["CodQuote"]),
                "@qr", Convert.ToInt32(par["QuoteRev"]), "@u", userName, "@d", dtReq, "@f", firstRow);
        }
    }
}
