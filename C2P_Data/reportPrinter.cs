using C2P_Data;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Web;
using SteamWare;
using static SteamWare.logger;

/// <summary>
/// report disponibili
/// </summary>
public enum reportRichiesto
{
    /// <summary>
    /// report delle offerte emesse per il ticket
    /// </summary>
    ReportOffers,

    /// <summary>
    /// vocabolario per una lingua esplicita
    /// </summary>
    Vocabolario
}

/// <summary>
/// wrapper class per stampe di reports
/// </summary>
public class reportPrinter
{
    /// <summary>
    /// All callers share this single instance, including its stream list and page index, so one
    /// report at a time goes through it (see printAndLog).
    /// </summary>
    public static reportPrinter obj = new reportPrinter();

    private int m_currentPageIndex;
    protected int logLevel;
    protected Boolean doPdfCopy;
    private IList<Stream> m_streams;

    private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
    {
        // A stream named R rendered at 14:05:09.1234 as its third page becomes
        // ~\temp\R_140509_1234_2.emf: the page number keeps apart the pages rendered within one
        // tick of the clock.
        string filename = string.Format("~\\temp\\{0}_{1:HHmmss}_{1:ffff}_{3}.{2}", name, DateTime.Now, fileNameExtension, m_streams.Count);
        Stream stream = new FileStream(SteamwareStrings.getFilePath(filename), FileMode.Create);
        m_streams.Add(stream);
        return stream;
    }

    private Stream CreateStreamPdf(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
    {

        // cartella parametrica ...     va costruita PRIMA
        fileMover mover = new fileMover(string.Format("{0}\\{1:yyyy}\\{1:MM}\\{1:dd}\\", memLayer.ML.confReadString("PdfFolder"), DateTime.Now), "");
        // FileStream with FileMode.Create does not create folders, so the day folder has to exist
        // before the file is opened.
        mover.checkDir();

            // nome file ... con la cartella che DEVE ESISTERE prima
            string pdf_file_name = "{0}\\{1:yyyy}\\{1:MM}\\{1:dd}\\{2}_{1:HHmmss}_{1:ffff}.{3}";
            // The result is PdfFolder\yyyy\MM\dd\name_HHmmss_ffff.ext, inside the folder checked
            // above.
            string pdfPath = string.Format(pdf_file_name, memLayer.ML.confReadString("PdfFolder"), DateTime.Now, name, fileNameExtension);
            Stream pdfStream = new FileStream(SteamwareStrings.getFilePath(pdfPath), FileMode.Create);
            m_streams.Add(pdfStream);

        return pdfStream;
    }

    // Handler for PrintPageEvents - considero solo il PRIMO report che viene stampato con un
    // deviceinfo == EMF
    private void PrintPage(object sender, PrintPageEventArgs ev)
    {
        // Rendering left each stream at its end, so Export rewinds them to 0; otherwise the
        // Metafile would read nothing here.
        Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);
        ev.Graphics.DrawImage(pageImage, ev.PageBounds);
        pageImage.Dispose();
        m_currentPageIndex++;
        // Each stream holds one rendered page, so printing stops after the last stream. Three
        // streams give three PrintPage calls.
        ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
    }

    /// <summary>
    /// stampa se stream non nulli su stampante indicata
    /// </summary>
    /// <param name="printerName">nome stampante</param>
    private void Print(string printerName)
    {
        // With no rendered pages nothing is printed and no exception is raised, so printAndLog
        // still returns true.
        if (m_streams == null || m_streams.Count == 0)
        {
            return;
        }
        PrintDocument printDoc = new PrintDocument();
        printDoc.PrinterSettings.PrinterName = printerName;
        // An unknown printer name is only logged. No exception reaches printAndLog, so the call
        // still counts as successful.
        if (!printDoc.PrinterSettings.IsValid)
        {
            lg.scriviLog(string.Format("Impostazioni non valide per la stampante \"{0}\".", printerName), tipoLog.Error);
            return;
        }
        printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
        printDoc.Print();
    }

    /// <summary>
    /// eseguito export di immagine
    /// </summary>
    /// <param name="report">report da processare</param>
    /// <param name="deviceInfo">info device da trasferire (tipo e dim pagina...)</param>
    private void Export(LocalReport report, string deviceInfo)
    {
        // Each render starts a new list, so the earlier streams must already be closed by Dispose.
        m_streams = new List<Stream>();
        Warning[] warnings;
        report.Render("Image", deviceInfo, CreateStream, out warnings);
        foreach (Stream stream in m_streams)
        {
            stream.Position = 0;
        }
    }

