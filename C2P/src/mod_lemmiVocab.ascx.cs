/*
 * Grid of vocabulary lemmas whose sortable headers are translated and whose record label shows the
 * rows on the page next to the total the select returned.
 */
using SteamWare;
using System;

/// <summary>
/// modulo visualizza DataBase lemmi vocabolario
/// </summary>
/// <remarks></remarks>
public partial class mod_lemmiVocab : UserControl
{

	private int righeTotali;

	protected void ods_Selected(object sender, System.Web.UI.WebControls.ObjectDataSourceStatusEventArgs e)
	{
		// righe trovate dalla select: il totale mostrato sotto la griglia
		righeTotali = ((System.Collections.ICollection)e.ReturnValue).Count;
	}

	protected void grView_DataBound(Object sender, EventArgs e)
	{
		if (grView.Rows.Count > 0)
		{
			foreach (System.Web.UI.WebControls.TableCell tc in grView.HeaderRow.Cells)
			{
				try
				{
					System.Web.UI.WebControls.LinkButton lb;
					// A sortable header holds a LinkButton as its first control; a cell without
					// one throws on the cast and keeps its text.
					lb = (System.Web.UI.WebControls.LinkButton)tc.Controls[0];
					lb.Text = this.traduci(lb.Text);
				}
				catch
				{
				}
			}

			// With 20 rows shown out of 137 selected, the label reads 20 (137).
			this.lblNumRec.Text = string.Format("{0} ({1})", grView.Rows.Count, righeTotali);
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
