/*
 * Shows a quote's cost figures in a FormView and switches that form between read-only and edit. It
 * also gives the markup two helpers, one that sums two values and one that compares them, and both
 * return a default instead of throwing. When the odsQuotes data source finishes an update, the
 * form goes back to read-only and eh_update is raised so the hosting control can reload. The host
 * calls doUpdate to rebind the form from outside.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.AspNet.Web.Optimization.WebForms;
using static SteamWare.devicesAuthProxy;
using SteamWare;

namespace C2P.WebUserControls
{
    public partial class mod_Q_Costs : SteamWare.UserControl
    {

        protected BundleReference BundleReference1; protected BundleReference BundleReference2; protected FormView frmView; protected ObjectDataSource odsQuotes;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Flips between the two modes, so any mode other than ReadOnly (including Insert) becomes
        /// ReadOnly.
        /// </summary>
        public void toggleMode()
        {
            if (frmView.CurrentMode == FormViewMode.ReadOnly)
            {
                frmView.ChangeMode(FormViewMode.Edit);
            }
            else
            {
                frmView.ChangeMode(FormViewMode.ReadOnly);
            }

        }


        /// <summary>
        /// calcola la somma di due valori e la formatta secondo il formato indicato
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public string sumVal(object val1, object val2,object format)
        {
            // Returns the empty string if format is null, a value is not numeric or the format
            // string is invalid, because the catch discards the error. A null value counts as zero
            // under Convert.ToDecimal. Example: 10.5 and 3 with "{0:N2}" give 13.50, using the
            // current culture's separators.
            string answ = "";
            try
            {
                string formString = format.ToString();
                decimal sumDec = Convert.ToDecimal(val1) + Convert.ToDecimal(val2);
                answ = string.Format(formString, sumDec);
            }
            catch { }
            return answ;
        }

        /// <summary>
        /// return true if val1>=val2
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <returns></returns>
        public bool firstIsGrt(object val1, object val2)
        {
            // Returns false for non-numeric input. A null counts as zero, so firstIsGrt(5, null)
            // is true and firstIsGrt(null, null) is also true.
            bool answ = false;
            try
            {
                if (Convert.ToDecimal(val1) >= Convert.ToDecimal(val2))
                {
                    answ = true;
                }
            }
            catch { }
            return answ;
        }

        /// <summary>
        /// forza update per controllo esterno
        /// </summary>
        public void doUpdate()
        {
            frmView.DataBind();
        }

        /// <summary>
        /// The hosting control subscribes to this event to reload after a successful update.
        /// </summary>
        public event EventHandler eh_update;

        protected void odsQuotes_Updated(object sender, ObjectDataSourceStatusEventArgs e)
        {
            // torna in lettura prima dell'evento: chi lo riceve ricarica e può nascondere il controllo
            frmView.ChangeMode(FormViewMode.ReadOnly);
            raiseEvent();
        }

        private void raiseEvent()
        {
            // controllo non si null
            if (eh_update != null)
            {
                // scateno evento...
                eh_update(this, new EventArgs());
            }
        }

        public bool userIsAdmin
        {
            // Checks only the "SuperUser" right, despite the property's name.
            get { return devicesAuthProxy.stObj.userHasRight("SuperUser"); }
        }

    }
}
