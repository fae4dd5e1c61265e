// Stand-in for a behaviour of .NET's GridView that Mono's System.Web lacks: a LinkButton with
// CommandName "Select" and a CommandArgument of its own inside a grid row. Mono's GridView reads a
// string argument of "Select" as the row index; handed over as an object, the argument leaves the
// grid to select the button's row, while RowCommand and Command handlers still read its text.
using System.Web.UI.WebControls;

namespace C2P.WebUserControls
{
    /// <summary>
    /// pulsante di comando di una riga di griglia
    /// </summary>
    public class LinkButtonRiga : LinkButton
    {
        /// <summary>
        /// argomento del comando passato come oggetto: il suo testo è l'argomento scritto nel markup
        /// </summary>
        private class argomento
        {
            private readonly object valore;

            public argomento(object valore)
            {
                this.valore = valore;
            }

            public override string ToString()
            {
                return valore == null ? "" : valore.ToString();
            }
        }

        protected override void OnCommand(CommandEventArgs e)
        {
            base.OnCommand(new CommandEventArgs(e.CommandName, new argomento(e.CommandArgument)));
        }
    }
}
