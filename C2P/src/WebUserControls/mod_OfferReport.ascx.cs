/*
 * Declares the page fields for a help block, an analysis block and a hyperlink on the offer report
 * control. Page_Load is empty, so this code-behind adds no runtime behaviour of its own.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.UI;

namespace C2P.WebUserControls
{
	using SteamWare;
	using static SteamWare.memLayer;
	using C2P_Data.DS_QuotesTableAdapters;

	public class mod_OfferReport : SteamWare.UserControl
	{

		#region Declared UI Elements
		protected System.Web.UI.HtmlControls.HtmlGenericControl divHelp;

		protected System.Web.UI.HtmlControls.HtmlGenericControl divAnalisys;

		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		#endregion

		protected void Page_Load(object sender, EventArgs e)
		{

		}
	}
}
