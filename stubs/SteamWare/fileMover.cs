// Stand-in for the SteamWare framework of the maker (not available here): fileMover (moves,
// lists and deletes files of a working folder) and gestEmail (mail via System.Net.Mail and the
// host's mailSettings).
using System;
using System.Configuration;
using System.IO;
using System.Net.Configuration;
using System.Net.Mail;

namespace SteamWare
{
    /// <summary>
    /// gestione file di una cartella di lavoro
    /// </summary>
    public class fileMover
    {
        public static fileMover obj = new fileMover("~\\", "");

        protected string directory;
        protected string logDir;

        public fileMover(string directory, string logDir)
        {
            this.directory = directory;
            this.logDir = logDir;
        }

        private string cartella
        {
            get
            {
                return SteamwareStrings.getFilePath(directory);
            }
        }

        public void setDirectory(string dir)
        {
            directory = dir;
        }

        /// <summary>
        /// crea la cartella di lavoro se manca
        /// </summary>
        public void checkDir()
        {
            Directory.CreateDirectory(cartella);
        }

        public bool fileExist(string fileName)
        {
            return File.Exists(Path.Combine(cartella, fileName));
        }

        public FileInfo[] elencoFiles_FI(string searchPattern)
        {
            DirectoryInfo dir = new DirectoryInfo(cartella);
            return dir.Exists ? dir.GetFiles(searchPattern) : new FileInfo[0];
        }

        public bool eliminaFile(FileInfo file)
        {
            try
            {
                file.Delete();
                return true;
            }
            catch (Exception exc)
            {
                logger.lg.scriviLog(string.Format("eliminaFile {0}: {1}", file.FullName, exc.Message), tipoLog.Error);
                return false;
            }
        }

        /// <summary>
        /// sposta il file dalla cartella sorgente a quella destinazione (creata se manca),
        /// sovrascrivendo; false se il file sorgente non c'è
        /// </summary>
        public bool muoviFile(string sourceDir, string destDir, string fileName)
        {
            string sorgente = Path.Combine(SteamwareStrings.getFilePath(sourceDir), fileName);
            if (!File.Exists(sorgente))
            {
                return false;
            }
            string cartellaDest = SteamwareStrings.getFilePath(destDir);
            Directory.CreateDirectory(cartellaDest);
            string destinazione = Path.Combine(cartellaDest, fileName);
            if (File.Exists(destinazione))
            {
                File.Delete(destinazione);
            }
            File.Move(sorgente, destinazione);
            return true;
        }
    }

    /// <summary>
    /// invio email (impostazioni SMTP / pickup folder dal config dell'host)
    /// </summary>
    public class gestEmail
    {
        public static gestEmail geAuth = new gestEmail();

        protected gestEmail()
        {
        }

        public bool mandaEmail(string from, string to, string subject, string body)
        {
            try
            {
                using (MailMessage msg = new MailMessage(from, to, subject, body))
                using (SmtpClient client = new SmtpClient())
                {
                    // consegna nella cartella di pickup del config (Mono non la applica da sé)
                    SmtpSection smtp = ConfigurationManager.GetSection("system.net/mailSettings/smtp") as SmtpSection;
                    if (smtp != null && smtp.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                    {
                        client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        client.PickupDirectoryLocation = smtp.SpecifiedPickupDirectory.PickupDirectoryLocation;
                    }
                    msg.IsBodyHtml = true;
                    client.Send(msg);
                }
                return true;
            }
            catch (Exception exc)
            {
                logger.lg.scriviLog(string.Format("mandaEmail a {0}: {1}", to, exc.Message), tipoLog.Error);
                return false;
            }
        }
    }
}
