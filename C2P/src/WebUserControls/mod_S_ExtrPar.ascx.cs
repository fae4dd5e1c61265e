/*
 * Edits two percentage parameters, WSR01_sim and MSR01_sim, in a FormView that the container
 * switches between read-only and edit mode. When the form binds in edit mode, the stored values in
 * the two text boxes are turned by percentuali.num2perc and shown with two decimals. On save,
 * odsQuotes_Updating converts the typed text back with perc2num before the data source writes it.
 * eh_update follows a finished update and eh_reset follows any return to read-only.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using SteamWare;


namespace C2P.WebUserControls
{
    public partial class mod_S_ExtrPar : UserControl
    {
        #region Delegate and Control events

        public event EventHandler eh_update;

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

        #endregion generic pub method

        #region di-incapsulamento eventi/metodi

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
                //kill EH
                if (eh_reset != null)
                {
                    eh_reset(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Keys must match the update parameters and the text boxes handled in frmView_DataBound;
        /// adding a percentage field means changing both methods.
        /// </summary>
        protected void odsQuotes_Updating(object sender, ObjectDataSourceMethodEventArgs e)
        {
            // effettuo conversione da % a numero...
            e.InputParameters["WSR01_sim"] = percentuali.perc2num(e.InputParameters["WSR01_sim"].ToString());
            e.InputParameters["MSR01_sim"] = percentuali.perc2num(e.InputParameters["MSR01_sim"].ToString());
        }


        #endregion di-incapsulamento eventi/metodi

        /// <summary>
        /// Returns true when the value converts to integer 0, and also when the conversion throws:
        /// "abc" or "3.5" give true, 5 gives false, and a double 3.5 rounds to 4 and gives false.
        /// </summary>
        protected bool checkIsZero(object valore)
        {
            bool answ = true;
            try
            {
                answ =  Convert.ToInt32(valore) == 0;
            }
            catch  
            {}
            return answ;
        }

        #region renders

        /// <summary>
        /// metodo di eseguzione update
        /// </summary>
        public void doUpdate()
        {
            frmView.DataBind();
        }

        /// <summary>
        /// trasformo valori da conto percentuali in conto decimale in ins o mod
        /// per mostrare su interfaccia...
        /// </summary>
        protected void frmView_DataBound(object sender, EventArgs e)
        {
            // Read-only mode shows the stored values untouched; only the edit text boxes are
            // converted.
            if (frmView.CurrentMode == FormViewMode.Edit)
            {
                try
                {
                    TextBox txtWSR01_sim = (TextBox)((FormView)sender).FindControl("txtWSR01_sim");
                    TextBox txtMSR01_sim = (TextBox)((FormView)sender).FindControl("txtMSR01_sim");

                    // Both conversions run before either text box is rewritten, so a failure in
                    // either leaves both showing their bound text; the exception is only logged.
                    decimal valWSR01_sim = percentuali.num2perc(txtWSR01_sim.Text);
                    decimal valMSR01_sim = percentuali.num2perc(txtMSR01_sim.Text);

                    txtWSR01_sim.Text = string.Format("{0:N2}", valWSR01_sim);
                    txtMSR01_sim.Text = string.Format("{0:N2}", valMSR01_sim);
                }
                catch (Exception exc)
                {
                    logger.lg.scriviLog(string.Format("{0}", exc), tipoLog.errore);
                }
            }
        }

        #endregion renders   
    }
}
