/*
 * Shows a thumbnail for an item code from ~/Drawings. If no PNG for that code is found, it shows
 * MissingImage instead. It can also show a configured profile link.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SteamWare;

namespace C2P.WebUserControls
{
    public partial class mod_imgPreview : System.Web.UI.UserControl
    {
        #region attributi

        public string _CodItem { get; set; }
        public int _imgSize { get; set; }
        /// <summary>
        /// Write-only. Set it before CodItem, because the CodItem setter builds the image URL from
        /// _imgSize at that moment.
        /// </summary>
        public int imgSize
        {
            set
            {
                _imgSize = value;
            }
        }
        /// <summary>
        /// The setter does all the work: it checks whether the file exists and sets the link,
        /// tooltip and image URL right away.
        /// </summary>
        public string CodItem
        {
            set
            {
                _CodItem = value;
                bool isOk = false;
                try
                {
                    // aggiunti path fisici / HTTP  --- gruppo storico....
                    fileMover fMv = new fileMover("~/Drawings/", memLayer.ML.confReadString("_logDir"));
                    isOk = fMv.fileExist(string.Format("{0}.png", _CodItem));
                }
                catch { }

                // Falls back to MissingImage both when the file is missing and when the existence
                // check throws.
                if (!isOk)
                    _CodItem = "MissingImage";

                hlDraw.NavigateUrl = string.Format("~/Drawings/{0}.png", _CodItem);
                hlDraw.ToolTip = _CodItem;
                // With _imgSize 64 and code X, the URL is ~/Drawings/X.png?h=64&w=64&mode=max.
                imgDraw.ImageUrl = string.Format("~/Drawings/{0}.png?h={1}&w={1}&mode=max", _CodItem, _imgSize);
            }
        }
        #endregion attributi

        /// <summary>
        /// On the first load, the fields are reset to an empty code and size 64. URLs already built
        /// by an earlier CodItem assignment are not rebuilt.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                _CodItem = "";
                _imgSize = 64;
                if (showLinkProfili)
                    hlSwProfili.NavigateUrl = memLayer.ML.confReadString("linkSwProfili");

            }

            // visibility del link ai profili
            hlSwProfili.Visible = showLinkProfili;
        }

        public string traduci(object lemma)
        {
            return SteamWare.user_std.UtSn.Traduci(lemma.ToString());
        }

        /// <summary>
        /// mostra o meno il link ai profili activePower di SteamWare
        /// </summary>
        public bool showLinkProfili { get; set; }
    }
}
