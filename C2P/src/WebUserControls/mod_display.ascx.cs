/*
 * Shows a caption and a value in two labels; every property reads or writes those labels directly,
 * so the control keeps no state of its own.
 */
using System;
using System.Web;
using System.Web.UI;

namespace C2P.WebUserControls
{
	public partial class mod_display : System.Web.UI.UserControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Etichetta
		/// </summary>
		public string etichetta
		{
			set
			{
				lblLab.Text = value;
			}
            get
            {
                return lblLab.Text;
            }
		}

		public string valore
		{
			set
			{
				lblVal.Text = value;
			}
            get
            {
                return lblVal.Text;
            }
		}

		/// <summary>
		/// The tooltip belongs to the value label, not to the caption.
		/// </summary>
		public string toolTipVal
		{
			set
			{
				lblVal.ToolTip = value;
			}
            get
            {
                return lblVal.ToolTip;
            }
		}

        /// <summary>
        /// Hides or shows only the value label, so the caption stays visible either way.
        /// </summary>
        public bool showVal
        {
            set
            {
                lblVal.Visible = value;
            }
            get
            {
                return lblVal.Visible;
            }
        }
	}
}
