// Stand-in for System.Web.UI.HtmlControls.HtmlIframe (.NET 4.5), which Mono's System.Web lacks:
// compiled into the site's own assembly, so the designer field of RepOffers resolves to it; the
// markup registers it from that assembly.
namespace System.Web.UI.HtmlControls
{
    /// <summary>
    /// elemento iframe lato server con il suo indirizzo
    /// </summary>
    public class HtmlIframe : HtmlContainerControl
    {
        public HtmlIframe() : base("iframe")
        {
        }

        public string Src
        {
            get { return Attributes["src"]; }
            set { Attributes["src"] = value; }
        }
    }
}
