/*
 * Master page layout that shows the assembly version and a clock label, which a timer refreshes at
 * an interval taken from configuration.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SteamWare;
using System.Reflection;

namespace C2P
{
    public partial class Bootstrap : MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // set up versione
                this.lblVers.Text = string.Format("v.{0}", Assembly.GetExecutingAssembly().GetName().Version);

                // Interval, version and first clock value are set only on the first load; after
                // that the ticks keep the label current.
                setTimer();
                this.updateLabels();
            }
        }
        /// <summary>
        /// Interval is in milliseconds, read from intUpdatePagina_ms; a value of 60000 would tick
        /// once a minute.
        /// </summary>
        private void setTimer()
        {
            // intervallo aggiornamento pagina
            this.Timer1.Interval = memLayer.ML.confReadInt("intUpdatePagina_ms");
        }

        protected void Timer1_Tick(object sender, EventArgs e)
        {
            this.updateLabels();
        }

        private void updateLabels()
        {
            this.lblDateTime.Text = DateTime.Now.ToString();
        }
    }
}
