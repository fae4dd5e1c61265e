/*
 * Wraps a FormView that the container toggles between read-only and edit mode through toggleMode
 * and rebinds through doUpdate. It reports two separate events: eh_update after the data source
 * finishes an update, and eh_reset whenever the form returns to read-only, so a listener can tell
 * a save from leaving edit mode.
 */
using SteamWare;
using System;

namespace C2P.WebUserControls
{
    public partial class mod_S_Dies : UserControl
    {
        #region Delegate and Control events

        public event EventHandler eh_update;

        /// <summary>
        /// Raised on any switch back to ReadOnly, whether after a save or a cancel.
        /// </summary>
        public event EventHandler eh_reset;

        #endregion Delegate and Control events

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion Page Events

        #region generic pub method

        /// <summary>
        /// Toglie-mette modalità editing
        /// </summary>
        public void toggleMode()
        {
            // Any mode other than ReadOnly, Insert included, goes back to ReadOnly.
            if (frmView.CurrentMode == System.Web.UI.WebControls.FormViewMode.ReadOnly)
            {
                frmView.ChangeMode(System.Web.UI.WebControls.FormViewMode.Edit);
            }
            else
            {
                frmView.ChangeMode(System.Web.UI.WebControls.FormViewMode.ReadOnly);
            }
        }

        public bool isEditing
        {
            get
            {
                return frmView.CurrentMode == System.Web.UI.WebControls.FormViewMode.Edit;
            }
        }

        public void doUpdate()
        {
            // Re-runs data binding of the form so it shows current values.
            frmView.DataBind();
        }

        #endregion generic pub method

        #region di-incapsulamento eventi/metodi

        protected void odsQuotes_Updated(object sender, System.Web.UI.WebControls.ObjectDataSourceStatusEventArgs e)
        {
            if (eh_update != null)
            {
                eh_update(this, new EventArgs());
            }
        }

        protected void frmView_ModeChanged(object sender, EventArgs e)
        {
            if (frmView.CurrentMode == System.Web.UI.WebControls.FormViewMode.ReadOnly)
            {
                //kill EH
                if (eh_reset != null)
                {
                    eh_reset(this, new EventArgs());
                }
            }
        }

        #endregion di-incapsulamento eventi/metodi
    }
}
