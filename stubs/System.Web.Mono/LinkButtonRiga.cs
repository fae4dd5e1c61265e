// Stand-in for a behaviour of .NET's GridView that Mono's System.Web lacks: a LinkButton with
// CommandName "Select" and a CommandArgument of its own inside a grid row. Mono's GridView reads
// the argument of "Select" as the row index, so this button hands the grid the index of its row
// while its own Command handlers still read the CommandArgument written in the markup.
using System.Web.UI.WebControls;

namespace C2P.WebUserControls
{
    /// <summary>
    /// pulsante di comando di una riga di griglia
    /// </summary>
    public class LinkButtonRiga : LinkButton
    {
        protected override void OnCommand(CommandEventArgs e)
        {
            GridViewRow riga = NamingContainer as GridViewRow;
            base.OnCommand(riga == null ? e : new CommandEventArgs(e.CommandName, riga.RowIndex.ToString()));
        }
    }
}
