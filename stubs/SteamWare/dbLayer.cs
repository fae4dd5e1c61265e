// Stand-in for the SteamWare framework of the maker (not available here): access to its own
// tables in MariaDB (stubs/SteamWare/steamware.sql) through MySqlConnector.
using MySqlConnector;
using System.Configuration;
using System.Data;

namespace SteamWare
{
    /// <summary>
    /// accesso ai dati delle tabelle SteamWare (utenti, diritti, dispositivi, vocabolario)
    /// </summary>
    internal static class dbLayer
    {
        /// <summary>
        /// connection string "SteamWare" del file di config dell'host
        /// </summary>
        internal static string connString
        {
            get
            {
                return ConfigurationManager.ConnectionStrings["SteamWare"].ConnectionString;
            }
        }

        private static MySqlCommand comando(MySqlConnection conn, string sql, object[] parametri)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            // parametri a coppie: nome, valore
            for (int i = 0; i + 1 < parametri.Length; i += 2)
            {
                cmd.Parameters.AddWithValue((string)parametri[i], parametri[i + 1]);
            }
            return cmd;
        }

        /// <summary>
        /// riempie la tabella (tipizzata) con il risultato della query
        /// </summary>
        internal static T riempi<T>(T tabella, string sql, params object[] parametri) where T : DataTable
        {
            using (MySqlConnection conn = new MySqlConnection(connString))
            using (MySqlDataAdapter da = new MySqlDataAdapter(comando(conn, sql, parametri)))
            {
                da.Fill(tabella);
            }
            return tabella;
        }

        /// <summary>
        /// esegue un comando e torna il numero di righe coinvolte
        /// </summary>
        internal static int esegui(string sql, params object[] parametri)
        {
            using (MySqlConnection conn = new MySqlConnection(connString))
            {
                conn.Open();
                using (MySqlCommand cmd = comando(conn, sql, parametri))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// valore scalare (null se nessuna riga)
        /// </summary>
        internal static object scalare(string sql, params object[] parametri)
        {
            using (MySqlConnection conn = new MySqlConnection(connString))
            {
                conn.Open();
                using (MySqlCommand cmd = comando(conn, sql, parametri))
                {
                    return cmd.ExecuteScalar();
                }
            }
        }
    }
}
