// Stand-in for the SteamWare framework of the maker (not available here): the vocabulary
// (table Vocabolario) and its in-memory cache.
using System.Collections.Generic;
using System.Data;

namespace SteamWare
{
    /// <summary>
    /// accesso al vocabolario su db
    /// </summary>
    public class selDataVoc
    {
        public static selDataVoc mgr = new selDataVoc();

        protected selDataVoc()
        {
        }

        /// <summary>
        /// tutto il vocabolario
        /// </summary>
        public DataLayer_generic.VocabolarioDataTable getVocabolario()
        {
            return dbLayer.riempi(new DataLayer_generic.VocabolarioDataTable(), "SELECT Lingua, Lemma, Traduzione FROM Vocabolario ORDER BY Lingua, Lemma");
        }

        /// <summary>
        /// i lemmi di una lingua che iniziano per il filtro
        /// </summary>
        public DataTable getVocabolarioByLemma(string lingua, string lemmaFilter)
        {
            return dbLayer.riempi(new DataLayer_generic.VocabolarioDataTable(),
                "SELECT Lingua, Lemma, Traduzione FROM Vocabolario WHERE Lingua = @Lingua AND Lemma LIKE CONCAT(@Filtro, '%') ORDER BY Lemma",
                "@Lingua", lingua, "@Filtro", lemmaFilter);
        }

        /// <summary>
        /// inserisce o aggiorna una traduzione
        /// </summary>
        public void upsertLemma(string lingua, string lemma, string traduzione)
        {
            dbLayer.esegui("INSERT INTO Vocabolario (Lingua, Lemma, Traduzione) VALUES (@Lingua, @Lemma, @Traduzione) ON DUPLICATE KEY UPDATE Traduzione = @Traduzione",
                "@Lingua", lingua, "@Lemma", lemma, "@Traduzione", traduzione);
        }
    }

    /// <summary>
    /// cache in memoria del vocabolario, chiave "lingua#lemma"
    /// </summary>
    public class DataWrap
    {
        public static DataWrap DW = new DataWrap();
        private Dictionary<string, string> _dict;
        private readonly object blocco = new object();

        protected DataWrap()
        {
        }

        public Dictionary<string, string> dictVocabolario
        {
            get
            {
                lock (blocco)
                {
                    if (_dict == null)
                    {
                        Dictionary<string, string> nuovo = new Dictionary<string, string>();
                        foreach (DataLayer_generic.VocabolarioRow riga in selDataVoc.mgr.getVocabolario())
                        {
                            nuovo[riga.Lingua + "#" + riga.Lemma] = riga.Traduzione;
                        }
                        _dict = nuovo;
                    }
                    return _dict;
                }
            }
        }

        /// <summary>
        /// svuota la cache: la prossima lettura ricarica dal db
        /// </summary>
        public void resetVocabolario()
        {
            lock (blocco)
            {
                _dict = null;
            }
        }

        /// <summary>
        /// crea il lemma in ogni lingua presente, almeno EN (traduzione = lemma), se manca
        /// </summary>
        public void creaNuovoLemmaVoc(string lemma)
        {
            dbLayer.esegui("INSERT IGNORE INTO Vocabolario (Lingua, Lemma, Traduzione) SELECT Lingua, @Lemma, @Lemma FROM (SELECT Lingua FROM Vocabolario UNION SELECT 'EN') l", "@Lemma", lemma);
        }
    }

    /// <summary>
    /// una traduzione di un lemma
    /// </summary>
    public class voceVocabolario
    {
        public string Lingua { get; set; }
        public string Lemma { get; set; }
        public string Traduzione { get; set; }
    }

    /// <summary>
    /// griglie del vocabolario: righe per testo cercato o per lemma, modifica della traduzione
    /// (ogni modifica svuota la cache)
    /// </summary>
    public class VocabolarioTableAdapter
    {
        public DataTable GetData(string searchVal)
        {
            return dbLayer.riempi(new DataTable("Vocabolario"),
                "SELECT Lingua, Lemma, Traduzione FROM Vocabolario WHERE COALESCE(@s, '') = '' OR Lemma LIKE CONCAT('%', @s, '%') OR Traduzione LIKE CONCAT('%', @s, '%') ORDER BY Lemma, Lingua",
                "@s", searchVal);
        }

        /// <summary>
        /// le traduzioni di un lemma (oggetti, non righe: la griglia le rilega più volte per richiesta)
        /// </summary>
        public List<voceVocabolario> getByLemma(string lemma)
        {
            var answ = new List<voceVocabolario>();
            foreach (DataRow riga in dbLayer.riempi(new DataTable("Vocabolario"), "SELECT Lingua, Lemma, Traduzione FROM Vocabolario WHERE Lemma = @l ORDER BY Lingua", "@l", lemma).Rows)
            {
                answ.Add(new voceVocabolario { Lingua = (string)riga["Lingua"], Lemma = (string)riga["Lemma"], Traduzione = (string)riga["Traduzione"] });
            }
            return answ;
        }

        public int UpdateQuery(string Traduzione, string original_Lingua, string original_Lemma)
        {
            int answ = dbLayer.esegui("UPDATE Vocabolario SET Traduzione = @t WHERE Lingua = @lin AND Lemma = @lem", "@t", Traduzione ?? "", "@lin", original_Lingua, "@lem", original_Lemma);
            DataWrap.DW.resetVocabolario();
            return answ;
        }
    }
}
