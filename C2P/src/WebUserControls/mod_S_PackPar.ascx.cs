/*
 * Handles the packaging parameters form. Mode switching and events work as in the other quote
 * sections, but returning to read-only raises eh_reset, while a save raises eh_update. The
 * percentage field "DSR_sim" is shown through percentuali.num2perc when the form binds in Edit
 * mode and converted back with perc2num before saving. A value that is left unchanged therefore
 * round-trips only if the two conversions match each other.
 */
using C2P_Data;
using SteamWare;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C2P.WebUserControls
{
    public partial class mod_S_PackPar : SteamWare.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// eh_update follows a completed save. eh_reset follows every switch back to read-only,
        /// including a cancel.
        /// </summary>
        public event EventHandler eh_update;
        public event EventHandler eh_reset;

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

        protected void frmView_ModeChanged(object sender, EventArgs e)
        {
            if (frmView.CurrentMode == FormViewMode.ReadOnly)
            {
                if (eh_reset != null)
                {
                    eh_reset(this, new EventArgs());
                }
            }
        }

        protected void odsQuotes_Updating(object sender, ObjectDataSourceMethodEventArgs e)
        {
            // Replaces the typed percentage text with its numeric form before the update method
            // receives it. A missing parameter throws at ToString.
            e.InputParameters["DSR_sim"] = percentuali.perc2num(e.InputParameters["DSR_sim"].ToString());
        }

        public void doUpdate()
        {
            frmView.DataBind();
        }

        /// <summary>
        /// The conversion runs only in Edit mode, the mode in which the text box is shown. Any
        /// failure is logged and the raw bound text is left in place.
        /// </summary>
        protected void frmView_DataBound(object sender, EventArgs e)
        {
            if (frmView.CurrentMode == FormViewMode.Edit)
            {
                {
                    try
                    {
                        FormView selFrmView = (FormView)sender;
                        TextBox txtControl = (TextBox)selFrmView.FindControl("txtDSR_sim");
                        decimal dsr = percentuali.num2perc(txtControl.Text);
                        // Shows the number with two decimals in the current culture, so 12.5 is
                        // displayed as "12.50".
                        txtControl.Text = string.Format("{0:N2}", dsr);
                    }
                    catch (Exception exc)
                    {
                        SteamWare.logger.lg.scriviLog(string.Format("{0}", exc), tipoLog.ERROR);
                    }
                }
            }
        }
    }
}
