/*
 * Saves one posted file into the configured importDataFolder and then raises eh_uploadDone, so a
 * host such as mod_marginReport can start processing it. The host sets contTypeFilt, checkFileType
 * and fileName before the click. Every outcome, whether success, type rejection or exception, is
 * written to StatusLabel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SteamWare;

namespace C2P.WebUserControls
{
    /// <summary>
    /// mod_fileUploader, opzionaliza l'acquisizione di un upload e la salvataga nel path costruito con memLayer.confReadString("importDataFolder")+\<nomefile>
    /// <para>Utilizza: SteamWare.Page, SteamWare.UserControl</para>
    /// </summary>
    /// <remarks>
    /// Procedura di caricamento dati da XLS in import...vedi <see cref="eh_uploadDone"/> <see cref="contTypeFilt"/> 
    /// </remarks>
    public partial class mod_fileUploader : SteamWare.UserControl
    {
        /// <summary>
        /// Raised only after SaveAs has succeeded. It is raised inside the try block, so an
        /// exception thrown by a handler is reported as ERR-FU-001.
        /// </summary>
        public event EventHandler eh_uploadDone;

        /// <summary>
        /// The form enctype must be multipart on every load, or the browser does not send the file
        /// body.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // attribute required for file upload to work with ajax
            Page.Form.Enctype = "multipart/form-data";
            if (!Page.IsPostBack)
            {
                StatusLabel.Text = "";
            }
        }

        protected void btnUpload_Click(object sender, EventArgs e)
        {
            bool canGo = true;
            // With no file selected, the click does nothing and StatusLabel keeps its previous
            // text.
            if (FileUploadControl.HasFile)
            {
                try
                {
                    // check filetype 
                    canGo = ((FileUploadControl.PostedFile.ContentType == contTypeFilt) && (contTypeFilt != "") || (!checkFileType));

                    // The check reads as (type equals filter AND filter is non-empty) OR
                    // checkFileType is false. With checkFileType true and contTypeFilt empty,
                    // every file is rejected. With checkFileType false, every type is accepted.
                    if (canGo)
                    {
                        // se nn definito SESSIONE o fileName..
                        if (string.IsNullOrEmpty(fileName))
                        {
                            // ..acquisisco il nome del file caricato
                            fileName = FileUploadControl.FileName;
                        }
                        // The fixed backslash separator assumes a Windows path. A file with the
                        // same name overwrites an earlier one.
                        string filePath = string.Format("{0}\\{1}", memLayer.ML.confReadString("importDataFolder"), fileName);
                        FileUploadControl.SaveAs(filePath);


                        // Integer division truncates the size: 1500 bytes shows as 1 kb, and 500
                        // bytes as 0 kb.
                        StatusLabel.Text = string.Format("Upload status: File uploaded! - size: {0} kb", FileUploadControl.PostedFile.ContentLength / 1024);
                        // evento finale...
                        if (eh_uploadDone != null)
                            eh_uploadDone(this, new EventArgs());
                    }
                    else
                    {
                        // The rejection message includes both the posted and the expected content
                        // type, so the two can be compared.
                        StatusLabel.Text = string.Format("{0}{1}PostedFile.ContentType: {2}{1}contTypeFilt: {3}", traduci("ERR-FU-002"), Environment.NewLine, FileUploadControl.PostedFile.ContentType, contTypeFilt);
                    }

                }
                catch (Exception ex)
                {
                    StatusLabel.Text = string.Format("{0} {1}", traduci("ERR-FU-001"), ex.Message);
                }
            }
        }

        #region attributi
        /// <summary>
        /// ci limita al caricamento dei soli file con quel contentType 
        /// <para>ex: 'application/vnd.openxmlformats-officedocument.spreadsheetml.sheet' per caricare xls</para>
        /// <para>esempio xls-->mod_fileUploader1.contTypeFilt = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"</para>
        /// </summary>
        public string contTypeFilt { get; set; }
        /// <summary>
        /// se true faccio applicare filtri per il tipo contenuto
        /// </summary>
        public bool checkFileType { get; set; }
        /// <summary>
        /// definisce il nome del file da caricare nella cartella
        /// <para>se non definito usa il nome file in caricamento</para>
        /// </summary>
        public string fileName { get; set; }
        #endregion attributi
    }
}
