using MySqlConnector;
using System;
using System.Configuration;

namespace C2P.Tests
{
    /// <summary>
    /// dati di prova scritti direttamente nel database di test (ricreato da scripts/test.sh)
    /// </summary>
    public static class Db
    {
        public static object Scalar(string sql, params object[] args)
        {
            using (var conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["C2PConnectionString"].ConnectionString))
            {
                conn.Open();
                var cmd = new MySqlCommand(sql, conn);
                for (int i = 0; i < args.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                }
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// un prefisso nuovo per i codici di ogni test
        /// </summary>
        public static string NewCode()
        {
            return "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// anagrafiche complete per un'offerta: cliente {k}C, articolo {k}I (gruppo {k}G),
        /// lega {k}R, stabilimento {k}P, imballo {k}K, agente {k}A con provvigione 5%
        /// </summary>
        public static void MasterData(string k)
        {
            Scalar("INSERT INTO Clients VALUES (@p0, 'Cliente', NULL, NULL, @p1, 'AM', @p2)", k + "C", k + "Z", k + "A");
            Scalar("INSERT INTO Agents VALUES (@p0, '-', '-', 0.05)", k + "A");
            Scalar("INSERT INTO Items (CodItem, ItemDescr, CodItemGroup, UnitWeight, CodDiesGroup, DiesPrice, SamplePrice, DiesTecLife, CodPlant, CodPackag) VALUES (@p0, 'Profilo', @p1, 1.2, NULL, 2000, 200, 40000, @p2, @p3)",
                k + "I", k + "G", k + "P", k + "K");
            Scalar("INSERT INTO RawMat VALUES (@p0, 'Lega', 0.3, 0.95, 0, 0, 0)", k + "R");
            Scalar("INSERT INTO Plants VALUES (@p0, 'Plant', 0.1)", k + "P");
            Scalar("INSERT INTO Cost2Plant VALUES (@p0, @p1, 1000, 0.1, 0.02, 300, 200, 100, 500, 2000, 0.01, 50, 50)", k + "P", k + "G");
            Scalar("INSERT INTO Utilities VALUES (@p0, 0.08, 0.05)", k + "P");
            Scalar("INSERT INTO Packages VALUES (@p0, 'Cassa', 0.04, 1)", k + "K");
            Scalar("INSERT INTO TranspCost VALUES (@p0, 'DAP', 0.06)", k + "Z");
        }
    }
}