    /// <summary>
    /// eseguito export di PDF
    /// </summary>
    /// <param name="report">report da processare</param>
    /// <param name="deviceInfo">info device da trasferire (tipo e dim pagina...)</param>
    private void ExportPDF(LocalReport report, string deviceInfo)
    {
        m_streams = new List<Stream>();
        Warning[] warnings;
        report.Render("PDF", deviceInfo, CreateStreamPdf, out warnings);
        foreach (Stream stream in m_streams)
        {
            stream.Position = 0;
        }
    }
 
    /// <summary>
    /// un report può tornare più pagine!
    /// </summary>
    public void Dispose()
    {
        // A second call does nothing, because the list is set to null.
        if (m_streams != null)
        {
            foreach (Stream stream in m_streams)
            {
                stream.Close();
            }
            m_streams = null;
        }
    }

    /// <summary>
    /// Carica il dataset ed effettua i binding all'opportuna banca dati
    /// </summary>
    /// <param name="tipoReport">tipo del report richiesto  (vedi reportRichiesto)</param>
    /// <param name="ticket">TicketId</param>
    /// <returns>datatable</returns>
    private System.Data.DataTable caricaDati(reportRichiesto tipoReport, int ticket)
    {
        // An unmatched report type returns an empty table, not null.
        System.Data.DataTable answ = new System.Data.DataTable();
        switch (tipoReport)
        {
            case reportRichiesto.ReportOffers:
                answ = DtProxy.man.taQFQ.repOffersByTicket(ticket);
                break;

            case reportRichiesto.Vocabolario:
                answ = SteamWare.selDataVoc.mgr.getVocabolarioByLemma(user_std.UtSn.lingua, "C2P_prt1");
                break;

            default:
                break;
        }
        return answ;
    }

    /// <summary>
    /// Effettua la stampa del report richiesto, con la stampante indicata
    /// </summary>
    /// <param name="tipoReport">tipo di report integrato richiesto</param>
    /// <param name="printerName">stampante da usare</param>
    /// <param name="ticket">TicketId</param>
    /// <param name="deviceInfoParam">info device da trasferire (tipo e dim pagina...) </param>
    public void printReport(reportRichiesto tipoReport, string printerName, int ticket, devInfoParam deviceInfoParam)
    {

        // apro report
        LocalReport report = new LocalReport();
        string deviceInfo = "";

        // switch su tipo report
        System.Data.DataTable dsDati, dsVocabolario;
        switch (tipoReport)
        {
            case reportRichiesto.ReportOffers:
                // setting dei reports e dei datasources
                report.ReportPath = HttpContext.Current.Server.MapPath(".\\Reports\\ReportOffers.rdlc");
                // creo datasources
                dsVocabolario = SteamWare.selDataVoc.mgr.getVocabolarioByLemma(user_std.UtSn.lingua, "C2P_prt1");
                dsDati = DtProxy.man.taQFQ.repOffersByTicket(ticket);
                // assegno
                report.DataSources.Add(new ReportDataSource("dsVocabolario", dsVocabolario));
                report.DataSources.Add(new ReportDataSource("dsQuoteFull_Q_Data", dsDati));
                break;
            default:
                break;
        }

        deviceInfo = deviceInfoParam.xmlParam;
        doEmfPrint(printerName, report, deviceInfo);
        // The PDF copy renders the report a second time, after the EMF streams have been closed.
        if (doPdfCopy)
        {
            // This changes the caller's object. stampaReport builds a new one on every call, so
            // the change does not carry over. xmlParam is read again so the device info names PDF.
            deviceInfoParam.OutputFormat = "PDF";
            deviceInfo = deviceInfoParam.xmlParam;
            doLocalPdfPrint(report, deviceInfo);
        }
    }

    /// <summary>
    /// esegue sequenza EMF
    /// 1) export
    /// 2) print
    /// 3) dispose
    /// </summary>
    /// <param name="printerName"></param>
    /// <param name="report"></param>
    /// <param name="deviceInfo"></param>
    private void doEmfPrint(string printerName, LocalReport report, string deviceInfo)
    {
        try
        {
            Export(report, deviceInfo);
            // The shared instance keeps the page index between calls, so it must be reset before every
            // print.
            m_currentPageIndex = 0;
            Print(printerName);
        }
        finally
        {
            Dispose();
        }
    }

    /// <summary>
    /// esegue sequenza PDF
    /// 1) export
    /// 2) dispose
    /// </summary>
    /// <param name="report"></param>
    /// <param name="deviceInfo"></param>
    private void doLocalPdfPrint(LocalReport report, string deviceInfo)
    {
        try
        {
            // Viene ora eseguito un export PDF
            ExportPDF(report, deviceInfo);
            m_currentPageIndex = 0;
        }
        finally
        {
            // PDF streams are closed here, also after a failed render, and the files stay in
            // PdfFolder.
            Dispose();
        }
    }

