/*
 * Shows a numeric range as two fixed bounds held in the labels valMin and valMax, plus two text
 * boxes, txtMin and txtMax, for the chosen sub-range. Setting minVal or maxVal writes both the
 * bound and the chosen value, so changing a bound also resets the selection. minValSel and
 * maxValSel touch only the text boxes.
 */
using System;

namespace C2P.WebUserControls
{
public partial class mod_range : SteamWare.UserControl
    {
        #region generic property

        /// <summary>
        /// limite Inferiore spessore (in decimi di millimetro)
        /// </summary>
        public int minVal
        {
            // Empty or unparsable label text gives 0 instead of throwing.
            get
            {
                int answ = 0;
                try
                {
                    answ = Convert.ToInt32(valMin.Text);
                }
                catch
                {
                }

                return answ;
            }
            set
            {
                valMin.Text = value.ToString();
                txtMin.Text = value.ToString();
            }
        }

        /// <summary>
        /// limite superiore spessore (in decimi di millimetro)
        /// </summary>
        public int maxVal
        {
            // Falls back to 999 when the label text does not convert.
            get
            {
                int answ = 999;
                try
                {
                    answ = Convert.ToInt32(valMax.Text);
                }
                catch
                {
                }

                return answ;
            }
            set
            {
                valMax.Text = value.ToString();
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
        public int maxValSel
        {
            get
            {
                // Same 999 fallback as maxVal, but read from the text box the user can edit.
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

        public string RangeLabel
        {
            get
            {
                // The getter trims; the setter stores the value as given.
                return lblRange.Text.Trim();
            }
            set
            {
                lblRange.Text = value;
            }
        }

        #endregion generic property

        /// <summary>
        /// form loader
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // valMin.Text is a string, so the N0 format has no effect and the text is copied
                // unchanged; this runs only on first load, so later postbacks keep what the user
                // typed.
                txtMin.Text = string.Format("{0:N0}", valMin.Text);
                txtMax.Text = string.Format("{0:N0}", valMax.Text);
            }
        }
    }
}
