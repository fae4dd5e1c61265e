using SteamWare;
using System;

/// <summary>
/// modulo visualizza DataBase lemmi vocabolario
/// </summary>
/// <remarks></remarks>
public partial class mod_lemmiVocab : UserControl
{

	protected void grView_DataBound(Object sender, EventArgs e)
	{
		if (grView.Rows.Count > 0)
		{
			foreach (System.Web.UI.WebControls.TableCell tc in grView.HeaderRow.Cells)
			{
				try
				{
					System.Web.UI.WebControls.LinkButton lb;
					lb = (System.Web.UI.WebControls.LinkButton)tc.Controls[0];
					lb.Text = this.traduci(lb.Text);
				}
				catch
				{
				}
			}

			int numRecTot;
			numRecTot = grView.Rows.Count + grView.PageSize * (grView.PageCount - 1);
			this.lblNumRec.Text = string.Format("{0} ({1})", grView.Rows.Count, numRecTot);
		}
		else
		{
			this.lblNumRec.Text = "";
		}
	}

	public void doUpdate()
	{
		this.ods.DataBind();
		this.grView.DataBind();
	}
}
