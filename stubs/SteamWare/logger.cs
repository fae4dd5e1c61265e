// Stand-in for the SteamWare framework of the maker (not available here): the logger, one text
// file a day in the folder of appSetting "_logDir" (default ~/logs).
using System;
using System.IO;

namespace SteamWare
{
    /// <summary>
    /// tipo (livello/categoria) di una riga di log
    /// </summary>
    public enum tipoLog
    {
        debug,
        Debug,
        DEBUG,
        INFO,
        WARNING,
        ERROR,
        Error,
        errore,
        ErrorData,
        Exception,
        Analisi,
        critical,
        security,
        LoggedIn
    }

    /// <summary>
    /// scrittura log su file
    /// </summary>
    public class logger
    {
        public static logger lg = new logger();
        private static readonly object blocco = new object();

        protected logger()
        {
        }

        public void scriviLog(string message)
        {
            scriviLog(message, tipoLog.INFO);
        }

        public void scriviLog(string message, tipoLog tipo)
        {
            try
            {
                string cartella = memLayer.ML.confReadString("_logDir");
                if (cartella == "")
                {
                    cartella = "~\\logs\\";
                }
                cartella = SteamwareStrings.getFilePath(cartella);
                lock (blocco)
                {
                    Directory.CreateDirectory(cartella);
                    File.AppendAllText(Path.Combine(cartella, string.Format("log_{0:yyyyMMdd}.txt", DateTime.Now)),
                        string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, tipo, message, Environment.NewLine));
                }
            }
            catch
            {
                // il log non deve mai bloccare il chiamante
            }
        }
    }
}
