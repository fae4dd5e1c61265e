/*
 * Wraps a FormView that switches between read-only and edit mode, and tells its container through
 * eh_update when editing ends. The container calls toggleMode to enter or leave edit mode and
 * doUpdate to rebind the form. eh_update fires after the data source reports an update and
 * whenever the form goes back to read-only, so a cancel raises it too.
 */
using SteamWare;
using System;
using System.Web.UI.WebControls;

namespace C2P.WebUserControls
{
    public partial class mod_Q_Quot : UserControl
    {
        #region generic property

        /// <summary>
        /// True when the current user holds either the SuperAdmin or the Admin right; SuperUser
        /// alone does not count here, see userIsSuper.
        /// </summary>
        public bool userIsAdmin
        {
            get
            {
                return devicesAuthProxy.stObj.userHasRight("SuperAdmin") || devicesAuthProxy.stObj.userHasRight("Admin");
            }
        }

        public bool userIsSuper
        {
            get
            {
                return devicesAuthProxy.stObj.userHasRight("SuperUser");
            }
        }

        #endregion generic property

        #region Delegate and Control events

        /// <summary>
        /// Raised with this control as sender; raiseEvent checks for a null handler list, so no
        /// subscriber is required.
        /// </summary>
        public event EventHandler eh_update;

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
            // Any mode other than ReadOnly, including Insert, is sent back to ReadOnly.
            if (frmView.CurrentMode == FormViewMode.ReadOnly)
            {
                frmView.ChangeMode(FormViewMode.Edit);
            }
            else
            {
                frmView.ChangeMode(FormViewMode.ReadOnly);
            }
        }

        public bool isEditing
        {
            get
            {
                return frmView.CurrentMode == FormViewMode.Edit;
            }
        }

        public void doUpdate()
        {
            frmView.DataBind();
        }

        #endregion generic pub method

        #region di-incapsulamento eventi/metodi

        /// <summary>
        /// Segnala avvenuto aggiornamento dati
        /// </summary>
        protected void odsQuotes_Updated(object sender, ObjectDataSourceStatusEventArgs e)
        {
            raiseEvent();
        }

        /// <summary>
        /// Effettua il raising evento x eventualmente chiudere contenitore...
        /// </summary>
        private void raiseEvent()
        {
            if (eh_update != null)
            {
                eh_update(this, new EventArgs());
            }
        }

        protected void frmView_ModeChanged(object sender, EventArgs e)
        {
            // Only the return to ReadOnly notifies the container; entering Edit does not.
            if (frmView.CurrentMode == FormViewMode.ReadOnly)
            {
                //kill EH
                // chiusura a seguito annullamento/evento effettivo...
                raiseEvent();
            }
        }

        #endregion di-incapsulamento eventi/metodi
    }
}
