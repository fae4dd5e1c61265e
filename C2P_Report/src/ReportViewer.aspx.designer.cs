namespace C2P_Report {
    
    
    public partial class ReportViewer {
        
        /// <summary>
        /// Controllo ReportOffers.
        /// </summary>
        /// <remarks>
        /// Campo generato automaticamente.
        /// Per modificare, spostare la dichiarazione del campo dal file di progettazione al file code-behind.
        /// </remarks>
        protected global::Microsoft.Reporting.WebForms.ReportViewer ReportOffers;
    }
}
