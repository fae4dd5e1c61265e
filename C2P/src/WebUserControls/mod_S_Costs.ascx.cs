/*
 * Hosts a mod_Q_Costs child and re-raises its eh_update as its own, with this control as sender;
 * doUpdate is passed down to the child.
 */
using System;

namespace C2P.WebUserControls
{
    public partial class mod_S_Costs : System.Web.UI.UserControl
    {
        #region delegate

        public event EventHandler eh_update;

        #endregion delegate

        protected void Page_Load(object sender, EventArgs e)
        {
            // Subscribed on every load, postbacks included, because handlers are not kept between
            // requests.
            mod_Q_Costs1.eh_update += new EventHandler(mod_Q_Costs1_eh_update);
        }

        private void mod_Q_Costs1_eh_update(object sender, EventArgs e)
        {
            if (eh_update != null)
            {
                eh_update(this, new EventArgs());
            }
        }

        /// <summary>
        /// metodo di eseguzione update
        /// </summary>
        public void doUpdate()
        {
            mod_Q_Costs1.doUpdate();
        }
    }
}