    /// <summary>
    /// Effettua la stampa di un report dato nome e ticket
    /// </summary>
    /// <param name="tipoReport">tipo del report richiesto  (vedi reportRichiesto)</param>
    /// <param name="ticket">TicketId</param>
    /// <param name="printerName">Nome della stampante richiesta</param>
    /// <returns>esito operazione</returns>
    public bool stampaReport(reportRichiesto tipoReport, int ticket, string printerName)
    {
        bool answ = false;

        // impostazioni stampa (tipo file, dimensioni, margini)
        string outputFormat = "";
        string pageWidth = "";
        string pageHeight = "";
        string margin = "";
        string reportCode = "";
        devInfoParam deviceInfoParam;

        switch (tipoReport)
        {
            case reportRichiesto.ReportOffers:
                reportCode = "Offers";
                break;
            default:
                break;
        }

        // recupero della stampante "vera" in caso fosse nulla
        if (printerName == "")
        {
            // Only an empty string triggers the fallback; a null name is passed on as is. For
            // Offers the key read is printerOffers. Other types leave reportCode empty, so keys
            // like "printer" and "PageWidth" are read.
            printerName = memLayer.ML.confReadString(string.Format("printer{0}", reportCode));
        }
        outputFormat = "EMF";
        pageWidth = memLayer.ML.confReadString(string.Format("PageWidth{0}", reportCode));
        pageHeight = memLayer.ML.confReadString(string.Format("PageHeight{0}", reportCode));
        margin = memLayer.ML.confReadString(string.Format("Margin{0}", reportCode));
        // The single configured margin is applied to all four sides.
        deviceInfoParam = new devInfoParam(outputFormat, pageHeight, pageWidth, margin, margin, margin, margin);

        answ = printAndLog(ticket, printerName, answ, tipoReport, deviceInfoParam);
        return answ;
    }

    /// <summary>
    /// stampa e log
    /// </summary>
    /// <param name="ticket"></param>
    /// <param name="printerName"></param>
    /// <param name="answ"></param>
    /// <param name="report"></param>
    /// <param name="deviceInfo"></param>
    /// <returns></returns>
    private bool printAndLog(int ticket, string printerName, bool answ, reportRichiesto report, devInfoParam deviceInfo)
    {
        try
        {
            // Debug traces are written only when logLevel is above 5.
            if (logLevel > 5)
            {
                lg.scriviLog(string.Format("Sto per inviare un report alla stampante {0}", printerName), tipoLog.Debug);
            }
            lock (obj)
            {
                obj.printReport(report, printerName, ticket, deviceInfo);
            }
            if (logLevel > 5)
            {
                lg.scriviLog(string.Format("inviato comando print alla stampante {0}", printerName), tipoLog.Debug);
            }
            answ = true;
        }
        catch (Exception exc)
        {
            // Every exception from rendering or printing is logged and swallowed, and the method
            // returns false.
            lg.scriviLog(string.Format("Errore in fase di creazione e stampa report: stampante {0}, errore riscontrato {1}", printerName, exc)
                                                        , tipoLog.Exception);
        }

        return answ;
    }

    /// <summary>
    /// costruzione standard...
    /// </summary>
    protected reportPrinter()
	{
        // Values are read once when obj is built and then kept in fields. Later calls do not read
        // them again.
        logLevel = memLayer.ML.confReadInt("_logLevel");
        doPdfCopy = memLayer.ML.confReadBool("doPdfCopy");
    }

    /// <summary>
    /// Pulizia delle vecchie copie emf
    /// </summary>
    public void pulisciDir()
    {
        int maxAgeH = memLayer.ML.confReadInt("maxAgeTempAreaHours");
        int deleted = 0;
        // riferisco FM
        fileMover.obj.setDirectory("~\\temp\\");
        // Only .emf files in the temp area are considered. PDF copies in PdfFolder are never
        // removed here.
        FileInfo[] elencoFiles = fileMover.obj.elencoFiles_FI("*.emf");
        Boolean esitoOp = false;
        foreach (FileInfo tmpFile in elencoFiles)
        {
            // With maxAgeH = 24, a file created 25 hours ago is deleted and one created 23 hours
            // ago is kept. With 0, every .emf created before now goes.
            if (tmpFile.CreationTime < DateTime.Now.AddHours(-maxAgeH))
            {
                esitoOp = fileMover.obj.eliminaFile(tmpFile);
                // Only files that were actually removed are counted and logged.
                if (esitoOp)
                {
                    lg.scriviLog(string.Format("Eliminato file {0}", tmpFile.Name), tipoLog.Debug);
                    deleted++;
                }
            }
        }
        if (deleted > 0)
        {
            lg.scriviLog(string.Format("Eliminati {0} files temporanei da area temp", deleted), tipoLog.Debug);
        }
    }
}
