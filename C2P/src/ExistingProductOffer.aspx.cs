/*
 * Lets the user pick an item in an autocomplete box and then shows its details and image preview.
 * Both stay hidden until an item is chosen. getUrl builds links to the new-offer or quote page for
 * that item.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SteamWare;

namespace C2P {
    public partial class ExistingProductOffer : SteamWare.UserPage {

        /// <summary>
        /// For method GetItems and a serviceUrl setting of c2p, returns /c2p/WS_data.asmx/GetItems.
        /// </summary>
        public string serviceUrl(string method) {
            return string.Format("/{0}/WS_data.asmx/{1}", memLayer.ML.confReadString("serviceUrl"), method);
        }

        protected void Page_Load(object sender, EventArgs e) {
            this.fixDetailVisibility();
            // Handlers are attached on every request because they are not kept between requests.
            this.acArticolo.eh_reset += acArticolo_eh_reset;
            this.acArticolo.eh_valSelezionato += acArticolo_eh_valSelezionato;
            this.acArticolo.DataBind();
        }

        private void acArticolo_eh_valSelezionato(object sender, System.EventArgs e) {
            this.mod_imgPreview.CodItem = this.acArticolo.valore;
            this.fixDetailVisibility();
        }

        private void fixDetailVisibility() {
            this.repView.Visible = (this.acArticolo.valore != "");
            this.mod_imgPreview.Visible = (this.acArticolo.valore != "");
        }

        private void acArticolo_eh_reset(object sender, System.EventArgs e) {
            this.mod_imgPreview.CodItem = "";
            this.fixDetailVisibility();
        }
        /// <summary>
        /// A value that cannot be converted to bool counts as not new, so the link goes to Quote;
        /// for a new item with raw material AL 6060 and item X1 it gives
        /// ~/NewProductOffer?RawMat=AL+6060&amp;CodItem=X1.
        /// </summary>
        public string getUrl(object _isNew, object _rawMat) {
            string ret = "";

            bool isNew = false;
            try {
                isNew = Convert.ToBoolean(_isNew);
            } catch {
            }
            string CodItem = this.acArticolo.valore;

            if (isNew) {
                ret = string.Format("~/NewProductOffer?RawMat={0}&CodItem={1}", HttpUtility.UrlEncode(Convert.ToString(_rawMat)), HttpUtility.UrlEncode(CodItem));
            } else {
                ret = string.Format("~/Quote?RawMat={0}&CodItem={1}", HttpUtility.UrlEncode(Convert.ToString(_rawMat)), HttpUtility.UrlEncode(CodItem));
            }
            return ret;
        }
    }
}
