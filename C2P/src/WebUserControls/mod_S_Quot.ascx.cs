/*
 * Handles the quote totals form. It toggles between read-only and edit, and raises eh_update both
 * after a save and when the form returns to read-only. It exposes two role checks that the markup
 * can use to show or enable fields.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using C2P_Data;
using SteamWare;

namespace C2P.WebUserControls
{
    public partial class mod_S_Quot : SteamWare.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public event EventHandler eh_update;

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

        public bool isEditing
        {
            get
            {
                if (frmView.CurrentMode == FormViewMode.Edit)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        protected void odsQuotes_Updated(object sender, ObjectDataSourceStatusEventArgs e)
        {
            if (eh_update != null)
            {
                eh_update(this, new EventArgs());
            }
        }

        /// <summary>
        /// Unlike the packaging section, leaving edit mode here raises eh_update and not a separate
        /// reset event.
        /// </summary>
        protected void frmView_ModeChanged(object sender, EventArgs e)
        {
            if (frmView.CurrentMode == FormViewMode.ReadOnly)
            {
                if (eh_update != null)
                {
                    eh_update(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Rebinds the form so it shows the current database values.
        /// </summary>
        public void doUpdate()
        {
            frmView.DataBind();
        }

        /// <summary>
        /// True for users holding either the "SuperAdmin" or the "Admin" right.
        /// </summary>
        public bool userIsAdmin
        {
            get
            {
                return devicesAuthProxy.stObj.userHasRight("SuperAdmin") || devicesAuthProxy.stObj.userHasRight("Admin");
            }
        }

        /// <summary>
        /// True only for the "SuperUser" right. It is independent of the admin rights, so a user
        /// can hold both.
        /// </summary>
        public bool userIsSuper
        {
            get
            {
                return devicesAuthProxy.stObj.userHasRight("SuperUser");
            }
        }
    }
}
