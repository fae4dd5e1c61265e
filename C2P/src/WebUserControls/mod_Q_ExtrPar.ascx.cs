/*
 * Shows a quote's extra parameters in a FormView with a read-only/edit toggle and a rebind hook
 * for the hosting control. It also offers checkIsZero to the markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.AspNet.Web.Optimization.WebForms;

namespace C2P.WebUserControls
{
    public partial class mod_Q_ExtrPar : SteamWare.UserControl
    {

        protected BundleReference BundleReference1; protected BundleReference BundleReference2; protected FormView frmView; protected ObjectDataSource odsQuotes;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public void toggleMode()
        {
            if(frmView.CurrentMode==FormViewMode.ReadOnly){
                frmView.ChangeMode(FormViewMode.Edit);
            }else{
                frmView.ChangeMode(FormViewMode.ReadOnly);
            }

        }

        protected bool checkIsZero(object valore)
        {
            // The result starts as true, so non-numeric input counts as zero. A null also gives
            // true, because Convert.ToInt32(null) is 0.
            bool answ = true;
            try
            {
                answ = Convert.ToInt32(valore) == 0;
            }
            catch { }
            return answ;
        }

        public void doUpdate()
        {
            frmView.DataBind();
        }



    }
}
