using MySqlConnector;
using System;
using System.Configuration;
using System.Data;

namespace C2P_Data
{
    /// <summary>
    /// base dei TableAdapter: connessione "C2PConnectionString" del config dell'host e comandi
    /// parametrici
    /// </summary>
    public class adapterBase : System.ComponentModel.Component
    {
        /// <summary>
        /// connection string del database C2P
        /// </summary>
        public static string connString
        {
            get
            {
                return ConfigurationManager.ConnectionStrings["C2PConnectionString"].ConnectionString;
            }
        }

        /// <summary>
        /// comando con parametri a coppie: nome, valore (null = DBNull)
        /// </summary>
        protected static MySqlCommand comando(MySqlConnection conn, string sql, object[] parametri)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            for (int i = 0; i + 1 < parametri.Length; i += 2)
            {
                cmd.Parameters.AddWithValue((string)parametri[i], parametri[i + 1] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// valori di una stringa "QuoteType=..&amp;CodQuote=..&amp;QuoteRev=.."
        /// </summary>
        protected static System.Collections.Generic.Dictionary<string, string> leggiParam(string param)
        {
            var answ = new System.Collections.Generic.Dictionary<string, string>();
            foreach (string coppia in (param ?? "").Split('&'))
            {
                string[] kv = coppia.Split(new[] { '=' }, 2);
                answ[kv[0]] = kv.Length > 1 ? kv[1] : "";
            }
            return answ;
        }

        /// <summary>
        /// riempie la tabella con il risultato della query (o della CALL)
        /// </summary>
        protected static T riempi<T>(T tabella, string sql, params object[] parametri) where T : DataTable
        {
            using (MySqlConnection conn = new MySqlConnection(connString))
            using (MySqlDataAdapter da = new MySqlDataAdapter(comando(conn, sql, parametri)))
            {
                da.Fill(tabella);
            }
            return tabella;
        }

        /// <summary>
        /// esegue il comando, torna le righe coinvolte
        /// </summary>
        protected static int esegui(string sql, params object[] parametri)
        {
            using (MySqlConnection conn = new MySqlConnection(connString))
            {
                conn.Open();
                return comando(conn, sql, parametri).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// primo valore del risultato
        /// </summary>
        protected static object scalare(string sql, params object[] parametri)
        {
            using (MySqlConnection conn = new MySqlConnection(connString))
            {
                conn.Open();
                return comando(conn, sql, parametri).ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// DataTable tipizzata: le colonne dichiarate sono quelle lette dal codice, le altre del
    /// risultato si aggiungono al riempimento
    /// </summary>
    public class tabellaDati<R> : TypedTableBase<R> where R : DataRow
    {
        private readonly Func<DataRowBuilder, R> nuovaRiga;

        protected tabellaDati(string nome, Func<DataRowBuilder, R> nuovaRiga, params object[] colonne)
        {
            TableName = nome;
            this.nuovaRiga = nuovaRiga;
            for (int i = 0; i + 1 < colonne.Length; i += 2)
            {
                Columns.Add((string)colonne[i], (Type)colonne[i + 1]);
            }
        }

        public R this[int index]
        {
            get { return (R)Rows[index]; }
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        protected override Type GetRowType()
        {
            return typeof(R);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return nuovaRiga(builder);
        }
    }

    /// <summary>
    /// riga tipizzata: un valore nullo vale il default del tipo
    /// </summary>
    public class rigaDati : DataRow
    {
        protected rigaDati(DataRowBuilder builder) : base(builder)
        {
        }

        protected T val<T>(string colonna)
        {
            object v = this[colonna];
            return v == DBNull.Value ? default(T) : (T)v;
        }
    }
}
