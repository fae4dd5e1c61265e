// Stand-in for the SteamWare framework of the maker (not available here): small helpers (paths,
// random strings, reverse DNS, percentages, date intervals, login mode).
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace SteamWare
{
    /// <summary>
    /// modalità di login
    /// </summary>
    public enum loginMode
    {
        adLogin,
        forceLogin
    }

    /// <summary>
    /// utilità stringhe e percorsi
    /// </summary>
    public static class SteamwareStrings
    {
        /// <summary>
        /// percorso fisico: i percorsi "~" sono relativi alla radice dell'applicazione, gli altri
        /// restano come sono
        /// </summary>
        public static string getFilePath(string path)
        {
            if (!path.StartsWith("~"))
            {
                return path;
            }
            string relativo = path.Substring(1).Replace('\\', '/').TrimStart('/');
            // la cartella base del dominio è la radice del sito sotto ASP.NET e la cartella del
            // programma per un servizio
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativo.Replace('/', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// stringa casuale di lettere e cifre
        /// </summary>
        public static string pseudoRandomString(int length)
        {
            const string caratteri = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789";
            byte[] casuali = new byte[length];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(casuali);
            }
            StringBuilder sb = new StringBuilder(length);
            foreach (byte b in casuali)
            {
                sb.Append(caratteri[b % caratteri.Length]);
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// utilità DNS
    /// </summary>
    public static class dnsUtils
    {
        /// <summary>
        /// nome host dell'IP (l'IP stesso se non risolto)
        /// </summary>
        public static string ReverseLookup(string ipAddress)
        {
            try
            {
                return Dns.GetHostEntry(ipAddress).HostName;
            }
            catch
            {
                return ipAddress;
            }
        }
    }

    /// <summary>
    /// conversione percentuali (visualizzate) / numeri (salvati)
    /// </summary>
    public static class percentuali
    {
        private static decimal leggi(string value)
        {
            string testo = value.Replace("%", "").Trim();
            // la virgola decimale italiana vale come punto; se ci sono entrambi il primo è il
            // separatore delle migliaia
            if (testo.Contains(",") && testo.Contains("."))
            {
                testo = testo.IndexOf(',') < testo.IndexOf('.') ? testo.Replace(",", "") : testo.Replace(".", "").Replace(",", ".");
            }
            testo = testo.Replace(",", ".");
            return decimal.Parse(testo, NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// numero salvato → percentuale
        /// </summary>
        public static decimal num2perc(string value)
        {
            return leggi(value) * 100;
        }

        /// <summary>
        /// percentuale digitata → numero da salvare
        /// </summary>
        public static decimal perc2num(string value)
        {
            return leggi(value) / 100;
        }
    }

    /// <summary>
    /// intervallo di date [inizio, fine)
    /// </summary>
    [Serializable]
    public struct intervalloDate
    {
        public DateTime inizio;
        public DateTime fine;

        public bool isValid
        {
            get
            {
                return inizio < fine;
            }
        }
    }

    /// <summary>
    /// calcolo intervalli di date
    /// </summary>
    public class datario
    {
        private intervalloDate crea(DateTime inizio, DateTime fine)
        {
            intervalloDate answ = default(intervalloDate);
            answ.inizio = inizio;
            answ.fine = fine;
            return answ;
        }

        /// <summary>
        /// l'intera giornata
        /// </summary>
        public intervalloDate giornata(DateTime day)
        {
            return crea(day.Date, day.Date.AddDays(1));
        }

        /// <summary>
        /// la settimana (da lunedì) del giorno
        /// </summary>
        public intervalloDate questaSett(DateTime day)
        {
            DateTime lunedi = day.Date.AddDays(-(((int)day.DayOfWeek + 6) % 7));
            return crea(lunedi, lunedi.AddDays(7));
        }

        /// <summary>
        /// gli ultimi n giorni, oggi compreso
        /// </summary>
        public intervalloDate ultimiGiorni(DateTime day, int n)
        {
            return crea(day.Date.AddDays(1 - n), day.Date.AddDays(1));
        }

        /// <summary>
        /// il mese del giorno
        /// </summary>
        public intervalloDate questoMese(DateTime day)
        {
            DateTime primo = new DateTime(day.Year, day.Month, 1);
            return crea(primo, primo.AddMonths(1));
        }
    }
}
