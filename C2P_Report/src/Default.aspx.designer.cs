namespace C2P_Report {
    
    
    public partial class _Default {
        
        /// <summary>
        /// Controllo form1.
        /// </summary>
        /// <remarks>
        /// Campo generato automaticamente.
        /// Per modificare, spostare la dichiarazione del campo dal file di progettazione al file code-behind.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// Controllo ScriptManager1.
        /// </summary>
        /// <remarks>
        /// Campo generato automaticamente.
        /// Per modificare, spostare la dichiarazione del campo dal file di progettazione al file code-behind.
        /// </remarks>
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        
        /// <summary>
        /// Controllo lblOut.
        /// </summary>
        /// <remarks>
        /// Campo generato automaticamente.
        /// Per modificare, spostare la dichiarazione del campo dal file di progettazione al file code-behind.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblOut;
        
        /// <summary>
        /// Controllo btnReport.
        /// </summary>
        /// <remarks>
        /// Campo generato automaticamente.
        /// Per modificare, spostare la dichiarazione del campo dal file di progettazione al file code-behind.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnReport;
    }
}
