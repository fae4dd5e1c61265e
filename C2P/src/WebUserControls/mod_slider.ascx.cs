/*
 * Holds the outer bounds and the selected sub-range of a slider as four text boxes, and exposes
 * each as an integer property. The bounds come from txtMin and txtMax and the selection from
 * valMinSel and valMaxSel; setting a bound here does not touch the selection.
 */
using System;

namespace C2P.WebUserControls
{
    public partial class mod_slider : System.Web.UI.UserControl
        {
        #region generic property

        /// <summary>
        /// limite Inferiore spessore (in decimi di millimetro)
        /// </summary>
        public int minVal
        {
            get
            {
                // Empty or non-numeric text yields 0 rather than an exception.
                int answ = 0;
                try
                {
                    answ = Convert.ToInt32(txtMin.Text);
                }
                catch
                {
                }

                return answ;
            }
            set
            {
                txtMin.Text = value.ToString();
            }
        }

        /// <summary>
        /// limite superiore spessore (in decimi di millimetro)
        /// </summary>
        public int maxVal
        {
            get
            {
                // 999 is the fallback when txtMax does not convert.
                int answ = 999;
                try
                {
                    answ = Convert.ToInt32(txtMax.Text);
                }
                catch
                {
                }

                return answ;
            }
            set
            {
                txtMax.Text = value.ToString();
            }
        }

        /// <summary>
        /// limite Inferiore spessore (in decimi di millimetro)
        /// </summary>
        public int minValSel
        {
            get
            {
                // The selection getters use the same fallbacks, 0 for the lower end and 999 for
                // the upper end, so an empty slider reads as 0 to 999.
                int answ = 0;
                try
                {
                    answ = Convert.ToInt32(valMinSel.Text);
                }
                catch
                {
                }

                return answ;
            }
            set
            {
                valMinSel.Text = value.ToString();
            }
        }

        /// <summary>
        /// limite superiore spessore (in decimi di millimetro)
        /// </summary>
        public int maxValSel
        {
            get
            {
                int answ = 999;
                try
                {
                    answ = Convert.ToInt32(valMaxSel.Text);
                }
                catch
                {
                }

                return answ;
            }
            set
            {
                valMaxSel.Text = value.ToString();
            }
        }

        #endregion generic property

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
